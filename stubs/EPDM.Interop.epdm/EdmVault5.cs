// Stand-in for the vault client API (EPDM.Interop.epdm): a client of the in-memory vaults in
// VaultStore.cs, with a few members to set a vault up, since there is no server to hold one.
using System;
using System.Linq;

namespace EPDM.Interop.epdm
{
    public class EdmVault5 : IEdmVault11
    {
        private VaultData _vault;

        public EdmVault5()
        {
        }

        internal EdmVault5(VaultData vault)
        {
            _vault = vault;
        }

        public bool IsLoggedIn
        {
            get { return _vault != null; }
        }

        public string Name
        {
            get { return _vault?.Name; }
        }

        public string RootFolderPath
        {
            get { return _vault?.RootFolderPath; }
        }

        /// <summary>
        /// Logs in when the vault exists and has the user with that password.
        /// </summary>
        public void Login(string userName, string password, string vaultName)
        {
            var vault = VaultData.Find(vaultName);
            string known;
            _vault = vault != null && vault.Users.TryGetValue(userName, out known) && known == password ? vault : null;
        }

        public void LoginAuto(string vaultName, int parentWnd)
        {
            _vault = VaultData.Find(vaultName);
        }

        public IEdmDictionary5 GetDictionary(string name, bool create)
        {
            EdmDictionary5 dict;
            if (!_vault.Dictionaries.TryGetValue(name, out dict) && create)
            {
                dict = new EdmDictionary5();
                _vault.Dictionaries[name] = dict;
            }
            return dict;
        }

        public IEdmFile5 GetFileFromPath(string path, out IEdmFolder5 folder)
        {
            var file = _vault.Files.FirstOrDefault(f => string.Equals(f.Path, path, StringComparison.OrdinalIgnoreCase));
            folder = file == null ? null : new EdmFolder5(file.FolderId);
            return file;
        }

        public object GetObject(EdmObjectType type, int id)
        {
            return _vault.Files.FirstOrDefault(f => f.Id == id);
        }

        /// <summary>
        /// Makes a new, empty vault and gives a client logged in to it.
        /// </summary>
        public static EdmVault5 CreateVault(string name, string rootFolderPath)
        {
            return new EdmVault5(VaultData.Create(name, rootFolderPath));
        }

        public void AddUser(string user, string password)
        {
            _vault.Users[user] = password;
        }

        public IEdmFile5 AddFile(string path, int version)
        {
            return _vault.AddFile(path, version);
        }

        public void AddReference(IEdmFile5 parent, IEdmFile5 child, int versionRef, string configuration)
        {
            ((EdmFile)parent).References.Add(new EdmReference((EdmFile)child, versionRef, configuration));
        }

        public void AddCustomReference(IEdmFile5 file, IEdmFile5 other)
        {
            ((EdmFile)file).CustomReferences.Add((EdmFile)other);
        }
    }
}
