// Stand-in for the vault client API (EPDM.Interop.epdm): the host program and its server can't run
// here, so these are only the types and members that this project calls.
namespace EPDM.Interop.epdm
{
    /// <summary>
    /// Only the file value is defined in this stub; the API's enum lists many more object types.
    /// </summary>
    public enum EdmObjectType
    {
        EdmObject_File = 1
    }

    /// <summary>
    /// Empty in this stub, while the API's EdmCmd carries the command's type and its vault.
    /// </summary>
    public struct EdmCmd
    {
    }

    public struct EdmCmdData
    {
    }

    public struct EdmTaskMenuCmd
    {
    }

    public interface IEdmPos5
    {
        bool IsNull { get; }
    }

    public interface IEdmFolder5
    {
        int ID { get; }
    }

    public interface IEdmDictionary5
    {
        bool StringGetAt(string key, out string value);
        void StringSetAt(string key, string value);
        void StringRemoveAt(string key);
        IEdmPos5 StringGetFirstPosition();
        void StringGetNextAssoc(IEdmPos5 pos, out string key, out string value);
    }

    public interface IEdmVault5
    {
        bool IsLoggedIn { get; }
        string Name { get; }
        string RootFolderPath { get; }
        void Login(string userName, string password, string vaultName);
        void LoginAuto(string vaultName, int parentWnd);
        IEdmDictionary5 GetDictionary(string name, bool create);
        IEdmFile5 GetFileFromPath(string path, out IEdmFolder5 folder);
        object GetObject(EdmObjectType type, int id);
    }

    public interface IEdmVault8 : IEdmVault5
    {
    }

    public interface IEdmVault11 : IEdmVault8
    {
    }

    public interface IEdmFile5
    {
        IEdmVault5 Vault { get; }
        int GetLocalVersionNo(ref object folderId);
        IEdmReference5 GetReferenceTree(int folderId, int version);
    }

    public interface IEdmFile6 : IEdmFile5
    {
        string GetLocalPath(int folderId);
    }

    public interface IEdmEnumeratorCustomReference5
    {
        IEdmPos5 GetFirstRefPosition();
        string GetNextRef(IEdmPos5 pos, out int idType, out int idData);
    }

    public interface IEdmReference5
    {
        string Name { get; }
        string FoundPath { get; }
        int VersionRef { get; }
        int FileID { get; }
        int FolderID { get; }
        IEdmFile5 File { get; }
        IEdmPos5 GetFirstChildPosition(ref string projectName, bool isTopParent, bool permitReadLocal, int version);
        IEdmReference5 GetNextChild(IEdmPos5 pos);
        IEdmPos5 GetFirstParentPosition(int version, bool permitReadLocal);
        IEdmReference5 GetNextParent(IEdmPos5 pos);
    }

    public interface IEdmReference9 : IEdmReference5
    {
        string RefConfiguration { get; }
    }
}
