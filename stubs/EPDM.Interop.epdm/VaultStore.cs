// Stand-in for the vault client API (EPDM.Interop.epdm): the vault's server, kept in memory for
// this process, with the files, references and dictionaries that the project reads and writes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace EPDM.Interop.epdm
{
    /// <summary>
    /// One vault: its users, dictionaries, folders and files. Every client logged in to a vault
    /// of this name shares it.
    /// </summary>
    internal class VaultData
    {
        private static readonly Dictionary<string, VaultData> _vaults = new Dictionary<string, VaultData>();

        internal readonly string Name;
        internal readonly string RootFolderPath;
        internal readonly Dictionary<string, string> Users = new Dictionary<string, string>();
        internal readonly Dictionary<string, EdmDictionary5> Dictionaries = new Dictionary<string, EdmDictionary5>();
        internal readonly List<EdmFile> Files = new List<EdmFile>();
        private readonly Dictionary<string, int> _folderIds = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        private VaultData(string name, string rootFolderPath)
        {
            Name = name;
            RootFolderPath = rootFolderPath;
        }

        internal static VaultData Create(string name, string rootFolderPath)
        {
            var vault = new VaultData(name, rootFolderPath);
            lock (_vaults)
            {
                _vaults[name] = vault;
            }
            return vault;
        }

        internal static VaultData Find(string name)
        {
            VaultData vault;
            lock (_vaults)
            {
                _vaults.TryGetValue(name ?? "", out vault);
            }
            return vault;
        }

        internal EdmFile AddFile(string path, int version)
        {
            var folder = System.IO.Path.GetDirectoryName(path) ?? "";
            int folderId;
            if (!_folderIds.TryGetValue(folder, out folderId))
            {
                folderId = _folderIds.Count + 1;
                _folderIds[folder] = folderId;
            }
            var file = new EdmFile(this, Files.Count + 1, path, version, folderId);
            Files.Add(file);
            return file;
        }
    }

    /// <summary>
    /// A position holds what is left to enumerate; each GetNext... call takes the next item.
    /// </summary>
    internal class EdmPos5 : IEdmPos5
    {
        private readonly Queue<object> _left;

        internal EdmPos5(IEnumerable<object> items)
        {
            _left = new Queue<object>(items);
        }

        public bool IsNull
        {
            get { return _left.Count == 0; }
        }

        internal static T Next<T>(IEdmPos5 pos)
        {
            return (T)((EdmPos5)pos)._left.Dequeue();
        }
    }

    internal class EdmFolder5 : IEdmFolder5
    {
        internal EdmFolder5(int id)
        {
            ID = id;
        }

        public int ID { get; }
    }

    internal class EdmDictionary5 : IEdmDictionary5
    {
        private readonly Dictionary<string, string> _entries = new Dictionary<string, string>();

        public bool StringGetAt(string key, out string value)
        {
            return _entries.TryGetValue(key, out value);
        }

        public void StringSetAt(string key, string value)
        {
            _entries[key] = value;
        }

        public void StringRemoveAt(string key)
        {
            _entries.Remove(key);
        }

        public IEdmPos5 StringGetFirstPosition()
        {
            return new EdmPos5(_entries.Cast<object>());
        }

        public void StringGetNextAssoc(IEdmPos5 pos, out string key, out string value)
        {
            var entry = EdmPos5.Next<KeyValuePair<string, string>>(pos);
            key = entry.Key;
            value = entry.Value;
        }
    }

    internal class EdmFile : IEdmFile6, IEdmEnumeratorCustomReference5
    {
        internal readonly VaultData Owner;
        internal readonly int Id;
        internal readonly string Path;
        internal readonly int Version;
        internal readonly int FolderId;
        internal readonly List<EdmReference> References = new List<EdmReference>();
        internal readonly List<EdmFile> CustomReferences = new List<EdmFile>();

        internal EdmFile(VaultData owner, int id, string path, int version, int folderId)
        {
            Owner = owner;
            Id = id;
            Path = path;
            Version = version;
            FolderId = folderId;
        }

        public IEdmVault5 Vault
        {
            get { return new EdmVault5(Owner); }
        }

        public int GetLocalVersionNo(ref object folderId)
        {
            // folderId is ignored and the vault version always comes back; the API reports the
            // version of the local copy, which can differ from it.
            return Version;
        }

        public IEdmReference5 GetReferenceTree(int folderId, int version)
        {
            // folderId is ignored in this stub, unlike the API, which uses it to place the file.
            return new EdmReference(this, version == 0 ? Version : version, null);
        }

        public string GetLocalPath(int folderId)
        {
            // folderId is ignored and the stored vault path comes back; the API gives the file's
            // local path in that folder.
            return Path;
        }

        public IEdmPos5 GetFirstRefPosition()
        {
            return new EdmPos5(CustomReferences);
        }

        public string GetNextRef(IEdmPos5 pos, out int idType, out int idData)
        {
            var other = EdmPos5.Next<EdmFile>(pos);
            idType = (int)EdmObjectType.EdmObject_File;
            idData = other.Id;
            return other.Path;
        }
    }

    /// <summary>
    /// A node of a reference tree: a file, the version its parent refers to and the configuration
    /// that the reference names.
    /// </summary>
    internal class EdmReference : IEdmReference9
    {
        private readonly EdmFile _file;

        internal EdmReference(EdmFile file, int versionRef, string configuration)
        {
            _file = file;
            VersionRef = versionRef;
            RefConfiguration = configuration;
        }

        public string Name
        {
            get { return System.IO.Path.GetFileName(_file.Path); }
        }

        public string FoundPath
        {
            get { return _file.Path; }
        }

        public int VersionRef { get; }
        public string RefConfiguration { get; }

        public int FileID
        {
            get { return _file.Id; }
        }

        public int FolderID
        {
            get { return _file.FolderId; }
        }

        public IEdmFile5 File
        {
            get { return _file; }
        }

        public IEdmPos5 GetFirstChildPosition(ref string projectName, bool isTopParent, bool permitReadLocal, int version)
        {
            // projectName, both flags and version are ignored: this always gives the file's
            // current references, whereas the API can resolve children of an older version or from
            // local data.
            return new EdmPos5(_file.References);
        }

        public IEdmReference5 GetNextChild(IEdmPos5 pos)
        {
            return EdmPos5.Next<IEdmReference5>(pos);
        }

        public IEdmPos5 GetFirstParentPosition(int version, bool permitReadLocal)
        {
            // The version is ignored, and parents are found by scanning every file's references,
            // each reported at the parent's own version.
            var parents = _file.Owner.Files.Where(f => f.References.Any(r => r.File == _file));
            return new EdmPos5(parents.Select(f => new EdmReference(f, f.Version, null)));
        }

        public IEdmReference5 GetNextParent(IEdmPos5 pos)
        {
            return EdmPos5.Next<IEdmReference5>(pos);
        }
    }
}
