using System;
using System.IO;
using EPDM.Interop.epdm;
using Xunit;

// Registry values and vaults are shared by the whole process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SpAddInMgr.Tests
{
    /// <summary>
    /// Vaults on the stand-in with names of their own, since registry values persist between runs.
    /// </summary>
    static class TestVaults
    {
        internal static string UniqueName(string tag)
        {
            return tag + "_" + Guid.NewGuid().ToString("N");
        }

        internal static EdmVault5 Create(string tag)
        {
            var name = UniqueName(tag);
            var root = Path.Combine(Path.GetTempPath(), "SpAddInMgrTests", name);
            Directory.CreateDirectory(root);
            return EdmVault5.CreateVault(name, root);
        }
    }
}
