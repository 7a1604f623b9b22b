/*
 * Uploads text to a remote SFTP server using the SSH.NET library, authenticating with a stored
 * user name and password. Each upload opens its own connection from the stored fields, makes sure
 * a "data" folder exists under "/home/" plus the user name, and writes the text there. Nothing is
 * kept open between calls.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Renci.SshNet;
using Renci.SshNet.Sftp;

namespace RenneLia.AI.Classes
{
    public class FileSftpOperations
    {
        string host;
        string userName;
        string password;
        /// <summary>
        /// Defaults to 22, the standard SSH port; only the four-argument constructor changes it.
        /// </summary>
        short port = 22;
        public FileSftpOperations(string host, string userName, string password)
        {
            this.host = host;
            this.userName = userName;
            this.password = password;
        }

        public FileSftpOperations(string host, short port, string userName, string password)
            : this(host, userName, password)
        {
            // Runs after the chained constructor, so it replaces the default of 22.
            this.port = port;
        }

        /// <summary>
        /// Builds a new ConnectionInfo on every call from the current fields, so each upload
        /// connects with its own settings object.
        /// </summary>
        private ConnectionInfo getSftpConnection()
        {
            return new ConnectionInfo(host, port, userName, passwordAuthObject());
        }

        /// <summary>
        /// Password login is the only method offered to the server, so the array holds a single
        /// entry.
        /// </summary>
        private AuthenticationMethod[] passwordAuthObject()
        {
            var passwordAuth = new PasswordAuthenticationMethod(userName, password);
            return new AuthenticationMethod[] { passwordAuth };
        }


        public void UploadFile(string sourceFilePath, string destFileName)
        {
            try
            {
                bool dataDirectoryExists = false;
                // For example, user name "svc" gives "/home/svc". That home folder must already
                // exist, since only the data subfolder is ever created.
                string rootDirectoryPath = "/home/" + userName;
                using (SftpClient client = new SftpClient(getSftpConnection()))
                {
                    client.Connect();
                    client.BufferSize = 1024;
                    var rootDirectory = client.ListDirectory(rootDirectoryPath);
                    foreach (SftpFile item in rootDirectory)
                    {
                        // Names are lowercased before comparing, so an entry called "Data" or
                        // "DATA" also counts as present.
                        if (item.Name.ToLower() == "data")
                        {
                            dataDirectoryExists = true;
                            break;
                        }
                    }
                    if (!dataDirectoryExists)
                    {
                        client.CreateDirectory(rootDirectoryPath + "/data");
                    }
                    client.ChangeDirectory(rootDirectoryPath + "/data");
                    // The target is an absolute path, for example "/home/svc/data/report.txt", so
                    // the file's location does not rely on the preceding ChangeDirectory.
                    client.Create(rootDirectoryPath + "/data/" + destFileName);
                    // The local file is read whole into a string, so its content is decoded as
                    // text and re-encoded on write.
                    client.WriteAllText(rootDirectoryPath + "/data/" + destFileName, File.ReadAllText(sourceFilePath));
                    client.Disconnect();
                    client.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Passes every failure, including connection and authentication errors, on to the
                // caller.
                throw ex;
            }
        }

        /// <summary>
        /// Follows the same steps as UploadFile but writes the given string instead of a local
        /// file's contents.
        /// </summary>
        public void UploadFileText(string sourceText, string destFileName)
        {
            try
            {
                bool dataDirectoryExists = false;
                string rootDirectoryPath = "/home/" + userName;
                using (SftpClient client = new SftpClient(getSftpConnection()))
                {
                    client.Connect();
                    client.BufferSize = 1024;
                    var rootDirectory = client.ListDirectory(rootDirectoryPath);
                    foreach (SftpFile item in rootDirectory)
                    {
                        if (item.Name.ToLower() == "data")
                        {
                            dataDirectoryExists = true;
                            break;
                        }
                    }
                    if (!dataDirectoryExists)
                    {
                        client.CreateDirectory(rootDirectoryPath + "/data");
                    }
                    client.ChangeDirectory(rootDirectoryPath + "/data");
                    client.Create(rootDirectoryPath + "/data/" + destFileName);
                    client.WriteAllText(rootDirectoryPath + "/data/" + destFileName, sourceText);
                    client.Disconnect();
                    client.Dispose();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
