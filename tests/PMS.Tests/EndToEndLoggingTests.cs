using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using Xunit;

namespace PMS.Tests
{
    /// <summary>
    /// The logging run as README "Running the server with the device stand-ins" runs it:
    /// the device stand-ins (a PLA33 on a socat pty pair, or, without the pty shim in LD_PRELOAD,
    /// over RTU over TCP; an FCR over RTU over TCP; a PLA44 over FTP), the server host process with
    /// the three devices and their channels in its configuration and a database of its own, and a
    /// client that creates the devices' tables and restarts the server over Remoting; the mail
    /// server of the host's config is a listener of the test.
    /// </summary>
    public class EndToEndLoggingTests
    {
        private const string Pla33 = "PLA33STANDIN00000001", Fcr = "FCRSTANDIN0000000002", Pla44 = "PLA44STANDIN00000003";
        private readonly List<Process> _processes = new List<Process>();

        // Within a few scan intervals each device's table holds records of the stand-ins' model:
        // the PLA33's phase voltages (230 V +-3) and its energy counter, the FCR's line voltage,
        // the PLA44's voltage L1 (230 V +-5); the FCR answers its version as FrmMain reads it; the
        // PLA33's alarm (VOLT_L1 above 100 V) is mailed to the MAIL_TO of the host's config.
        [Fact]
        public void StandInMeasurementsAreLoggedIntoTheServersDatabase()
        {
            using (var db = new FirebirdDatabase())
            {
                var config = new ServerConfig(db.ConnectionString);
                var smtp = new TcpListener(IPAddress.Loopback, 0);
                try
                {
                    smtp.Start();
                    var mail = System.Threading.Tasks.Task.Run(() => Receive(smtp));
                    System.Configuration.Configuration settings = config.Open();
                    settings.AppSettings.Settings["MAIL_SMTP_PORT"].Value = ((IPEndPoint)smtp.LocalEndpoint).Port.ToString();
                    settings.AppSettings.Settings["MAIL_TO"].Value = "host-config@pms.example";
                    settings.Save();
                    string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
                    string standIn = Path.Combine(root, "stubs/Devices/bin/Debug/net48/DeviceStandIn.exe");
                    int fcrPort = ServerConfig.FreePort(), ftpPort = ServerConfig.FreePort(), pla33Port = ServerConfig.FreePort();
                    bool serial = (Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("ptyserial") && File.Exists("/usr/bin/socat");
                    if (serial)
                    {
                        Start("/usr/bin/socat", "pty,raw,echo=0,link=" + config.Folder + "/tty0 pty,raw,echo=0,link=" + config.Folder + "/tty1");
                        for (int i = 0; i < 50 && !File.Exists(config.Folder + "/tty1"); i++) Thread.Sleep(100);
                    }
                    Start("mono", standIn + " --type PLA33 --slave 1 --firmware 6.2 " + (serial ? "--serial " + config.Folder + "/tty0" : "--tcp " + pla33Port));
                    Start("mono", standIn + " --type FCR --slave 2 --firmware 6.2 --tcp " + fcrPort);
                    Start("mono", standIn + " --type PLA44 --ftp " + ftpPort + " --root " + config.Folder + "/pla44");

                    var ds = new PMSdsServer();
                    if (serial)
                        Channel(ds, 1, TYPE_COMM.COM_PORT, TYPE_PROTOCOL.RTU, "PORT_COM", config.Folder + "/tty1", "PORT_COM_BAUDRATE", 9600, "PORT_COM_DATABITS", 8,
                            "PORT_COM_PARITY", 0, "PORT_COM_STOPBITS", 1, "PORT_COM_READ_TIMEOUT", 2000, "PORT_COM_WRITE_TIMEOUT", 2000, "PORT_COM_RETRIES", 1, "PORT_COM_RETRIES_WAIT", 200);
                    else
                        Channel(ds, 1, TYPE_COMM.MODBUS_TCP, TYPE_PROTOCOL.RTU, Tcp(pla33Port));
                    Channel(ds, 2, TYPE_COMM.MODBUS_TCP, TYPE_PROTOCOL.RTU, Tcp(fcrPort));
                    Channel(ds, 3, TYPE_COMM.MODBUS_TCP, TYPE_PROTOCOL.FTP, Tcp(ftpPort).Concat(new object[] { "FTP_USER", "admin", "FTP_PASSWD", "1234" }).ToArray());
                    Device(ds, Pla33, TYPE_DEVICE.PLA33, 1, 1, new byte[] { 0x60 });
                    Device(ds, Fcr, TYPE_DEVICE.FCR, 2, 2, new byte[] { 0x09 });
                    Device(ds, Pla44, TYPE_DEVICE.PLA44, 3, 1, null);
                    var alarms = new MemoryStream();
                    new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(alarms, new List<ClassPla33EmailAlarm>
                        { new ClassPla33EmailAlarm { SqlValue = new ClassPla33EmailAlarm.AlarmValue { Name = "VOLT_L1" }, Limit = 100 } });
                    ds.DataTableDevices.Rows[0]["LIST_OF_ALARMS"] = alarms.ToArray();
                    ds.WriteXml(Path.Combine(config.Folder, "pms_ds_config.xml"), XmlWriteMode.WriteSchema);

                    var ready = new ManualResetEventSlim();
                    foreach (int port in serial ? new[] { fcrPort, ftpPort } : new[] { fcrPort, ftpPort, pla33Port })
                        ServerConfig.WaitForPort(port);
                    Start("mono", Path.Combine(root, "PmsServer/bin/Debug/net48/PmsServer.exe") + " " + config.Path,
                        line => { if (line.StartsWith("PMS server ready")) ready.Set(); });
                    Assert.True(ready.Wait(TimeSpan.FromSeconds(60)));

                    if (ChannelServices.GetChannel("tcp") == null)
                        ChannelServices.RegisterChannel(new TcpClientChannel(), false);
                    var srv = (AbstractRemoteServer)Activator.GetObject(typeof(AbstractRemoteServer),
                        "tcp://127.0.0.1:" + config.Setting("NetRemotingPortAppServer") + "/" + Program.ServerUri);
                    srv.Pla33CreateTables(TYPE_DEVICE.PLA33, Pla33);
                    srv.FcrCreateTables(TYPE_DEVICE.FCR, Fcr);
                    srv.Pla44CreateTables(TYPE_DEVICE.PLA44, Pla44);
                    srv.RestartServer(false);
                    // FrmMain's requests also carry its proxy of the server, which Mono's Remoting
                    // cannot hand back to the server it points at; here the requests go without it.
                    DeviceVersion fcrVersion = HWVersion.FCR_GetVersion(Fcr, srv.ReadDeviceConfiguration(HWVersion.FCR_prepareReadConfig(null, Fcr, TYPE_DEVICE.FCR, true)));
                    Assert.Equal(new object[] { 6, 2, TYPE_HW.HW_1 }, new object[] { fcrVersion.Major, fcrVersion.Minor, fcrVersion.HW });

                    string cs = db.ConnectionString;
                    string[] tables = { "PLA33_" + Pla33, "FCR_" + Fcr, "PLA44_" + Pla44 };
                    for (int i = 0; i < 120 && tables.Any(t => SinksSQL.SelectRowsCountOfTable(cs, t) == 0); i++)
                        Thread.Sleep(2000);
                    Assert.All(tables, t => Assert.NotEqual(0, SinksSQL.SelectRowsCountOfTable(cs, t)));

                    DataRow pla33 = Measured(cs, tables[0]).PLA33.Rows[0];
                    Assert.All(new[] { "VOLT_L1", "VOLT_L2", "VOLT_L3" }, c => Assert.InRange(Convert.ToDouble(pla33[c]), 227, 233));
                    Assert.InRange(Convert.ToDouble(pla33["ENERGY_ACTIVE_CONSUMPT"]), 1250, 1260);
                    Assert.InRange(Convert.ToDouble(Measured(cs, tables[1]).FCR.Rows[0]["EFFECTIVE_VOLTAGE"]), 393, 404);
                    Assert.All(SinksSQL.SelectFrom(cs, "L1", tables[2], "TYPE_VALUE = 0").Rows.Cast<DataRow>(),
                        r => Assert.InRange(Convert.ToDouble(r["L1"]), 224, 236));
                    Assert.True(mail.Wait(TimeSpan.FromSeconds(30)));
                    Assert.Contains("RCPT TO:<host-config@pms.example>", mail.Result);
                    Assert.Contains("VOLT_L1 > 100", mail.Result);
                }
                finally
                {
                    smtp.Stop();
                    // The host first, so that its connections to the database are closed.
                    foreach (Process p in Enumerable.Reverse(_processes))
                    {
                        Process.Start("kill", "-TERM " + p.Id).WaitForExit();
                        if (!p.WaitForExit(10000)) p.Kill();
                    }
                    Directory.Delete(config.Folder, true);
                }
            }
        }

        // One SMTP session: every line the client sends, answered as a mail server would.
        private static string Receive(TcpListener smtp)
        {
            using (TcpClient client = smtp.AcceptTcpClient())
            using (var reader = new StreamReader(client.GetStream()))
            using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
            {
                var lines = new System.Text.StringBuilder();
                bool data = false;
                writer.WriteLine("220 pms.example");
                for (string line; (line = reader.ReadLine()) != null && line != "QUIT"; lines.AppendLine(line))
                {
                    if (data && line != ".")
                        continue;
                    data = line == "DATA";
                    writer.WriteLine(data ? "354 go on" : "250 ok");
                }
                writer.WriteLine("221 bye");
                return lines.ToString();
            }
        }

        private static PMSdsDeviceMeasure Measured(string cs, string table)
        {
            var measured = new PMSdsDeviceMeasure();
            measured.ReadXml(new MemoryStream((byte[])SinksSQL.SelectFrom(cs, "B_REC", table, "1 = 1").Rows[0][0]));
            return measured;
        }

        private static object[] Tcp(int port)
        {
            return new object[] { "PORT_TCP_IP", "127.0.0.1", "PORT_TCP_PORT", port, "PORT_TCP_WITH_PING", false, "PORT_TCP_READ_TIMEOUT", 2000,
                "PORT_TCP_WRITE_TIMEOUT", 2000, "PORT_TCP_RETRIES", 1, "PORT_TCP_RETRIES_WAIT", 200 };
        }

        private static void Channel(PMSdsServer ds, int id, TYPE_COMM comm, TYPE_PROTOCOL protocol, params object[] settings)
        {
            DataRow row = ds.DataTableComm.NewRow();
            row["ID"] = id; row["USE"] = true; row["TYPE_COMM"] = (int)comm; row["PROTOCOL"] = (int)protocol;
            for (int i = 0; i < settings.Length; i += 2)
                row[(string)settings[i]] = settings[i + 1];
            ds.DataTableComm.Rows.Add(row);
        }

        // Stored values by SQL every 60 s (the shortest interval), selected blocks as the bits of
        // values: PLA33 voltages and energies, FCR power factors and voltage.
        private static void Device(PMSdsServer ds, string guid, TYPE_DEVICE type, int channel, byte address, byte[] values)
        {
            PMSdsServer.DataTableDevicesRow row = ds.DataTableDevices.NewDataTableDevicesRow();
            row.GUID = guid; row.TYPE_DEVICE = type.ToString(); row.LOCATE = "Hall"; row.USE_DEVICE = true;
            row.KEYID_DTCOMM = channel; row.IDRS485 = address; row.TYPE_STORAGE = (int)TYPE_STORAGE.SQL; row.DB_SCAN_INTERVAL = 60;
            if (values != null) row.DB_SELECT_VALUES = values;
            ds.DataTableDevices.AddDataTableDevicesRow(row);
        }

        private Process Start(string file, string arguments, Action<string> output = null)
        {
            var info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process process = Process.Start(info);
            process.OutputDataReceived += (sender, e) => { if (e.Data != null && output != null) output(e.Data); };
            process.ErrorDataReceived += (sender, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            _processes.Add(process);
            return process;
        }
    }
}
