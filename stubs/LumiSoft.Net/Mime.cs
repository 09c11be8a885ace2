// Stand-in for LumiSoft.Net's MIME classes (namespace LumiSoft.Net.Mime): only the members that
// NotesMailConversion's WriteMimeFile calls. The message is built and written by MimeKit.
using System;
using System.Collections.Generic;

namespace LumiSoft.Net.Mime
{
	/// <summary>
	/// One MIME message: a main entity whose headers are filled in and then written to a file.
	/// </summary>
	public class Mime
	{
		private MimeEntity mainEntity = new MimeEntity();

		public MimeEntity MainEntity
		{
			get { return mainEntity; }
		}

		/// <summary>
		/// Writes the message to the file, replacing it. A Date header is written only when one
		/// was set on the main entity.
		/// </summary>
		public void ToFile(string fileName)
		{
			MimeKit.MimeMessage message = new MimeKit.MimeMessage();
			message.Headers.Remove(MimeKit.HeaderId.Date);
			AddAddresses(message.From, mainEntity.From);
			AddAddresses(message.To, mainEntity.To);
			AddAddresses(message.Cc, mainEntity.Cc);
			AddAddresses(message.Bcc, mainEntity.Bcc);
			if (mainEntity.Date != DateTime.MinValue)
			{
				message.Date = new DateTimeOffset(mainEntity.Date);
			}
			if (mainEntity.Subject != null)
			{
				message.Subject = mainEntity.Subject;
			}
			foreach (KeyValuePair<string, string> field in mainEntity.Header.Fields)
			{
				message.Headers.Add(field.Key, field.Value);
			}
			message.WriteTo(fileName);
		}

		private static void AddAddresses(MimeKit.InternetAddressList target, AddressList source)
		{
			if (source != null)
			{
				foreach (MailboxAddress address in source.Mailboxes)
				{
					target.Add(address.Mailbox);
				}
			}
		}
	}

	/// <summary>
	/// The header fields of one MIME entity.
	/// </summary>
	public class MimeEntity
	{
		private HeaderFieldCollection header = new HeaderFieldCollection();

		public AddressList From { get; set; }

		public AddressList To { get; set; }

		public AddressList Cc { get; set; }

		public AddressList Bcc { get; set; }

		/// <summary>DateTime.MinValue means no Date header.</summary>
		public DateTime Date { get; set; } = DateTime.MinValue;

		public string Subject { get; set; }

		public HeaderFieldCollection Header
		{
			get { return header; }
		}
	}

	/// <summary>
	/// An ordered list of mailbox addresses for one address header.
	/// </summary>
	public class AddressList
	{
		internal List<MailboxAddress> Mailboxes = new List<MailboxAddress>();

		public void Add(MailboxAddress address)
		{
			Mailboxes.Add(address);
		}
	}

	/// <summary>
	/// A display name and an address. The address is checked by MimeKit when the mailbox is
	/// made, so a text that is no internet address throws here.
	/// </summary>
	public class MailboxAddress
	{
		internal MimeKit.MailboxAddress Mailbox;

		public MailboxAddress(string displayName, string emailAddress)
		{
			Mailbox = new MimeKit.MailboxAddress(displayName, emailAddress);
		}
	}

	/// <summary>
	/// Extra header fields, written after the standard ones in the order they were added; a
	/// name added twice gives two fields.
	/// </summary>
	public class HeaderFieldCollection
	{
		internal List<KeyValuePair<string, string>> Fields = new List<KeyValuePair<string, string>>();

		public void Add(string fieldName, string value)
		{
			Fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}
	}
}
