// Stand-in for Microsoft.Web.WebView2.WinForms.WebView2 (the WebView2 browser runtime does not exist here): a plain
// WinForms control with the members DorteRo's sign-in window (LoginEx) sets and calls. It runs no browser and no
// script: Navigate fetches the address over HTTP (redirects followed, cookies kept), shows the answer as text, sets
// Source to the final address and raises NavigationCompleted.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
	public class WebView2 : Control, ISupportInitialize
	{
		private readonly TextBox pageText;
		private CoreWebView2 coreWebView2;
		private Color defaultBackgroundColor = Color.White;

		public WebView2()
		{
			pageText = new TextBox();
			pageText.Multiline = true;
			pageText.ReadOnly = true;
			pageText.ScrollBars = ScrollBars.Both;
			pageText.Dock = DockStyle.Fill;
			Controls.Add(pageText);
		}

		public bool AllowExternalDrop { get; set; }

		public CoreWebView2CreationProperties CreationProperties { get; set; }

		public Color DefaultBackgroundColor
		{
			get { return defaultBackgroundColor; }
			set
			{
				defaultBackgroundColor = value;
				pageText.BackColor = value;
			}
		}

		public double ZoomFactor { get; set; } = 1.0;

		/// <summary>Null until EnsureCoreWebView2Async has run.</summary>
		[Browsable(false)]
		public CoreWebView2 CoreWebView2
		{
			get { return coreWebView2; }
		}

		/// <summary>The address shown; setting it navigates there.</summary>
		public Uri Source
		{
			get
			{
				return coreWebView2 == null || string.IsNullOrEmpty(coreWebView2.Source) ? null : new Uri(coreWebView2.Source);
			}
			set
			{
				if (value != null)
				{
					EnsureCoreWebView2Async(null);
					coreWebView2.Navigate(value.AbsoluteUri);
				}
			}
		}

		/// <summary>The text of the last page fetched.</summary>
		[Browsable(false)]
		public string PageText
		{
			get { return pageText.Text; }
		}

		public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
		{
			if (coreWebView2 == null)
				coreWebView2 = new CoreWebView2(this);
			return Task.FromResult(0);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		internal void ShowPage(string text)
		{
			pageText.Text = text;
		}
	}

	/// <summary>Creation settings of the browser; the callers set none.</summary>
	public class CoreWebView2CreationProperties
	{
	}
}
