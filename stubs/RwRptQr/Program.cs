// Stand-in for RwRptQr.exe, the custom report query program that is not in this suite. The market
// monitor (ListAndCustomReport.ReloadCustomReport) starts it from its own folder with one argument
// "report.RPD,tickers.txt,results.rqs" and, once it has exited, reads the results file: one line a
// ticker, the ticker, a tab, then the custom columns' values joined by tabs.
// The report's columns are its lines that start with two spaces, from the third such line on, each of
// nine '_'-separated fields: item, period, caption, (unused), alignment, format, ... ; the stand-in
// asks the report writer of the data server (settings URL_Data, User) for item_period of every ticker
// in database DBCM and writes the answers. Each start is recorded in RwRptQr.log beside the program.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;

namespace RwRptQr
{
	class Program
	{
		static int Main(string[] args)
		{
			string here = Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', Path.DirectorySeparatorChar));
			string arguments = string.Join(" ", args);
			File.AppendAllText(Path.Combine(here, "RwRptQr.log"), arguments + Environment.NewLine);
			string[] files = arguments.Split(',');
			if (files.Length < 3)
			{
				Console.Error.WriteLine("usage: RwRptQr report.RPD,tickers.txt,results.rqs");
				return 1;
			}
			string reportPath = LocalPath(files[0]);
			string tickersPath = LocalPath(files[1]);
			string resultsPath = LocalPath(files[2]);

			List<string> columns = new List<string>();
			int descriptionLine = 0;
			foreach (string line in File.ReadAllText(reportPath).Split(new string[] { "\r\n" }, StringSplitOptions.None))
			{
				if (line.Length > 1 && line[0] == ' ' && line[1] == ' ')
				{
					string[] fields = line.Trim().Split('_');
					if (descriptionLine >= 2 && fields.Length == 9)
					{
						columns.Add("  " + fields[0] + "_" + fields[1]);
					}
					descriptionLine++;
				}
			}

			List<string> tickers = new List<string>();
			foreach (string line in File.ReadAllLines(tickersPath))
			{
				string ticker = line.Trim();
				if (ticker.Length > 0)
				{
					tickers.Add(ticker);
				}
			}

			StringBuilder results = new StringBuilder();
			if (columns.Count > 0 && tickers.Count > 0)
			{
				StringBuilder request = new StringBuilder("/TKRLIST\t");
				foreach (string ticker in tickers)
				{
					request.Append(ticker).Append('\t');
				}
				request.Append("/END\t/REPORT\t[COLUMNS]\tDBCM\t");
				foreach (string column in columns)
				{
					request.Append(column).Append('\t');
				}
				request.Append("/END");

				string[] answer = Ask(request.ToString()).Split(new string[] { "\r\n" }, StringSplitOptions.None);
				// "DONE", then one row a ticker in the order asked, then "/END".
				for (int i = 0; i < tickers.Count && i + 1 < answer.Length && answer[i + 1] != "/END"; i++)
				{
					results.Append(tickers[i]).Append('\t').Append(answer[i + 1]).Append("\r\n");
				}
			}
			File.WriteAllText(resultsPath, results.ToString());
			return 0;
		}

		static string LocalPath(string path)
		{
			return path.Trim().Trim('"').Replace('\\', Path.DirectorySeparatorChar);
		}

		static string Ask(string request)
		{
			string url = ConfigurationManager.AppSettings["URL_Data"].TrimEnd('/') + "/zrs/ZrsIsEx.dll";
			string postData = "MfcISAPICommand=zrs&User=" + Uri.EscapeDataString(ConfigurationManager.AppSettings["User"])
				+ "&Client=ica_rw&Data=" + Uri.EscapeDataString(request) + "&P1=&P2=";
			using (WebClient client = new WebClient())
			{
				client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
				return client.UploadString(url, postData);
			}
		}
	}
}
