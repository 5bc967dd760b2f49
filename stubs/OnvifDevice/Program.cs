// Part of a stand-in for an ONVIF camera (a device), written for running and testing the program on a
// machine without a camera. This file: the console start.
//   mono OnvifDevice.exe [httpPort] [discoveryPort] [user] [password]   (defaults 8080 3702 admin admin)
using System;
using System.IO;
using System.Threading;

namespace OnvifDevice
{
    static class Program
    {
        static int Main(string[] args)
        {
            int httpPort = args.Length > 0 ? int.Parse(args[0]) : 8080;
            int discoveryPort = args.Length > 1 ? int.Parse(args[1]) : 3702;
            string user = args.Length > 2 ? args[2] : "admin";
            string password = args.Length > 3 ? args[3] : "admin";

            var server = new DeviceServer(httpPort, discoveryPort, user, password);
            server.Start();
            var done = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; done.Set(); };
            if (InForeground())
            {
                var reader = new Thread(() => { if (Console.ReadLine() != null) done.Set(); }) { IsBackground = true };
                reader.Start();
                Thread.Sleep(100);   // lets Mono set up the terminal before the addresses are printed
            }
            Console.WriteLine("ONVIF device stand-in (" + server.State.Manufacturer + " " + server.State.Model + ")");
            Console.WriteLine("  device service: " + server.DeviceServiceUri);
            Console.WriteLine("  discovery:      udp://127.0.0.1:" + discoveryPort);
            Console.WriteLine("  user:           " + user);
            Console.WriteLine("Press Enter or Ctrl+C to stop.");

            done.WaitOne();
            server.Stop();
            return 0;
        }

        // Reads stdin only when it is a terminal and this process is the terminal's foreground job
        // (a background job reading the terminal would be stopped); on EOF it keeps running.
        static bool InForeground()
        {
            if (Console.IsInputRedirected) return false;
            try
            {
                string stat = File.ReadAllText("/proc/self/stat");
                string[] f = stat.Substring(stat.LastIndexOf(')') + 2).Split(' ');
                return f[2] == f[5];   // pgrp == tpgid
            }
            catch { return true; }
        }
    }
}
