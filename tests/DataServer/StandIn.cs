using System;
using System.IO;

namespace Tests.DataServer
{
	// The data set of the stand-in data server (stubs/DataServer/data) that the tests start.
	static class StandIn
	{
		internal static string DataDir()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (dir != null)
			{
				string candidate = Path.Combine(dir, "stubs", "DataServer", "data");
				if (Directory.Exists(candidate))
					return candidate;
				candidate = Path.Combine(dir, "data");
				if (File.Exists(Path.Combine(candidate, "fields.csv")))
					return candidate;
				dir = Path.GetDirectoryName(dir);
			}
			throw new DirectoryNotFoundException("stubs/DataServer/data");
		}
	}
}
