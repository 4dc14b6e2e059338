// Stand-in for the data web service (SOAP GenericRequestWebService): the console program.
// Usage: mono NkService.exe [port]   (default 8733; tables from seed.json beside the exe).
// Runs until killed; it never reads standard input.
using System;
using System.IO;
using System.Threading;

namespace NkService
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 8733;
            if (args.Length > 0 && (!int.TryParse(args[0], out port) || port < 1 || port > 65535))
            {
                Console.Error.WriteLine("usage: NkService.exe [port]");
                return 2;
            }
            var seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            var server = new NkServer(seed) { Log = Console.Out };
            try
            {
                server.Start(port);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("NkService: cannot start on port " + port + ": " + e.Message);
                return 1;
            }
            Console.WriteLine("NkService (data web service stand-in) listening on http://127.0.0.1:{0}/ "
                + "(SOAP at any path, e.g. /GenericRequestWebService; REST at /rest/genericrequest/dorequest), seed {1}", port, seed);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
