// Stand-in for Microsoft.Web.WebView2.Core (the WebView2 browser runtime does not exist here): the browser object,
// settings, profile, event arguments and exception that DorteRo's sign-in window uses. No script runs, so
// WebMessageReceived is never raised; pages are fetched over plain HTTP, and a page's form is sent as a browser sends it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Microsoft.Web.WebView2.Core
{
	public class CoreWebView2
	{
		private readonly WinForms.WebView2 owner;
		private readonly List<string> documentCreatedScripts = new List<string>();
		internal CookieContainer Cookies = new CookieContainer();

		internal CoreWebView2(WinForms.WebView2 owner)
		{
			this.owner = owner;
			Settings = new CoreWebView2Settings();
			Profile = new CoreWebView2Profile(this);
		}

		public CoreWebView2Settings Settings { get; private set; }

		public CoreWebView2Profile Profile { get; private set; }

		/// <summary>The address of the page shown (after redirects).</summary>
		public string Source { get; private set; } = "";

		public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

#pragma warning disable CS0067 // raised only by page scripts, which do not run here
		public event EventHandler<CoreWebView2WebMessageReceivedEventArgs> WebMessageReceived;
#pragma warning restore CS0067

		/// <summary>Keeps the script (nothing runs it here) and returns its ID.</summary>
		public Task<string> AddScriptToExecuteOnDocumentCreatedAsync(string javaScript)
		{
			documentCreatedScripts.Add(javaScript);
			return Task.FromResult(documentCreatedScripts.Count.ToString());
		}

		/// <summary>
		/// Starts fetching the address and returns; NavigationCompleted follows on the caller's thread (its
		/// synchronization context) with the HTTP status. An address that is not absolute throws ArgumentException.
		/// </summary>
		public void Navigate(string uri)
		{
			Uri address;
			if (!Uri.TryCreate(uri, UriKind.Absolute, out address))
				throw new ArgumentException("Not an absolute address: " + uri, nameof(uri));
			Load(address, null);
		}

		/// <summary>
		/// Sends a form of the page shown: its fields (form-encoded) posted to the form's action, which is taken
		/// relative to the page; NavigationCompleted follows as for Navigate.
		/// </summary>
		internal void Submit(string action, string fields)
		{
			Load(new Uri(new Uri(Source), action), fields);
		}

		private void Load(Uri address, string postFields)
		{
			SynchronizationContext context = SynchronizationContext.Current;
			Task.Run(() =>
			{
				string finalAddress = address.AbsoluteUri;
				string text = "";
				int statusCode = 0;
				try
				{
					WebRequest request = WebRequest.Create(address);
					HttpWebRequest httpRequest = request as HttpWebRequest;
					if (httpRequest != null)
					{
						httpRequest.CookieContainer = Cookies;
						httpRequest.AllowAutoRedirect = true;
					}
					if (postFields != null)
					{
						request.Method = "POST";
						request.ContentType = "application/x-www-form-urlencoded";
						byte[] body = System.Text.Encoding.ASCII.GetBytes(postFields);
						using (Stream stream = request.GetRequestStream())
							stream.Write(body, 0, body.Length);
					}
					using (WebResponse response = request.GetResponse())
					{
						finalAddress = response.ResponseUri.AbsoluteUri;
						statusCode = response is HttpWebResponse ? (int)((HttpWebResponse)response).StatusCode : 200;
						text = ReadText(response);
					}
				}
				catch (WebException exception)
				{
					HttpWebResponse response = exception.Response as HttpWebResponse;
					if (response != null)
					{
						finalAddress = response.ResponseUri.AbsoluteUri;
						statusCode = (int)response.StatusCode;
						text = ReadText(response);
						response.Close();
					}
					else
					{
						text = exception.Message;
					}
				}
				SendOrPostCallback complete = state => Completed(finalAddress, text, statusCode);
				if (context != null)
					context.Post(complete, null);
				else
					complete(null);
			});
		}

		private void Completed(string finalAddress, string text, int statusCode)
		{
			if (owner.IsDisposed)
				return;
			Source = finalAddress;
			owner.ShowPage(text);
			NavigationCompleted?.Invoke(owner, new CoreWebView2NavigationCompletedEventArgs(statusCode >= 200 && statusCode < 300, statusCode));
		}

		private static string ReadText(WebResponse response)
		{
			using (StreamReader reader = new StreamReader(response.GetResponseStream()))
				return reader.ReadToEnd();
		}
	}

	public class CoreWebView2Settings
	{
		public bool IsScriptEnabled { get; set; } = true;

		public bool AreDevToolsEnabled { get; set; } = true;
	}

	public class CoreWebView2Profile
	{
		private readonly CoreWebView2 browser;

		internal CoreWebView2Profile(CoreWebView2 browser)
		{
			this.browser = browser;
		}

		/// <summary>Forgets the cookies kept so far.</summary>
		public Task ClearBrowsingDataAsync()
		{
			browser.Cookies = new CookieContainer();
			return Task.FromResult(0);
		}
	}

	/// <summary>Browser environment options; the callers pass none.</summary>
	public class CoreWebView2Environment
	{
	}

	public class CoreWebView2NavigationCompletedEventArgs : EventArgs
	{
		internal CoreWebView2NavigationCompletedEventArgs(bool isSuccess, int httpStatusCode)
		{
			IsSuccess = isSuccess;
			HttpStatusCode = httpStatusCode;
		}

		public bool IsSuccess { get; private set; }

		public int HttpStatusCode { get; private set; }
	}

	public class CoreWebView2WebMessageReceivedEventArgs : EventArgs
	{
		private readonly string message;

		internal CoreWebView2WebMessageReceivedEventArgs(string source, string message)
		{
			Source = source;
			this.message = message;
		}

		/// <summary>Address of the page that posted the message.</summary>
		public string Source { get; private set; }

		public string TryGetWebMessageAsString()
		{
			return message;
		}
	}

	public class WebView2RuntimeNotFoundException : Exception
	{
		public WebView2RuntimeNotFoundException(string message) : base(message)
		{
		}
	}
}
