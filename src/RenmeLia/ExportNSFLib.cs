// Writes exported items into a new Notes database through the Notes client (Domino): a session,
// a database named after the source under destonationPath, and one document per contact,
// calendar entry or mail, filed in the folder set by set_notes_folder.
using System.IO;
using System.Linq;
using Aspose.Email.Mapi;
using Domino;

namespace RenmeLia
{
	public class ExportNSFLib
	{
		public string destonationPath;

		NotesSession session;

		NotesDatabase database;

		string folder;

		/// <summary>
		/// Must run before BasicFirstTimeInit, which reads session; it returns true whenever
		/// Initialize returns without throwing.
		/// </summary>
		public bool initSession(string password)
		{
			session = new NotesSession();
			session.Initialize(password);
			return true;
		}

		/// <summary>Opens the database storeName under destonationPath, making it when it is new.</summary>
		public bool BasicFirstTimeInit(string storeName)
		{
			// The server name is empty and the third argument asks Notes to create the database
			// when it cannot be opened; e.g. destonationPath C:\out with storeName mail.nsf gives
			// C:\out\mail.nsf.
			database = session.GetDatabase("", Path.Combine(destonationPath, storeName), true);
			return database != null;
		}

		/// <summary>The folder the next documents are filed in, without a leading separator.</summary>
		public bool set_notes_folder(string folderPath)
		{
			// Trim strips separators from both ends, so \Inbox\Work\ becomes Inbox\Work; a path
			// made only of separators leaves an empty name and returns false.
			folder = folderPath.Trim('\\');
			return folder != "";
		}

		/// <summary>
		/// Every _set_* call needs initSession, BasicFirstTimeInit and set_notes_folder first,
		/// since it writes into database and files into folder; for contacts only Email1 and the
		/// business phone are copied.
		/// </summary>
		public void _set_contact(MapiContact contact)
		{
			NotesDocument document = database.CreateDocument();
			document.ReplaceItemValue("Form", "Person");
			document.ReplaceItemValue("FullName", contact.NameInfo.DisplayName);
			document.ReplaceItemValue("FirstName", contact.NameInfo.GivenName);
			document.ReplaceItemValue("LastName", contact.NameInfo.Surname);
			document.ReplaceItemValue("MailAddress", contact.ElectronicAddresses.Email1.EmailAddress);
			document.ReplaceItemValue("OfficePhoneNumber", contact.Telephones.BusinessTelephoneNumber);
			document.ReplaceItemValue("CompanyName", contact.ProfessionalInfo.CompanyName);
			document.ReplaceItemValue("Body", contact.Body);
			Save(document);
		}

		/// <summary>
		/// category is not read; attendees of every recipient type go into RequiredAttendees as
		/// name-and-address strings.
		/// </summary>
		public void _set_calendar(MapiCalendar calendar, string category)
		{
			NotesDocument document = database.CreateDocument();
			document.ReplaceItemValue("Form", "Appointment");
			document.ReplaceItemValue("Subject", calendar.Subject);
			document.ReplaceItemValue("StartDateTime", calendar.StartDate);
			document.ReplaceItemValue("EndDateTime", calendar.EndDate);
			document.ReplaceItemValue("Location", calendar.Location);
			document.ReplaceItemValue("RequiredAttendees", calendar.Attendees.AppointmentRecipients.Select(r => PDFCreator.Address(r.DisplayName, r.EmailAddress)).ToArray());
			document.ReplaceItemValue("Body", calendar.Body);
			Save(document);
		}

		public void _set_mail(MapiMessage message)
		{
			NotesDocument document = database.CreateDocument();
			document.ReplaceItemValue("Form", "Memo");
			document.ReplaceItemValue("From", PDFCreator.Address(message.SenderName, message.SenderEmailAddress));
			// TO recipients go into SendTo and CC recipients into CopyTo; recipients of any other
			// type are not copied.
			document.ReplaceItemValue("SendTo", message.Recipients.Where(r => r.RecipientType == MapiRecipientType.MAPI_TO).Select(r => PDFCreator.Address(r.DisplayName, r.EmailAddress)).ToArray());
			document.ReplaceItemValue("CopyTo", message.Recipients.Where(r => r.RecipientType == MapiRecipientType.MAPI_CC).Select(r => PDFCreator.Address(r.DisplayName, r.EmailAddress)).ToArray());
			document.ReplaceItemValue("Subject", message.Subject);
			document.ReplaceItemValue("PostedDate", message.DeliveryTime);
			document.ReplaceItemValue("Body", PDFCreator.BodyText(message));
			Save(document);
		}

		public void disconnect()
		{
			// Only the references are dropped; writing more documents afterwards needs initSession
			// and BasicFirstTimeInit again.
			database = null;
			session = null;
		}

		void Save(NotesDocument document)
		{
			// Filing comes before saving; PutInFolder's second argument lets Notes create the
			// folder when it is missing, and Save(true, false) forces the save without making a
			// response document.
			document.PutInFolder(folder, true);
			document.Save(true, false);
		}
	}
}
