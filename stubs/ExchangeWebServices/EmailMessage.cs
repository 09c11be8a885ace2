// Stands in for the EWS Managed API's EmailMessage and MimeContent: a message saved into a
// folder becomes a .eml file, holding its MIME content, in the folder's directory (see
// ExchangeService).
using System;
using System.IO;

namespace Microsoft.Exchange.WebServices.Data
{
	public class MimeContent
	{
		public MimeContent(string characterSet, byte[] content)
		{
			Content = content;
		}

		public byte[] Content { get; set; }
	}

	public class EmailMessage
	{
		private readonly ExchangeService service;

		public EmailMessage(ExchangeService service)
		{
			this.service = service;
		}

		public MimeContent MimeContent { get; set; }

		public void Save(FolderId parentFolderId)
		{
			File.WriteAllBytes(Path.Combine(service.PathOf(parentFolderId), Guid.NewGuid().ToString("N") + ".eml"), MimeContent.Content);
		}
	}
}
