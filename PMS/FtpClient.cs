using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.Serialization;
using FluentFTP;

namespace PMS
{
    /// <summary>
    /// FTP session with a PLA44, PLA34 or PLA404 over FluentFTP, at the address and port of the
    /// device's channel. A command the device refuses throws FtpException with the reply code
    /// ("550") as its message; a device out of reach throws the network's own exception.
    /// </summary>
    public class FtpClient
    {
        private readonly FluentFTP.FtpClient _client;
        private readonly bool _withPing;
        private byte[] _buffer = new byte[0];

        /// <summary>
        /// No session yet: the callers replace it once the channel is known, or only Close it.
        /// </summary>
        public FtpClient()
        {
        }

        /// <param name="timeout">Seconds to wait for the connection and for each answer.</param>
        /// <param name="withPing">Login pings the device first.</param>
        public FtpClient(string host, string user, string password, int timeout, int port, bool withPing)
        {
            _client = new FluentFTP.FtpClient(host, user, password, port);
            _client.Config.ConnectTimeout = timeout * 1000;
            _client.Config.ReadTimeout = timeout * 1000;
            _client.Config.DataConnectionConnectTimeout = timeout * 1000;
            _client.Config.DataConnectionReadTimeout = timeout * 1000;
            // The callers go up with "..".
            _client.Config.SanitizeTraversal = false;
            _withPing = withPing;
        }

        public void Login()
        {
            if (_withPing && new Ping().Send(_client.Host, _client.Config.ConnectTimeout).Status != IPStatus.Success)
                throw new PingException("No answer to ping from " + _client.Host);
            Run(() => _client.Connect());
        }

        public void ChangeDir(string path)
        {
            Run(() => _client.SetWorkingDirectory(path));
        }

        /// <summary>
        /// The folder's lines of the Unix LIST answer ("drwxr-xr-x 1 owner group 0 Jan 01 00:00 name").
        /// </summary>
        public string[] GetFileDirList()
        {
            string[] lines = null;
            Run(() => lines = _client.GetListing(null, FtpListOption.ForceList).Select(item => item.Input).ToArray());
            return lines;
        }

        /// <summary>
        /// Downloads the file of the current folder; GetBuffer gives its bytes.
        /// </summary>
        public void Download(string fileName)
        {
            Run(() =>
            {
                if (!_client.DownloadBytes(out _buffer, fileName))
                    throw new IOException("Download of " + fileName + " failed");
            });
        }

        public byte[] GetBuffer()
        {
            return _buffer;
        }

        /// <summary>
        /// Writes the bytes as the file of the current folder, replacing it.
        /// </summary>
        public bool UploadBytes(string fileName, byte[] data)
        {
            FtpStatus status = FtpStatus.Failed;
            Run(() => status = _client.UploadBytes(data, fileName));
            return status == FtpStatus.Success;
        }

        public void DeleteFile(string fileName)
        {
            Run(() => _client.DeleteFile(fileName));
        }

        public void RemoveDir(string path)
        {
            Run(() => _client.DeleteDirectory(path));
        }

        public void Close()
        {
            if (_client != null)
                _client.Dispose();
        }

        /// <summary>
        /// A reply code of the device, also when FluentFTP wraps it in a transfer error.
        /// </summary>
        private static void Run(Action command)
        {
            try
            {
                command();
            }
            catch (FluentFTP.Exceptions.FtpException e)
            {
                FluentFTP.Exceptions.FtpCommandException reply = e as FluentFTP.Exceptions.FtpCommandException
                    ?? e.InnerException as FluentFTP.Exceptions.FtpCommandException;
                if (reply == null)
                    throw;
                throw new FtpException(reply.CompletionCode);
            }
        }

        /// <summary>
        /// A refused FTP command; the message is the reply code. It travels to the client inside
        /// DeviceOnlineInfo.
        /// </summary>
        [Serializable]
        public class FtpException : Exception
        {
            public FtpException(string message) : base(message)
            {
            }

            protected FtpException(SerializationInfo info, StreamingContext context) : base(info, context)
            {
            }
        }
    }
}
