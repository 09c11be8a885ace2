/*
 * Converts a Domino task document into an Aspose MAPI message. Selected item values and two
 * address items are copied onto a MapiTask, which is saved as an MSG file under the base path and
 * then loaded back as a MapiMessage. The base path is shared state: when it is empty it is set to
 * the system temp folder, and later calls reuse it.
 */
using System.Collections.Generic;
using System.IO;

namespace NotesMailConversion
{
    internal partial class NotesItemConverter
    {

        public Aspose.Email.Mapi.MapiMessage BuildTaskMessage(List<RenmeLia.NItems> e, Domino.NotesDocument document)
        {
            // use tmp path
            if (string.IsNullOrEmpty(GetBasePath()))
            {
                SetBasePath(System.IO.Path.GetTempPath());
            }
            // The file name is a newly generated unique id plus a suffix from the string table, so
            // repeated conversions do not overwrite each other's files.
            string kH10cPq7I = CombinePathParts(GetBasePath(), GenerateUniqueId() + StringTable.StringLookup.kR2cFJps1S(38020));

            Aspose.Email.Mapi.MapiTask t = new Aspose.Email.Mapi.MapiTask();
            if (t != null)
            {
                // A failure in any mapping step skips the steps after it, but the task is still
                // saved below with whatever fields were already set.
                try
                {
                    string s;

                    // Each field is copied only when its item value is non-empty, so missing items
                    // leave the task's defaults in place.
                    s = FindItemValue(e, "DUEDATE");
                    if (!string.IsNullOrEmpty(s))
                    {
                        t.DueDate = ParseDateOrNow(s);
                    }

                    s = FindItemValue(e, "STARTDATE");
                    if (!string.IsNullOrEmpty(s))
                    {
                        t.StartDate = ParseDateOrNow(s);
                    }

                    s = FindItemValue(e, "SUBJECT");
                    if(!string.IsNullOrEmpty(s))
                    {
                        t.Subject = s;
                    }

                    s = FindItemValue(e, "BODY");
                    if (!string.IsNullOrEmpty(s))
                    {
                        t.Body = s;
                    }

                    //create attendees
                    try
                    {
                        // Address failures are swallowed so that a task with no usable addresses
                        // still converts; recipients added before the failure are kept.
                        Aspose.Email.Mapi.MapiCalendarAttendees c = new Aspose.Email.Mapi.MapiCalendarAttendees();

                        // get ATInvitas
                        List<RenmeLia.NSFEmailAddress> ATInvitas = GetNSFEMails(document.GetItemValue("ATInvitas"));
                        foreach (RenmeLia.NSFEmailAddress i in ATInvitas)
                        {
                            // Invitees become To recipients.
                            t.Recipients.Add(i.Address, i.Name, Aspose.Email.Mapi.MapiRecipientType.MAPI_TO);
                        }

                        // get ATAssignedTo
                        List<RenmeLia.NSFEmailAddress> ATAssignedTo = GetNSFEMails(document.GetItemValue("ATAssignedTo"));
                        foreach (RenmeLia.NSFEmailAddress i in ATAssignedTo)
                        {
                            // Assignees become Cc recipients.
                            t.Recipients.Add(i.Address, i.Name, Aspose.Email.Mapi.MapiRecipientType.MAPI_CC);
                        }
                    }
                    catch
                    {
                        // no emails available
                    }
                }
                catch
                {
                    // textstring(s) may vanish
                }
            }

            t.Save(kH10cPq7I, Aspose.Email.Mapi.TaskSaveFormat.Msg);
            
            // The saved MSG is read back so the caller gets a MapiMessage rather than a MapiTask.
            return Aspose.Email.Mapi.MapiMessage.FromFile(kH10cPq7I);
        }

        
    }
}
