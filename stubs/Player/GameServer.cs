// Stand-in for the game's server (game-server.example, not the server itself): a small HTTP
// server on 127.0.0.1 that answers /_esc/GetServerData.php with the data file beside it.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public static class GameServer
{
	static TcpListener listener;

	/// <summary>The file served as the reply; read anew for each request.</summary>
	public static string DataFile = Path.Combine(AppContext.BaseDirectory, "GameServerData.json");

	/// <summary>Starts the server once on a free port of 127.0.0.1 and returns its address.</summary>
	public static string Start()
	{
		if (listener == null)
		{
			listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}
		return "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
	}

	static void Serve()
	{
		while (true)
		{
			using (TcpClient client = listener.AcceptTcpClient())
			{
				try { Answer(client.GetStream()); }
				catch (IOException) { }
			}
		}
	}

	static void Answer(NetworkStream stream)
	{
		var reader = new StreamReader(stream, Encoding.ASCII, false, 1024, true);
		string[] request = (reader.ReadLine() ?? "").Split(' ');
		int length = 0;
		for (string line = reader.ReadLine(); !string.IsNullOrEmpty(line); line = reader.ReadLine())
		{
			if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) length = int.Parse(line.Substring(15).Trim());
		}
		var body = new char[length];
		for (int read = 0; read < length;) read += reader.Read(body, read, length - read);

		bool known = request.Length > 1 && request[0] == "POST" && request[1].StartsWith("/_esc/GetServerData.php");
		byte[] content = known ? File.ReadAllBytes(DataFile) : Encoding.UTF8.GetBytes("Not Found");
		string head = (known ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") + "\r\nContent-Type: "
			+ (known ? "application/json" : "text/plain") + "; charset=utf-8\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n";
		byte[] headBytes = Encoding.ASCII.GetBytes(head);
		stream.Write(headBytes, 0, headBytes.Length);
		stream.Write(content, 0, content.Length);
	}
}
