// Stand-in for the integrator's WCF service (not the real thing): the console program that hosts
// it. The address and the seed file come from this program's App.config.
using System;
using System.Configuration;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace IntegratorStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string address = ConfigurationManager.AppSettings["address"] ?? "net.tcp://127.0.0.1:8090/ERPFaturaService";
            string seed = ConfigurationManager.AppSettings["seed"] ?? "seed.json";
            if (!Path.IsPathRooted(seed))
                seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, seed);

            var host = IntegratorHost.Open(address, seed);
            Console.WriteLine("Integrator stand-in listening at " + address);

            // Started in the background (stdin from /dev/null, or not owning the terminal) it
            // sleeps until killed; in a terminal it stops when stdin closes (Ctrl+D) or on Ctrl+C.
            if (Console.IsInputRedirected || !OwnsTerminal())
                Thread.Sleep(Timeout.Infinite);
            while (Console.ReadLine() != null) { }
            host.Close();
            return 0;
        }

        [DllImport("libc")] static extern int tcgetpgrp(int fd);
        [DllImport("libc")] static extern int getpgrp();

        /// <summary>False for a background job of a Unix shell, which would be stopped if it read the terminal.</summary>
        static bool OwnsTerminal()
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix) return true;
            try { return tcgetpgrp(0) == getpgrp(); } catch { return true; }
        }
    }
}
