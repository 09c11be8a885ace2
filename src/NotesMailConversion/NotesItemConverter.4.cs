/*
 * Converts one Domino view entry into an Aspose MapiMessage by way of a temporary MIME file. It
 * first reads address, description and sender items from the document and passes them to
 * WriteMimeFile. It then extracts any embedded attachments to files under the base path and
 * collects every document item as a name/value pair. Next it loads the MIME file back with
 * MailMessage.Load and uses the mail server string from GetMailServer to pick a contact, task,
 * calendar, generic-form or mail branch. Last, it adds the extracted files as attachments and sets
 * the dates. The MIME file must be written before it is loaded, and attachments must be extracted
 * before they are read back.
 */
using System;
using System.Collections.Generic;

namespace NotesMailConversion
{
    internal partial class NotesItemConverter
    {
        /// <summary>
        /// Builds one MapiMessage from a Notes view entry by writing the document's fields to a
        /// temporary MIME file, loading it back and then choosing a contact, task, calendar,
        /// generic-form or mail conversion from the mail server string. A null entry, or one without
        /// a document, returns an empty MapiMessage with no fields set.
        /// </summary>
        public Aspose.Email.Mapi.MapiMessage ConvertToMapiMessage(Domino.NotesViewEntry e)
        {
            // The base path is shared through GetBasePath/SetBasePath; when it is empty it falls
            // back to the system temp folder, and it is set before both the MIME path and the
            // attachment paths are built from it.
            if (string.IsNullOrEmpty(GetBasePath()))
            {
                SetBasePath(System.IO.Path.GetTempPath());
            }
            // om is returned unchanged when the entry or its document is null; otherwise one of
            // the branches below replaces or fills it.
            Aspose.Email.Mapi.MapiMessage om = new Aspose.Email.Mapi.MapiMessage();
            // The file name comes from GenerateUniqueId() joined with a fixed suffix; if two conversions
            // produce the same name they overwrite each other's MIME file.
            string strEmlFileTempPath = CombinePathParts(GetBasePath(), GenerateUniqueId() + StringTable.StringLookup.kR2cFJps1S(21782));
            // These are declared outside the document block so the later branches and the final
            // date assignment can reach them.
            RenmeLia.NSFMessageBody message = null;
            Aspose.Email.MailMessage msg = null;
            List<RenmeLia.NSFEmailAddress> toEmails = null;
            List<RenmeLia.NSFEmailAddress> ccEmails = null;
            List<RenmeLia.NSFEmailAddress> bccEmails = null;
            List<RenmeLia.NSFEmailAddress> fromEmails = null;


            // itTxt stays null when GetReceivedItemText throws, and is passed to WriteMimeFile
            // either way.
            Object itTxt = null;

            // Each record pairs a stored attachment name with the path it was extracted to; the
            // list is filled during extraction and read back only after om has been chosen.
            List<RenmeLia.AttachmentList> AttachmentFileList = new List<RenmeLia.AttachmentList>();

            if (e != null && e.Document != null)
            {
                Domino.NotesDocument doc = e.Document;

                if (doc != null)
                {
                    // toEmails is read again later: the branch at 63 may replace it, and the
                    // contact, task and calendar branches take their sender fields from it.
                    toEmails = GetNSFEMails(doc.GetItemValue(StringTable.StringLookup.kR2cFJps1S(38420)));
                    ccEmails = GetNSFEMails(doc.GetItemValue(StringTable.StringLookup.kR2cFJps1S(38432)));
                    fromEmails = GetNSFEMails(doc.GetItemValue(StringTable.StringLookup.kR2cFJps1S(11376)));
                    bccEmails = GetNSFEMails(doc.GetItemValue(StringTable.StringLookup.kR2cFJps1S(11410)));
                    // by is passed to WriteMimeFile; for the server kind tested at 63, a chain of
                    // other items can still fill it when this one gives an empty string.
                    string by = ConvertToDisplayString(doc.GetItemValue(StringTable.StringLookup.kR2cFJps1S(38496)));

                    // Up to three items are tried in turn and the first non-empty display string
                    // wins; for example, if the first is empty and the second gives "x", the third
                    // item is never read.
                    string description = ConvertToDisplayString(doc.GetItemValue(StringTable.StringLookup.kR2cFJps1S(38366)));
                    if (string.IsNullOrEmpty(description))
                    {

                        description = ConvertToDisplayString(doc.GetItemValue(StringTable.StringLookup.kR2cFJps1S(38514)));

                    }
                    if (string.IsNullOrEmpty(description))
                    {

                        description = ConvertToDisplayString(doc.GetItemValue(StringTable.StringLookup.kR2cFJps1S(11464)));

                    }

                    // The same case-sensitive IndexOf test appears again at 169 and picks the
                    // contact branch. Here toEmails is replaced outright, not merged, by the first
                    // of three items that yields at least one address.
                    if (GetMailServer().IndexOf(StringTable.StringLookup.kR2cFJps1S(10492)) != -1)
                    {
                         toEmails = GetNSFEMails(doc.GetItemValue(StringTable.StringLookup.kR2cFJps1S(13018)));
                        if (toEmails.Count == 0)
                        {
                            toEmails = GetNSFEMails(doc.GetItemValue(StringTable.StringLookup.kR2cFJps1S(18714)));
                        }
                        if (toEmails.Count == 0)
                        {
                            toEmails = GetNSFEMails(doc.GetItemValue(StringTable.StringLookup.kR2cFJps1S(18766)));
                        }
                        // Each check below reads the next item only while by is still null or
                        // empty, so the first non-empty item in the chain wins and the items after
                        // it are never read.
                        if (string.IsNullOrEmpty(by))
                        {
                            by = ConvertToDisplayString(doc.GetItemValue(StringTable.StringLookup.kR2cFJps1S(13192)));
                        }
                        if (string.IsNullOrEmpty(by))
                        {
                            by = ConvertToDisplayString(doc.GetItemValue(StringTable.StringLookup.kR2cFJps1S(18786)));
                        }
                        if (string.IsNullOrEmpty(by))
                        {
                            by = ConvertToDisplayString(doc.GetItemValue(StringTable.StringLookup.kR2cFJps1S(18736)));
                        }
                        if (string.IsNullOrEmpty(by))
                        {
                            by = ConvertToDisplayString(doc.GetItemValue(StringTable.StringLookup.kR2cFJps1S(18126)));
                        }
                        if (string.IsNullOrEmpty(by))
                        {
                            by = ConvertToDisplayString(doc.GetItemValue(StringTable.StringLookup.kR2cFJps1S(18050)));
                        }
                        if (string.IsNullOrEmpty(by))
                        {
                            by = ConvertToDisplayString(doc.GetItemValue(StringTable.StringLookup.kR2cFJps1S(18872)));
                        }
                        if (string.IsNullOrEmpty(by))
                        {
                            by = ConvertToDisplayString(doc.GetItemValue(StringTable.StringLookup.kR2cFJps1S(18838)));
                        }
                        if (string.IsNullOrEmpty(by))
                        {
                            by = ConvertToDisplayString(doc.GetItemValue(StringTable.StringLookup.kR2cFJps1S(18714)));
                        }
                        if (string.IsNullOrEmpty(by))
                        {
                            by = ConvertToDisplayString(doc.GetItemValue(StringTable.StringLookup.kR2cFJps1S(18766)));
                        }



                    }
                    // Errors from GetReceivedItemText are swallowed so that the MIME file is still
                    // written without that text.
                    try
                    {
                        itTxt = doc.GetReceivedItemText();
                    }
                    catch { }
                    // This writes the file that is loaded back at 165; if the write produces no
                    // file, the File.Exists check there skips every branch.
                    WriteMimeFile(strEmlFileTempPath, toEmails, ccEmails, bccEmails, fromEmails, description, by, itTxt);
                }


                // Only documents that report embedded content are scanned for attachment items.
                if (doc.HasEmbedded)
                {
                    foreach (Domino.NotesItem item in (object[])doc.Items)
                    {

                        // The item name is matched with case-sensitive Equals against a single
                        // fixed name, and only the first value of a matching item is used as the
                        // attachment name.
                        if (item.Name.Equals(StringTable.StringLookup.kR2cFJps1S(10202)))
                        {
                            object[] objVal = (object[])item.Values;
                            string fileName = objVal[0].ToString();
                            // Only the file-name part is kept, behind a unique id so two attachments
                            // with the same name extract to paths of their own.
                            string strAttachmentFilePath = CombinePathParts(GetBasePath(), GenerateUniqueId() + System.IO.Path.GetFileName(fileName));

                            // fileName keeps the name as stored and later becomes the attachment
                            // name in the output; filepath is the extracted copy that is read back
                            // at 322.
                            RenmeLia.AttachmentList al = new RenmeLia.AttachmentList();
                            al.fileName = fileName;
                            al.filepath = strAttachmentFilePath;

                            AttachmentFileList.Add(al);
                            // The file is extracted now, before any output message exists, so it
                            // can be attached to whichever message a branch produces.
                            doc.GetAttachment(objVal[0].ToString()).ExtractFile(strAttachmentFilePath);

                        }
                    }
                }

                // The HTML and text bodies built here are used only by the final mail branch.
                message = BuildMessageBody(e);


                // Holds one name/value pair per item, in doc.Items order; entries that are not
                // NotesItem are skipped by the as cast. The non-mail branches render these pairs
                // into an HTML body and pass them to the contact, task and calendar builders.
                List<RenmeLia.NItems> nitems = new List<RenmeLia.NItems>();
                foreach (object items in doc.Items as object[])
                {
                    Domino.NotesItem dni = items as Domino.NotesItem;

                    if (dni != null)
                    {
                        RenmeLia.NItems ni = new RenmeLia.NItems();
                        ni.Name = dni.Name;
                        ni.Value = ConvertToDisplayString(doc.GetItemValue(dni.Name));
                        nitems.Add(ni);
                    }
                }
                // When no MIME file exists, msg stays null and none of the branches below runs.
                if (System.IO.File.Exists(strEmlFileTempPath))
                {
                    msg = Aspose.Email.MailMessage.Load(strEmlFileTempPath);

                    if (msg != null)
                    {
                        // The order of the tests matters. The contact marker is checked first with
                        // a case-sensitive test, then the lower-cased server string is checked for
                        // two task markers, a calendar marker and a generic-form marker. The first
                        // match wins, and anything that matches none of them is treated as mail.
                        if (GetMailServer().IndexOf(StringTable.StringLookup.kR2cFJps1S(10492)) != -1)
                        {

                            string body = "";
                            foreach (RenmeLia.NItems ni in nitems)
                            {
                                if (!string.IsNullOrEmpty(ni.Value))
                                {
                                    // Each item with a non-empty value adds one fragment of
                                    // prefix, name, separator, value and suffix; for example,
                                    // three items with one empty value produce two fragments.
                                    body += StringTable.StringLookup.kR2cFJps1S(38534) + ni.Name + StringTable.StringLookup.kR2cFJps1S(38544) + ni.Value + StringTable.StringLookup.kR2cFJps1S(38558);
                                }
                            }

                            msg.HtmlBody = body;

                            msg.HtmlBody = body;

                            // om is replaced by the contact the builder makes from the item pairs
                            // and the document.
                            om = ConvertToContactMessage(nitems, doc);
                            if (om != null)
                            {
                                // Each pass overwrites the sender, so the last address in toEmails
                                // becomes the sender; with an empty list the sender stays as the
                                // builder left it.
                                foreach (RenmeLia.NSFEmailAddress email in toEmails)
                                {
                                    om.SenderName = email.Name;
                                    om.SenderEmailAddress = email.Address;
                                }
                                // The message class is assigned after the builder runs, so it
                                // replaces any class the builder set.
                                om.MessageClass = StringTable.StringLookup.kR2cFJps1S(20464);
                            }
                        }


                        else if (GetMailServer().ToLower().Contains(StringTable.StringLookup.kR2cFJps1S(38570)) || GetMailServer().ToLower().Contains(StringTable.StringLookup.kR2cFJps1S(38584)))
                        {

                            // This branch runs when the lower-cased server string contains either
                            // of the two task markers.
                            string body = "";
                            foreach (RenmeLia.NItems ni in nitems)
                            {
                                if (!string.IsNullOrEmpty(ni.Value))
                                {
                                    body += StringTable.StringLookup.kR2cFJps1S(38534) + ni.Name + StringTable.StringLookup.kR2cFJps1S(38544) + ni.Value + StringTable.StringLookup.kR2cFJps1S(38558);
                                }
                            }
                            foreach (RenmeLia.NItems ni in nitems)
                            {
                                if (!string.IsNullOrEmpty(ni.Value))
                                {
                                    body += StringTable.StringLookup.kR2cFJps1S(38534) + ni.Name + StringTable.StringLookup.kR2cFJps1S(38544) + ni.Value + StringTable.StringLookup.kR2cFJps1S(38558);
                                }
                            }
                            msg.HtmlBody = body;

                            // The task message comes from the item pairs and the document; the
                            // sender loop and message class below follow the same pattern as the
                            // contact branch.
                            om = BuildTaskMessage(nitems, doc);
                            if (om != null)
                            {
                                foreach (RenmeLia.NSFEmailAddress email in toEmails)
                                {
                                    om.SenderName = email.Name;
                                    om.SenderEmailAddress = email.Address;
                                }
                                om.MessageClass = StringTable.StringLookup.kR2cFJps1S(20778);
                            }
                        }

                        else if (GetMailServer().ToLower().Contains(StringTable.StringLookup.kR2cFJps1S(38600)))
                        {

                            string body = "";
                            foreach (RenmeLia.NItems ni in nitems)
                            {
                                if (!string.IsNullOrEmpty(ni.Value))
                                {
                                    body += StringTable.StringLookup.kR2cFJps1S(38534) + ni.Name + StringTable.StringLookup.kR2cFJps1S(38544) + ni.Value + StringTable.StringLookup.kR2cFJps1S(38558);
                                }
                            }
                            msg.HtmlBody = body;

                            // The calendar message is built from the item pairs; its sender again
                            // becomes the last address in toEmails.
                            om = ConvertToCalendarMessage(nitems, doc);
                            if (om != null)
                            {
                                foreach (RenmeLia.NSFEmailAddress email in toEmails)
                                {
                                    om.SenderName = email.Name;
                                    om.SenderEmailAddress = email.Address;
                                }
                                om.MessageClass = StringTable.StringLookup.kR2cFJps1S(20544);
                            }
                        }
                        else if (GetMailServer().ToLower().Contains(StringTable.StringLookup.kR2cFJps1S(38620)))
                        {

                            string body = "";
                            foreach (RenmeLia.NItems ni in nitems)
                            {
                                if (!string.IsNullOrEmpty(ni.Value))
                                {
                                    body += StringTable.StringLookup.kR2cFJps1S(38534) + ni.Name + StringTable.StringLookup.kR2cFJps1S(38544) + ni.Value + StringTable.StringLookup.kR2cFJps1S(38558);
                                }
                            }
                            // The form's items become the HTML body of a message built like the
                            // mail branch's.
                            msg.HtmlBody = body;
                            // In this branch om is built from msg with the HTML body just
                            // assigned, and no MessageClass is assigned here.
                            om = Aspose.Email.Mapi.MapiMessage.FromMailMessage(msg);
                        }
                        else
                        {


                            // The HTML body is preferred, and the text body is used only when the
                            // HTML body is null or empty. Whichever body is chosen passes through
                            // ReplaceSpecialCharacters first.
                            if (!string.IsNullOrEmpty(message.HTMLBody))
                            {
                                if (message.HTMLBody != null)
                                {
                                    msg.HtmlBody = ReplaceSpecialCharacters(message.HTMLBody);

                                }
                            }
                            else if (!string.IsNullOrEmpty(message.TextBody))
                            {
                                if (message.TextBody != null)
                                {
                                    msg.Body = ReplaceSpecialCharacters(message.TextBody);


                                }
                            }
                            else
                            {
                                if (message.TextBody != null)
                                {
                                    msg.Body = ReplaceSpecialCharacters(message.TextBody);


                                }
                            }


                            // The mail branch builds om from the loaded MIME message, so it
                            // carries the recipients and subject written earlier.
                            om = Aspose.Email.Mapi.MapiMessage.FromMailMessage(msg);
                            // Only this branch and the contact, task and calendar branches assign
                            // a message class.
                            om.MessageClass = StringTable.StringLookup.kR2cFJps1S(21748);
                        }


                        CombinePathParts(GetBasePath(), StringTable.StringLookup.kR2cFJps1S(38664));


                        // Attachments are added after a branch has chosen om, so contact, task,
                        // calendar, form and mail messages all receive the extracted files.
                        if (AttachmentFileList != null && AttachmentFileList.Count > 0)
                        {
                            foreach (RenmeLia.AttachmentList fileList in AttachmentFileList)
                            {
                                // A read failure on one file is swallowed so the remaining files
                                // are still attached; a missing file is skipped.
                                try
                                {
                                    if (System.IO.File.Exists(fileList.filepath))
                                    {


                                        byte[] data = System.IO.File.ReadAllBytes(fileList.filepath);
                                        // The attachment is named with the stored fileName, not
                                        // the unique-id path, so the output shows the name as it
                                        // was stored on the document.
                                        om.Attachments.Add(fileList.fileName, data);
                                    }
                                }
                                catch (Exception)
                                {

                                }
                            }


                        }
                    }
                }
                // Both the delivery time and the client submit time take the Date of the reloaded
                // MIME message.
                om.DeliveryTime = msg.Date;
                om.ClientSubmitTime = msg.Date;
            }
            return om;
        }
    }
}
