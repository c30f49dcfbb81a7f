// Stands in for the licence and registration server, which these machines lack. It listens on
// 127.0.0.1 and always refuses: a registration gets "0" for an empty username, "1" for an empty
// email, else "2" (no matching serial); any other request, the status check, gets "5" and no
// new-version address. The project's fixed addresses reach it as an HTTP proxy (http_proxy).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public static class LicenceServer
{
	public static void Main(string[] args)
	{
		int port = args.Length > 0 ? int.Parse(args[0]) : 8777;
		Start(port).Wait();
	}

	/// <summary>Serves on 127.0.0.1 at port (0 picks a free one) until the process ends.</summary>
	public static Task Start(int port, Action<int> listening = null)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		int bound = ((IPEndPoint)listener.LocalEndpoint).Port;
		Console.WriteLine("Licence server stand-in listening on 127.0.0.1:" + bound);
		if (listening != null) listening(bound);
		return Task.Run(async () =>
		{
			while (true)
			{
				TcpClient client = await listener.AcceptTcpClientAsync();
				_ = Task.Run(() => Serve(client));
			}
		});
	}

	static void Serve(TcpClient client)
	{
		using (client)
		using (NetworkStream stream = client.GetStream())
		{
			StreamReader reader = new StreamReader(stream, Encoding.ASCII);
			string requestLine = reader.ReadLine() ?? "";
			while (!string.IsNullOrEmpty(reader.ReadLine())) { }
			string[] parts = requestLine.Split(' ');
			string body = Answer(parts.Length > 1 ? parts[1] : "");
			byte[] response = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body);
			stream.Write(response, 0, response.Length);
		}
	}

	/// <summary>The answer to a request for target, an absolute address through a proxy or a path.</summary>
	public static string Answer(string target)
	{
		int q = target.IndexOf('?');
		string username = null, email = null;
		foreach (string pair in (q >= 0 ? target.Substring(q + 1) : "").Split('&'))
		{
			int eq = pair.IndexOf('=');
			if (eq < 0) continue;
			string value = Uri.UnescapeDataString(pair.Substring(eq + 1));
			if (pair.StartsWith("username=")) username = value;
			if (pair.StartsWith("email=")) email = value;
		}
		if (username == null) return "5";
		if (username == "") return "0";
		if (string.IsNullOrEmpty(email)) return "1";
		return "2";
	}
}
