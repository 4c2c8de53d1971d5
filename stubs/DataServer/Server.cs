// Stand-in for the provider's web servers (research data, report data, sign-in and rights, composites,
// comments, news, statistics, uploads, licence files; none available here): one HTTP server on 127.0.0.1
// that routes each request by its path and form fields to the class that answers it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace DataServer
{
	/// <summary>The answer to one request: HTTP status and body text.</summary>
	public class Reply
	{
		public int Status;
		public string Text;
		/// <summary>A binary body (a downloaded archive); Text is sent when it is null (for status 302 it is the address sent to).</summary>
		public byte[] Bytes;

		public Reply(int status, string text)
		{
			Status = status;
			Text = text;
		}

		public Reply(int status, byte[] bytes)
		{
			Status = status;
			Text = "[" + bytes.Length + " bytes]";
			Bytes = bytes;
		}
	}

	public class Server
	{
		public static readonly string[] DefaultHeaderColumns =
			"db,item,calc,date,ticker,type,frm,name,tkrCell,cmpCell,rvrs,trnsf,grpKey,value,srvFrm,dateOfValue".Split(',');

		public readonly MarketData Data;
		public readonly ResearchRequests Research;
		public readonly PortfolioReports Reports;
		public readonly WebServices Services;
		HttpListener listener;
		Thread loop;
		string address = "http://127.0.0.1:8089/";

		/// <summary>
		/// dataDir holds the data set (data/*.csv); stateDir receives what clients send (statistics,
		/// uploads, composites, comments). userName/password is the one account sign-in accepts.
		/// </summary>
		public Server(string dataDir, string stateDir, string userName, string password, string releaseAssembly, string[] headerColumns)
		{
			Data = new MarketData(dataDir);
			Research = new ResearchRequests(Data, headerColumns ?? DefaultHeaderColumns);
			Reports = new PortfolioReports(Data, Research);
			Services = new WebServices(Data, stateDir, userName, password, releaseAssembly);
		}

		public Server(string dataDir)
			: this(dataDir, Path.Combine(Path.GetTempPath(), "DataServerState"), "user", "password", null, null)
		{
		}

		/// <summary>Starts listening on http://127.0.0.1:port/ on a background thread.</summary>
		public void Start(int port)
		{
			listener = new HttpListener();
			address = string.Format("http://127.0.0.1:{0}/", port);
			listener.Prefixes.Add(address);
			listener.Start();
			loop = new Thread(Listen);
			loop.IsBackground = true;
			loop.Start();
		}

		public void Stop()
		{
			if (listener != null)
			{
				listener.Stop();
				listener.Close();
				listener = null;
			}
		}

		void Listen()
		{
			while (listener != null && listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					break;
				}
				ThreadPool.QueueUserWorkItem(_ => Serve(context));
			}
		}

		void Serve(HttpListenerContext context)
		{
			Reply reply;
			string body = "";
			try
			{
				if (context.Request.HasEntityBody)
				{
					using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.ASCII))
					{
						body = reader.ReadToEnd();
					}
				}
				string raw = context.Request.RawUrl ?? "";
				string query = raw.IndexOf('?') >= 0 ? raw.Substring(raw.IndexOf('?') + 1) : "";
				reply = Handle(context.Request.HttpMethod, context.Request.Url.AbsolutePath, query, body);
			}
			catch (Exception ex)
			{
				reply = new Reply(500, "ERROR: " + ex.Message);
			}
			Console.WriteLine("{0:HH:mm:ss} {1} {2} {3} -> {4} ({5} chars)", DateTime.Now, context.Request.HttpMethod,
				context.Request.Url.PathAndQuery.Length > 200 ? context.Request.Url.PathAndQuery.Substring(0, 200) + "..." : context.Request.Url.PathAndQuery,
				Summary(body), reply.Status, reply.Text.Length);
			try
			{
				byte[] bytes = reply.Bytes ?? Encoding.ASCII.GetBytes(reply.Text);
				context.Response.StatusCode = reply.Status;
				if (reply.Status == 302)
					context.Response.RedirectLocation = reply.Text;
				context.Response.ContentType = reply.Bytes != null ? "application/zip" : "text/plain";
				context.Response.ContentLength64 = bytes.Length;
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.OutputStream.Close();
			}
			catch (Exception)
			{
			}
		}

		static string Summary(string body)
		{
			if (body.Length == 0)
				return "";
			Dictionary<string, string> form = ParseForm(body);
			string client, data;
			if (form.TryGetValue("Client", out client) && form.TryGetValue("Data", out data))
				return string.Format("[{0}] {1}", client, data.Length > 120 ? data.Substring(0, 120).Replace('\t', ' ') + "..." : data.Replace('\t', ' '));
			return "[" + body.Length + " bytes]";
		}

		/// <summary>
		/// Answers one request. Research and report requests are recognised by their form field
		/// MfcISAPICommand (in the query or the body) on any path; the other services by path.
		/// </summary>
		public Reply Handle(string method, string path, string query, string body)
		{
			Dictionary<string, string> form = ParseForm(query);
			foreach (KeyValuePair<string, string> field in ParseForm(body))
			{
				form[field.Key] = field.Value;
			}
			string lowerPath = (path ?? "").ToLowerInvariant();
			if (form.ContainsKey("MfcISAPICommand"))
				return AnswerResearch(form);
			string name = lowerPath.Substring(lowerPath.LastIndexOf('/') + 1);
			string realName = (path ?? "").Substring((path ?? "").LastIndexOf('/') + 1);
			if (lowerPath.EndsWith("_services.asp"))
				return Services.Rights(lowerPath.Contains("lansaro_services") ? "LANSAROServices" : "ZRSServices", form);
			if (lowerPath.Contains("/licen"))
				return new Reply(403, "Forbidden");
			if (lowerPath.StartsWith("/downloads/"))
				return Services.Download(realName);
			if (lowerPath.Contains("/composites/lists/") || lowerPath.Contains("/aggcomposites/"))
				return Services.GroupList(realName);
			if (lowerPath.Contains("/composites/"))
				return Services.Composites(realName, form);
			if (lowerPath.Contains("/comments/"))
				return Services.Comments(realName, form);
			if (lowerPath.Contains("/custom/"))
				return Services.CustomValues(realName, form);
			if (lowerPath.Contains("/users/"))
				return Services.Users(form);
			if (lowerPath.Contains("/surprises/"))
				return Services.Surprises(realName, form);
			if (lowerPath.Contains("/statistics"))
				return Services.Record("statistics", form, body);
			if (lowerPath.Contains("/upload"))
				return Services.Record("uploads", form, body);
			if (lowerPath.Contains("/news"))
				return Services.News(realName, form);
			if (lowerPath.Contains("/quotes/") || name.StartsWith("snapquote"))
				return Services.Quote(form);
			if (name == "zrs_rpt_info.asp")
				return Services.ReportsInfo(form);
			if (lowerPath.StartsWith("/themes/"))
				return Services.Themes();
			if (name == "detailedstandardized.asp" || name == "detailedstandardizedestimate.asp")
				return Services.DetailedStatement(name == "detailedstandardizedestimate.asp", form);
			if (lowerPath == "/account/login")
				return Services.SignIn(method, form);
			if (lowerPath == "/account/success" || lowerPath == "/account/login-failed" || lowerPath == "/account/logout")
				return Services.SignInPage(name);
			if (lowerPath.StartsWith("/filings/"))
				return Services.Filing(name, address, form);
			if (lowerPath.StartsWith("/models/") || lowerPath.StartsWith("/nfm/"))
				return new Reply(200, "");
			if (lowerPath.StartsWith("/funds/"))
				return Services.Fund(realName, form);
			return new Reply(404, "ERROR: not found " + path);
		}

		Reply AnswerResearch(Dictionary<string, string> form)
		{
			string user = Value(form, "User");
			string client = Value(form, "Client");
			string data = Value(form, "Data");
			if (data == "login_zrs51")
				return new Reply(200, Services.Login(user, Value(form, "P1"), Value(form, "P2")));
			if (!Services.Authorized(user))
				return new Reply(200, client == "pa_rw" ? "/ERROR\r\nUnauthorized user\r\n" : "ERROR: Unauthorized user\r\n");
			string trimmed = data.TrimStart();
			if (client == "pa_rw" || trimmed.StartsWith("/BELRIVEX") || trimmed.StartsWith("/PORTFOLIO"))
				return new Reply(200, Reports.Answer(data));
			if (trimmed.StartsWith("/") && !trimmed.StartsWith("/CACHE_"))
				return new Reply(200, Research.ReportWriter(data));
			switch (client)
			{
				case "ica_ica":
					return new Reply(200, Research.TimeSeries(data));
				case "lansaro_ica":
					return new Reply(200, Research.PeerGroup(data, Value(form, "P1"), Value(form, "P2")));
				default:
					return new Reply(200, Research.Header(data));
			}
		}

		static string Value(Dictionary<string, string> form, string name)
		{
			string value;
			return form.TryGetValue(name, out value) ? value : "";
		}

		/// <summary>Splits "a=1&amp;b=2" and decodes each value ('+' is a space, %XX a byte).</summary>
		public static Dictionary<string, string> ParseForm(string text)
		{
			Dictionary<string, string> form = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			if (string.IsNullOrEmpty(text))
				return form;
			foreach (string pair in text.Split('&'))
			{
				int equals = pair.IndexOf('=');
				if (equals <= 0)
					continue;
				form[Decode(pair.Substring(0, equals))] = Decode(pair.Substring(equals + 1));
			}
			return form;
		}

		static string Decode(string text)
		{
			StringBuilder result = new StringBuilder(text.Length);
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (c == '+')
				{
					result.Append(' ');
				}
				else if (c == '%' && i + 2 < text.Length && Uri.IsHexDigit(text[i + 1]) && Uri.IsHexDigit(text[i + 2]))
				{
					result.Append((char)Convert.ToInt32(text.Substring(i + 1, 2), 16));
					i += 2;
				}
				else
				{
					result.Append(c);
				}
			}
			return result.ToString();
		}
	}
}
