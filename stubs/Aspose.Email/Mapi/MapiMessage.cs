// Stand-in for Aspose.Email's MapiMessage: an Outlook-style message held in memory. It is read
// from MSG by MsgReader and written to MSG by MsgKit (see MsgFile), and to EML, EMLX, HTML and
// MHTML through MimeKit (see MimeFile).
using System;
using System.Collections.Generic;
using System.IO;
using MimeKit;

namespace Aspose.Email.Mapi
{
	/// <summary>
	/// What ToMapiMessageItem gives: a contact, an appointment or a task.
	/// </summary>
	public interface IMapiMessageItem
	{
	}

	public enum BodyContentType
	{
		PlainText,
		Html,
		Rtf
	}

	public class MapiMessage : IMapiMessageItem
	{
		private MapiRecipientCollection recipients = new MapiRecipientCollection();

		private MapiAttachmentCollection attachments = new MapiAttachmentCollection();

		/// <summary>
		/// The contact, appointment or task this message was read from, or null for mail.
		/// </summary>
		internal IMapiMessageItem Item;

		public MapiMessage()
		{
			MessageClass = "IPM.Note";
		}

		public string MessageClass { get; set; }

		public string Subject { get; internal set; }

		public string SenderName { get; set; }

		public string SenderEmailAddress { get; set; }

		public DateTime DeliveryTime { get; set; }

		public DateTime ClientSubmitTime { get; set; }

		/// <summary>The plain-text body.</summary>
		public string Body { get; internal set; }

		public string BodyHtml { get; internal set; }

		public string BodyRtf { get; internal set; }

		/// <summary>
		/// Html when there is an HTML body; Rtf when there is only an RTF body; else PlainText.
		/// </summary>
		public BodyContentType BodyType
		{
			get
			{
				if (!string.IsNullOrEmpty(BodyHtml))
				{
					return BodyContentType.Html;
				}
				if (string.IsNullOrEmpty(Body) && !string.IsNullOrEmpty(BodyRtf))
				{
					return BodyContentType.Rtf;
				}
				return BodyContentType.PlainText;
			}
		}

		public MapiRecipientCollection Recipients
		{
			get { return recipients; }
		}

		public MapiAttachmentCollection Attachments
		{
			get { return attachments; }
		}

		/// <summary>
		/// Copies the sender, the To, Cc and Bcc mailboxes, subject, bodies, attachments and date
		/// of a MIME message. Both times are set to the message's date.
		/// </summary>
		public static MapiMessage FromMailMessage(MailMessage message)
		{
			MapiMessage result = new MapiMessage();
			MimeMessage mime = message.Mime;
			foreach (MailboxAddress mailbox in mime.From.Mailboxes)
			{
				result.SenderName = mailbox.Name;
				result.SenderEmailAddress = mailbox.Address;
				break;
			}
			AddRecipients(result, mime.To, MapiRecipientType.MAPI_TO);
			AddRecipients(result, mime.Cc, MapiRecipientType.MAPI_CC);
			AddRecipients(result, mime.Bcc, MapiRecipientType.MAPI_BCC);
			result.Subject = mime.Subject;
			result.Body = message.Body;
			result.BodyHtml = message.HtmlBody;
			foreach (MimeEntity entity in mime.Attachments)
			{
				MimePart part = entity as MimePart;
				if (part != null && part.Content != null)
				{
					using (MemoryStream data = new MemoryStream())
					{
						part.Content.DecodeTo(data);
						result.Attachments.Add(part.FileName, data.ToArray());
					}
				}
			}
			result.DeliveryTime = message.Date;
			result.ClientSubmitTime = message.Date;
			return result;
		}

		private static void AddRecipients(MapiMessage result, InternetAddressList list, MapiRecipientType type)
		{
			foreach (MailboxAddress mailbox in list.Mailboxes)
			{
				result.Recipients.Add(mailbox.Address, mailbox.Name, type);
			}
		}

		/// <summary>
		/// Reads an MSG file. A contact, appointment or task file also gives the item that
		/// ToMapiMessageItem returns.
		/// </summary>
		public static MapiMessage FromFile(string fileName)
		{
			return MsgFile.Read(fileName);
		}

		/// <summary>
		/// The contact, appointment or task the message was read from; null for a mail.
		/// </summary>
		public IMapiMessageItem ToMapiMessageItem()
		{
			return Item;
		}

		/// <summary>Saves as MSG.</summary>
		public void Save(string fileName)
		{
			using (FileStream stream = File.Create(fileName))
			{
				MsgFile.Write(this, stream);
			}
		}

		public void Save(string fileName, SaveOptions options)
		{
			MimeFile.Save(this, fileName, options.SaveType);
		}
	}
}
