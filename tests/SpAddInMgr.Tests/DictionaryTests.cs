/*
 * Writes and reads string dictionaries of an in-memory vault through EpdmUtils: whole
 * dictionaries, single keys, replacing all entries, reading without creating, and reading by vault
 * name with a user or automatic login.
 */
using System.Collections.Generic;
using EPDM.Interop.epdm;
using SpEpdmUtils;
using Xunit;

namespace SpAddInMgr.Tests
{
    public class DictionaryTests
    {
        private readonly EpdmUtils _epdmUtils = new EpdmUtils("DictionaryTests");

        [Fact]
        public void EntriesWrittenAreReadBack()
        {
            IEdmVault5 vault = TestVaults.Create("Dict");
            var entries = new Dictionary<string, string> { { "A", "1" }, { "B", "2" } };

            _epdmUtils.writeEpdmDictionary("SpTest", ref entries, ref vault);
            // The single-pair overload adds C to the entries written above rather than replacing
            // them.
            _epdmUtils.writeEpdmDictionary("SpTest", "C", "3", ref vault);

            Dictionary<string, string> all;
            Assert.True(_epdmUtils.readEpdmDictionary("SpTest", out all, ref vault));
            Assert.Equal(new Dictionary<string, string> { { "A", "1" }, { "B", "2" }, { "C", "3" } }, all);
            Assert.Equal("2", _epdmUtils.readEpdmDictionary("SpTest", "B", ref vault));
        }

        [Fact]
        public void DelOldEmptiesTheDictionaryFirst()
        {
            IEdmVault11 vault = TestVaults.Create("DictDelOld");
            var old = new Dictionary<string, string> { { "Old", "x" }, { "Kept", "y" } };
            var entries = new Dictionary<string, string> { { "Kept", "z" } };
            _epdmUtils.writeEpdmDictionary("SpTest", ref old, ref vault);

            // With true the old entries go first, so Old is gone and Kept holds z, not y.
            _epdmUtils.writeEpdmDictionary("SpTest", ref entries, ref vault, true);

            Dictionary<string, string> all;
            // A ref argument must match the parameter type exactly, so the IEdmVault11 variable is
            // copied into an IEdmVault5 one to reach this overload.
            IEdmVault5 v5 = vault;
            _epdmUtils.readEpdmDictionary("SpTest", out all, ref v5);
            Assert.Equal(entries, all);
        }

        [Fact]
        public void MissingDictionaryOrKeyIsNotCreatedByReading()
        {
            IEdmVault5 vault = TestVaults.Create("DictMissing");
            Dictionary<string, string> all;

            Assert.Equal("", _epdmUtils.readEpdmDictionary("SpTest", "A", ref vault));
            Assert.False(_epdmUtils.readEpdmDictionary("SpTest", out all, ref vault));
            // GetDictionary with create false gives null here, which shows the reads above made no
            // dictionary.
            Assert.Null(vault.GetDictionary("SpTest", false));
        }

        [Fact]
        public void ReadingByVaultNameLogsInWithUserOrAutomatically()
        {
            var vault = TestVaults.Create("DictLogin");
            vault.AddUser("admin", "secret");
            vault.GetDictionary("SpTest", true).StringSetAt("Key", "value");

            Assert.Equal("value", _epdmUtils.readEpdmDictionary("SpTest", "Key", vault.Name, "admin", "secret"));
            Assert.Equal("value", _epdmUtils.readEpdmDictionary("SpTest", "Key", vault.Name));
            // A wrong password fails the login and gives "", as does a vault name that was never
            // created.
            Assert.Equal("", _epdmUtils.readEpdmDictionary("SpTest", "Key", vault.Name, "admin", "wrong"));
            Assert.Equal("", _epdmUtils.readEpdmDictionary("SpTest", "Key", TestVaults.UniqueName("NoVault")));
        }
    }
}
