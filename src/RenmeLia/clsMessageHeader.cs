/*
 * Carries the summary of one message: its number, path, attachment and mail flags, sender,
 * subject, date, type text and the To, Cc and Bcc addresses as plain strings. It also holds an
 * optional Domino NotesViewEntry and a list of NItems. Every member is a get/set property over a
 * private field, with no validation.
 */
using System.Collections.Generic;

namespace RenmeLia
{
	public class clsMessageHeader
	{
		private int messageNumber;

		private string path;

		private bool hasAttachment;

		private bool isMail;

		private string from;

		private string subject;

		private string date;

		private string typeText;

		private string toAddresses;

		private string ccAddresses;

		private string bccAddresses;

		/// <summary>
		/// This entry and listItems both start null, so any code reading viewEntry or ListItems
		/// must allow for a header built without them.
		/// </summary>
		private Domino.NotesViewEntry entry = null;

		private List<NItems> listItems = null;

		public int MessageNumber
		{
			get
			{
				return messageNumber;
			}
			set
			{
				messageNumber = value;
			}
		}

		public string cPath
		{
			get
			{
				return path;
			}
			set
			{
				path = value;
			}
		}

		public bool HasAttachment
		{
			get
			{
				return hasAttachment;
			}
			set
			{
				hasAttachment = value;
			}
		}

		public bool Mail
		{
			get
			{
				return isMail;
			}
			set
			{
				isMail = value;
			}
		}

		public string From
		{
			get
			{
				return from;
			}
			set
			{
				from = value;
			}
		}

		public string Subject
		{
			get
			{
				return subject;
			}
			set
			{
				subject = value;
			}
		}

		/// <summary>
		/// Kept as text, and nothing here parses it or checks its format.
		/// </summary>
		public string Date
		{
			get
			{
				return date;
			}
			set
			{
				date = value;
			}
		}

		public string szTYPE
		{
			get
			{
				return typeText;
			}
			set
			{
				typeText = value;
			}
		}

		/// <summary>
		/// Each recipient field holds all of its addresses in a single string, and no separator is
		/// enforced here.
		/// </summary>
		public string ToAddresses
		{
			get
			{
				return toAddresses;
			}
			set
			{
				toAddresses = value;
			}
		}

		public string CcAddresses
		{
			get
			{
				return ccAddresses;
			}
			set
			{
				ccAddresses = value;
			}
		}

		public string BccAddresses
		{
			get
			{
				return bccAddresses;
			}
			set
			{
				bccAddresses = value;
			}
		}

		public Domino.NotesViewEntry viewEntry
		{
			get
			{
				return entry;
			}
			set
			{
				entry = value;
			}
		}

		public List<NItems> ListItems
		{
			get
			{
				return listItems;
			}
			set
			{
				listItems = value;
			}
		}
	}
}
