// Stand-in for the game's server (services.example): gettime.php answers the server's date,
// dailymsg.txt the text of the message file, and qrc.php a user's contact from contacts.json.
// It listens on 127.0.0.1 and answers by path, so the game reaches it through the
// http_proxy environment variable: GameServer <port> [data folder].
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

public class GameServer : IDisposable
{
    private readonly TcpListener listener;
    private readonly string folder;

    public GameServer(int port, string folder)
    {
        this.folder = folder;
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        _ = Serve();
    }

    public int Port
    {
        get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
    }

    public static void Main(string[] args)
    {
        string folder = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "data");
        using (GameServer server = new GameServer(int.Parse(args[0]), folder))
        {
            Console.WriteLine("game server on 127.0.0.1:" + server.Port + ", serving " + folder);
            Console.ReadLine();
        }
    }

    public void Dispose()
    {
        listener.Stop();
    }

    private async Task Serve()
    {
        while (true)
        {
            TcpClient client;
            try
            {
                client = await listener.AcceptTcpClientAsync();
            }
            catch (Exception)
            {
                return;
            }
            _ = Task.Run(() => Answer(client));
        }
    }

    private void Answer(TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            string[] request = (reader.ReadLine() ?? "").Split(' ');
            // the headers are not read
            while (!string.IsNullOrEmpty(reader.ReadLine()))
            {
            }
            string body = request.Length == 3 && request[0] == "GET" ? Page(new Uri(new Uri("http://services.example"), request[1])) : null;
            byte[] content = Encoding.UTF8.GetBytes(body ?? "not found");
            string head = (body == null ? "HTTP/1.1 404 Not Found" : "HTTP/1.1 200 OK") + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n";
            stream.Write(Encoding.ASCII.GetBytes(head));
            stream.Write(content);
        }
    }

    // the page at the request's path, or null where there is none
    private string Page(Uri uri)
    {
        switch (uri.AbsolutePath)
        {
            case "/LineMania/gettime.php":
                DateTime now = DateTime.Now;
                return string.Join("\n", now.Second, now.Minute, now.Hour, now.Day, (int)now.DayOfWeek, now.Month, now.Year, now.ToString("dd-MM-yyyy")) + "\n";
            case "/LineMania/dailymsg.txt":
                string file = Path.Combine(folder, "dailymsg.txt");
                return File.Exists(file) ? File.ReadAllText(file) : null;
            case "/wss/qrc.php":
                string query = uri.Query.TrimStart('?');
                string user = query.StartsWith("user=") ? Uri.UnescapeDataString(query.Substring(5)) : "";
                using (JsonDocument contacts = JsonDocument.Parse(File.ReadAllText(Path.Combine(folder, "contacts.json"))))
                {
                    JsonElement contact;
                    return contacts.RootElement.TryGetProperty(user, out contact) ? contact.GetRawText() : null;
                }
        }
        return null;
    }
}
