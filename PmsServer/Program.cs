using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization.Formatters;
using FirebirdSql.Data.FirebirdClient;
using log4net;
using log4net.Config;
using Mono.Unix;
using Mono.Unix.Native;

namespace PMS
{
    /// <summary>
    /// The server's start (the original ran it as a Windows service): loads the server's config,
    /// publishes Server and ClientMessages over .NET Remoting on the configured ports, starts the
    /// server and runs until Ctrl+C or SIGTERM.
    /// </summary>
    public static class Program
    {
        /// <summary>Server at tcp://host:NetRemotingPortAppServer/Server.</summary>
        public const string ServerUri = "Server";

        /// <summary>ClientMessages at tcp://host:NetRemotingPortAppEvents/ClientMessages.</summary>
        public const string ClientMessagesUri = "ClientMessages";

        /// <summary>
        /// The config is the first argument, else the code's own path; a missing one is copied
        /// there from the one beside the program.
        /// </summary>
        public static void Main(string[] args)
        {
            string path = args.Length > 0 ? args[0] : Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\JALVIRIA_PMS\Config\pms_service.config";
            if (!File.Exists(path))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pms_service.config"), path);
            }

            Configuration config = LoadConfiguration(path);
            Server server = Publish(config);
            server.StartServer();
            Console.WriteLine("PMS server ready ({0}): tcp://localhost:{1}/{2}, tcp://localhost:{3}/{4}", path,
                config.AppSettings.Settings["NetRemotingPortAppServer"].Value, ServerUri,
                config.AppSettings.Settings["NetRemotingPortAppEvents"].Value, ClientMessagesUri);

            UnixSignal.WaitAny(new[] { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) });
            server.StopServer();
            Console.WriteLine("PMS server stopped.");
        }

        /// <summary>
        /// Opens the config file and writes the log (its log4net section) to LogPathString.
        /// </summary>
        public static Configuration LoadConfiguration(string path)
        {
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = path }, ConfigurationUserLevel.None);
            GlobalContext.Properties["LogName"] = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + config.AppSettings.Settings["LogPathString"].Value;
            XmlConfigurator.Configure(new FileInfo(path));
            return config;
        }

        /// <summary>
        /// Creates the server and publishes it and ClientMessages (a singleton: its events are
        /// static, so a new instance after a lease ends keeps the subscriptions).
        /// </summary>
        public static Server Publish(Configuration config)
        {
            var server = new Server(config);
            RegisterChannel("PmsAppServer", config.AppSettings.Settings["NetRemotingPortAppServer"].Value);
            RegisterChannel("PmsAppEvents", config.AppSettings.Settings["NetRemotingPortAppEvents"].Value);
            RemotingServices.Marshal(server, ServerUri);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(ClientMessages), ClientMessagesUri, WellKnownObjectMode.Singleton);
            return server;
        }

        private static void RegisterChannel(string name, string port)
        {
            var properties = new Hashtable { { "name", name }, { "port", int.Parse(port) } };
            var serverProvider = new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full, Next = new DatabaseErrorSinkProvider() };
            ChannelServices.RegisterChannel(new TcpChannel(properties, new BinaryClientFormatterSinkProvider(), serverProvider), false);
        }

        /// <summary>
        /// A Firebird error of a remote call goes back to the client as a DataException with the
        /// database's message: FirebirdClient's exceptions (their inner IscException) do not
        /// serialize, so the formatter would send a SerializationException instead.
        /// </summary>
        private class DatabaseErrorSinkProvider : IServerChannelSinkProvider
        {
            public IServerChannelSinkProvider Next { get; set; }

            public void GetChannelData(IChannelDataStore channelData)
            {
            }

            public IServerChannelSink CreateSink(IChannelReceiver channel)
            {
                return new DatabaseErrorSink { NextChannelSink = Next.CreateSink(channel) };
            }
        }

        private class DatabaseErrorSink : IServerChannelSink
        {
            public IServerChannelSink NextChannelSink { get; set; }

            public IDictionary Properties { get; } = new Hashtable();

            public ServerProcessing ProcessMessage(IServerChannelSinkStack sinkStack, IMessage requestMsg, ITransportHeaders requestHeaders,
                Stream requestStream, out IMessage responseMsg, out ITransportHeaders responseHeaders, out Stream responseStream)
            {
                ServerProcessing processing = NextChannelSink.ProcessMessage(sinkStack, requestMsg, requestHeaders, requestStream,
                    out responseMsg, out responseHeaders, out responseStream);
                var error = (responseMsg as IMethodReturnMessage)?.Exception as FbException;
                if (error != null)
                    responseMsg = new ReturnMessage(new System.Data.DataException(error.Message), (IMethodCallMessage)requestMsg);
                return processing;
            }

            public void AsyncProcessResponse(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers, Stream stream)
            {
                sinkStack.AsyncProcessResponse(msg, headers, stream);
            }

            public Stream GetResponseStream(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers)
            {
                return null;
            }
        }
    }
}
