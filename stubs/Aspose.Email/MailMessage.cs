// Stand-in for Aspose.Email's MailMessage: a MIME message loaded from a file, whose bodies can be
// replaced. MimeKit parses and writes the MIME.
using System;
using MimeKit;

namespace Aspose.Email
{
	public class MailMessage
	{
		internal MimeMessage Mime;

		private string body;

		private string htmlBody;

		private bool bodiesChanged;

		private MailMessage(MimeMessage mime)
		{
			Mime = mime;
			body = mime.TextBody;
			htmlBody = mime.HtmlBody;
		}

		public static MailMessage Load(string fileName)
		{
			return new MailMessage(MimeMessage.Load(fileName));
		}

		/// <summary>The plain-text body.</summary>
		public string Body
		{
			get { return body; }
			set
			{
				body = value;
				bodiesChanged = true;
			}
		}

		public string HtmlBody
		{
			get { return htmlBody; }
			set
			{
				htmlBody = value;
				bodiesChanged = true;
			}
		}

		/// <summary>
		/// The Date header in local time, or DateTime.MinValue when the message has none.
		/// </summary>
		public DateTime Date
		{
			get
			{
				if (!Mime.Headers.Contains(HeaderId.Date))
				{
					return DateTime.MinValue;
				}
				return Mime.Date.LocalDateTime;
			}
		}

		/// <summary>
		/// The message as MIME: as loaded, or, once a body was set, with its body rebuilt from
		/// the two bodies and the loaded attachments.
		/// </summary>
		internal MimeMessage ToMime()
		{
			if (!bodiesChanged)
			{
				return Mime;
			}
			BodyBuilder builder = new BodyBuilder();
			builder.TextBody = body;
			builder.HtmlBody = htmlBody;
			foreach (MimeEntity attachment in Mime.Attachments)
			{
				builder.Attachments.Add(attachment);
			}
			Mime.Body = builder.ToMessageBody();
			bodiesChanged = false;
			return Mime;
		}
	}
}
