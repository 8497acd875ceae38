using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Modbus.Utility;
using Xunit;

namespace PMS.Tests
{
    /// <summary>
    /// The device stand-in (stubs/Devices, built with the solution) as a PLA33 at RS-485 address 7,
    /// firmware 6.2, recording a flash record of 3 values every 2 s, answering RTU over TCP and
    /// Modbus TCP on free ports of 127.0.0.1; and, when this test process runs with the pty shim
    /// (LD_PRELOAD=…/ptyserial.so, see README "Device stand-in") and socat is there, on one end of
    /// a socat pty pair too; and a second one reporting the classic V3.00 hardware (--hardware 3)
    /// over RTU over TCP. A server (Server, on a config of its own under /tmp and a database
    /// of its own, without a work-flash file: a fresh installation) holds the devices
    /// PortComm.OpenPorts makes from one channel and one device row per line.
    /// </summary>
    public class Pla33StandInServer : IDisposable
    {
        public const byte Slave = 7;
        public readonly string Folder = "/tmp/pms-devices-" + Guid.NewGuid().ToString("N");
        public readonly List<string> Guids = new List<string>();
        /// <summary>The classic V3.00 stand-in's device (the last of Guids).</summary>
        public string Classic;
        public readonly FirebirdDatabase Db = new FirebirdDatabase();
        public readonly Server Server;
        /// <summary>
        /// Why there is no serial line, or null.
        /// </summary>
        public string SerialSkipReason;
        private readonly List<Process> _processes = new List<Process>();

        public Pla33StandInServer()
        {
            try
            {
                Server = Open();
            }
            catch
            {
                Stop();
                throw;
            }
        }

        private Server Open()
        {
            Directory.CreateDirectory(Folder);
            int rtuPort = ServerConfig.FreePort();
            int mbapPort = ServerConfig.FreePort();
            int classicPort = ServerConfig.FreePort();
            string args = "--type PLA33 --slave " + Slave + " --firmware 6.2 --tcp " + rtuPort + " --mbap " + mbapPort + " --record-values 3 --record-interval 2";

            string shim = Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "";
            if (!shim.Contains("ptyserial") || !File.Exists("/usr/bin/socat"))
                SerialSkipReason = "no pty shim in LD_PRELOAD or no socat: Mono's SerialPort cannot open a pty";
            else
            {
                _processes.Add(Start("/usr/bin/socat", "pty,raw,echo=0,link=" + Folder + "/tty0 pty,raw,echo=0,link=" + Folder + "/tty1"));
                for (int i = 0; i < 50 && !File.Exists(Folder + "/tty1"); i++) Thread.Sleep(100);
                args += " --serial " + Folder + "/tty0";
            }
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
            _processes.Add(Start("mono", Path.Combine(root, "stubs/Devices/bin/Debug/net48/DeviceStandIn.exe") + " " + args));
            _processes.Add(Start("mono", Path.Combine(root, "stubs/Devices/bin/Debug/net48/DeviceStandIn.exe")
                + " --type PLA33 --slave " + Slave + " --firmware 6.2 --hardware 3 --tcp " + classicPort + " --record-values 3 --record-interval 2"));
            ServerConfig.WaitForPort(rtuPort);
            ServerConfig.WaitForPort(mbapPort);
            ServerConfig.WaitForPort(classicPort);

            var ds = new PMSdsServer();
            AddDevice(ds, TcpChannel(ds, 1, TYPE_PROTOCOL.RTU, rtuPort), "RTUOVERTCP");
            AddDevice(ds, TcpChannel(ds, 2, TYPE_PROTOCOL.TCP, mbapPort), "MODBUSTCP0");
            if (SerialSkipReason == null)
            {
                PMSdsServer.DataTableCommRow com = (PMSdsServer.DataTableCommRow)ds.DataTableComm.NewRow();
                com.ID = 3; com.USE = true; com.TYPE_COMM = (int)TYPE_COMM.COM_PORT; com.PROTOCOL = (int)TYPE_PROTOCOL.RTU;
                com.PORT_COM = Folder + "/tty1"; com.PORT_COM_BAUDRATE = 9600; com.PORT_COM_DATABITS = 8;
                com.PORT_COM_PARITY = 0; com.PORT_COM_STOPBITS = 1; com.PORT_COM_READ_TIMEOUT = 2000;
                com.PORT_COM_WRITE_TIMEOUT = 2000; com.PORT_COM_RETRIES = 1; com.PORT_COM_RETRIES_WAIT = 200;
                ds.DataTableComm.Rows.Add(com);
                AddDevice(ds, 3, "SERIALPORT");
            }
            AddDevice(ds, TcpChannel(ds, 4, TYPE_PROTOCOL.RTU, classicPort), "CLASSICV300");
            Classic = Guids.Last();
            ds.WriteXml(Folder + "/pms_ds_config.xml", System.Data.XmlWriteMode.WriteSchema);

            var server = new Server(Config());
            Server.ListDevices = PortComm.OpenPorts(server.DSserver, ref Server.ListCommchannels);
            return server;
        }

