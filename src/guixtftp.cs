/*
 * Opens a new password-authenticated SFTP connection on each call. It either writes the full paths
 * of a remote directory's non-directory entries into numbered variables on a guinet.guixt
 * instance, or copies one remote file to a local path. Both methods return an empty string on
 * success and the exception message on failure.
 */
using Renci.SshNet;
using Renci.SshNet.Sftp;
using System;
using System.IO;

namespace guixtwebservices
{
    public class guixtftp
    {
        guinet.guixt myguixt;

        public guixtftp() => myguixt = new guinet.guixt();
        
        public string ReadDirectory(string hostname, string username, string password, string directory, string guixtvariable)
        {
            string retval = "";
            try
            {
                using var client = new SftpClient(hostname, username, password);
                client.Connect();
                // Numbering starts at 1 and counts only files, so prefix "x" over entries a
                // (file), d (directory), b (file) yields x.filename.1 and x.filename.2.
                int counter = 1;
                var files = client.ListDirectory(directory);
                foreach (var file in files)
                {
                    if (!file.IsDirectory)
                    {
                        myguixt.SetVariable(guixtvariable + ".filename." + counter.ToString(), file.FullName);
                        counter = counter + 1;
                    }
                }
                client.Disconnect();
                return retval;
            }
            catch (Exception ex)
            {
                // Variables already set before a failure stay set.
                retval = ex.Message;
            }
            return retval;
        }

        public string DownloadFile(string hostname, string username, string password, string filename, string savetopath)
        {
            string retval = "";
            try
            {
                using var client = new SftpClient(hostname, username, password);
                client.Connect();
                // FileMode.Create overwrites any existing local file.
                using (var stream = new FileStream(savetopath, FileMode.Create, FileAccess.Write))
                {
                    client.DownloadFile(filename, stream);
                }
                client.Disconnect();
                return retval;
            }
            catch (Exception ex)
            {
                retval = ex.Message;
            }
            return retval;

        }
    }
}
