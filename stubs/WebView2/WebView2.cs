// Stand-in for Microsoft.Web.WebView2.WinForms.WebView2 (the WebView2 browser runtime does not exist here): a plain
// WinForms control with the members DorteRo's sign-in window (LoginEx) sets and calls. It runs no browser and no
// script: Navigate fetches the address over HTTP (redirects followed, cookies kept), shows the answer as text (a page
// with a form: a box for each of the form's fields and its button, which sends them), sets Source to the final
// address and raises NavigationCompleted.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
	public class WebView2 : Control, ISupportInitialize
	{
		private readonly TextBox pageText;
		private readonly FlowLayoutPanel formPanel;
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
			formPanel = new FlowLayoutPanel();
			formPanel.Dock = DockStyle.Top;
			formPanel.AutoSize = true;
			formPanel.Visible = false;
			Controls.Add(formPanel);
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
			ShowForm(text);
		}

		/// <summary>
		/// The page's form in place of its text: for each text or password field the words before it and a box, and
		/// the submit button, which sends the boxes' text under the fields' names to the form's action.
		/// </summary>
		private void ShowForm(string page)
		{
			formPanel.Controls.Clear();
			Match form = Regex.Match(page, "<form[^>]*action=\"([^\"]*)\"[^>]*>(.*?)</form>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
			formPanel.Visible = form.Success;
			pageText.Visible = !form.Success;
			if (!form.Success)
				return;
			List<TextBox> boxes = new List<TextBox>();
			foreach (Match input in Regex.Matches(form.Groups[2].Value, "([^<>]*)<input([^>]*)>", RegexOptions.IgnoreCase))
			{
				string type = Attribute(input.Groups[2].Value, "type") ?? "text";
				if (type == "submit")
				{
					Button send = new Button();
					send.Text = Attribute(input.Groups[2].Value, "value") ?? "Submit";
					send.Click += (sender, e) => coreWebView2.Submit(form.Groups[1].Value,
						string.Join("&", boxes.ConvertAll(box => Uri.EscapeDataString(box.Name) + "=" + Uri.EscapeDataString(box.Text))));
					formPanel.Controls.Add(send);
					continue;
				}
				Label caption = new Label();
				caption.Text = WebUtility.HtmlDecode(input.Groups[1].Value).Trim();
				caption.AutoSize = true;
				formPanel.Controls.Add(caption);
				TextBox field = new TextBox();
				field.Name = Attribute(input.Groups[2].Value, "name") ?? "";
				field.UseSystemPasswordChar = type == "password";
				boxes.Add(field);
				formPanel.Controls.Add(field);
			}
		}

		private static string Attribute(string attributes, string name)
		{
			Match value = Regex.Match(attributes, name + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
			return value.Success ? value.Groups[1].Value : null;
		}
	}

	/// <summary>Creation settings of the browser; the callers set none.</summary>
	public class CoreWebView2CreationProperties
	{
	}
}
