/*
 * Checks FtpClient against a pyftpdlib server started as a child process for every test; xUnit
 * builds the class anew for each test and disposes it afterwards. The test covers login, directory
 * changes and listing, download, upload, file and folder removal, and the reply code carried by a
 * refused command.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace PMS.Tests
{
    // A local FTP server (Debian python3-pyftpdlib) serving a folder laid out like a PLA44.
    public sealed class FtpClientTests : IDisposable
    {
        /// <summary>
        /// Each instance gets a folder of its own, which Dispose deletes with everything in it.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "pms-ftp-" + Guid.NewGuid().ToString("N"));
        private readonly Process _server;
        private readonly int _port;

        public FtpClientTests()
        {
            Directory.CreateDirectory(Path.Combine(_root, "PLA44", "data", "profile1", "flags"));
            File.WriteAllBytes(Path.Combine(_root, "PLA44", "data", "profile1", "ProfileInfo.dat"), new byte[] { 1, 2, 3 });
            File.WriteAllBytes(Path.Combine(_root, "PLA44", "data", "profile1", "flags", "f0.dat"), new byte[] { 4 });
            // Port 0 lets the system pick a free loopback port. The listener is stopped again so
            // that the server can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            _port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // -w grants the write permission that upload, file deletion and directory removal
            // need.
            _server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                "-m pyftpdlib -i 127.0.0.1 -p " + _port + " -d " + _root + " -u admin -P 1234 -w") { UseShellExecute = false, RedirectStandardError = true });
            // stderr is read asynchronously so the server never blocks on a full pipe.
            _server.BeginErrorReadLine();
            // Waits up to 100 × 100 ms for the port to accept connections, then goes on even if it
            // never did.
            for (int i = 0; i < 100 && !Listening(); i++)
                Thread.Sleep(100);
        }

        private bool Listening()
        {
            try { using (new TcpClient("127.0.0.1", _port)) return true; }
            catch (SocketException) { return false; }
        }

        public void Dispose()
        {
            _server.Kill();
            _server.WaitForExit();
            Directory.Delete(_root, true);
        }

        // The profile listing (Common.LoadProfilesOnFtpAndSize), a file upload (Server
        // Pla44SaveFtpConfiguration) and the folder removal of Server.DeleteFtpFolder, as the
        // callers use the client; a refused command carries its reply code.
        [Fact]
        public void ListsDownloadsUploadsAndRemovesAsTheServerDoes()
        {
            var ftp = new FtpClient("127.0.0.1", "admin", "1234", 30, _port, true);
            ftp.Login();
            ftp.ChangeDir("/PLA44/data/");
            // Directory rows in the Unix-style listing start with d, and the name is the last
            // space-separated field.
            Assert.Equal(new[] { "profile1" }, ftp.GetFileDirList().Where(row => row.StartsWith("d")).Select(row => row.Split(' ').Last()));
            ftp.ChangeDir("/PLA44/data/" + "profile1");
            ftp.Download("ProfileInfo.dat");
            Assert.Equal(new byte[] { 1, 2, 3 }, ftp.GetBuffer());

            Assert.True(ftp.UploadBytes("immediate_changes_config.dat", new byte[] { 9, 8 }));
            Assert.Equal(new byte[] { 9, 8 }, File.ReadAllBytes(Path.Combine(_root, "PLA44", "data", "profile1", "immediate_changes_config.dat")));
            // The exception message is the server's reply code to the refused change of directory.
            Assert.Equal("550", Assert.Throws<FtpClient.FtpException>(() => ftp.ChangeDir("/PLA44/missing")).Message);

            ftp.ChangeDir("/PLA44/data/profile1/flags");
            ftp.DeleteFile("f0.dat");
            // flags has to be empty before RemoveDir, and it is removed from its parent folder.
            ftp.ChangeDir("..");
            ftp.RemoveDir("flags");
            ftp.Close();
            // The ordinal sort makes the comparison independent of the order in which the file
            // system lists entries.
            Assert.Equal(new[] { "ProfileInfo.dat", "immediate_changes_config.dat" },
                Directory.GetFileSystemEntries(Path.Combine(_root, "PLA44", "data", "profile1")).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
        }
    }
}
