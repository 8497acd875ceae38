// Device stand-in: starts one Modbus device (FCR, GCR, ICR or PLA33) answering on a serial line
// and/or local TCP ports until stopped, or a PLA44, PLA34 or PLA404 on a local FTP port
// (Ftp/FtpDevice.cs). Usage:
//   DeviceStandIn --type PLA33 --slave 1 --firmware 6.2 [--serial /tmp/ttyPMS1] [--baud 9600]
//                 [--tcp 5020] [--mbap 5502] [--record-values 3] [--record-interval 60]
//                 [--profile-interval 1800] [--hardware 4]
//   DeviceStandIn --type PLA44 --ftp 2121 --root /tmp/pla44 [--serial-number 44A00001]
using System;
using System.Collections.Generic;
using System.Threading;

namespace DeviceStandIn
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var options = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
                options[args[i].TrimStart('-').ToLowerInvariant()] = args[i + 1];

            string type;
            if (options.TryGetValue("type", out type) && FtpDevice.IsFtpType(type))
                return FtpDevice.Run(options);

            string slaveText;
            string firmware;
            if (!options.TryGetValue("type", out type) || !options.TryGetValue("slave", out slaveText)
                || !options.TryGetValue("firmware", out firmware)
                || !(options.ContainsKey("serial") || options.ContainsKey("tcp") || options.ContainsKey("mbap")))
            {
                Console.Error.WriteLine("Usage: DeviceStandIn --type FCR|GCR|ICR|PLA33 --slave ID --firmware MAJOR.MINOR");
                Console.Error.WriteLine("         [--serial PORT] [--baud 9600] [--tcp PORT] [--mbap PORT]");
                Console.Error.WriteLine("         [--record-values 3] [--record-interval 60]   (PLA33 flash records)");
                Console.Error.WriteLine("         [--profile-interval 1800]                    (PLA33 load profile records)");
                Console.Error.WriteLine("         [--hardware 4]                               (PLA33 hardware, TYPE_HW)");
                return 2;
            }

            byte slave = byte.Parse(slaveText);
            string[] version = firmware.Split('.');
            int major = int.Parse(version[0]);
            int minor = version.Length > 1 ? int.Parse(version[1]) : 0;

            Device device;
            switch (type.ToUpperInvariant())
            {
                case "FCR":
                    device = new Fcr(slave, major, minor);
                    break;
                case "GCR":
                    device = new Gcr(slave, major, minor);
                    break;
                case "ICR":
                    device = new Icr(slave, major, minor);
                    break;
                case "PLA33":
                    device = new Pla33(slave, major, minor, (byte)Option(options, "hardware", 4), Option(options, "record-values", 3), Option(options, "record-interval", 60),
                        Option(options, "profile-interval", 1800));
                    break;
                default:
                    Console.Error.WriteLine("Unknown device type " + type);
                    return 2;
            }
            Console.WriteLine(type.ToUpperInvariant() + " slave " + slave + ", firmware " + major + "." + minor);

            var lines = new List<Thread>();
            if (options.ContainsKey("serial"))
                lines.Add(new Thread(() => SlaveLoop.ServeSerial(device, options["serial"], Option(options, "baud", 9600))));
            if (options.ContainsKey("tcp"))
                lines.Add(new Thread(() => SlaveLoop.ListenRtu(device, Option(options, "tcp", 0))));
            if (options.ContainsKey("mbap"))
                lines.Add(new Thread(() => SlaveLoop.ListenMbap(device, Option(options, "mbap", 0))));
            foreach (Thread line in lines) line.Start();
            foreach (Thread line in lines) line.Join();
            return 0;
        }

        private static int Option(Dictionary<string, string> options, string name, int fallback)
        {
            string text;
            return options.TryGetValue(name, out text) ? int.Parse(text) : fallback;
        }
    }
}
