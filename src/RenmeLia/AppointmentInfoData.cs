/*
 * Holds one calendar appointment's fields as settable properties, all strings except the attendee
 * list. Nothing here parses, validates or converts a value, so each string keeps whatever format
 * the caller assigns, and every property stays null until set.
 */
using System.Collections.Generic;

namespace RenmeLia
{
    public class AppointmentInfoData
    {
        public string InvitationsHaveBeenSent { get; set; }
        public string OPFCalendarEventAllowNewTimeProposal { get; set; }
        public string OPFCalendarEventCopyDismissTime { get; set; }
        public string OPFCalendarEventCopyEndTime { get; set; }
        public string OPFCalendarEventCopyEndTimeZone { get; set; }
        public string OPFCalendarEventCopyFreeBusyStatus { get; set; }
        public string OPFCalendarEventCopyModDate { get; set; }
        /// <summary>
        /// Reminder delta, reminder time and original reminder time are independent strings;
        /// nothing here keeps them consistent with each other or with the start time.
        /// </summary>
        public string OPFCalendarEventCopyReminderDelta { get; set; }
        public string OPFCalendarEventCopyStartTime { get; set; }
        public string OPFCalendarEventCopyReminderTime { get; set; }
        public string OPFCalendarEventCopySummary { get; set; }
        public string OPFCalendarEventCopyTravelTime { get; set; }
        public string OPFCalendarEventCopyUUID { get; set; }
        public string OPFCalendarEventGetAcceptStatus { get; set; }
        /// <summary>
        /// Yes-or-no flags like this one are strings rather than booleans, so any text is accepted
        /// as-is.
        /// </summary>
        public string OPFCalendarEventGetEndTimeZoneSetToDefault { get; set; }
        public string OPFCalendarEventGetHasReminder   { get; set; }
        /// <summary>
        /// This list is null until a caller assigns one, because the constructor does not create
        /// it.
        /// </summary>
        public List<OLMEmailAddress> OPFCalendarEventCopyAttendeeList { get; set; }
        public string OPFCalendarEventCopyOrganizer { get; set; }
        public string OPFCalendarEventGetStartTimeZoneICSData { get; set; }
        public string OPFCalendarEventGetIsAllDayEvent { get; set; }
        public string OPFCalendarEventGetIsPrivate { get; set; }
        public string OPFCalendarEventGetStartTimeZoneSetToDefault { get; set; }
        public string OPFCalendarEventIsRecurring { get; set; }
        public string OPFCalendarEventSetIsOwner { get; set; }
        public string OPFCalendarEventCopyLocation { get; set; }
        public string OPFCalendarEventCopyStartTimeZone { get; set; }
        public string OPFCalendarEventCopyOriginalReminderTime { get; set; }
        public string OPFCalendarEventCopyRecurrence { get; set; }
        /// <summary>
        /// The description and its plain form are stored separately; setting one leaves the other
        /// unchanged.
        /// </summary>
        public string OPFCalendarEventCopyDescription { get; set; }
        public string OPFCalendarEventCopyDescriptionPlain { get; set; }

        /// <summary>
        /// Leaves every property at its default, null.
        /// </summary>
        public AppointmentInfoData()
        {
        }
        
    }
}
