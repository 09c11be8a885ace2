// Writes one CSV file per exported folder: CSVOpen names it, WriteCSVHeader writes the column
// names, and each Write*Record call writes one row for a contact, calendar entry, task or mail.
// All kinds share the one set of columns; a row leaves blank what its kind does not have.
// CsvHelper does the writing.
using System;
using System.Globalization;
using System.IO;
using Aspose.Email.Mapi;
using CsvHelper;

namespace RenmeLia
{
	public class ExportCSVLib
	{
		public string destonationPath;

		/// <summary>The directory the file is written in.</summary>
		public string folderPath;

		CsvWriter writer;

		/// <summary>
		/// Starts the file fileBaseName.csv in folderPath; false when there is no name.
		/// </summary>
		public bool CSVOpen(string fileBaseName)
		{
			if (string.IsNullOrEmpty(fileBaseName))
				return false;
			writer = new CsvWriter(new StreamWriter(Path.Combine(folderPath, fileBaseName + ".csv")), CultureInfo.InvariantCulture);
			return true;
		}

		public bool WriteCSVHeader()
		{
			Row("No", "Subject", "Name", "Email", "Phone", "Company", "From", "To", "Cc", "Date", "End", "Location", "Body");
			return true;
		}

		public void WriteContactRecord(MapiContact contact, int index)
		{
			Row(index.ToString(), "", contact.NameInfo.DisplayName, contact.ElectronicAddresses.Email1.EmailAddress, contact.Telephones.BusinessTelephoneNumber ?? contact.Telephones.MobileTelephoneNumber,
				contact.ProfessionalInfo.CompanyName, "", "", "", "", "", "", contact.Body);
		}

		public void WriteCalendarRecord(MapiCalendar calendar, int index)
		{
			Row(index.ToString(), calendar.Subject, "", "", "", "", "", PDFCreator.Recipients(calendar.Attendees.AppointmentRecipients, MapiRecipientType.MAPI_TO), PDFCreator.Recipients(calendar.Attendees.AppointmentRecipients, MapiRecipientType.MAPI_CC),
				PDFCreator.Date(calendar.StartDate), PDFCreator.Date(calendar.EndDate), calendar.Location, calendar.Body);
		}

		public void WriteTaskRecord(MapiTask task, int index)
		{
			Row(index.ToString(), task.Subject, "", "", "", "", "", PDFCreator.Recipients(task.Recipients, MapiRecipientType.MAPI_TO), PDFCreator.Recipients(task.Recipients, MapiRecipientType.MAPI_CC),
				PDFCreator.Date(task.StartDate), PDFCreator.Date(task.DueDate), "", task.Body);
		}

		public void WriteMailRecord(MapiMessage message, int index)
		{
			Row(index.ToString(), message.Subject, "", "", "", "", PDFCreator.Address(message.SenderName, message.SenderEmailAddress), PDFCreator.Recipients(message.Recipients, MapiRecipientType.MAPI_TO), PDFCreator.Recipients(message.Recipients, MapiRecipientType.MAPI_CC),
				PDFCreator.Date(message.DeliveryTime), "", "", PDFCreator.BodyText(message));
		}

		public void CSVClose()
		{
			writer.Dispose();
		}

		void Row(params string[] fields)
		{
			foreach (string field in fields)
				writer.WriteField(field);
			writer.NextRecord();
		}
	}
}
