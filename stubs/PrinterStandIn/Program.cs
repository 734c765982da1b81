// Stand-in for the printer (a device):
//   PrinterStandIn.exe <port> <modelName> [protocol ESC|TSPL] [logFile]
using System;
using System.Threading;

namespace PrinterStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: PrinterStandIn.exe <port> <modelName> [protocol ESC|TSPL] [logFile]");
                return 2;
            }
            StandInPrinter printer = new StandInPrinter(int.Parse(args[0]), args[1],
                args.Length > 2 ? args[2] : "ESC", args.Length > 3 ? args[3] : null);
            int port = printer.Start();
            Console.WriteLine("Printer stand-in {0} ({1}) on 127.0.0.1:{2}, log {3}", printer.ModelName, printer.Protocol, port, printer.LogFile);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
