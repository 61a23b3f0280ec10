// Stands in for the level-editor game's level server, on loopback only: it keeps the levels posted to
// it in memory, each under a new code, gives a level back by its code, and lists the codes with the
// daily challenge's level (one of the kept levels, chosen by the date; "" while none is kept).
//   POST /levels      form fields creator, theme, distance, objects -> the new code
//   GET  /levels/CODE -> theme, distance, creator, objects on four lines (404 for an unknown code)
//   GET  /list        -> {"daily":"CODE","levels":["CODE",...]}
// Run: dotnet run --project stubs/LevelServer -- --port 8089
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public static class LevelServer
{
    public const int DefaultPort = 8089;

    /// <summary>Serves on 127.0.0.1:port (0: a free port) in the background, with no level kept yet; returns the port.</summary>
    public static int Start(int port = 0)
    {
        if (port == 0)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
        }
        var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        var levels = new List<(string code, string level)>();
        Task.Run(async () =>
        {
            while (true) Answer(await listener.GetContextAsync(), levels);
        });
        return port;
    }

    static void Answer(HttpListenerContext context, List<(string code, string level)> levels)
    {
        var request = context.Request;
        string path = request.Url.AbsolutePath.TrimEnd('/'), answer;
        int status = 200;
        lock (levels)
        {
            if (request.HttpMethod == "POST" && path == "/levels")
            {
                var form = System.Web.HttpUtility.ParseQueryString(new StreamReader(request.InputStream).ReadToEnd());
                answer = (1001 + levels.Count).ToString();
                levels.Add((answer, string.Join("\n", form["theme"], form["distance"], form["creator"], form["objects"])));
            }
            else if (request.HttpMethod == "GET" && path.StartsWith("/levels/"))
            {
                string code = Uri.UnescapeDataString(path.Substring("/levels/".Length));
                answer = levels.FirstOrDefault(l => l.code == code).level;
                if (answer == null) { status = 404; answer = "no level with the code " + code; }
            }
            else if (request.HttpMethod == "GET" && path == "/list")
            {
                string daily = levels.Count == 0 ? "" : levels[(int)(DateTime.Today.Ticks / TimeSpan.TicksPerDay % levels.Count)].code;
                answer = $"{{\"daily\":\"{daily}\",\"levels\":[{string.Join(",", levels.Select(l => $"\"{l.code}\""))}]}}";
            }
            else { status = 404; answer = "unknown request"; }
        }
        Console.WriteLine($"{request.HttpMethod} {path} -> {status}");
        var bytes = Encoding.UTF8.GetBytes(answer);
        context.Response.StatusCode = status;
        context.Response.OutputStream.Write(bytes);
        context.Response.Close();
    }

    static void Main(string[] args)
    {
        int p = Array.IndexOf(args, "--port");
        int port = Start(p >= 0 && p + 1 < args.Length ? int.Parse(args[p + 1]) : DefaultPort);
        Console.WriteLine($"Level server on http://127.0.0.1:{port} (Ctrl+C stops it)");
        Task.Delay(-1).Wait();
    }
}
