// Stand-in of the statistics server that RDCloud (src/FantAsta/RDCloud.cs) talks to. It serves the
// lines of a CSV file: "@@getstatgioc@@" is answered with the lines, "@@getgioc@@" with each
// line's first four fields, the reply wrapped in "@@", and the connection is closed after it.
// Usage: dotnet run --project stubs/StatServer -- FILE.csv [PORT]   (port 64852 by default)
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace StatServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string[] lines = File.ReadAllLines(args[0]);
            int port = args.Length > 1 ? int.Parse(args[1]) : 64852;
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Serving " + args[0] + " on 127.0.0.1:" + port);
            Serve(listener, lines);
        }

        // Answers every client until the listener is stopped.
        public static void Serve(TcpListener listener, string[] lines)
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                Task.Run(() => Answer(client, lines));
            }
        }

        static void Answer(TcpClient client, string[] lines)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                string request = "";
                var buf = new byte[256];
                int n;
                while ((request.Length < 4 || request.IndexOf("@@", 2, StringComparison.Ordinal) < 0) && (n = stream.Read(buf, 0, buf.Length)) > 0)
                    request += Encoding.ASCII.GetString(buf, 0, n);

                string reply = "";
                if (request == "@@getstatgioc@@")
                    reply = string.Join("\n", lines);
                else if (request == "@@getgioc@@")
                    reply = string.Join("\n", lines.Select(l => string.Join(",", l.Split(',').Take(4))));

                byte[] data = Encoding.ASCII.GetBytes("@@" + reply + "@@");
                stream.Write(data, 0, data.Length);
            }
        }
    }
}
