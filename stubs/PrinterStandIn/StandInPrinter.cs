// Stand-in for the printer (a device): a TCP server on 127.0.0.1 that keeps a printer's state,
// appends every byte it receives to a log file and answers requests from that state.
//
// Adding a request handler: in a file of your own, inside "public partial class StandInPrinter",
// write an instance method  int Name(byte[] buf, int off, int len, Stream reply)  marked
// [Request] (or [Request(Order = n)]: lower runs first, default 100). The pending input of the
// connection starts at buf[off] with len bytes. Write the reply (if any) to reply, which goes out
// in one send, and return the bytes consumed (> 0); return 0 when the bytes are not yours, -1 when
// they may be yours but more must arrive first. Match(buf, off, len, prefix) tests a fixed prefix.
// Handlers run one at a time under one lock, so they read and change the state freely. Bytes no
// handler claims are skipped one at a time (and reported on the console).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;

namespace PrinterStandIn
{
    public delegate int Handler(byte[] buf, int off, int len, Stream reply);

    [AttributeUsage(AttributeTargets.Method)]
    public class RequestAttribute : Attribute
    {
        public int Order = 100;
    }

    public partial class StandInPrinter
    {
        /// <summary>
        /// Index = the protocol code the host uses (0 ESC/POS, 1 TSPL, ...).
        /// </summary>
        public static readonly string[] Protocols = { "ESC", "TSPL", "STAR", "CPCL", "ZPL" };

        public string ModelName;
        public string Protocol;
        public bool PaperOut;
        public bool CoverOpen;
        public readonly Dictionary<string, string> Parameters = new Dictionary<string, string>();
        public string LogFile { get; private set; }

        private readonly int port;
        private readonly List<Handler> handlers;
        private readonly List<Socket> clients = new List<Socket>();
        private readonly object sync = new object();
        private TcpListener listener;
        private int connections;
        private int busy;

        public StandInPrinter(int port, string modelName, string protocol, string logFile)
        {
            this.port = port;
            ModelName = modelName;
            Protocol = (protocol ?? "ESC").ToUpperInvariant();
            if (ProtocolCode < 0) throw new ArgumentException("Unknown protocol " + protocol);
            LogFile = logFile;
            ResetNumKeys();
            handlers = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Select(m => new { m, a = m.GetCustomAttribute<RequestAttribute>() })
                .Where(x => x.a != null)
                .OrderBy(x => x.a.Order).ThenBy(x => x.m.Name, StringComparer.Ordinal)
                .Select(x => (Handler)Delegate.CreateDelegate(typeof(Handler), this, x.m))
                .ToList();
        }

        public int ProtocolCode { get { return Array.IndexOf(Protocols, Protocol); } }

        /// <summary>
        /// prefix.Length when the pending input starts with prefix, -1 when all of it is a start
        /// of prefix, otherwise 0.
        /// </summary>
        public static int Match(byte[] buf, int off, int len, params byte[] prefix)
        {
            int n = Math.Min(len, prefix.Length);
            for (int i = 0; i < n; i++)
            {
                if (buf[off + i] != prefix[i]) return 0;
            }
            return n == prefix.Length ? n : -1;
        }

        /// <summary>
        /// Listens on 127.0.0.1 (port 0 = any free port) and returns the bound port.
        /// </summary>
        public int Start()
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            int bound = ((IPEndPoint)listener.LocalEndpoint).Port;
            if (LogFile == null) LogFile = Path.Combine(Path.GetTempPath(), "PrinterStandIn-" + bound + ".log");
            new Thread(AcceptLoop) { IsBackground = true }.Start();
            return bound;
        }

        public void Stop()
        {
            listener.Stop();
            lock (clients)
            {
                foreach (Socket s in clients) s.Close();
                clients.Clear();
            }
        }

        private void AcceptLoop()
        {
            while (true)
            {
                Socket s;
                try
                {
                    s = listener.AcceptSocket();
                }
                catch (Exception)
                {
                    return;
                }
                WaitIdle();
                int id = Interlocked.Increment(ref connections);
                lock (clients) clients.Add(s);
                new Thread(() => Serve(s, id)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// A new connection is served only once what the earlier ones sent is handled (at most
        /// about half a second), so a write on one connection and a read on the next keep order.
        /// </summary>
        private void WaitIdle()
        {
            for (int i = 0; i < 100; i++)
            {
                bool idle = Volatile.Read(ref busy) == 0;
                lock (clients)
                {
                    foreach (Socket c in clients)
                    {
                        try { idle = idle && c.Available == 0; } catch (ObjectDisposedException) { }
                    }
                }
                if (idle) return;
                Thread.Sleep(5);
            }
        }

        private void Serve(Socket s, int id)
        {
            byte[] chunk = new byte[65536];
            byte[] pending = new byte[65536];
            int len = 0;
            try
            {
                s.NoDelay = true;
                int n;
                while ((n = s.Receive(chunk)) > 0)
                {
                    Interlocked.Increment(ref busy);
                    try
                    {
                        lock (sync)
                        {
                            using (FileStream f = new FileStream(LogFile, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                            {
                                f.Write(chunk, 0, n);
                            }
                        }
                        if (len + n > pending.Length) Array.Resize(ref pending, Math.Max(pending.Length * 2, len + n));
                        Buffer.BlockCopy(chunk, 0, pending, len, n);
                        len += n;
                        int used = Dispatch(pending, len, s, id);
                        Buffer.BlockCopy(pending, used, pending, 0, len - used);
                        len -= used;
                    }
                    finally
                    {
                        Interlocked.Decrement(ref busy);
                    }
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                if (len > 0) Report(id, pending, 0, len);
                lock (clients) clients.Remove(s);
                s.Close();
            }
        }

        /// <summary>
        /// Runs the handlers over buf[0..len) and returns how many bytes are done with.
        /// </summary>
        private int Dispatch(byte[] buf, int len, Socket s, int id)
        {
            MemoryStream reply = new MemoryStream();
            int off = 0;
            int skipped = -1;
            lock (sync)
            {
                while (off < len)
                {
                    int used = 0;
                    foreach (Handler h in handlers)
                    {
                        reply.SetLength(0);
                        used = h(buf, off, len - off, reply);
                        if (used != 0) break;
                    }
                    if (used == 0)
                    {
                        if (skipped < 0) skipped = off;
                        off++;
                        continue;
                    }
                    if (skipped >= 0) Report(id, buf, skipped, off - skipped);
                    skipped = -1;
                    if (used < 0) break;
                    if (reply.Length > 0) s.Send(reply.GetBuffer(), 0, (int)reply.Length, SocketFlags.None);
                    off += used;
                }
                if (skipped >= 0) Report(id, buf, skipped, off - skipped);
            }
            return off;
        }

        private static void Report(int id, byte[] buf, int off, int count)
        {
            StringBuilder hex = new StringBuilder();
            for (int i = 0; i < Math.Min(count, 32); i++) hex.AppendFormat("{0:X2} ", buf[off + i]);
            Console.WriteLine("#{0}: {1} bytes no handler claims: {2}{3}", id, count, hex, count > 32 ? "..." : "");
        }
    }
}
