// Stand-in for the vendor's web service that HG calls through ServiceClient (registration,
// login, licence and user data, usage data, language, profile, password, technical support and
// banners). It keeps its users in memory and, as the licence server, always answers that the
// licence has expired.
using System;
using System.Threading;

namespace HGService
{
    public static class Program
    {
        /// <summary>
        /// HGService.exe [port [httpsPort]]: serves on the given port (80 when none is given), and
        /// over HTTPS on httpsPort when one is given, until ended.
        /// </summary>
        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 80;
            var httpsPort = args.Length > 1 ? int.Parse(args[1]) : 0;
            using (var server = new HGServer(port, AppDomain.CurrentDomain.BaseDirectory, httpsPort))
            {
                server.Start();
                Console.WriteLine("HGService listening on port {0}.", port);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
