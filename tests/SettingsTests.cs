/*
 * Checks that Settings.ReadPackage resolves A4 to the library's own folder and gives a null
 * Location for A5, a name the settings do not list.
 */
namespace PRIRETIA.ACE.CLI.Foundation.A4.Tests
{
    using System;
    using System.IO;

    using PRIRETIA.ACE.LOG.Foundation.Private;
    using Xunit;

    public class SettingsTests
    {
        [Fact]
        public void ReadPackage_ResolvesA4BesideTheLibraryAndLeavesAnUnlistedNameWithoutLocation()
        {
            String libraryFolder = Path.GetDirectoryName(typeof(Settings).Assembly.Location);

            Assert.Equal(libraryFolder, Settings.ReadPackage("A4").Location);
            Assert.Null(Settings.ReadPackage("A5").Location);
        }
    }
}
