// Stand-in for the game's update server (not the real one): a plain HTTP/1.1 file server on 127.0.0.1 answering
// GET and HEAD with the files of the folder given on the command line: version.txt, the manifest
// StreamingAssets/StreamingAssets and the bundles StreamingAssets/<name> (see NetWorkConfig in stubs/Engine/Host).
// Usage: UpdateServer DIR   (port 2080 of the client's NetWorkConfig.UpdateServer)
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public static class Program
{
	public static void Main(string[] args)
	{
		string kRoot = Path.GetFullPath(args[0]);
		TcpListener kListener = new TcpListener(IPAddress.Loopback, 2080);
		kListener.Start();
		Console.WriteLine($"UpdateServer: serving {kRoot} on http://127.0.0.1:2080");
		while (true)
		{
			TcpClient kClient = kListener.AcceptTcpClient();
			Task.Run(() => Serve(kClient, kRoot));
		}
	}

	/// <summary>One request per connection: the file at the URL's path under the folder, or 404.</summary>
	private static void Serve(TcpClient kClient, string kRoot)
	{
		using (kClient)
		using (NetworkStream kStream = kClient.GetStream())
		{
			StreamReader kReader = new StreamReader(kStream, Encoding.ASCII);
			string[] kRequest = (kReader.ReadLine() ?? "").Split(' ');
			// The headers (referer, host) change nothing here.
			while (!string.IsNullOrEmpty(kReader.ReadLine()))
			{
			}
			if (kRequest.Length < 3)
			{
				return;
			}
			string kPath = Path.GetFullPath(Path.Combine(kRoot, Uri.UnescapeDataString(kRequest[1].Split('?')[0]).TrimStart('/')));
			byte[] kBody = kPath.StartsWith(kRoot + Path.DirectorySeparatorChar) && File.Exists(kPath) ? File.ReadAllBytes(kPath) : null;
			string kStatus = kBody == null ? "404 Not Found" : "200 OK";
			kBody = kBody ?? Encoding.ASCII.GetBytes(kStatus);
			Console.WriteLine($"{kRequest[0]} {kRequest[1]} {kStatus} {kBody.Length}");
			kStream.Write(Encoding.ASCII.GetBytes($"HTTP/1.1 {kStatus}\r\nContent-Type: application/octet-stream\r\nContent-Length: {kBody.Length}\r\nConnection: close\r\n\r\n"));
			if (kRequest[0] != "HEAD")
			{
				kStream.Write(kBody);
			}
		}
	}
}
