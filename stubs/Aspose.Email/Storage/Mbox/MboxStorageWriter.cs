// Stand-in for Aspose.Email's MboxStorageWriter and MboxrdStorageWriter: writes messages to an
// mbox file in the mboxrd form. MimeKit writes each message's MIME.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using MimeKit;

namespace Aspose.Email.Storage.Mbox
{
	/// <summary>An mbox file open for writing.</summary>
	public abstract class MboxStorageWriter : IDisposable
	{
		protected Stream Output;

		protected MboxStorageWriter(string fileName, bool append)
		{
			Output = new FileStream(fileName, append ? FileMode.Append : FileMode.Create, FileAccess.Write);
		}

		public abstract void WriteMessage(MailMessage message);

		/// <summary>Closes the file; later calls do nothing.</summary>
		public void Dispose()
		{
			if (Output != null)
			{
				Output.Dispose();
				Output = null;
			}
		}
	}

	/// <summary>
	/// mboxrd: each message starts with a "From " line (sender address and date), has LF line
	/// ends, gets one more '>' on every line that starts with "From " after any number of '>',
	/// and ends with an empty line.
	/// </summary>
	public class MboxrdStorageWriter : MboxStorageWriter
	{
		public MboxrdStorageWriter(string fileName, bool append) : base(fileName, append)
		{
		}

		public override void WriteMessage(MailMessage message)
		{
			MimeMessage mime = message.ToMime();
			string sender = "MAILER-DAEMON";
			foreach (MailboxAddress mailbox in mime.From.Mailboxes)
			{
				if (!string.IsNullOrEmpty(mailbox.Address))
				{
					sender = mailbox.Address;
				}
				break;
			}
			DateTime date = message.Date == DateTime.MinValue ? DateTime.UtcNow : message.Date.ToUniversalTime();
			string fromLine = "From " + sender + " " + date.ToString("ddd MMM ", CultureInfo.InvariantCulture) + date.Day.ToString(CultureInfo.InvariantCulture).PadLeft(2) + date.ToString(" HH:mm:ss yyyy", CultureInfo.InvariantCulture) + "\n";
			byte[] bytes = Encoding.ASCII.GetBytes(fromLine);
			Output.Write(bytes, 0, bytes.Length);

			FormatOptions options = FormatOptions.Default.Clone();
			options.NewLineFormat = NewLineFormat.Unix;
			byte[] text;
			using (MemoryStream buffer = new MemoryStream())
			{
				mime.WriteTo(options, buffer);
				text = buffer.ToArray();
			}
			int start = 0;
			while (start < text.Length)
			{
				int end = Array.IndexOf(text, (byte)'\n', start);
				int next = end < 0 ? text.Length : end + 1;
				int quotes = start;
				while (quotes < text.Length && text[quotes] == (byte)'>')
				{
					quotes++;
				}
				if (quotes + 5 <= text.Length && Encoding.ASCII.GetString(text, quotes, 5) == "From ")
				{
					Output.WriteByte((byte)'>');
				}
				Output.Write(text, start, next - start);
				start = next;
			}
			if (text.Length > 0 && text[text.Length - 1] != (byte)'\n')
			{
				Output.WriteByte((byte)'\n');
			}
			Output.WriteByte((byte)'\n');
		}
	}
}
