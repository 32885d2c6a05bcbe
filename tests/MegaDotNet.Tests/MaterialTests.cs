/*
 * Reads a material library from a text file with one name per line and checks its names, selection
 * and disposal. An index past the end gives an empty name and selection 0, while selecting the
 * same index twice gives the same value. After Dispose the count is 0, and reading the deleted
 * file gives an empty library.
 */
using System.IO;
using Xunit;

namespace MegaDotNet.Tests
{
    [Collection("host")]
    public class MaterialTests
    {
        [Fact]
        public void LibraryReadFromFileGivesItsNamesAndSelections()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "Steel\nWood\nGlass\n");
            var mega = new CMegaInterface();
            CMaterialLib lib = mega.ReadMatLib(file);
            try
            {
                Assert.Equal(3, lib.cnt);
                Assert.Equal(new[] { "Steel", "Wood", "Glass", "" }, new[] { mega.MaterialName(lib, 0),
                    mega.MaterialName(lib, 1), mega.MaterialName(lib, 2), mega.MaterialName(lib, 3) });
                uint wood = mega.SelectMaterial(lib, 1);
                Assert.NotEqual(0u, wood);
                Assert.Equal(wood, mega.SelectMaterial(lib, 1));
                Assert.Equal(0u, mega.SelectMaterial(lib, 3));
                Assert.Equal(1u, mega.DelMaterial(wood));
            }
            finally
            {
                lib.Dispose();
                File.Delete(file);
            }
            Assert.Equal(0, lib.cnt);
            Assert.Equal(0, mega.ReadMatLib(file).cnt);
        }
    }
}
