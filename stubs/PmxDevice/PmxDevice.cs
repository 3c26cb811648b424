// Stand-in for the PMX controller of DataLoggerPMX (058): its logging session over TCP. It serves
// one client at a time on the given port. "start" answers "|INFO|logging started" and then offers
// each folder with files below WEBROOT/public/elrevia as "|FILE|internal_storage/<folder>/", one at a
// time, waiting for the client's answer (the line itself when copied, "?" when not). "stop" answers
// "|INFO|logging stopped" and offers no more. "Alive?" is the client's keep-alive and gets no answer.
// The web folder itself is served by any HTTP server on WEBROOT (README: python3 -m http.server).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

static class PmxDevice
{
    static int Main(string[] args)
    {
        if (args.Length != 2)
        {
            Console.Error.WriteLine("usage: PmxDevice.exe PORT WEBROOT");
            return 1;
        }
        string storage = Path.GetFullPath(Path.Combine(args[1], "public", "elrevia"));
        TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        listener.Start();
        Console.WriteLine("listening on " + listener.LocalEndpoint);
        while (true)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            {
                try
                {
                    Serve(client, storage);
                }
                catch (IOException e)
                {
                    Console.WriteLine("client lost: " + e.Message);
                }
            }
        }
    }

    static void Serve(TcpClient client, string storage)
    {
        NetworkStream stream = client.GetStream();
        StreamReader reader = new StreamReader(stream, Encoding.ASCII);
        string line;
        while ((line = reader.ReadLine()) != null)
        {
            Console.WriteLine("received: " + line);
            if (line == "start")
            {
                Send(stream, "|INFO|logging started");
                foreach (string folder in FoldersWithFiles(storage))
                {
                    System.Threading.Thread.Sleep(300);
                    Send(stream, "|FILE|internal_storage/" + folder + "/");
                    string answer = reader.ReadLine();
                    while (answer == "Alive?")
                        answer = reader.ReadLine();
                    Console.WriteLine("answer: " + answer);
                    if (answer == null || answer == "stop")
                    {
                        if (answer == "stop")
                            Send(stream, "|INFO|logging stopped");
                        break;
                    }
                }
            }
            else if (line == "stop")
            {
                Send(stream, "|INFO|logging stopped");
            }
        }
    }

    static string[] FoldersWithFiles(string storage)
    {
        if (!Directory.Exists(storage))
            return new string[0];
        return Directory.GetDirectories(storage, "*", SearchOption.AllDirectories)
            .Where(d => Directory.GetFiles(d).Length > 0)
            .Select(d => d.Substring(storage.Length + 1).Replace(Path.DirectorySeparatorChar, '/'))
            .OrderBy(d => d, StringComparer.Ordinal)
            .ToArray();
    }

    static void Send(NetworkStream stream, string message)
    {
        Console.WriteLine("sent: " + message);
        byte[] bytes = Encoding.ASCII.GetBytes(message + "\r\n");
        stream.Write(bytes, 0, bytes.Length);
    }
}
