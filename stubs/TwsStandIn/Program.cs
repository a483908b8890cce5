// Plain stand-in for TWS: the console program. `TwsStandIn [port]` listens on 127.0.0.1 at the port
// (default 7497, the app's default setting) and reads console commands that play the TWS user.
using System;
using System.IO;

namespace TwsStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 7497;
            var server = new TwsServer(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
            server.Start();
            Console.WriteLine("TWS stand-in listening on 127.0.0.1:{0}. {1}", server.Port, server.Command("help"));
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                try
                {
                    Console.WriteLine(server.Command(line));
                }
                catch (Exception e) when (e is ArgumentException || e is FormatException)
                {
                    Console.WriteLine(e.Message);
                }
            }
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
