// Stand-in for the game's nickname server (the page NickButton posts to, http://nickname.example/hide.php):
// a plain HTTP server on 127.0.0.1 that the game reaches through the http_proxy setting, so it takes
// any request line (absolute or not). It keeps the names added to it (type=add), answers "exist" to a
// check (type=check) of a known name and an empty 200 to anything else.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public class NickServer {
	TcpListener listener;
	HashSet<string> names = new HashSet<string>();

	/// <summary>Port 0 takes any free port; Port tells which after Start.</summary>
	public NickServer (int port) {
		listener = new TcpListener(IPAddress.Loopback, port);
		Port = port;
	}

	public int Port { get; private set; }

	public void Start () {
		listener.Start();
		Port = ((IPEndPoint)listener.LocalEndpoint).Port;
		Task.Run(async () => {
			while (true) {
				TcpClient client;
				try { client = await listener.AcceptTcpClientAsync(); }
				catch (Exception) { return; }
				_ = Task.Run(() => Serve(client));
			}
		});
	}

	public void Stop () {
		listener.Stop();
	}

	void Serve (TcpClient client) {
		using (client) {
			try {
				NetworkStream stream = client.GetStream();
				// The head: the request line and headers, up to the blank line.
				List<byte> head = new List<byte>();
				while (head.Count < 4 || head[head.Count - 1] != '\n' || head[head.Count - 3] != '\n') {
					int b = stream.ReadByte();
					if (b < 0) return;
					head.Add((byte)b);
				}
				int length = 0;
				foreach (string line in Encoding.ASCII.GetString(head.ToArray()).Split('\n'))
					if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) length = int.Parse(line.Substring(15).Trim());
				byte[] body = new byte[length];
				for (int read = 0; read < length; ) {
					int n = stream.Read(body, read, length - read);
					if (n <= 0) return;
					read += n;
				}
				Dictionary<string, string> form = new Dictionary<string, string>();
				foreach (string pair in Encoding.UTF8.GetString(body).Split('&')) {
					int eq = pair.IndexOf('=');
					if (eq > 0) form[WebUtility.UrlDecode(pair.Substring(0, eq))] = WebUtility.UrlDecode(pair.Substring(eq + 1));
				}
				string type, name, answer = "";
				form.TryGetValue("type", out type);
				form.TryGetValue("name", out name);
				lock (names) {
					if (type == "check" && name != null && names.Contains(name)) answer = "exist";
					else if (type == "add" && name != null) names.Add(name);
				}
				byte[] reply = Encoding.UTF8.GetBytes(answer);
				byte[] top = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: " + reply.Length + "\r\nConnection: close\r\n\r\n");
				stream.Write(top, 0, top.Length);
				stream.Write(reply, 0, reply.Length);
			}
			catch (IOException) { }
		}
	}
}
