/*
 * Runs guixtftp against localhost with the sftptest account: a wrong password must return an error
 * and set no variables, a good one must list only files as numbered variables, and downloads must
 * keep the bytes unchanged.
 */
using System.IO;
using Xunit;

namespace guixtwebservices.tests
{
    public class guixtftptests
    {
        guixtftp ftp = new guixtftp();
        /// <summary>
        /// Reads the stub's static dictionary, so it sees variables set by any guixt instance.
        /// </summary>
        guinet.guixt host = new guinet.guixt();

        [Fact]
        public void ReadDirectorySetsEachFile()
        {
            Directory.CreateDirectory("/tmp/ftp/sub");
            File.WriteAllText("/tmp/ftp/a", "a");
            Assert.Contains("Permission denied", ftp.ReadDirectory("localhost", "sftptest", "wrong", "/tmp/ftp", "read"));
            Assert.Equal("", host.GetVariable("read.filename.1"));
            // An empty return means success; the subdirectory sub must not become a second entry.
            Assert.Equal("", ftp.ReadDirectory("localhost", "sftptest", "sftptest", "/tmp/ftp", "read"));
            Assert.Equal("/tmp/ftp/a", host.GetVariable("read.filename.1"));
            Assert.Equal("", host.GetVariable("read.filename.2"));
        }

        [Fact]
        public void DownloadFileSavesTheBytes()
        {
            var bytes = new byte[100000];
            // Seed 1 gives the same bytes on every run.
            new System.Random(1).NextBytes(bytes);
            File.WriteAllBytes("/tmp/ftp.remote", bytes);
            Assert.Equal("", ftp.DownloadFile("localhost", "sftptest", "sftptest", "/tmp/ftp.remote", "/tmp/ftp.local"));
            Assert.Equal(bytes, File.ReadAllBytes("/tmp/ftp.local"));
        }
    }
}
