using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Aspose.Email.Mapi;
using Domino;
using NotesMailConversion;
using Xunit;

namespace RenmeLia.Tests
{
	public class ConversionTests
	{
		// Set up as SaveData and GMailMigration set it up for each folder.
		static NotesItemConverter Converter(NotesDatabase db, string folder, bool dxl = false)
		{
			NotesItemConverter converter = new NotesItemConverter();
			converter.SetDatabase(db);
			converter.SetDxlExporter(new NotesSession().CreateDXLExporter());
			converter.SetUseDxlExport(dxl);
			converter.SetBasePath(Sample.TempDir());
			converter.SetMailServer(folder);
			converter.SetNormalizeAddresses(false);
			converter.SetSmtpAddresses(new System.Collections.Generic.List<SmtpContact>());
			return converter;
		}

		static NotesViewEntry Entry(NotesDatabase db, string folder, int n)
		{
			return db.GetView(folder).AllEntries.GetNthEntry(n);
		}

		[Fact]
		public void ConvertToMapiMessage_TakesSenderRecipientsDateBodyFromTheDocument()
		{
			NotesDatabase db = Sample.Open();
			MapiMessage msg = Converter(db, "($Inbox)").ConvertToMapiMessage(Entry(db, "($Inbox)", 2));

			Assert.Equal("Quarterly figures", msg.Subject);
			Assert.Equal("carol@example.org", msg.SenderEmailAddress);
			Assert.Equal("Carol Tester", msg.SenderName);
			Assert.Contains(msg.Recipients, r => r.EmailAddress == "bob@example.org" && r.RecipientType == MapiRecipientType.MAPI_TO);
			Assert.Contains(msg.Recipients, r => r.EmailAddress == "dave@example.org" && r.RecipientType == MapiRecipientType.MAPI_CC);
			Assert.Equal(new DateTime(2024, 3, 5, 14, 0, 0), msg.DeliveryTime);
			Assert.Contains("The figures are <b>up</b>", msg.BodyHtml);
		}

		[Fact]
		public void ConvertToMapiMessage_CarriesTheAttachedFile()
		{
			NotesDatabase db = Sample.Open();
			MapiMessage msg = Converter(db, "Projects").ConvertToMapiMessage(Entry(db, "Projects", 1));

			MapiAttachment attachment = msg.Attachments.Cast<MapiAttachment>().Single();
			Assert.Equal("plan.txt", attachment.FileName);
			Assert.StartsWith("Plan for project Alpha", Encoding.UTF8.GetString(attachment.BinaryData));
		}

		[Fact]
		public void ConvertToMapiMessage_ReadsTheWholeRichTextBodyThroughDxl()
		{
			NotesDatabase db = Sample.Open();
			Assert.Equal("", Converter(db, "($Inbox)").ConvertToMapiMessage(Entry(db, "($Inbox)", 1)).BodyHtml ?? "");

			MapiMessage msg = Converter(db, "($Inbox)", dxl: true).ConvertToMapiMessage(Entry(db, "($Inbox)", 1));
			Assert.Contains("Welcome to the sample mailbox.", msg.BodyHtml);
		}

		[Fact]
		public void ConvertToMapiMessage_TurnsContactAndCalendarViewsIntoTheirItems()
		{
			NotesDatabase db = Sample.Open();
			MapiMessage contact = Converter(db, "s10492").ConvertToMapiMessage(Entry(db, "s10492", 1));
			Assert.Equal("s20464", contact.MessageClass);
			MapiContact card = (MapiContact)contact.ToMapiMessageItem();
			Assert.Equal("Lovelace", card.NameInfo.Surname);

			MapiMessage meeting = Converter(db, "s38600").ConvertToMapiMessage(Entry(db, "s38600", 1));
			MapiCalendar calendar = (MapiCalendar)meeting.ToMapiMessageItem();
			Assert.Equal("Room 2", calendar.Location);
			Assert.Equal(new DateTime(2024, 3, 8, 10, 0, 0), calendar.StartDate);
		}

		[Fact]
		public void ConvertToMapiMessage_KeepsTheItemsOfAGenericForm()
		{
			NotesDatabase db = Sample.Open();
			MapiMessage msg = Converter(db, "s38620").ConvertToMapiMessage(Entry(db, "($Inbox)", 2));

			Assert.Equal("Quarterly figures", msg.Subject);
			Assert.Contains("carol@example.org", msg.BodyHtml);
		}

		[Fact]
		public void ConvertToMapiMessage_GivesAnEmptyMessageForAnEntryWithoutDocument()
		{
			NotesDatabase db = Sample.Open();
			NotesViewEntry category = (NotesViewEntry)Activator.CreateInstance(typeof(NotesViewEntry), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { null }, null);

			Assert.Null(Converter(db, "($Inbox)").ConvertToMapiMessage(category).Subject);
		}

		[Fact]
		public void ConvertToMapiMessage_ThrowsWhenTheMessageFileCannotBeWritten()
		{
			NotesDatabase db = Sample.Open();
			NotesItemConverter converter = Converter(db, "($Inbox)");
			converter.SetBasePath(Path.Combine(Sample.TempDir(), "missing"));

			Assert.ThrowsAny<IOException>(() => converter.ConvertToMapiMessage(Entry(db, "($Inbox)", 2)));
		}

		[Fact]
		public void ConvertToMapi_FillsTheListRow()
		{
			NotesDatabase db = Sample.Open();
			clsMessageHeader row = new clsMessageHeader();
			MapiMessage msg = Converter(db, "($Inbox)").ConvertToMapi(Entry(db, "($Inbox)", 2), row);

			Assert.Equal("Quarterly figures", msg.Subject);
			Assert.Equal("carol@example.org", msg.SenderEmailAddress);
			Assert.Equal("Bob Sample <bob@example.org>", row.ToAddresses);
			Assert.Equal("Alice Example <alice@example.org>;dave@example.org", row.CcAddresses);
			Assert.False(row.HasAttachment);
		}
	}
}
