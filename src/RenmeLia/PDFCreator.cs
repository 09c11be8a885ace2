// Writes a message to a PDF file: its header lines (from, to, cc, date, subject) and its body as
// plain text, wrapped to the page width over as many pages as it takes. PDFsharp does the
// writing. Where PDFsharp finds no installed font (as under Mono on Linux), the failsafe font
// resolver it ships supplies its own.
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Aspose.Email.Mapi;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Snippets.Font;

namespace RenmeLia
{
	public class PDFCreator
	{
		const double Margin = 50;

		public string tempPath;

		static PDFCreator()
		{
			GlobalFontSettings.FallbackFontResolver = new FailsafeFontResolver();
		}

		public void CreatePDFFromHTMLFile(MapiMessage message, string destFile)
		{
			PdfDocument document = new PdfDocument();
			XFont font = new XFont("Arial", 10);
			XGraphics gfx = XGraphics.FromPdfPage(document.AddPage());
			double y = Margin;
			foreach (string paragraph in MessageText(message).Replace("\r", "").Split('\n'))
			{
				string line = "";
				foreach (string word in paragraph.Split(' '))
				{
					string longer = line == "" ? word : line + " " + word;
					if (line != "" && gfx.MeasureString(longer, font).Width > gfx.PageSize.Width - 2 * Margin)
					{
						y = DrawLine(document, ref gfx, font, line, y);
						longer = word;
					}
					line = longer;
				}
				y = DrawLine(document, ref gfx, font, line, y);
			}
			gfx.Dispose();
			document.Save(destFile);
		}

		static double DrawLine(PdfDocument document, ref XGraphics gfx, XFont font, string line, double y)
		{
			if (y > gfx.PageSize.Height - Margin)
			{
				gfx.Dispose();
				gfx = XGraphics.FromPdfPage(document.AddPage());
				y = Margin;
			}
			gfx.DrawString(line, font, XBrushes.Black, Margin, y);
			return y + font.GetHeight();
		}

		/// <summary>The message as plain text: header lines, an empty line, then the body.</summary>
		internal static string MessageText(MapiMessage message)
		{
			return "From: " + Address(message.SenderName, message.SenderEmailAddress) + "\nTo: " + Recipients(message.Recipients, MapiRecipientType.MAPI_TO) + "\nCc: " + Recipients(message.Recipients, MapiRecipientType.MAPI_CC)
				+ "\nDate: " + Date(message.DeliveryTime) + "\nSubject: " + message.Subject + "\n\n" + BodyText(message);
		}

		/// <summary>The plain-text body, or else the HTML body with its markup taken out.</summary>
		internal static string BodyText(MapiMessage message)
		{
			if (!string.IsNullOrEmpty(message.Body) || string.IsNullOrEmpty(message.BodyHtml))
				return message.Body ?? "";
			string text = Regex.Replace(message.BodyHtml, "<head.*?</head>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
			text = Regex.Replace(text, "<(br|/p|/div|/tr)[^>]*>", "\n", RegexOptions.IgnoreCase);
			return WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", "")).Trim();
		}

		internal static string Address(string name, string address)
		{
			return string.IsNullOrEmpty(name) || name == address ? address ?? "" : name + " <" + address + ">";
		}

		/// <summary>The recipients of one kind, "; "-separated.</summary>
		internal static string Recipients(MapiRecipientCollection recipients, MapiRecipientType type)
		{
			return string.Join("; ", recipients.Where(r => r.RecipientType == type).Select(r => Address(r.DisplayName, r.EmailAddress)));
		}

		/// <summary>A time as text; empty when it is not set.</summary>
		internal static string Date(DateTime date)
		{
			return date == DateTime.MinValue ? "" : date.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
		}
	}
}