        private int TcpChannel(PMSdsServer ds, int id, TYPE_PROTOCOL protocol, int port)
        {
            PMSdsServer.DataTableCommRow row = (PMSdsServer.DataTableCommRow)ds.DataTableComm.NewRow();
            row.ID = id; row.USE = true; row.TYPE_COMM = (int)TYPE_COMM.MODBUS_TCP; row.PROTOCOL = (int)protocol;
            row.PORT_TCP_IP = "127.0.0.1"; row.PORT_TCP_PORT = port; row.PORT_TCP_WITH_PING = false;
            row.PORT_TCP_READ_TIMEOUT = 2000; row.PORT_TCP_WRITE_TIMEOUT = 2000; row.PORT_TCP_RETRIES = 1; row.PORT_TCP_RETRIES_WAIT = 200;
            ds.DataTableComm.Rows.Add(row);
            return id;
        }

        private void AddDevice(PMSdsServer ds, int channel, string name)
        {
            PMSdsServer.DataTableDevicesRow row = ds.DataTableDevices.NewDataTableDevicesRow();
            row.GUID = (name + "0000000000000000000000").Substring(0, 20);
            row.TYPE_DEVICE = TYPE_DEVICE.PLA33.ToString();
            row.USE_DEVICE = true;
            row.KEYID_DTCOMM = channel;
            row.IDRS485 = Slave;
            row.TYPE_STORAGE = (int)TYPE_STORAGE.SQL;
            row.DB_SCAN_INTERVAL = 60;
            row.DB_SELECT_VALUES = new byte[8];
            ds.DataTableDevices.AddDataTableDevicesRow(row);
            Guids.Add(row.GUID);
        }

