// Stand-in for Aspose.Email's MapiRecipient, MapiRecipientCollection and MapiRecipientType.
using System.Collections;
using System.Collections.Generic;

namespace Aspose.Email.Mapi
{
	/// <summary>The MAPI recipient kinds (PR_RECIPIENT_TYPE values).</summary>
	public enum MapiRecipientType
	{
		MAPI_TO = 1,
		MAPI_CC = 2,
		MAPI_BCC = 3
	}

	public class MapiRecipient
	{
		public string EmailAddress { get; internal set; }

		public string DisplayName { get; internal set; }

		public MapiRecipientType RecipientType { get; internal set; }
	}

	public class MapiRecipientCollection : IEnumerable<MapiRecipient>
	{
		private List<MapiRecipient> items = new List<MapiRecipient>();

		public void Add(string address, string displayName, MapiRecipientType recipientType)
		{
			MapiRecipient recipient = new MapiRecipient();
			recipient.EmailAddress = address;
			recipient.DisplayName = displayName;
			recipient.RecipientType = recipientType;
			items.Add(recipient);
		}

		public IEnumerator<MapiRecipient> GetEnumerator()
		{
			return items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return items.GetEnumerator();
		}
	}
}
