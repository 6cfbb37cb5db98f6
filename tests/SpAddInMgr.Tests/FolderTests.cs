/*
 * Checks how EpdmUtils picks a vault's config, update and work folders from the vault's SpAddInMgr
 * dictionary, with its central flags, and from the registry values that Utils writes for the
 * current user under the vault's key.
 */
using System.IO;
using EPDM.Interop.epdm;
using SpEpdmUtils;
using SpUtils;
using Xunit;

namespace SpAddInMgr.Tests
{
    public class FolderTests
    {
        private readonly EpdmUtils _epdmUtils = new EpdmUtils("FolderTests");
        /// <summary>
        /// Writes to the current user's registry under Software\SpAddInMgr, one key deeper when a
        /// vault name is given.
        /// </summary>
        private readonly Utils _util = new Utils("FolderTests", "SpAddInMgr");

        [Fact]
        public void CentralConfigPathReplacesTheVaultRootAndIsCached()
        {
            var vault = TestVaults.Create("Config");
            Directory.CreateDirectory(Path.Combine(vault.RootFolderPath, "cfg"));
            var dict = vault.GetDictionary("SpAddInMgr", true);
            dict.StringSetAt("CONFIG_PATH_CENTRAL", "True");
            dict.StringSetAt("CONFIG_PATH", "%vaultRootPath%\\cfg");
            // A local registry value is present too, so the expected result shows the central
            // vault entry winning over it.
            _util.setRegValue("CONFIG_PATH", "/local/cfg", Utils.sp_reg.cu, vault.Name);
            IEdmVault5 v5 = vault;

            var path = _epdmUtils.getConfigPath(ref v5);

            // %vaultRootPath% is replaced by the vault's root folder.
            Assert.Equal(vault.RootFolderPath + "\\cfg", path);
            Assert.Equal(path, _epdmUtils.getConfigPath(vault.Name));
        }

        [Fact]
        public void EmptyLocalConfigPathTakesTheVaultEntryWithoutTheFlag()
        {
            var vault = TestVaults.Create("ConfigLocal");
            // This test writes no registry value and sets no central flag, yet the vault entry is
            // expected back.
            vault.GetDictionary("SpAddInMgr", true).StringSetAt("CONFIG_PATH", vault.RootFolderPath);
            IEdmVault11 v11 = vault;

            Assert.Equal(vault.RootFolderPath, _epdmUtils.getConfigPath(ref v11));
        }

        [Fact]
        public void CentralUpdatePathIsUsedWhenItExistsOrExistsIsNotChecked()
        {
            var vault = TestVaults.Create("Update");
            var dict = vault.GetDictionary("SpAddInMgr", true);
            dict.StringSetAt("UPDATE_PATH_CENTRAL", "1");
            dict.StringSetAt("UpdateDirectoryPath", vault.RootFolderPath);
            IEdmVault11 v11 = vault;

            Assert.Equal(vault.RootFolderPath, _epdmUtils.getUpdatePath(ref v11));
            Assert.Equal(vault.RootFolderPath, _epdmUtils.getUpdatePath(vault.Name));

            // A central path that does not exist leaves the exact registry value, unless
            // dontCheckExists is set.
            var missing = Path.Combine(vault.RootFolderPath, "missing");
            dict.StringSetAt("UpdateDirectoryPath", missing);
            _util.setRegValue("UpdateDirectoryPath", "/registry/update", Utils.sp_reg.cu, vault.Name);
            // The central path does not exist, so with false the vault's registry value comes back
            // as stored.
            Assert.Equal("/registry/update", _epdmUtils.getUpdatePath(ref v11, false));
            Assert.Equal(missing, _epdmUtils.getUpdatePath(ref v11, true, true));
        }

        [Fact]
        public void WorkPathThatIsNoPathFallsBackToTheGeneralEntryUnlessExactOrCentral()
        {
            var vault = TestVaults.Create("Work");
            _util.setRegValue("WorkingDirectoryPath", "no path", Utils.sp_reg.cu, vault.Name);
            _util.setRegValue("WorkingDirectoryPath", "/general/work", Utils.sp_reg.cu);
            IEdmVault5 v5 = vault;

            // The vault's value "no path" is not a rooted path, so the product-level value written
            // above is expected instead.
            Assert.Equal("/general/work", _epdmUtils.getWorkPath(ref v5, false));
            // The overload by vault name returns the vault's value as stored.
            Assert.Equal("no path", _epdmUtils.getWorkPath(vault.Name));

            var dict = vault.GetDictionary("SpAddInMgr", true);
            dict.StringSetAt("WORK_PATH_CENTRAL", "true");
            dict.StringSetAt("WorkingDirectoryPath", vault.RootFolderPath);
            // Once the central flag is set, the vault's dictionary entry replaces both registry
            // values.
            Assert.Equal(vault.RootFolderPath, _epdmUtils.getWorkPath(ref v5, false));
        }

        [Fact]
        public void FoldersOfAVaultThatIsNotLoggedInAreEmpty()
        {
            // This client never logged in; each folder lookup is expected to give "" rather than
            // fail.
            IEdmVault5 v5 = new EdmVault5();

            Assert.Equal("", _epdmUtils.getConfigPath(ref v5));
            Assert.Equal("", _epdmUtils.getUpdatePath(ref v5));
            Assert.Equal("", _epdmUtils.getWorkPath(ref v5));
        }
    }
}
