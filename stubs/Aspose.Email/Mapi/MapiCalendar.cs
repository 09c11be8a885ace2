// Stand-in for Aspose.Email's MapiCalendar and MapiCalendarAttendees. An appointment is saved as
// MSG through MsgKit (read back by MsgFile) or as iCalendar text (RFC 5545) written here.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using Aspose.Email.Calendar;

namespace Aspose.Email.Mapi
{
	public class MapiCalendarAttendees
	{
		public MapiRecipientCollection AppointmentRecipients { get; } = new MapiRecipientCollection();
	}

	/// <summary>
	/// Holds only times, location, subject, body and attendees. Aspose.Email's MapiCalendar also
	/// has organizer, recurrence and reminder settings, which this stub neither holds nor saves.
	/// </summary>
	public class MapiCalendar : IMapiMessageItem
	{
		/// <summary>DateTime.MinValue means not set.</summary>
		public DateTime StartDate { get; set; }

		/// <summary>DateTime.MinValue means not set.</summary>
		public DateTime EndDate { get; set; }

		public string Location { get; set; }

		public string Subject { get; set; }

		public string Body { get; set; }

		public MapiCalendarAttendees Attendees { get; set; } = new MapiCalendarAttendees();

		public void Save(string fileName, AppointmentSaveFormat format)
		{
			if (format == AppointmentSaveFormat.Ics)
			{
				File.WriteAllText(fileName, ToIcs(), new UTF8Encoding(false));
				return;
			}
			using (FileStream stream = File.Create(fileName))
			{
				MsgFile.WriteCalendar(this, stream, null, null);
			}
		}

		/// <summary>
		/// One VEVENT with the times in UTC; attendees in To are required, those in Cc optional.
		/// </summary>
		private string ToIcs()
		{
			StringBuilder text = new StringBuilder();
			IcsLine(text, "BEGIN:VCALENDAR");
			IcsLine(text, "VERSION:2.0");
			IcsLine(text, "PRODID:-//Aspose.Email stand-in//EN");
			IcsLine(text, "METHOD:PUBLISH");
			IcsLine(text, "BEGIN:VEVENT");
			IcsLine(text, "UID:" + Guid.NewGuid().ToString());
			IcsLine(text, "DTSTAMP:" + IcsTime(DateTime.Now));
			if (StartDate != DateTime.MinValue)
			{
				IcsLine(text, "DTSTART:" + IcsTime(StartDate));
			}
			if (EndDate != DateTime.MinValue)
			{
				IcsLine(text, "DTEND:" + IcsTime(EndDate));
			}
			if (!string.IsNullOrEmpty(Subject))
			{
				IcsLine(text, "SUMMARY:" + IcsText(Subject));
			}
			if (!string.IsNullOrEmpty(Location))
			{
				IcsLine(text, "LOCATION:" + IcsText(Location));
			}
			if (!string.IsNullOrEmpty(Body))
			{
				IcsLine(text, "DESCRIPTION:" + IcsText(Body));
			}
			if (Attendees != null)
			{
				foreach (MapiRecipient attendee in Attendees.AppointmentRecipients)
				{
					string role = attendee.RecipientType == MapiRecipientType.MAPI_TO ? "REQ-PARTICIPANT" : "OPT-PARTICIPANT";
					IcsLine(text, "ATTENDEE;ROLE=" + role + ";CN=\"" + (attendee.DisplayName ?? "").Replace("\"", "'") + "\":mailto:" + attendee.EmailAddress);
				}
			}
			IcsLine(text, "END:VEVENT");
			IcsLine(text, "END:VCALENDAR");
			return text.ToString();
		}

		private static string IcsTime(DateTime time)
		{
			return time.ToUniversalTime().ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture);
		}

		private static string IcsText(string value)
		{
			return value.Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\r\n", "\\n").Replace("\n", "\\n").Replace("\r", "\\n");
		}

		/// <summary>Appends a content line folded at 75 characters, ending in CRLF.</summary>
		private static void IcsLine(StringBuilder text, string line)
		{
			while (line.Length > 75)
			{
				text.Append(line.Substring(0, 75)).Append("\r\n");
				line = " " + line.Substring(75);
			}
			text.Append(line).Append("\r\n");
		}
	}
}
