/*
 * Converts one Notes view entry into an Aspose MAPI message and fills a header record with its
 * type, attachment flag and recipient lists as a side effect. The entry's document supplies the
 * address lists, a subject and a sender, each picked through a chain of fallback items. These
 * values go to WriteMimeFile, which writes a temporary file under the shared base path. That file
 * is loaded as a MailMessage, converted to MAPI, and deleted in a finally block. Errors inside the
 * main block are swallowed, so callers get an empty MapiMessage instead of an exception.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Domino;
using System.Runtime.CompilerServices;
using Aspose.Email;
using Aspose.Email.Mapi;
using System.Data.SQLite;
using System.IO;
using MRG.Controls.UI;
using Aspose.Email.Storage.Pst;
using System.Data;
using RenmeLia;

namespace NotesMailConversion
{
    internal partial class NotesItemConverter
    {
        /// <summary>
        /// Returns the converted message only when the temp file exists and loads. An empty
        /// MapiMessage comes back when e is null, when the document is null, or when any step
        /// throws. The header object o is updated in place: viewEntry, szTYPE, HasAttachment and
        /// the three address strings.
        /// </summary>
        public Aspose.Email.Mapi.MapiMessage ConvertToMapi(Domino.NotesViewEntry e, clsMessageHeader o)
        {
            // Without a base path, the system temp folder is used so the temp file has a
            // directory. This also changes the base path for later calls.
            if (string.IsNullOrEmpty(GetBasePath()))
                SetBasePath(System.IO.Path.GetTempPath());

            // The message is created before any work so that every failure below still returns a
            // non-null message.
            Aspose.Email.Mapi.MapiMessage msg = new Aspose.Email.Mapi.MapiMessage();
            // The unique id gives each conversion its own temp file. The same name is used for
            // writing, loading and deleting it.
            string TempFileName = CombinePathParts(GetBasePath(), GenerateUniqueId() + ".txt");
            Aspose.Email.MailMessage aMsg = null;
            // mType stays null if reading the received item text fails, and WriteMimeFile then
            // receives null.
            object mType = null;
            if (e != null)
            {
                try
                {
                    Domino.NotesDocument doc = e.Document;
                    if ((doc != null))
                    {
                        o.viewEntry = e;
                        o.szTYPE = StringTable.StringLookup.GetString(21748);
                        // GetNSFEMails turns each raw item value into address objects. Their
                        // DisplayString values build the header strings below.
                        List<NSFEmailAddress> lst_From = GetNSFEMails(doc.GetItemValue("From"));
                        List<NSFEmailAddress> lst_OtherTO = GetNSFEMails(doc.GetItemValue("To"));
                        List<NSFEmailAddress> lst_OtherCC = GetNSFEMails(doc.GetItemValue("CopyTo"));
                        List<NSFEmailAddress> lst_OtherBCC = GetNSFEMails(doc.GetItemValue("BlindCopyTo"));
                        string sender = ConvertToDisplayString(doc.GetItemValue(StringTable.StringLookup.GetString(38496)));
                        string subject = ConvertToDisplayString(doc.GetItemValue("Subject"));
                        // The subject tries Subject, then $Header, then ChangeSummary, and the
                        // first non-empty one wins. For example, an empty Subject with a filled
                        // $Header takes the $Header text.
                        if (string.IsNullOrEmpty(subject))
                        {
                            subject = ConvertToDisplayString(doc.GetItemValue("$Header"));
                        }
                        if (string.IsNullOrEmpty(subject))
                        {
                            subject = ConvertToDisplayString(doc.GetItemValue("ChangeSummary"));
                        }
                        // The type comes from substrings of GetMailServer(). "Memo" is matched
                        // case-sensitively, and the other words are matched after lowercasing. The
                        // first match wins, so a value containing both "Memo" and "task" gets "p".
                        if (GetMailServer().IndexOf("Memo") != -1)
                        {
                            o.szTYPE = "p";
                            // For memo items the From list is replaced. StoreTO, StoreTo and
                            // MvaStoreTO are tried in turn until one yields at least one address.
                            lst_From = GetNSFEMails(doc.GetItemValue("StoreTO"));
                            if (lst_From.Count == 0)
                            {
                                lst_From = GetNSFEMails(doc.GetItemValue("StoreTo"));
                            }
                            if (lst_From.Count == 0)
                            {
                                lst_From = GetNSFEMails(doc.GetItemValue("MvaStoreTO"));
                            }
                            // This sender chain runs only on the memo path. It tries several
                            // string-table items, then StoreTo and MvaStoreTO, and keeps the first
                            // non-empty display string.
                            if (string.IsNullOrEmpty(sender))
                            {
                                sender = ConvertToDisplayString(doc.GetItemValue(StringTable.StringLookup.GetString(13192)));
                            }
                            if (string.IsNullOrEmpty(sender))
                            {
                                sender = ConvertToDisplayString(doc.GetItemValue(StringTable.StringLookup.GetString(18786)));
                            }
                            if (string.IsNullOrEmpty(sender))
                            {
                                sender = ConvertToDisplayString(doc.GetItemValue(StringTable.StringLookup.GetString(18736)));
                            }
                            if (string.IsNullOrEmpty(sender))
                            {
                                sender = ConvertToDisplayString(doc.GetItemValue(StringTable.StringLookup.GetString(18126)));
                            }
                            if (string.IsNullOrEmpty(sender))
                            {
                                sender = ConvertToDisplayString(doc.GetItemValue(StringTable.StringLookup.GetString(18050)));
                            }
                            if (string.IsNullOrEmpty(sender))
                            {
                                sender = ConvertToDisplayString(doc.GetItemValue(StringTable.StringLookup.GetString(18872)));
                            }
                            if (string.IsNullOrEmpty(sender))
                            {
                                sender = ConvertToDisplayString(doc.GetItemValue(StringTable.StringLookup.GetString(18838)));
                            }
                            if (string.IsNullOrEmpty(sender))
                            {
                                sender = ConvertToDisplayString(doc.GetItemValue("StoreTo"));
                            }
                            if (string.IsNullOrEmpty(sender))
                            {
                                sender = ConvertToDisplayString(doc.GetItemValue("MvaStoreTO"));
                            }
                        }
                        else if (GetMailServer().ToLower().Contains("appointment"))
                        {
                            o.szTYPE = "a";
                        }
                        else if (GetMailServer().ToLower().Contains("task"))
                        {
                            o.szTYPE = "t";
                        }
                        else if (GetMailServer().ToLower().Contains("journalentry"))
                        {
                            o.szTYPE = "t";
                        }
                        else if (GetMailServer().ToLower().Contains("contact"))
                        {
                            o.szTYPE = "a";
                        }
                        else
                        {
                            // Any other kind of item keeps the same default type that was set
                            // before the branch.
                            o.szTYPE = StringTable.StringLookup.GetString(21748);
                        }
                        try
                        {
                            // The empty catch means documents without received item text still
                            // convert.
                            mType = doc.GetReceivedItemText();
                        }
                        catch { }
                        // The MIME content written here is loaded back below. If no file is
                        // produced, the method returns the empty message.
                        WriteMimeFile(TempFileName, lst_From, lst_OtherTO, lst_OtherBCC, lst_OtherCC, subject, sender, mType);

                        if ((o != null))
                        {
                            // The flag simply mirrors doc.HasEmbedded and is reset to false first.
                            o.HasAttachment = false;
                            if ((doc.HasEmbedded))
                            {
                                o.HasAttachment = true;
                            }
                            // An exception while building the strings leaves them partly filled
                            // and is ignored.
                            try
                            {
                                // Addresses are appended to any existing value, each followed by
                                // ";", and the trailing separator is then removed. Two addresses
                                // "A" and "B" give "A;B;" and then "A;B".
                                foreach (NSFEmailAddress sTO in lst_OtherTO)
                                {
                                    o.ToAddresses += sTO.DisplayString + ";";
                                }
                                if (((o.ToAddresses != null) && (o.ToAddresses.Length > 0)))
                                {
                                    o.ToAddresses = o.ToAddresses.Substring(0, o.ToAddresses.Length - 1);
                                }

                                foreach (NSFEmailAddress sCC in lst_OtherCC)
                                {
                                    o.CcAddresses += sCC.DisplayString + ";";
                                }

                                if (((o.CcAddresses != null) && (o.CcAddresses.Length > 0)))
                                {
                                    o.CcAddresses = o.CcAddresses.Substring(0, o.CcAddresses.Length - 1);
                                }

                                foreach (NSFEmailAddress sBCC in lst_OtherBCC)
                                {
                                    o.BccAddresses += sBCC.DisplayString + ";";
                                }

                                if (((o.BccAddresses != null) && (o.BccAddresses.Length > 0)))
                                {
                                    o.BccAddresses = o.BccAddresses.Substring(0, o.BccAddresses.Length - 1);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }

                    // The file exists here only if WriteMimeFile created it for a non-null
                    // document.
                    if (System.IO.File.Exists(TempFileName))
                    {
                        aMsg = Aspose.Email.MailMessage.Load(TempFileName);
                        if (aMsg != null)
                        {
                            // FromMailMessage replaces the empty message created at the start.
                            msg = Aspose.Email.Mapi.MapiMessage.FromMailMessage(aMsg);
                            // The message class is set to the string-table value no matter which
                            // szTYPE was chosen above.
                            msg.MessageClass = StringTable.StringLookup.GetString(21748);
                            // Delivery and submit times both take the Date parsed from the MIME
                            // file.
                            msg.DeliveryTime = aMsg.Date;
                            msg.ClientSubmitTime = aMsg.Date;
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    // This runs after success and after swallowed failures alike, so the temp file
                    // does not stay behind.
                    if (System.IO.File.Exists(TempFileName))
                        System.IO.File.Delete(TempFileName);
                }
            }
            // A null entry skips all work and returns the empty message.
            return msg;
        }
    }
}
