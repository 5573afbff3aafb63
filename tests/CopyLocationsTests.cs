/*
 * Loads copyLocations sections from XML written to a temporary app.config and checks what
 * CopyLocationSection gives back. Each test joins the section declaration to its own section text,
 * opens the file through ConfigurationManager's mapped-file route and casts the section it gets.
 * One test reads entries by position and by name, and the other expects loading to throw.
 */
using System.Configuration;
using System.IO;
using CopyLocationsLibrary;
using Xunit;

namespace Tests
{
    public class CopyLocationsTests
    {
        /// <summary>
        /// Ties the copyLocations element to the CopyLocationSection type so GetSection can build
        /// it; ConfigurationManager rejects an undeclared section element.
        /// </summary>
        const string Declaration = "<configSections><section name=\"copyLocations\" type=\"CopyLocationsLibrary.CopyLocationSection, CopyLocationsLibrary\" /></configSections>";

        static CopyLocationSection Load(string section)
        {
            string file = Path.Combine(Programs.TempDir(), "app.config");
            // File.WriteAllText replaces any app.config already at this path.
            File.WriteAllText(file, "<?xml version=\"1.0\"?><configuration>" + Declaration + section + "</configuration>");
            // The mapped file stands in for the test process's own configuration file, so
            // GetSection sees the section this test wrote.
            ExeConfigurationFileMap map = new ExeConfigurationFileMap { ExeConfigFilename = file };
            return (CopyLocationSection)ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None).GetSection("copyLocations");
        }

        [Fact]
        public void LoadsBothListsByPositionAndByName()
        {
            CopyLocationSection section = Load("<copyLocations><outgoingFiles>" +
                "<add name=\"claims\" originFolder=\"/out\" destinationFolder=\"/Upload/\" backupFolder=\"/bak\" uniqueBackupName=\"true\" transportType=\"String\" />" +
                "<add name=\"eligibility\" originFolder=\"/out2\" destinationFolder=\"/Upload2/\" backupFolder=\"/bak2\" uniqueBackupName=\"false\" transportType=\"Data\" />" +
                "</outgoingFiles><incomingFolders>" +
                "<add name=\"reports\" remoteFolder=\"/Download\" localFolder=\"/in\" transportType=\"Data\" archiveFolder=\"/Archive\" regexFilter=\"^resp\" />" +
                "</incomingFolders></copyLocations>");

            Assert.Equal(2, section.OutgoingFiles.Count);
            Assert.Equal("/out2", section.OutgoingFiles[1].OriginFolder);
            Assert.False(section.OutgoingFiles["eligibility"].UniqueBackupName);
            Assert.True(section.OutgoingFiles["claims"].UniqueBackupName);
            // A name that matches no entry is expected to give null rather than throw.
            Assert.Null(section.OutgoingFiles["none"]);
            Assert.Equal("/Archive", section.IncomingFolders[0].ArchiveFolder);
            Assert.Equal("^resp", section.IncomingFolders["reports"].RegexFilter);
        }

        [Fact]
        public void EntryMissingARequiredAttributeFailsAtLoad()
        {
            // Unlike the entries in the first test, this entry leaves out backupFolder, and the
            // exception is expected while Load builds the section.
            Assert.Throws<ConfigurationErrorsException>(() => Load("<copyLocations><outgoingFiles>" +
                "<add name=\"claims\" originFolder=\"/out\" destinationFolder=\"/Upload/\" uniqueBackupName=\"true\" transportType=\"String\" />" +
                "</outgoingFiles><incomingFolders /></copyLocations>"));
        }
    }
}
