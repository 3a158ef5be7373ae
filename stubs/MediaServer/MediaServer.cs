// Working replacement for the catalogue's soundtrack host, which can't be had: a small HTTP
// server on 127.0.0.1 (a free port) that serves the files of a folder by their path, 404 when
// absent. Point WWW.redirects at BaseUrl to use it.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public class MediaServer : IDisposable
{
    readonly string folder;
    readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

    public MediaServer(string folder)
    {
        this.folder = Path.GetFullPath(folder);
        listener.Start();
        Task.Run(Serve);
    }

    public string BaseUrl { get { return "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port; } }

    async Task Serve()
    {
        try
        {
            while (true)
            {
                var client = await listener.AcceptTcpClientAsync();
                _ = Task.Run(() => Answer(client));
            }
        }
        catch (Exception) { }
    }

    void Answer(TcpClient client)
    {
        using (client)
        using (var stream = client.GetStream())
        {
            var reader = new StreamReader(stream, Encoding.ASCII);
            var target = reader.ReadLine()?.Split(' ')[1] ?? "/";
            while (!string.IsNullOrEmpty(reader.ReadLine())) { }
            var path = Path.GetFullPath(Path.Combine(folder, Uri.UnescapeDataString(target.Split('?')[0]).TrimStart('/')));
            bool found = File.Exists(path);
            var body = found ? File.ReadAllBytes(path) : Encoding.ASCII.GetBytes("Not Found");
            var head = (found ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
            stream.Write(Encoding.ASCII.GetBytes(head));
            stream.Write(body);
        }
    }

    public void Dispose() { listener.Stop(); }
}
