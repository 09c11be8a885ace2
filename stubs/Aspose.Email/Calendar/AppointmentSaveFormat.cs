// Stand-in for Aspose.Email's AppointmentSaveFormat: the formats MapiCalendar.Save writes.
namespace Aspose.Email.Calendar
{
	public enum AppointmentSaveFormat
	{
		Msg,
		Ics
	}
}
