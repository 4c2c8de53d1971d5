// Stand-in for the Debenu PDF library (DebenuPDFLibraryDLL1113.PDFLibrary, not available here): only the members
// that DorteRo and PMReports call to merge PDF files with bookmarks, carried out with the served PDFsharp package.
// Return values follow the callers: 1 = done, 0 = failed; documents and outlines are known by IDs from 1 on.
// UnlockKey is the library's licence check: it accepts no key, so the callers stop there.
using System;
using System.Collections.Generic;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace DebenuPDFLibraryDLL1113
{
	public class PDFLibrary
	{
		/// <summary>A loaded document: the pages kept in memory and the file they were read from.</summary>
		private class LoadedDocument
		{
			public PdfDocument Document;
			public string FileName;
			public string Password;
		}

		private readonly Dictionary<int, LoadedDocument> documents = new Dictionary<int, LoadedDocument>();
		private readonly List<PdfOutline> outlines = new List<PdfOutline>();
		private int nextDocumentID = 1;
		private int selectedDocumentID;

		/// <summary>The callers pass the path of the vendor's native library; the stand-in needs none.</summary>
		public PDFLibrary(string dllFileName)
		{
		}

		/// <summary>Licence check: no key is accepted here.</summary>
		public int UnlockKey(string licenseKey)
		{
			return 0;
		}

		/// <summary>Reads a PDF file into a new document and selects it.</summary>
		public int LoadFromFile(string fileName, string password)
		{
			try
			{
				PdfDocument document = new PdfDocument();
				AppendPages(document, fileName, password);
				int documentID = nextDocumentID++;
				documents[documentID] = new LoadedDocument { Document = document, FileName = fileName, Password = password };
				selectedDocumentID = documentID;
				return 1;
			}
			catch (Exception)
			{
				return 0;
			}
		}

		public int SelectedDocument()
		{
			return selectedDocumentID;
		}

		public int SelectDocument(int documentID)
		{
			if (!documents.ContainsKey(documentID))
				return 0;
			selectedDocumentID = documentID;
			return 1;
		}

		/// <summary>Appends the pages of the given document to the selected one and drops the given document.</summary>
		public int MergeDocument(int documentID)
		{
			LoadedDocument source;
			if (!documents.TryGetValue(documentID, out source) || documentID == selectedDocumentID || !documents.ContainsKey(selectedDocumentID))
				return 0;
			try
			{
				AppendPages(documents[selectedDocumentID].Document, source.FileName, source.Password);
				documents.Remove(documentID);
				return 1;
			}
			catch (Exception)
			{
				return 0;
			}
		}

		/// <summary>Adds a bookmark of the selected document pointing at page destPage (from 1); parent 0 = top level. Returns its ID, 0 on failure.</summary>
		public int NewOutline(int parent, string title, int destPage, double zoom)
		{
			LoadedDocument selected;
			if (!documents.TryGetValue(selectedDocumentID, out selected) || destPage < 1 || destPage > selected.Document.PageCount)
				return 0;
			PdfPage page = selected.Document.Pages[destPage - 1];
			PdfOutlineCollection collection = parent > 0 && parent <= outlines.Count ? outlines[parent - 1].Outlines : selected.Document.Outlines;
			outlines.Add(collection.Add(title ?? "", page, true));
			return outlines.Count;
		}

		/// <summary>Sets the bookmark text colour; each component is clipped to 0..1 (so 255 counts as full).</summary>
		public int SetOutlineColor(int outlineID, double red, double green, double blue)
		{
			if (outlineID < 1 || outlineID > outlines.Count)
				return 0;
			outlines[outlineID - 1].TextColor = XColor.FromArgb(Component(red), Component(green), Component(blue));
			return 1;
		}

		/// <summary>Sets the bookmark text style (each flag: 0 = off, otherwise on).</summary>
		public int SetOutlineStyle(int outlineID, int italic, int bold)
		{
			if (outlineID < 1 || outlineID > outlines.Count)
				return 0;
			PdfOutlineStyle style = PdfOutlineStyle.Regular;
			if (italic != 0)
				style |= PdfOutlineStyle.Italic;
			if (bold != 0)
				style |= PdfOutlineStyle.Bold;
			outlines[outlineID - 1].Style = style;
			return 1;
		}

		/// <summary>Number of pages of the selected document.</summary>
		public int PageCount()
		{
			LoadedDocument selected;
			return documents.TryGetValue(selectedDocumentID, out selected) ? selected.Document.PageCount : 0;
		}

		/// <summary>How a viewer opens the selected document: 1 shows the bookmarks, 0 shows none.</summary>
		public int SetPageMode(int newPageMode)
		{
			LoadedDocument selected;
			if (!documents.TryGetValue(selectedDocumentID, out selected))
				return 0;
			selected.Document.PageMode = newPageMode == 1 ? PdfPageMode.UseOutlines : PdfPageMode.UseNone;
			return 1;
		}

		/// <summary>Writes the selected document to a file.</summary>
		public int SaveToFile(string fileName)
		{
			LoadedDocument selected;
			if (!documents.TryGetValue(selectedDocumentID, out selected))
				return 0;
			try
			{
				selected.Document.Save(fileName);
				return 1;
			}
			catch (Exception)
			{
				return 0;
			}
		}

		private static void AppendPages(PdfDocument target, string fileName, string password)
		{
			using (PdfDocument source = string.IsNullOrEmpty(password)
				? PdfReader.Open(fileName, PdfDocumentOpenMode.Import)
				: PdfReader.Open(fileName, password, PdfDocumentOpenMode.Import))
			{
				foreach (PdfPage page in source.Pages)
					target.AddPage(page);
			}
		}

		private static int Component(double value)
		{
			return (int)Math.Round(255 * Math.Min(Math.Max(value, 0), 1));
		}
	}
}
