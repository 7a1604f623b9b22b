/*
 * Checks that update metadata read from an XML file yields the version number, notes and download
 * location of the chosen edition, and that versions compare correctly against the installed one.
 * WriteMetadata writes the file into a fresh folder and hands back its file URI, so Read loads it
 * the way it would load any address.
 */
using System;
using System.IO;
using RenneLia.OnlineUpdater;
using Xunit;

namespace RenneLia.Tests
{
    public class OnlineUpdaterTests
    {
        private static string WriteMetadata(string major, string minor, string revision)
        {
            string folder = Path.Combine(TestDatabase.Folder, "updates-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "LorraDorMetadata.xml");
            File.WriteAllText(file, string.Format(
                "<LorraDor><Versions><MajorVersion>{0}</MajorVersion><MinorVersion>{1}</MinorVersion><Revision>{2}</Revision>" +
                "<Upgrade><SQLSE><UpgradeDetails> Faster reports </UpgradeDetails><DownloadFileName>Update{0}{1}{2}.zip</DownloadFileName></SQLSE>" +
                "<SQLSERVER><UpgradeDetails>Server edition</UpgradeDetails><DownloadFileName>Server{0}{1}{2}.zip</DownloadFileName></SQLSERVER></Upgrade>" +
                "</Versions></LorraDor>", major, minor, revision));
            // A file URI, which Read takes like any other address. The download URL is expected to
            // resolve next to the file.
            return new Uri(file).AbsoluteUri;
        }

        [Fact]
        public void ANewerVersionInTheMetadataIsOfferedWithItsDownload()
        {
            string url = WriteMetadata("6", "0", "1");

            OnlineUpdateMetadata metadata = OnlineUpdateMetadata.Read(url, true);

            // Major 6, minor 0 and revision 1 are expected to read as 601, the number IsNewerThan
            // compares against.
            Assert.Equal(601, metadata.UpgradeVersionId);
            // The spaces around the notes in the file are expected to be trimmed.
            Assert.Equal("Faster reports", metadata.UpgradeDetails);
            Assert.EndsWith("/Update601.zip", metadata.DownloadUrl);
            Assert.True(metadata.IsNewerThan(600));
            // Passing false picks the SQLSERVER section's download file instead of the SQLSE one.
            Assert.EndsWith("/Server601.zip", OnlineUpdateMetadata.Read(url, false).DownloadUrl);
        }

        [Fact]
        public void TheInstalledOrAnOlderVersionIsNotOffered()
        {
            // 600 equals the installed 600 and 599 is older, so neither is offered.
            Assert.False(OnlineUpdateMetadata.Read(WriteMetadata("6", "0", "0"), true).IsNewerThan(600));
            Assert.False(OnlineUpdateMetadata.Read(WriteMetadata("5", "9", "9"), true).IsNewerThan(600));
        }
    }
}
