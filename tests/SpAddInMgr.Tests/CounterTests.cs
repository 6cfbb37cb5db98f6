/*
 * Checks the zero-padded counters that getActionCounter keeps in a vault's SpAddInMgrSettings
 * dictionary, through the IEdmVault5, IEdmVault8 and IEdmVault11 overloads.
 */
using EPDM.Interop.epdm;
using SpEpdmUtils;
using Xunit;

namespace SpAddInMgr.Tests
{
    public class CounterTests
    {
        private readonly EpdmUtils _epdmUtils = new EpdmUtils("CounterTests");

        [Fact]
        public void CounterGivesTheNextPaddedNumber()
        {
            var vault = TestVaults.Create("Counter");
            vault.GetDictionary("SpAddInMgrSettings", true).StringSetAt("Order", "41");

            Assert.Equal("042", _epdmUtils.getActionCounter((IEdmVault5)vault, "Order", 3, true));
            // The first call raised the stored 41 to 42, so passing the same vault as IEdmVault8
            // carries on from there.
            Assert.Equal("043", _epdmUtils.getActionCounter((IEdmVault8)vault, "Order", 3, true));
        }

        [Fact]
        public void CounterWrapsAndNeverGivesZero()
        {
            IEdmVault11 vault = TestVaults.Create("CounterWrap");
            var settings = vault.GetDictionary("SpAddInMgrSettings", true);
            settings.StringSetAt("Order", "999");

            // 999 is the largest three-digit count, so the next one wraps to 1, not to 1000 or 0,
            // and 1 is stored unpadded.
            Assert.Equal("001", _epdmUtils.getActionCounter(vault, "Order", 3, true));
            Assert.Equal("1", _epdmUtils.readEpdmDictionary("SpAddInMgrSettings", "Order", ref vault));
            // A key with no stored value counts from 1.
            Assert.Equal("00001", _epdmUtils.getActionCounter(vault, "New", 5, false));
        }

        [Fact]
        public void CounterWithoutSaveOrNameLeavesTheStoredValue()
        {
            IEdmVault11 vault = TestVaults.Create("CounterNoSave");
            vault.GetDictionary("SpAddInMgrSettings", true).StringSetAt("Order", "7");

            // The fifth argument false still returns 0008 but leaves 7 stored, as checked below.
            Assert.Equal("0008", _epdmUtils.getActionCounter(vault, "Order", 4, true, false));
            Assert.Equal("", _epdmUtils.getActionCounter(vault, "", 4, true));
            Assert.Equal("7", _epdmUtils.readEpdmDictionary("SpAddInMgrSettings", "Order", ref vault));
        }
    }
}
