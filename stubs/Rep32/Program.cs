// Stand-in for rep32.exe, the report program of the portfolio accounting system (Advent Axys) that is
// not in this suite. The market monitor starts it from the Axys folder with
//   -m<monitor folder>\zirhA.mac -u -b<MMddyy> -q -p[+@]<portfolio file> -t<user folder>\Temp
// and, once it has exited, loads <-t folder>\zirh.csv: one line a holding, 11 comma-separated fields,
// field 3 the symbol, 4 the quantity, 5 the report date (the monitor needs 4 and 5 non-empty).
// The real portfolio files are binary; the stand-in's portfolio (.cli) files are text, one holding a
// line: "symbol,quantity". A "+@" prefix names a group (.grp) or composite (.cpg): a text file of
// member portfolio names, one a line, each a .cli in the same folder. The macro (-m) is not read.
// Each start is recorded in rep32.log beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Rep32
{
	class Program
	{
		static int Main(string[] args)
		{
			string here = Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', Path.DirectorySeparatorChar));
			File.AppendAllText(Path.Combine(here, "rep32.log"), string.Join(" ", args) + Environment.NewLine);

			string portfolio = null;
			string reportDate = DateTime.Now.ToString("MMddyy");
			string outputFolder = null;
			bool isGroup = false;
			foreach (string argument in args)
			{
				if (argument.StartsWith("-p"))
				{
					portfolio = argument.Substring(2);
					if (portfolio.StartsWith("+@"))
					{
						isGroup = true;
						portfolio = portfolio.Substring(2);
					}
				}
				else if (argument.StartsWith("-b"))
				{
					reportDate = argument.Substring(2);
				}
				else if (argument.StartsWith("-t"))
				{
					outputFolder = argument.Substring(2);
				}
			}
			if (portfolio == null || outputFolder == null)
			{
				Console.Error.WriteLine("usage: rep32 -m<macro> -u -b<MMddyy> -q -p[+@]<portfolio> -t<folder>");
				return 1;
			}
			portfolio = LocalPath(portfolio);
			outputFolder = LocalPath(outputFolder);

			List<string> portfolios = new List<string>();
			if (isGroup)
			{
				foreach (string line in File.ReadAllLines(portfolio))
				{
					string member = line.Trim();
					if (member.Length > 0)
					{
						portfolios.Add(Path.Combine(Path.GetDirectoryName(portfolio), member + ".cli"));
					}
				}
			}
			else
			{
				portfolios.Add(portfolio);
			}

			StringBuilder holdings = new StringBuilder();
			foreach (string path in portfolios)
			{
				if (!File.Exists(path))
				{
					continue;
				}
				string code = Path.GetFileNameWithoutExtension(path);
				foreach (string line in File.ReadAllLines(path))
				{
					string[] fields = line.Split(',');
					if (fields.Length < 2 || fields[0].Trim().Length == 0)
					{
						continue;
					}
					// portfolio, security type, symbol, quantity, report date, then six empty fields.
					holdings.AppendFormat("{0},cs,{1},{2},{3},,,,,,\r\n", code, fields[0].Trim(), fields[1].Trim(), reportDate);
				}
			}
			File.WriteAllText(Path.Combine(outputFolder, "zirh.csv"), holdings.ToString());
			return 0;
		}

		static string LocalPath(string path)
		{
			return path.Trim().Trim('"').Replace('\\', Path.DirectorySeparatorChar);
		}
	}
}
