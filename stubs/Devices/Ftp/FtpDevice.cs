// Device stand-in: a PLA44, PLA34 or PLA404 read over FTP. Lays out the device's files in a folder
// (PlaFiles), serves it on 127.0.0.1 with Debian's pyftpdlib under the FTP account of the
// server's channel, and adds what the device records as time passes. Two profiles: MEASURE1,
// recorded from two hours before the start for an hour, and MEASURE2, running since. The online
// files (/PLAxx/online) are written every second by online/online_files.py, which runs as long as
// the FTP server.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Mono.Unix;
using Mono.Unix.Native;

namespace DeviceStandIn
{
    internal static class FtpDevice
    {
        private static readonly Dictionary<string, string> Firmware = new Dictionary<string, string>
        {
            { "PLA44", "1.0.60" }, { "PLA34", "1.0.40" }, { "PLA404", "1.0.20" }
        };

        public static bool IsFtpType(string type)
        {
            return Firmware.ContainsKey(type.ToUpperInvariant());
        }

        public static int Run(Dictionary<string, string> options)
        {
            string type = options["type"].ToUpperInvariant();
            string port, root;
            if (!options.TryGetValue("ftp", out port) || !options.TryGetValue("root", out root))
            {
                Console.Error.WriteLine("Usage: DeviceStandIn --type PLA44|PLA34|PLA404 --ftp PORT --root FOLDER [--firmware " + Firmware[type] + "]");
                Console.Error.WriteLine("         [--serial-number 8CHARS] [--user admin] [--password 1234] [--record-interval 60]");
                return 2;
            }
            string text;
            var files = new PlaFiles(root, type, new Version(options.TryGetValue("firmware", out text) ? text : Firmware[type]),
                options.TryGetValue("serial-number", out text) ? text : type + "001",
                options.TryGetValue("record-interval", out text) ? int.Parse(text) : 60);
            DateTime start = DateTime.UtcNow;
            files.AddProfile("MEASURE1", start.AddHours(-2), start.AddHours(-1).AddSeconds(-1));
            files.AddProfile("MEASURE2", start.AddHours(-1), null);
            files.Update(DateTime.UtcNow);

            string user = options.TryGetValue("user", out text) ? text : "admin";
            string password = options.TryGetValue("password", out text) ? text : "1234";
            var server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                "-m pyftpdlib -i 127.0.0.1 -p " + port + " -d \"" + root + "\" -u " + user + " -P " + password + " -w") { UseShellExecute = false });
            var online = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../online/online_files.py") + "\" --root \"" + root + "\" --type " + type)
                { UseShellExecute = false });
            // Ctrl+C or SIGTERM stops the FTP server, and with it the stand-in (a signal to the
            // shell's job may have stopped the server already).
            new Thread(() =>
            {
                UnixSignal.WaitAny(new[] { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) });
                Stop(server);
            }) { IsBackground = true }.Start();
            Console.WriteLine(type + " serial number " + files.SerialNumber + " on ftp://127.0.0.1:" + port + "/, files in " + root);
            while (!server.HasExited)
            {
                Thread.Sleep(1000);
                try
                {
                    files.Update(DateTime.UtcNow);
                }
                catch (IOException)
                {
                    // A profile the server is deleting lost a file or folder while it was read;
                    // the next update leaves the profile out.
                }
            }
            Stop(online);
            return server.ExitCode;
        }

        private static void Stop(Process process)
        {
            try
            {
                process.Kill();
            }
            catch (InvalidOperationException)
            {
            }
            catch (System.ComponentModel.Win32Exception)
            {
            }
        }
    }
}
