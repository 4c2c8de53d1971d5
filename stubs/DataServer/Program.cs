// Stand-in for the provider's web servers (not available here): the console program that starts the
// stand-in data server on 127.0.0.1. Usage: mono DataServer.exe [--port 8089] [--data <dir>] [--state <dir>]
using System;
using System.Configuration;
using System.IO;
using System.Threading;

namespace DataServer
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string baseDir = AppDomain.CurrentDomain.BaseDirectory;
			int port = int.Parse(Setting("Port", "8089"));
			string dataDir = Setting("DataDirectory", Path.Combine(baseDir, "data"));
			string stateDir = Setting("StateDirectory", Path.Combine(baseDir, "state"));
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				switch (args[i])
				{
					case "--port": port = int.Parse(args[i + 1]); break;
					case "--data": dataDir = args[i + 1]; break;
					case "--state": stateDir = args[i + 1]; break;
					default:
						Console.Error.WriteLine("Usage: DataServer.exe [--port 8089] [--data <dir>] [--state <dir>]");
						return 2;
				}
			}
			string columns = Setting("HeaderColumns", "");
			Server server = new Server(dataDir, stateDir, Setting("UserName", "demo"), Setting("Password", "demo"),
				Setting("ReleaseAssembly", ""), columns.Length > 0 ? columns.Split(',') : null);
			server.Start(port);
			Console.WriteLine("DataServer listening on http://127.0.0.1:{0}/ (data {1}, state {2})", port, dataDir, stateDir);
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}

		static string Setting(string name, string fallback)
		{
			string value = ConfigurationManager.AppSettings[name];
			return string.IsNullOrEmpty(value) ? fallback : value;
		}
	}
}
