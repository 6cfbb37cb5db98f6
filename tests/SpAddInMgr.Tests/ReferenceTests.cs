/*
 * Runs EpdmUtils' reference queries on the tree that the constructor builds in an in-memory vault.
 * xUnit makes a new instance for each test, so every test gets its own vault and _paths map.
 * Expected lists are compared in order, so Paths must be given the names in the order the query
 * should return them.
 */
using System.Collections.Generic;
using System.IO;
using EPDM.Interop.epdm;
using SpEpdmUtils;
using Xunit;

namespace SpAddInMgr.Tests
{
    /// <summary>
    /// asm.SLDASM references part1 (twice, "@" then "Default"), sub.SLDASM (which references
    /// part2), notes.txt, .SLDPRT and a^b.SLDPRT; asm.SLDDRW and part2.SLDDRW draw asm and part2.
    /// </summary>
    public class ReferenceTests
    {
        private readonly EpdmUtils _epdmUtils = new EpdmUtils("ReferenceTests");
        private readonly EdmVault5 _vault = TestVaults.Create("Refs");
        private readonly Dictionary<string, string> _paths = new Dictionary<string, string>();

        public ReferenceTests()
        {
            var asm = Add("asm.SLDASM", 3);
            var part1 = Add("part1.SLDPRT", 2);
            var sub = Add("sub.SLDASM", 1);
            var part2 = Add("part2.SLDPRT", 4);
            // part1 is referenced again below with version 1 and Default; the expected version 2
            // shows that the first reference's version is kept, while its configuration is
            // replaced.
            _vault.AddReference(asm, part1, 2, "@");
            _vault.AddReference(asm, sub, 1, "Blue");
            // notes.txt, .SLDPRT and a^b.SLDPRT are children of asm that the filtered listings
            // should leave out, though the plain version list keeps them.
            _vault.AddReference(asm, Add("notes.txt", 1), 1, "@");
            _vault.AddReference(asm, Add(".SLDPRT", 1), 1, "@");
            _vault.AddReference(asm, Add("a^b.SLDPRT", 1), 1, "@");
            _vault.AddReference(asm, part1, 1, "Default");
            _vault.AddReference(sub, part2, 4, "Red");
            // The drawings refer to asm and part2, so they are found as parents of files in the
            // tree, not as children.
            _vault.AddReference(Add("asm.SLDDRW", 5), asm, 3, "@");
            _vault.AddReference(Add("part2.SLDDRW", 6), part2, 4, "@");
            _vault.AddCustomReference(asm, part2);
            // The same custom reference is added twice, to check that it is listed once.
            _vault.AddCustomReference(asm, part2);
        }

        private IEdmFile5 Add(string name, int version)
        {
            // All files lie in the root folder, so they share one folder id.
            _paths[name] = Path.Combine(_vault.RootFolderPath, name);
            return _vault.AddFile(_paths[name], version);
        }

        private List<string> Paths(params string[] names)
        {
            return new List<string>(System.Array.ConvertAll(names, n => _paths[n]));
        }

        [Fact]
        public void FilesRecursiveGivesTheDrawingsOfTheWholeTree()
        {
            List<string> files;

            // Only drawings come back: asm's and, through sub, part2's; part1 has none.
            Assert.True(_epdmUtils.getFilesRecursive(_vault.Name, _paths["asm.SLDASM"], out files));
            Assert.Equal(Paths("asm.SLDDRW", "part2.SLDDRW"), files);

            Assert.False(_epdmUtils.getFilesRecursive(TestVaults.UniqueName("NoVault"), _paths["asm.SLDASM"], out files));
        }

        [Fact]
        public void FilesRecursiveWithoutJustDrwSkipsNamesWithoutSldAfterTheFirstCharOrWithCaret()
        {
            IEdmVault8 v8 = _vault;
            List<string> files;

            Assert.True(_epdmUtils.getFilesRecursive(ref v8, _paths["asm.SLDASM"], out files, false));

            // part1 appears once although asm refers to it twice, and each drawing comes just
            // before the file it draws.
            Assert.Equal(Paths("asm.SLDDRW", "asm.SLDASM", "part1.SLDPRT", "sub.SLDASM", "part2.SLDDRW", "part2.SLDPRT"), files);
        }

        [Fact]
        public void FileReferencesGiveVersionsAndConfigurations()
        {
            IEdmVault8 v8 = _vault;
            IEdmVault5 v5 = _vault;
            Dictionary<string, int> versions;
            Dictionary<string, string> configurations;
            List<string> files;

            Assert.True(_epdmUtils.getFileReferencesVers(ref v8, _paths["asm.SLDASM"], out versions, false));
            Assert.Equal(new Dictionary<string, int> { { _paths["part1.SLDPRT"], 2 }, { _paths["sub.SLDASM"], 1 },
                { _paths["notes.txt"], 1 }, { _paths[".SLDPRT"], 1 }, { _paths["a^b.SLDPRT"], 1 } }, versions);
            Assert.True(_epdmUtils.getFileReferences(ref v5, _paths["asm.SLDASM"], out files));
            // The keys of the version dictionary, in insertion order, must equal the plain list of
            // direct references.
            Assert.Equal(versions.Keys, files);

            // "@" names no configuration, and a later named configuration takes its place.
            Assert.True(_epdmUtils.getFileReferences(ref v8, _paths["asm.SLDASM"], out configurations));
            Assert.Equal("Default", configurations[_paths["part1.SLDPRT"]]);
            Assert.Equal("Blue", configurations[_paths["sub.SLDASM"]]);
            // notes.txt was referenced only with "@", so its entry exists but is null.
            Assert.Null(configurations[_paths["notes.txt"]]);

            // A path with no file in the vault gives false.
            Assert.False(_epdmUtils.getFileReferencesVers(ref v8, _paths["asm.SLDASM"] + ".missing", out versions));
        }

        [Fact]
        public void DirectReferencesHoldDirectChildrenOnly()
        {
            IEdmVault8 v8 = _vault;
            List<string> files;

            Assert.True(_epdmUtils.getDirectReferences(ref v8, _paths["asm.SLDASM"], out files, true));

            // part2 is a grandchild and is not listed; asm's drawing is listed, and the three
            // filtered names are left out.
            Assert.Equal(Paths("asm.SLDDRW", "part1.SLDPRT", "sub.SLDASM"), files);
            // The upper-cased child path still matches, so the comparison ignores case.
            Assert.True(_epdmUtils.CheckIsChildOf(ref v8, _paths["part1.SLDPRT"].ToUpper(), _paths["asm.SLDASM"], true));
            Assert.False(_epdmUtils.CheckIsChildOf(ref v8, _paths["part2.SLDPRT"], _paths["asm.SLDASM"], true));
            // asm.SLDDRW is in the list as a drawing of asm, but it is asm's parent, not its child.
            Assert.False(_epdmUtils.CheckIsChildOf(ref v8, _paths["asm.SLDDRW"], _paths["asm.SLDASM"], true));
        }

        [Fact]
        public void CustomReferencesAreListedOnce()
        {
            IEdmVault8 v8 = _vault;
            List<string> files;

            Assert.True(_epdmUtils.GetCustomReferences(ref v8, _paths["asm.SLDASM"], out files));
            Assert.Equal(Paths("part2.SLDPRT"), files);

            Assert.False(_epdmUtils.GetCustomReferences(ref v8, _paths["asm.SLDASM"] + ".missing", out files));
        }
    }
}