        /// <summary>
        /// The server's settings; the paths are appended to the common application data folder, so
        /// they climb out of it into Folder.
        /// </summary>
        private Configuration Config()
        {
            string up = string.Concat(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                .Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(s => "/.."));
            var settings = new Dictionary<string, string>
            {
                { "ConnectStringSQL", Db.ConnectionString },
                { "SQL_MIN_TIMEOUT", "10" },
                { "ConfigPathString", up + Folder + "/pms_ds_config.xml" },
                { "ConfigFlashPathString", up + Folder + "/pms_work_flash.xml" },
                { "MeasurementFlashBinPathString", up + Folder + "/" },
                { "LogPathString", up + Folder + "/log.txt" },
                { "SleepBeforeFlashRead", "10" },
            };
            File.WriteAllText(Folder + "/pms_service.config", "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>"
                + string.Concat(settings.Select(s => "<add key=\"" + s.Key + "\" value=\"" + SecurityElementEscape(s.Value) + "\" />"))
                + "</appSettings></configuration>");
            return ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = Folder + "/pms_service.config" }, ConfigurationUserLevel.None);
        }

        private static string SecurityElementEscape(string s)
        {
            return System.Security.SecurityElement.Escape(s);
        }

        private Process Start(string file, string arguments)
        {
            return Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
        }

        public void Dispose()
        {
            foreach (IComm channel in Server.ListCommchannels)
                channel.CloseComm();
            Stop();
        }

        private void Stop()
        {
            foreach (Process p in _processes)
            {
                p.Kill();
                p.WaitForExit();
            }
            if (Directory.Exists(Folder)) Directory.Delete(Folder, true);
            Db.Dispose();
        }
    }

    [CollectionDefinition("Server devices")]
    public class ServerDevicesCollection : ICollectionFixture<Pla33StandInServer>
    {
    }

    /// <summary>
    /// The server's device jobs against the stand-in, through the channels and devices
    /// PortComm.OpenPorts makes of the configuration rows: RTU over TCP, Modbus TCP and, with the
    /// pty shim, a serial line.
    /// </summary>
    [Collection("Server devices")]
    public class ServerDeviceTests
    {
        private readonly Pla33StandInServer _dev;

        public ServerDeviceTests(Pla33StandInServer dev)
        {
            _dev = dev;
        }

        // Raw registers over every line: the firmware register reads 6.2 as 602, a written
        // register reads back, and the client's configuration read (fce 65 at 1, FrmMain's PLA33
        // request) gives the whole packet after address, function and byte count, whose first
        // bytes HWVersion reads as firmware and hardware.
        [Fact]
        public void RegistersAreReadAndWrittenOverEveryLine()
        {
            ushort value = 0x1200;
            foreach (string guid in _dev.Guids)
            {
                Assert.Equal(new byte[] { Pla33StandInServer.Slave, 3, 2, 602 >> 8, 602 & 0xFF }, _dev.Server.RemoteExecuteCommands(guid, 3, 9, 1));

                value++;
                byte[] echo = _dev.Server.RemoteWriteExecuteCommands(guid, 16, 0x1BBF, new[] { (byte)(value >> 8), (byte)value }, true, false);
                Assert.Equal(new byte[] { Pla33StandInServer.Slave, 16, 0x1B, 0xBF, 0, 1 }, echo);
                Assert.Equal(new byte[] { Pla33StandInServer.Slave, 3, 2, (byte)(value >> 8), (byte)value }, _dev.Server.RemoteExecuteCommands(guid, 3, 0x1BBF, 1));

                var request = new Hashtable { { "type_device", TYPE_DEVICE.PLA33 }, { "isServiceMode", true }, { "guid", guid }, { "fce", (byte)65 }, { "start", (ushort)1 }, { "num", (ushort)100 } };
                byte[] config = _dev.Server.ReadDeviceConfiguration(new List<Hashtable> { request }).Single();
                Assert.Equal(3 + 128, config.Length);
                Assert.Equal(128, config[2]);
            }
            byte[] none = new byte[0];
            DeviceVersion version = HWVersion.GetDeviceVersion(_dev.Server, _dev.Guids[0], TYPE_DEVICE.PLA33, ref none);
            Assert.Equal(new object[] { 6, 2, TYPE_HW.HW_PLA3_3TO5V }, new object[] { version.Major, version.Minor, version.HW });
            Assert.Equal(TYPE_PROTOCOL.TCP, _dev.Server.GetTypeProtocol(_dev.Guids[1]));
            Assert.Empty(_dev.Server.RemoteExecuteCommands("NOSUCHDEVICE00000000", 3, 9, 1));
        }

        // Hour counter (firmware 6.2: register 832, minutes since the stand-in's 60000), its
        // deletion with fce 69, the outputs register 49, and the power-cut table of fce 71 whose
        // first entry is the stand-in's switch-on.
        [Fact]
        public void HourCounterOutputsAndPowerCutsAreRead()
        {
            string guid = _dev.Guids[0];
            Assert.True(_dev.Server.Pla33MotoHodinyReadV62(guid).TotalMinutes >= 60000);
            _dev.Server.Pla33MotoHodinyDelete(guid);
            Assert.True(_dev.Server.Pla33MotoHodinyReadV62(guid).TotalMinutes < 2);

            Assert.Equal(new byte[] { Pla33StandInServer.Slave, 3, 2, 0, 1 }, _dev.Server.Pla33ReadingOutputs(guid));

            byte[] cuts = _dev.Server.Pla33ReadingPowerCuts(guid);
            Assert.Equal(163, cuts.Length);
            DateTime start = ModbusUtility.ParseDateTimeUInt32(cuts[6], cuts[5], cuts[4], cuts[3]);
            DateTime end = ModbusUtility.ParseDateTimeUInt32(cuts[10], cuts[9], cuts[8], cuts[7]);
            Assert.Equal(TimeSpan.FromMinutes(10), end - start);
            Assert.InRange(end, DateTime.Now.AddMinutes(-5), DateTime.Now);
        }

        // The flash jobs of a PLA33 on the work-flash file the server writes itself: the block map
        // read (fce 72 from 0) on the 3-to-5 V hardware, where the start of a recording is refused
        // (nothing written); on the classic V3.00 hardware the clock is set (fce 68 at 1) and read
        // back (fce 67), a recording started after the last one (configuration fce 66, start fce 74)
        // and stopped (fce 75); the work-flash file then holds the recording from its start address
        // to its stop address, dated by its first record (fce 73), which carries the time that was set.
        [Fact]
        public void FlashRecordingStartsOnClassicHardwareOnlyAndIsDatedByTheDeviceClock()
        {
            byte[] none = new byte[0], noneClassic = new byte[0];
            DeviceVersion standard = HWVersion.GetDeviceVersion(_dev.Server, _dev.Guids[1], TYPE_DEVICE.PLA33, ref none);
            DeviceVersion version = HWVersion.GetDeviceVersion(_dev.Server, _dev.Classic, TYPE_DEVICE.PLA33, ref noneClassic);
            Assert.Equal(TYPE_HW.HW_CLASSIC_V300, version.HW);

            AbstractRemoteServer.Pla33FlashInfo info = _dev.Server.Pla33ReadInfoBlocks(standard);
            Assert.Equal(new List<uint> { 0x1FFE0000 }, info.ErrorBlocks);
            Assert.Equal(new uint[] { 0x20000, 0x40000, 0x60000 }, new[] { info.Page1, info.Page2, info.Page3 });
            byte[] configBytes = new byte[128];
            configBytes[18] = 1;
            Assert.Equal(uint.MaxValue, _dev.Server.Pla33CreateFlashNewMeasurement(standard, _dev.Guids[1], true, "test", 2, configBytes));
            Assert.Equal(0, _dev.Server.RemoteExecuteCommands(_dev.Guids[1], 65, 1, 100)[3 + 18]);

            string guid = _dev.Classic;
            var set = new DateTime(2021, 3, 4, 5, 6, 7);
            byte[] echo = _dev.Server.RemoteWriteExecuteCommands(guid, 0x44, 1, new byte[] { 21, 3, 4, 5, 6, 7 }, true, true);
            Assert.Equal(new byte[] { Pla33StandInServer.Slave, 0x44, 0, 1, 0, 3 }, echo);
            Assert.InRange(_dev.Server.Pla33GetDeviceDateTime(guid, version), set, set.AddSeconds(5));

            uint first = _dev.Server.Pla33CreateFlashNewMeasurement(version, guid, false, "test", 2, configBytes);
            Assert.InRange(first, 0x60000u, 0x1FFFFFFFu);
            Assert.Equal(1, _dev.Server.RemoteExecuteCommands(guid, 65, 1, 100)[3 + 18]);
            Thread.Sleep(5000);

            _dev.Server.Pla33SaveLastAddressFlashActiveMeasurement(guid, version, true);
            // A record is its time, 3 floats and "RETURN": 22 bytes.
            System.Data.DataRow row = _dev.Server.Pla33SelectFlashActiveMeasurement(guid).Rows.Cast<System.Data.DataRow>().Single();
            Assert.False((bool)row["IS_ACTIVE"]);
            Assert.Equal(first, (uint)row["FIRST_ADDRESS"]);
            Assert.InRange((uint)row["LAST_ADDRESS"], first + 2 * 22, first + 10 * 22);
            Assert.InRange((DateTime)row["FIRST_DATETIME"], set, set.AddSeconds(10));
        }

        // The recording of the classic V3.00 device, whose block map the server reads for 3-to-5 V
        // hardware only, so it has none: started with the flash cleared, its running part
        // downloaded (by GUID) into PLA33_F_, and at the end the server's message reaches the
        // client's sink (NotifySink, subscribed to ClientMessages as FrmMain subscribes it); then
        // stopped, saved and downloaded by its id up to now, whole again, with no bad block to skip,
        // and by its id up to a moment, only the records up to it.
        [Fact]
        public void FlashDownloadStoresTheRecordsAndTellsTheClients()
        {
            string guid = _dev.Classic;
            byte[] none = new byte[0];
            DeviceVersion version = HWVersion.GetDeviceVersion(_dev.Server, guid, TYPE_DEVICE.PLA33, ref none);
            _dev.Server.Pla33CreateTables(TYPE_DEVICE.PLA33, guid);
            byte[] configBytes = new byte[128];
            configBytes[18] = 1;
            Assert.NotEqual(uint.MaxValue, _dev.Server.Pla33CreateFlashNewMeasurement(version, guid, true, "download", 2, configBytes));
            Thread.Sleep(5000);
            Func<int> stored = () => SinksSQL.SelectRowsCountOfTable(_dev.Db.ConnectionString, "PLA33_F_" + guid);

            var heard = new System.Collections.Concurrent.BlockingCollection<string>();
            var sink = new NotifySink(heard.Add, (exception, text) => { });
            var messages = new ClientMessages();
            messages.Notify += sink.FireNotifyCallback;
            try
            {
                // A record that cannot be stored ends the download before it: the resume address
                // stays at the start, and the next download stores the records.
                string notice;
                FirebirdSql.Data.FirebirdClient.FbException error;
                FirebirdSql.Data.FirebirdClient.FbConnection.ClearAllPools();
                SinksSQL.ExecuteNonQuery(_dev.Db.ConnectionString, "alter table PLA33_F_" + guid + " drop B_REC", out error);
                _dev.Server.Pla33DownloadStartFlashRecentMeasure(version, guid);
                Assert.True(heard.TryTake(out notice, 60000));
                for (int i = 0; i < 50 && _dev.Server.Is_ServerFLASHthreadRunning; i++)
                    Thread.Sleep(100);
                System.Data.DataRow active = _dev.Server.Pla33SelectFlashActiveMeasurement(guid).Rows.Cast<System.Data.DataRow>().Single();
                Assert.Equal(active["FIRST_ADDRESS"], active["LAST_ADDRESS"]);
                FirebirdSql.Data.FirebirdClient.FbConnection.ClearAllPools();
                SinksSQL.ExecuteNonQuery(_dev.Db.ConnectionString, "alter table PLA33_F_" + guid + " add B_REC BLOB SUB_TYPE binary SEGMENT SIZE 4096", out error);

                _dev.Server.Pla33DownloadStartFlashRecentMeasure(version, guid);
                Assert.True(heard.TryTake(out notice, 60000));
                Assert.Equal("End of reading flash memory.", notice);
                int partial = stored();
                Assert.InRange(partial, 2, 10);

                _dev.Server.Pla33SaveLastAddressFlashActiveMeasurement(guid, version, true);
                _dev.Server.Pla33SaveRecentAddressFlashMeasurement(guid, version);
                System.Data.DataRow saved = _dev.Server.Pla33SelectFlashRecentMeasurement(guid).Rows.Cast<System.Data.DataRow>().Last();
                _dev.Server.Pla33DownloadStartFlashRecentMeasure(version, (int)saved["ID"], (DateTime)saved["FIRST_DATETIME"], (DateTime)saved["FIRST_DATETIME"], DateTime.Now);
                Assert.True(heard.TryTake(out notice, 60000));
                Assert.InRange(stored(), 2 * partial, partial + 10);

                // Up to a second after the start, the first record at most.
                int before = stored();
                DateTime first = (DateTime)saved["FIRST_DATETIME"];
                _dev.Server.Pla33DownloadStartFlashRecentMeasure(version, (int)saved["ID"], first, first, first.AddSeconds(1));
                Assert.True(heard.TryTake(out notice, 60000));
                Assert.InRange(stored() - before, 0, 1);

                // Into tables that are gone the download fails, and still ends.
                FirebirdSql.Data.FirebirdClient.FbConnection.ClearAllPools();
                _dev.Server.Pla33DeleteTables("PLA33", guid);
                _dev.Server.Pla33DownloadStartFlashRecentMeasure(version, (int)saved["ID"], first, first, DateTime.Now);
                Assert.True(heard.TryTake(out notice, 60000));
                for (int i = 0; i < 50 && _dev.Server.Is_ServerFLASHthreadRunning; i++)
                    Thread.Sleep(100);
                Assert.False(_dev.Server.Is_ServerFLASHthreadRunning);
            }
            finally
            {
                messages.Notify -= sink.FireNotifyCallback;
            }
        }

        // A client that no longer answers is dropped from the server's messages; the clients after
        // it still get them.
        [Fact]
        public void MessagesReachTheClientsAfterOneThatFails()
        {
            var heard = new System.Collections.Concurrent.ConcurrentQueue<string>();
            var messages = new ClientMessages();
            NotifyCallbackHandler gone = text => { throw new SocketException(); };
            NotifyCallbackHandler listening = heard.Enqueue;
            messages.Notify += gone;
            messages.Notify += listening;
            try
            {
                ClientMessages.FireNewBroadcastedMessageEvent("first");
                ClientMessages.FireNewBroadcastedMessageEvent("second");
                Assert.Equal(new[] { "first", "second" }, heard.Where(text => text == "first" || text == "second"));
            }
            finally
            {
                messages.Notify -= gone;
                messages.Notify -= listening;
            }
        }

        // The load profile of the device (the records of its energy counters every 30 minutes
        // from Page1, 49 of them when the stand-in starts): booked, taken into PLA33_P_ as
        // quarter hours (the first as read, then the increments: 11.3 kWh of active energy in 30
        // minutes), taken again without new records, and dropped.
        [Fact]
        public void LoadProfileIsTakenIntoTheProfileTable()
        {
            string guid = _dev.Guids[1];
            var version = new DeviceVersion(guid, TYPE_DEVICE.PLA33, 6, 2, TYPE_HW.HW_PLA3_3TO5V);
            _dev.Server.Pla33CreateTables(TYPE_DEVICE.PLA33, guid);
            Func<System.Data.DataTable> stored = () => _dev.Server.Pla33LastProfileSelectFromSqlV6("PLA33_P_" + guid, new DateTime(2000, 1, 1), DateTime.Now.AddYears(1));

            _dev.Server.Pla33LoadProfileCreate(guid, 30, version);
            _dev.Server.Pla33LoadProfileGetData(guid, version);
            System.Data.DataTable rows = stored();
            Assert.Equal(1 + 15 * 2 + 15 * 2, rows.Rows.Count);
            Assert.InRange((float)rows.Rows[1]["ENERGY_ACTIVE_CONSUMPT"], 11.2f, 11.4f);
            Assert.Equal(61, rows.Rows[60]["ID"]);

            _dev.Server.Pla33LoadProfileGetData(guid, version);
            Assert.Equal(61, stored().Rows.Count);

            _dev.Server.Pla33LoadProfileDelete(guid);
            Assert.Throws<InvalidOperationException>(() => _dev.Server.Pla33LoadProfileGetData(guid, version));
        }
    }
}
