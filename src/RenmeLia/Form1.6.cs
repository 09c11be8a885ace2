/*
 * Shows one selected message in the viewer. It copies the header text into labels, converts the
 * entry's Notes view entry to an Aspose MAPI message, saves each attachment under TempPath and
 * lists it with an icon, and writes the body to a file in the system temp folder. Contacts,
 * appointments and tasks also get an HTML fragment of their fields in TempPath\temp.info and a
 * wrapper page, temp_Render.html, that shows that fragment and the body in two iframes; any other
 * class shows the body file alone. The file names are fixed, so each call overwrites what the
 * previous call wrote, and each file is written before the page that loads it is built.
 */
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MRG.Controls.UI;
using CsvHelper;
using Microsoft.Exchange.WebServices;
using Microsoft.Exchange.WebServices.Data;
using System.Security;
using Domino;

using System.Timers;

using BrightIdeasSoftware;
using System.Management;
using Microsoft.Win32;
using SevenZip;
using System.Xml.Serialization;
using System.Data.OleDb;
using Aspose.Email.Mapi;
using Microsoft.Win32.SafeHandles;

namespace RenmeLia
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Fills the preview for header e, which must be non-null and carry a viewEntry for the
		/// converter. File writes, the MAPI item casts and the temp.info writes sit outside any try
		/// block, so an I/O error or a cast failure leaves this method as an exception. The
		/// attachment loop, the recipient loop and the wrapper page write swallow their errors.
		/// </summary>
		private void ShowMessage(clsMessageHeader e)
		{
			// The header fields go to the labels in this exact mapping: From to bodyLabel, Subject
			// to lastModifiedLabel, Date to subjectLabel, ToAddresses to toLabel and CcAddresses
			// to attachmentsLabel. They are set before conversion, so the labels update even when
			// conversion yields nothing.
			this.bodyLabel.Text = e.From;
			this.lastModifiedLabel.Text = e.Subject;
			this.subjectLabel.Text = e.Date;
			this.toLabel.Text = e.ToAddresses;
			this.attachmentsLabel.Text = e.CcAddresses;

			NotesViewEntry oDoc = e.viewEntry;


			// When the converter returns null, only the labels and the cleared attachment list
			// change, and previewBrowser keeps whatever page it showed before.
			var mm = messageConverter.ConvertToMapiMessage(oDoc);
			// The list is cleared before the null check, so attachments from the previously shown
			// message never stay listed, even when this message cannot be converted.
			this.attachmentList.Items.Clear();
			if ((mm != null))
			{
				// These accumulators start empty so that each recipient can be appended by plain
				// concatenation.
				string szTO = "";
                string szCC = "";
                string szBCC = "";
                string szFrom = "";


                // The sender is rendered as "Name<address>" with no space between the two parts.
                // When SenderEmailAddress is null or empty, only the display name is kept, with no
                // empty angle brackets.
                szFrom = mm.SenderName;

                if (mm.SenderEmailAddress != "" && mm.SenderEmailAddress != null)
                {
                    szFrom = szFrom + "<" + mm.SenderEmailAddress + ">" ;
                }


                string szSubject = mm.Subject;



                // Each recipient goes to at most one of the three lists, because the three checks
                // test distinct recipient types. Each entry ends with "; ", so two To recipients
                // give "N1<a1>; N2<a2>; ", including the trailing separator. If reading any
                // recipient throws, the loop stops there, the strings built so far are kept and
                // the method goes on.
                try
                {
                    foreach (var recip in mm.Recipients)
                    {
                        if (recip.RecipientType == MapiRecipientType.MAPI_TO)
                        {
                            szTO = szTO + recip.DisplayName + "<" + recip.EmailAddress + ">" + "; ";
                        }
                        if (recip.RecipientType == MapiRecipientType.MAPI_CC)
                        {
                            szCC = szCC + recip.DisplayName + "<" + recip.EmailAddress + ">" + "; ";
                        }
                        if (recip.RecipientType == MapiRecipientType.MAPI_BCC)
                        {
                            szBCC = szBCC + recip.DisplayName + "<" + recip.EmailAddress + ">" + "; ";
                        }
                    }
                }
                catch
                { }
               


                // Each attachment has its own try block, so an attachment whose name, path or data
                // fails is left out of the list while the rest are still saved and listed.
                if (mm.Attachments.Count > 0)
                {
                    foreach (Aspose.Email.Mapi.MapiAttachment attachment in mm.Attachments)
                    {
                        try
                        {
                            // The name is the first non-empty value of FileName, LongFileName and
                            // DisplayName, checked in that order.
                            string FileName = attachment.FileName;
                            if (string.IsNullOrEmpty(FileName))
                            {
                                FileName = attachment.LongFileName;
                            }

                            if (string.IsNullOrEmpty(FileName))
                            {
                                FileName = attachment.DisplayName;
                            }

                            if (!string.IsNullOrEmpty(FileName))
                            {
                                // Path.GetFileName keeps only the last path segment, so a name
                                // such as "docs\report.pdf" becomes "report.pdf" before it is
                                // joined onto TempPath.
                                FileName = System.IO.Path.GetFileName(FileName);
                            }

                            if (string.IsNullOrEmpty(FileName))
                            {
                                // This default name applies only when all three name properties
                                // are empty or null, or when stripping the directory leaves
                                // nothing.
                                FileName = "Attachment.txt";
                            }

                            // The bytes are written before AddFileIcon runs, so the path handed to
                            // the icon manager already names a file holding this attachment's
                            // data.
                            string sourcefile = CombinePathSegments(TempPath, FileName);
                         
                            SaveBytesToFile(sourcefile, attachment.BinaryData);

                            // The item's text is the bare file name, and its image comes from
                            // whatever AddFileIcon returns for the saved file.
                            this.attachmentList.Items.Add(FileName, iconManager.AddFileIcon(sourcefile));
                        }
                        catch
                        {

                        }
                    }
                }

                // Path.GetTempPath returns the user's temp folder with a trailing separator, so
                // the body file name is appended directly. This folder is separate from the
                // TempPath field that holds attachments, temp.info and the render page.
                string szFileName = System.IO.Path.GetTempPath();

                // The body file depends on BodyType. HTML bodies are written as is to TEmpBK.html
                // and plain text to TEmpPlainBK.txt. Any other type has its RTF body converted by
                // RtfToPlainText and written to TEmpBK.html as well. Every branch below loads this
                // file, so it must be written first.
                if (mm.BodyType == BodyContentType.Html)
                {
                    szFileName = szFileName + @"TEmpBK.html";
                    System.IO.File.WriteAllText(szFileName, mm.BodyHtml);
                }
                else if (mm.BodyType == BodyContentType.PlainText)
                {
                    szFileName = szFileName + @"TEmpPlainBK.txt";
                    System.IO.File.WriteAllText(szFileName, mm.Body);
                }
                else
                {
                    szFileName = szFileName + @"TEmpBK.html";
                    System.IO.File.WriteAllText(szFileName, RtfToPlainText(mm.BodyRtf));
                }




                // The class is matched by substring after lowercasing, and the tests run in the
                // order contact, appointment, task, with the first match winning. For example,
                // "IPM.Contact" takes the contact branch, while a class containing none of the
                // three words shows only the body file.
                if (mm.MessageClass.ToLower().Contains("contact"))
                {
                    string vcf_information = "";
                    // The object created here is replaced at once by the cast result. If
                    // ToMapiMessageItem returns something other than a MapiContact, the cast
                    // throws InvalidCastException and nothing more is shown.
                    Aspose.Email.Mapi.MapiContact drMapiContact = new Aspose.Email.Mapi.MapiContact();
                    drMapiContact = (Aspose.Email.Mapi.MapiContact)mm.ToMapiMessageItem();


                    // Every field below follows the same pattern. The value is read, skipped when
                    // null or empty, and otherwise appended as "<strong>Label : </strong>value<br
                    // />". The rows therefore appear in code order, and fields that are absent
                    // leave no gap.
                    string szName = "";
                    szName = drMapiContact.NameInfo.DisplayName;
                    if (!string.IsNullOrEmpty(szName))
                    {
                        vcf_information = vcf_information + @"<strong>Name : </strong>" + szName + @"<br />";
                    }


                    string szCompnayName = "";
                    szCompnayName = drMapiContact.ProfessionalInfo.CompanyName;
                    if (!string.IsNullOrEmpty(szCompnayName))
                    {
                        vcf_information = vcf_information + @"<strong>Company Name : </strong>" + szCompnayName + @"<br />";
                    }

                    string szDepartment = "";
                    szDepartment = drMapiContact.ProfessionalInfo.DepartmentName;
                    if (!string.IsNullOrEmpty(szDepartment))
                    {
                        vcf_information = vcf_information + @"<strong>Department Name : </strong>" + szDepartment + @"<br />";
                    }

                    string szManagerName = "";
                    szManagerName = drMapiContact.ProfessionalInfo.ManagerName;
                    if (!string.IsNullOrEmpty(szManagerName))
                    {
                        vcf_information = vcf_information + @"<strong>Manager Name : </strong>" + szManagerName + @"<br />";
                    }


                    string szOfficeLocation = "";
                    szOfficeLocation = drMapiContact.ProfessionalInfo.OfficeLocation;
                    if (!string.IsNullOrEmpty(szOfficeLocation))
                    {
                        vcf_information = vcf_information + @"<strong>Office Location : </strong>" + szOfficeLocation + @"<br />";
                    }


                    string szProfession = "";
                    szProfession = drMapiContact.ProfessionalInfo.Profession;
                    if (!string.IsNullOrEmpty(szProfession))
                    {
                        vcf_information = vcf_information + @"<strong>Profession : </strong>" + szProfession + @"<br />";
                    }


                    string szTitle = "";
                    szTitle = drMapiContact.ProfessionalInfo.Title;
                    if (!string.IsNullOrEmpty(szTitle))
                    {
                        vcf_information = vcf_information + @"<strong>Title : </strong>" + szTitle + @"<br />";
                    }


                    string szAssistant = "";
                    szAssistant = drMapiContact.ProfessionalInfo.Assistant;
                    if (!string.IsNullOrEmpty(szAssistant))
                    {
                        vcf_information = vcf_information + @"<strong>Assistant : </strong>" + szAssistant + @"<br />";
                    }

                    string szPersoanlHomePage = "";
                    szPersoanlHomePage = drMapiContact.PersonalInfo.PersonalHomePage;
                    if (!string.IsNullOrEmpty(szPersoanlHomePage))
                    {
                        vcf_information = vcf_information + @"<strong>Personal HomePage : </strong>" + szPersoanlHomePage + @"<br />";
                    }


                    string szBussinessHomePage = "";
                    szBussinessHomePage = drMapiContact.PersonalInfo.BusinessHomePage;
                    if (!string.IsNullOrEmpty(szBussinessHomePage))
                    {
                        vcf_information = vcf_information + @"<strong>Business HomePage : </strong>" + szBussinessHomePage + @"<br />";
                    }

                    string szSpouseName = "";
                    szSpouseName = drMapiContact.PersonalInfo.SpouseName;
                    if (!string.IsNullOrEmpty(szSpouseName))
                    {
                        vcf_information = vcf_information + @"<strong>Spouse Name : </strong>" + szSpouseName + @"<br />";
                    }




                    // An address that is only the comma run is emptied by the Replace and then
                    // fails the second check, so it gets no row. Any text around the run is kept
                    // without it.
                    string szHomeAddress = "";
                    szHomeAddress = drMapiContact.PhysicalAddresses.HomeAddress.Address;
                    if (!string.IsNullOrEmpty(szHomeAddress))
                    {
                        szHomeAddress = szHomeAddress.Replace(@",,,,,,,,,,", "");
                        if (!string.IsNullOrEmpty(szHomeAddress))
                        {
                            vcf_information = vcf_information + @"<strong>Home Address : </strong>" + szHomeAddress + @"<br />";
                        }

                    }


                    // The separate home parts (city, country, code, postal code, box, state,
                    // street) each get their own row after the combined address, so the same data
                    // can show twice.
                    string szHomeCity = "";
                    szHomeCity = drMapiContact.PhysicalAddresses.HomeAddress.City;
                    if (!string.IsNullOrEmpty(szHomeCity))
                    {
                        vcf_information = vcf_information + @"<strong>Home City : </strong>" + szHomeCity + @"<br />";
                    }


                    string szHomeCountry = "";
                    szHomeCountry = drMapiContact.PhysicalAddresses.HomeAddress.Country;
                    if (!string.IsNullOrEmpty(szHomeCountry))
                    {
                        vcf_information = vcf_information + @"<strong>Home Country : </strong>" + szHomeCountry + @"<br />";
                    }


                    string szHomeCountryCode = "";
                    szHomeCountryCode = drMapiContact.PhysicalAddresses.HomeAddress.CountryCode;
                    if (!string.IsNullOrEmpty(szHomeCountryCode))
                    {
                        vcf_information = vcf_information + @"<strong>Home Country Code : </strong>" + szHomeCountryCode + @"<br />";
                    }


                    string szHomePostalCode = "";
                    szHomePostalCode = drMapiContact.PhysicalAddresses.HomeAddress.PostalCode;
                    if (!string.IsNullOrEmpty(szHomePostalCode))
                    {
                        vcf_information = vcf_information + @"<strong>Home Postal Code : </strong>" + szHomePostalCode + @"<br />";
                    }


                    string szHomePostofficeBox = "";
                    szHomePostofficeBox = drMapiContact.PhysicalAddresses.HomeAddress.PostOfficeBox;
                    if (!string.IsNullOrEmpty(szHomePostofficeBox))
                    {
                        vcf_information = vcf_information + @"<strong>Home Postoffice Box : </strong>" + szHomePostofficeBox + @"<br />";
                    }

                    string szHomeState = "";
                    szHomeState = drMapiContact.PhysicalAddresses.HomeAddress.StateOrProvince;
                    if (!string.IsNullOrEmpty(szHomeState))
                    {
                        vcf_information = vcf_information + @"<strong>Home State : </strong>" + szHomeState + @"<br />";
                    }


                    string szHomeStreet = "";
                    szHomeStreet = drMapiContact.PhysicalAddresses.HomeAddress.Street;
                    if (!string.IsNullOrEmpty(szHomeStreet))
                    {
                        vcf_information = vcf_information + @"<strong>Home Street : </strong>" + szHomeStreet + @"<br />";
                    }





                    // Work addresses use the same comma-run stripping and second emptiness check
                    // as the home address.
                    string szWorkAddress = "";
                    szWorkAddress = drMapiContact.PhysicalAddresses.WorkAddress.Address;
                    if (!string.IsNullOrEmpty(szWorkAddress))
                    {
                        szWorkAddress = szWorkAddress.Replace(@",,,,,,,,,,", "");
                        if (!string.IsNullOrEmpty(szWorkAddress))
                        {
                            vcf_information = vcf_information + @"<strong>Work Address : </strong>" + szWorkAddress + @"<br />";
                        }

                    }


                    string szWorkCity = "";
                    szWorkCity = drMapiContact.PhysicalAddresses.WorkAddress.City;
                    if (!string.IsNullOrEmpty(szWorkCity))
                    {
                        vcf_information = vcf_information + @"<strong>Work City : </strong>" + szWorkCity + @"<br />";
                    }


                    string szWorkCountry = "";
                    szWorkCountry = drMapiContact.PhysicalAddresses.WorkAddress.Country;
                    if (!string.IsNullOrEmpty(szWorkCountry))
                    {
                        vcf_information = vcf_information + @"<strong>Work Country : </strong>" + szWorkCountry + @"<br />";
                    }


                    string szWorkCountryCode = "";
                    szWorkCountryCode = drMapiContact.PhysicalAddresses.WorkAddress.CountryCode;
                    if (!string.IsNullOrEmpty(szWorkCountryCode))
                    {
                        vcf_information = vcf_information + @"<strong>Work Country Code : </strong>" + szWorkCountryCode + @"<br />";
                    }


                    string szWorkPostalCode = "";
                    szWorkPostalCode = drMapiContact.PhysicalAddresses.WorkAddress.PostalCode;
                    if (!string.IsNullOrEmpty(szWorkPostalCode))
                    {
                        vcf_information = vcf_information + @"<strong>Work Postal Code : </strong>" + szWorkPostalCode + @"<br />";
                    }


                    string szWorkPostofficeBox = "";
                    szWorkPostofficeBox = drMapiContact.PhysicalAddresses.WorkAddress.PostOfficeBox;
                    if (!string.IsNullOrEmpty(szWorkPostofficeBox))
                    {
                        vcf_information = vcf_information + @"<strong>Work Postoffice Box : </strong>" + szWorkPostofficeBox + @"<br />";
                    }

                    string szWorkState = "";
                    szWorkState = drMapiContact.PhysicalAddresses.WorkAddress.StateOrProvince;
                    if (!string.IsNullOrEmpty(szWorkState))
                    {
                        vcf_information = vcf_information + @"<strong>Work State : </strong>" + szWorkState + @"<br />";
                    }


                    string szWorkStreet = "";
                    szWorkStreet = drMapiContact.PhysicalAddresses.WorkAddress.Street;
                    if (!string.IsNullOrEmpty(szWorkStreet))
                    {
                        vcf_information = vcf_information + @"<strong>Work Street : </strong>" + szWorkStreet + @"<br />";
                    }








                    // "Other" addresses repeat the same pattern: the combined address with the run
                    // stripped, then each part on its own row.
                    string szOtherAddress = "";
                    szOtherAddress = drMapiContact.PhysicalAddresses.OtherAddress.Address;
                    if (!string.IsNullOrEmpty(szOtherAddress))
                    {
                        szOtherAddress = szOtherAddress.Replace(@",,,,,,,,,,", "");
                        if (!string.IsNullOrEmpty(szOtherAddress))
                        {
                            vcf_information = vcf_information + @"<strong>Other Address : </strong>" + szOtherAddress + @"<br />";
                        }

                    }


                    string szOtherCity = "";
                    szOtherCity = drMapiContact.PhysicalAddresses.OtherAddress.City;
                    if (!string.IsNullOrEmpty(szOtherCity))
                    {
                        vcf_information = vcf_information + @"<strong>Other City : </strong>" + szOtherCity + @"<br />";
                    }


                    string szOtherCountry = "";
                    szOtherCountry = drMapiContact.PhysicalAddresses.OtherAddress.Country;
                    if (!string.IsNullOrEmpty(szOtherCountry))
                    {
                        vcf_information = vcf_information + @"<strong>Other Country : </strong>" + szOtherCountry + @"<br />";
                    }


                    string szOtherCountryCode = "";
                    szOtherCountryCode = drMapiContact.PhysicalAddresses.OtherAddress.CountryCode;
                    if (!string.IsNullOrEmpty(szOtherCountryCode))
                    {
                        vcf_information = vcf_information + @"<strong>Other Country Code : </strong>" + szOtherCountryCode + @"<br />";
                    }


                    string szOtherPostalCode = "";
                    szOtherPostalCode = drMapiContact.PhysicalAddresses.OtherAddress.PostalCode;
                    if (!string.IsNullOrEmpty(szOtherPostalCode))
                    {
                        vcf_information = vcf_information + @"<strong>Other Postal Code : </strong>" + szOtherPostalCode + @"<br />";
                    }


                    string szOtherPostofficeBox = "";
                    szOtherPostofficeBox = drMapiContact.PhysicalAddresses.OtherAddress.PostOfficeBox;
                    if (!string.IsNullOrEmpty(szOtherPostofficeBox))
                    {
                        vcf_information = vcf_information + @"<strong>Other Postoffice Box : </strong>" + szOtherPostofficeBox + @"<br />";
                    }

                    string szOtherState = "";
                    szOtherState = drMapiContact.PhysicalAddresses.OtherAddress.StateOrProvince;
                    if (!string.IsNullOrEmpty(szOtherState))
                    {
                        vcf_information = vcf_information + @"<strong>Other State : </strong>" + szOtherState + @"<br />";
                    }


                    string szOtherStreet = "";
                    szOtherStreet = drMapiContact.PhysicalAddresses.OtherAddress.Street;
                    if (!string.IsNullOrEmpty(szOtherStreet))
                    {
                        vcf_information = vcf_information + @"<strong>Other Street : </strong>" + szOtherStreet + @"<br />";
                    }




                    // Each of the three e-mail slots adds up to two rows, the display name and the
                    // address. Either row is left out on its own when its value is empty.
                    string szEmail1 = "";
                    szEmail1 = drMapiContact.ElectronicAddresses.Email1.DisplayName;
                    if (!string.IsNullOrEmpty(szEmail1))
                    {
                        vcf_information = vcf_information + @"<strong>Email1 Displayname : </strong>" + szEmail1 + @"<br />";
                    }

                    string szEmail1EmailAddress = "";
                    szEmail1EmailAddress = drMapiContact.ElectronicAddresses.Email1.EmailAddress;
                    if (!string.IsNullOrEmpty(szEmail1EmailAddress))
                    {
                        vcf_information = vcf_information + @"<strong>Email1 EmailAddress: </strong>" + szEmail1EmailAddress + @"<br />";
                    }


                    string szEmail2 = "";
                    szEmail2 = drMapiContact.ElectronicAddresses.Email2.DisplayName;
                    if (!string.IsNullOrEmpty(szEmail2))
                    {
                        vcf_information = vcf_information + @"<strong>Email2 Displayname : </strong>" + szEmail2 + @"<br />";
                    }

                    string szEmail2EmailAddress = "";
                    szEmail2EmailAddress = drMapiContact.ElectronicAddresses.Email2.EmailAddress;
                    if (!string.IsNullOrEmpty(szEmail2EmailAddress))
                    {
                        vcf_information = vcf_information + @"<strong>Email2 EmailAddress: </strong>" + szEmail2EmailAddress + @"<br />";
                    }

                    string szEmail3 = "";
                    szEmail3 = drMapiContact.ElectronicAddresses.Email3.DisplayName;
                    if (!string.IsNullOrEmpty(szEmail3))
                    {
                        vcf_information = vcf_information + @"<strong>Email3 Displayname : </strong>" + szEmail3 + @"<br />";
                    }

                    string szEmail3EmailAddress = "";
                    szEmail3EmailAddress = drMapiContact.ElectronicAddresses.Email3.EmailAddress;
                    if (!string.IsNullOrEmpty(szEmail3EmailAddress))
                    {
                        vcf_information = vcf_information + @"<strong>Email3 EmailAddress: </strong>" + szEmail3EmailAddress + @"<br />";
                    }





                    // The telephone rows follow, with labels that do not always match the property
                    // names, so the mapping is spelled out where it differs.
                    string szAssistantTelephoneNumber = "";
                    szAssistantTelephoneNumber = drMapiContact.Telephones.AssistantTelephoneNumber;
                    if (!string.IsNullOrEmpty(szAssistantTelephoneNumber))
                    {
                        vcf_information = vcf_information + @"<strong>Assistant Telephone : </strong>" + szAssistantTelephoneNumber + @"<br />";
                    }


                    // Business2TelephoneNumber is labelled "Office Phone1", and
                    // BusinessTelephoneNumber, read next, is labelled "Office Phone2".
                    string szBusiness2TelephoneNumber = "";
                    szBusiness2TelephoneNumber = drMapiContact.Telephones.Business2TelephoneNumber;
                    if (!string.IsNullOrEmpty(szBusiness2TelephoneNumber))
                    {
                        vcf_information = vcf_information + @"<strong>Office Phone1 : </strong>" + szBusiness2TelephoneNumber + @"<br />";
                    }

                    string szBusinessTelephoneNumber = "";
                    szBusinessTelephoneNumber = drMapiContact.Telephones.BusinessTelephoneNumber;
                    if (!string.IsNullOrEmpty(szBusinessTelephoneNumber))
                    {
                        vcf_information = vcf_information + @"<strong>Office Phone2 : </strong>" + szBusinessTelephoneNumber + @"<br />";
                    }

                    string szCallbackTelephoneNumber = "";
                    szCallbackTelephoneNumber = drMapiContact.Telephones.CallbackTelephoneNumber;
                    if (!string.IsNullOrEmpty(szCallbackTelephoneNumber))
                    {
                        vcf_information = vcf_information + @"<strong>Callback Telephone : </strong>" + szCallbackTelephoneNumber + @"<br />";
                    }

                    // Both fax numbers come from ElectronicAddresses rather than Telephones, but
                    // they are placed among the telephone rows.
                    string szHomeFaxNumber = "";
                    szHomeFaxNumber = drMapiContact.ElectronicAddresses.HomeFax.FaxNumber;
                    if (!string.IsNullOrEmpty(szHomeFaxNumber))
                    {
                        vcf_information = vcf_information + @"<strong>Home Fax : </strong>" + szHomeFaxNumber + @"<br />";
                    }

                    string szBusineFaxNumber = "";
                    szBusineFaxNumber = drMapiContact.ElectronicAddresses.BusinessFax.FaxNumber;
                    if (!string.IsNullOrEmpty(szBusineFaxNumber))
                    {
                        vcf_information = vcf_information + @"<strong>Business Fax : </strong>" + szBusineFaxNumber + @"<br />";
                    }


                    string szCarTelephoneNumber = "";
                    szCarTelephoneNumber = drMapiContact.Telephones.CarTelephoneNumber;
                    if (!string.IsNullOrEmpty(szCarTelephoneNumber))
                    {
                        vcf_information = vcf_information + @"<strong>Car Telephone : </strong>" + szCarTelephoneNumber + @"<br />";
                    }


                    string szCompanyMainTelephoneNumber = "";
                    szCompanyMainTelephoneNumber = drMapiContact.Telephones.CompanyMainTelephoneNumber;
                    if (!string.IsNullOrEmpty(szCompanyMainTelephoneNumber))
                    {
                        vcf_information = vcf_information + @"<strong>Company Telephone : </strong>" + szCompanyMainTelephoneNumber + @"<br />";
                    }


                    // As with the office numbers, Home2TelephoneNumber becomes "Home Phone 1" and
                    // HomeTelephoneNumber becomes "Home Phone 2".
                    string szHome2TelephoneNumber = "";
                    szHome2TelephoneNumber = drMapiContact.Telephones.Home2TelephoneNumber;
                    if (!string.IsNullOrEmpty(szHome2TelephoneNumber))
                    {
                        vcf_information = vcf_information + @"<strong>Home Phone 1 : </strong>" + szHome2TelephoneNumber + @"<br />";
                    }


                    string szHomeTelephoneNumber = "";
                    szHomeTelephoneNumber = drMapiContact.Telephones.HomeTelephoneNumber;
                    if (!string.IsNullOrEmpty(szHomeTelephoneNumber))
                    {
                        vcf_information = vcf_information + @"<strong>Home Phone 2 : </strong>" + szHomeTelephoneNumber + @"<br />";
                    }

                    string szIsdnNumber = "";
                    szIsdnNumber = drMapiContact.Telephones.IsdnNumber;
                    if (!string.IsNullOrEmpty(szIsdnNumber))
                    {
                        vcf_information = vcf_information + @"<strong>ISDN : </strong>" + szIsdnNumber + @"<br />";
                    }


                    string szMobileTelephoneNumber = "";
                    szMobileTelephoneNumber = drMapiContact.Telephones.MobileTelephoneNumber;
                    if (!string.IsNullOrEmpty(szMobileTelephoneNumber))
                    {
                        vcf_information = vcf_information + @"<strong>Mobile : </strong>" + szMobileTelephoneNumber + @"<br />";
                    }


                    string szOtherTelephoneNumber = "";
                    szOtherTelephoneNumber = drMapiContact.Telephones.OtherTelephoneNumber;
                    if (!string.IsNullOrEmpty(szOtherTelephoneNumber))
                    {
                        vcf_information = vcf_information + @"<strong>Other Telephone : </strong>" + szOtherTelephoneNumber + @"<br />";
                    }


                    string szPagerTelephoneNumber = "";
                    szPagerTelephoneNumber = drMapiContact.Telephones.PagerTelephoneNumber;
                    if (!string.IsNullOrEmpty(szPagerTelephoneNumber))
                    {
                        vcf_information = vcf_information + @"<strong>Pager : </strong>" + szPagerTelephoneNumber + @"<br />";
                    }


                    string szPrimaryTelephoneNumber = "";
                    szPrimaryTelephoneNumber = drMapiContact.Telephones.PrimaryTelephoneNumber;
                    if (!string.IsNullOrEmpty(szPrimaryTelephoneNumber))
                    {
                        vcf_information = vcf_information + @"<strong>Primary Telephone : </strong>" + szPrimaryTelephoneNumber + @"<br />";
                    }


                    string szRadioTelephoneNumber = "";
                    szRadioTelephoneNumber = drMapiContact.Telephones.RadioTelephoneNumber;
                    if (!string.IsNullOrEmpty(szRadioTelephoneNumber))
                    {
                        vcf_information = vcf_information + @"<strong>Radio Telephone : </strong>" + szRadioTelephoneNumber + @"<br />";
                    }

                    string szTelexNumber = "";
                    szTelexNumber = drMapiContact.Telephones.TelexNumber;
                    if (!string.IsNullOrEmpty(szTelexNumber))
                    {
                        vcf_information = vcf_information + @"<strong>Telex : </strong>" + szTelexNumber + @"<br />";
                    }


                    string szTtyTddPhoneNumber = "";
                    szTtyTddPhoneNumber = drMapiContact.Telephones.TtyTddPhoneNumber;
                    if (!string.IsNullOrEmpty(szTtyTddPhoneNumber))
                    {
                        vcf_information = vcf_information + @"<strong>TTY/TDD Telephone : </strong>" + szTtyTddPhoneNumber + @"<br />";
                    }






                    // The individual name parts come last, after the telephones, even though the
                    // combined display name is the first row of the fragment.
                    string szNameInfo_Initials = "";
                    szNameInfo_Initials = drMapiContact.NameInfo.Initials;
                    if (!string.IsNullOrEmpty(szNameInfo_Initials))
                    {
                        vcf_information = vcf_information + @"<strong>NameInfo Initials : </strong>" + szNameInfo_Initials + @"<br />";
                    }

                    string szNameInfo_Nickname = "";
                    szNameInfo_Nickname = drMapiContact.NameInfo.Nickname;
                    if (!string.IsNullOrEmpty(szNameInfo_Nickname))
                    {
                        vcf_information = vcf_information + @"<strong>NameInfo Nickname: </strong>" + szNameInfo_Nickname + @"<br />";
                    }

                    string szNameInfo_GivenName = "";
                    szNameInfo_GivenName = drMapiContact.NameInfo.GivenName;

                    if (!string.IsNullOrEmpty(szNameInfo_GivenName))
                    {
                        vcf_information = vcf_information + @"<strong>NameInfo GivenName: </strong>" + szNameInfo_GivenName + @"<br />";
                    }

                    string szNameInfo_MiddleName = "";
                    szNameInfo_MiddleName = drMapiContact.NameInfo.MiddleName;
                    if (!string.IsNullOrEmpty(szNameInfo_MiddleName))
                    {
                        vcf_information = vcf_information + @"<strong>NameInfo MiddleName: </strong>" + szNameInfo_MiddleName + @"<br />";
                    }

                    string szNameInfo_Surname = "";
                    szNameInfo_Surname = drMapiContact.NameInfo.Surname;
                    if (!string.IsNullOrEmpty(szNameInfo_Surname))
                    {
                        vcf_information = vcf_information + @"<strong>NameInfo Surname: </strong>" + szNameInfo_Surname + @"<br />";
                    }
                    

                    // The fragment is written to a fixed temp.info under TempPath, which is
                    // deleted first and then rewritten as UTF-8. It holds only the rows, not a
                    // full HTML document. This write is not guarded, so a failure here ends the
                    // method before the wrapper page is built.
                    string vcfFileName = TempPath + "temp.info";
                    if (File.Exists(vcfFileName))
                    {
                        File.Delete(vcfFileName);
                    }
                    using (StreamWriter sw = new StreamWriter(vcfFileName, false, Encoding.UTF8))
                    {
                        sw.Write(vcf_information);
                        sw.Close();
                    }

                    string fileName = "";

                    // The wrapper page has a toolbar with a Reload button, which reloads the whole
                    // page, and a Print button, which calls printIframe with the id "printer".
                    string ew = @"<html><head><title></title></head><body><div class=""interaction-bar"" style=""background-color: #F7F7F7; border-radius:4px; border:1px solid #C5C5C5; margin-bottom:5px; padding: 2px; padding-bottom:3px; padding-top:3px;""><div class=""pull-right"" style=""float:right;""><div class=""btn-group"" style=""border-radius: 3px;border: 1px solid #C5C5C5;""><button onclick=""location.reload()"" id=""btnReload"" class=""btn"" style=""background-color:white; color:black; text-align: center; border:0px; border-right: 1px solid #c5c5c5; border-radius: 0px; padding-top: 3px; padding-bottom: 3px; padding-left: 3px; padding-right: 3px;"">Reload</button> <button class=""btn"" style=""background-color:white; color:black; text-align: center; border:0px; padding-top: 3px; padding-bottom: 3px; padding-left: 3px; padding-right: 3px;""  onclick=""printIframe('printer')"">Print</button> </div></div></div> ";
                    // The first iframe carries the id "printer" and loads temp.info by its raw
                    // file path, so Print outputs only the contact rows.
                    ew = ew + @"<iframe id=""printer"" src=""" + vcfFileName + @""" width=""100%"" height=""99%"" ></iframe> ";
                    // The second iframe loads the body file written earlier, so the contact fields
                    // appear above the message body.
                    ew = ew + @"<iframe src=""" + szFileName + @""" width=""100%"" height=""99%"" ></iframe> ";
                    // printIframe looks the frame up through document.frames when that collection
                    // exists, and otherwise through getElementById. It uses the frame's
                    // contentWindow if there is one, or the element itself, and focuses it before
                    // printing, so only that frame's content is printed.
                    ew = ew + @"</body><script>function printIframe(id) { var iframe = document.frames ? document.frames[id] : document.getElementById(id); var ifWin = iframe.contentWindow || iframe; iframe.focus(); ifWin.print();return false;}</script></html>";

					try
                    {
                        // fileName is set before the delete and write. If either throws, the error
                        // is swallowed and the File.Exists check below decides whether anything is
                        // shown.
                        fileName = TempPath + "temp_Render.html";
                        if (File.Exists(fileName))
                        {
                            File.Delete(fileName);
                        }
                        using (StreamWriter sw = new StreamWriter(fileName, false, Encoding.UTF8))
                        {
                            sw.Write(ew);
                            sw.Close();
                        }
                    }
                    catch
                    {

                    }

                    // The browser navigates only when the render file exists. new Uri on the
                    // absolute path produces a file URI. If the write failed after the delete, the
                    // browser keeps its current page.
                    if (fileName != "" && File.Exists(fileName))
                    {
                        this.previewBrowser.Url = new System.Uri(fileName);
                    }


                }
                else if (mm.MessageClass.ToLower().Contains("appointment"))
                {
                    string vcf_info = "";
                    // The same cast pattern applies as for contacts: the fresh MapiCalendar is
                    // replaced, and any other item type throws InvalidCastException.
                    Aspose.Email.Mapi.MapiCalendar cal = new Aspose.Email.Mapi.MapiCalendar();
                    cal = (Aspose.Email.Mapi.MapiCalendar)mm.ToMapiMessageItem();


                    DateTime sd = cal.StartDate;
                    // DateTime.ToString uses the current culture and never returns an empty
                    // string, so the START DATE row is always added. An unset date shows as the
                    // text of DateTime.MinValue.
                    string szStartDate = sd.ToString();
                    if (!string.IsNullOrEmpty(szStartDate))
                    {
                        vcf_info = vcf_info + @"<strong>START DATE : </strong>" + szStartDate + @"<br />";
                    }

                    DateTime ed = cal.EndDate;
                    // The end date is shown under the label "DUE DATE". Like the start date, its
                    // row is always present.
                    string szDueDate = ed.ToString();
                    if (!string.IsNullOrEmpty(szDueDate))
                    {
                        vcf_info = vcf_info + @"<strong>DUE DATE : </strong>" + szDueDate + @"<br />";
                    }


                    // The location row is added only when Location is non-null and non-empty.
                    if (cal.Location != null)
                    {
                        string szLocation = cal.Location;
                        if (!string.IsNullOrEmpty(szLocation))
                        {
                            vcf_info = vcf_info + @"<strong>LOCATION : </strong>" + szLocation + @"<br />";
                        }
                    }

                    // The appointment's Subject, not its body, fills the DESCRIPTION row. The body
                    // appears in the second iframe instead.
                    if (cal.Subject != null)
                    {
                        string szbody = cal.Subject;

                        if (!string.IsNullOrEmpty(szbody))
                        {
                            vcf_info = vcf_info + @"<strong>DESCRIPTION : </strong>" + szbody + @"<br />";
                        }

                    }


                    // The appointment reuses the same temp.info name, so it overwrites any contact
                    // or task fragment written earlier.
                    string vcfFileName = TempPath + "temp.info";
                    if (File.Exists(vcfFileName))
                    {
                        File.Delete(vcfFileName);
                    }
                    using (StreamWriter sw = new StreamWriter(vcfFileName, false, Encoding.UTF8))
                    {
                        sw.Write(vcf_info);
                        sw.Close();
                    }

                    string fileName = "";

                    // This is the same wrapper markup as in the contact branch: Print targets the
                    // fields frame and the second frame shows the body file.
                    string ew = @"<html><head><title></title></head><body><div class=""interaction-bar"" style=""background-color: #F7F7F7; border-radius:4px; border:1px solid #C5C5C5; margin-bottom:5px; padding: 2px; padding-bottom:3px; padding-top:3px;""><div class=""pull-right"" style=""float:right;""><div class=""btn-group"" style=""border-radius: 3px;border: 1px solid #C5C5C5;""><button onclick=""location.reload()"" id=""btnReload"" class=""btn"" style=""background-color:white; color:black; text-align: center; border:0px; border-right: 1px solid #c5c5c5; border-radius: 0px; padding-top: 3px; padding-bottom: 3px; padding-left: 3px; padding-right: 3px;"">Reload</button> <button class=""btn"" style=""background-color:white; color:black; text-align: center; border:0px; padding-top: 3px; padding-bottom: 3px; padding-left: 3px; padding-right: 3px;""  onclick=""printIframe('printer')"">Print</button> </div></div></div> ";
                    ew = ew + @"<iframe id=""printer"" src=""" + vcfFileName + @""" width=""100%"" height=""99%"" ></iframe> ";
                    ew = ew + @"<iframe src=""" + szFileName + @""" width=""100%"" height=""99%"" ></iframe> ";
                    ew = ew + @"</body><script>function printIframe(id) { var iframe = document.frames ? document.frames[id] : document.getElementById(id); var ifWin = iframe.contentWindow || iframe; iframe.focus(); ifWin.print();return false;}</script></html>";
                    try
                    {
                        // As before, a failed delete or write is swallowed, and the existence
                        // check below decides whether the page is shown.
                        fileName = TempPath + "temp_Render.html";
                        if (File.Exists(fileName))
                        {
                            File.Delete(fileName);
                        }
                        using (StreamWriter sw = new StreamWriter(fileName, false, Encoding.UTF8))
                        {
                            sw.Write(ew);
                            sw.Close();
                        }
                    }
                    catch
                    {

                    }

                    // Navigation happens only once the render page is on disk. It uses an absolute
                    // file URI built from the TempPath-based name.
                    if (fileName != "" && File.Exists(fileName))
                    {
                        this.previewBrowser.Url = new System.Uri(fileName);
                    }


                }
                else if (mm.MessageClass.ToLower().Contains("task"))
                {
                    string vcf_info = "";
                    // The task item is obtained by the same cast, and a non-task item throws
                    // InvalidCastException out of the method.
                    Aspose.Email.Mapi.MapiTask task = new Aspose.Email.Mapi.MapiTask();
                    task = (Aspose.Email.Mapi.MapiTask)mm.ToMapiMessageItem();


                    DateTime sd = task.StartDate;
                    // As with appointments, the start date row is always added because DateTime
                    // text is never empty.
                    string szStartDate = sd.ToString();
                    if (!string.IsNullOrEmpty(szStartDate))
                    {
                        vcf_info = vcf_info + @"<strong>START DATE : </strong>" + szStartDate + @"<br />";
                    }

                    // The task's DueDate fills the DUE DATE row, which is likewise always present.
                    DateTime ed = task.DueDate;
                    string szDueDate = ed.ToString();
                    if (!string.IsNullOrEmpty(szDueDate))
                    {
                        vcf_info = vcf_info + @"<strong>DUE DATE : </strong>" + szDueDate + @"<br />";
                    }



                    // The task's Subject becomes the DESCRIPTION row when it is non-empty.
                    if (task.Subject != null)
                    {
                        string szbody = task.Subject;

                        if (!string.IsNullOrEmpty(szbody))
                        {
                            vcf_info = vcf_info + @"<strong>DESCRIPTION : </strong>" + szbody + @"<br />";
                        }

                    }


                    // The shared temp.info file is overwritten with the task rows.
                    string vcfFileName = TempPath + "temp.info";
                    if (File.Exists(vcfFileName))
                    {
                        File.Delete(vcfFileName);
                    }
                    using (StreamWriter sw = new StreamWriter(vcfFileName, false, Encoding.UTF8))
                    {
                        sw.Write(vcf_info);
                        sw.Close();
                    }

                    string fileName = "";

                    // The task uses the same wrapper layout as the other two branches, with the
                    // fields frame first and the body frame second.
                    string ew = @"<html><head><title></title></head><body><div class=""interaction-bar"" style=""background-color: #F7F7F7; border-radius:4px; border:1px solid #C5C5C5; margin-bottom:5px; padding: 2px; padding-bottom:3px; padding-top:3px;""><div class=""pull-right"" style=""float:right;""><div class=""btn-group"" style=""border-radius: 3px;border: 1px solid #C5C5C5;""><button onclick=""location.reload()"" id=""btnReload"" class=""btn"" style=""background-color:white; color:black; text-align: center; border:0px; border-right: 1px solid #c5c5c5; border-radius: 0px; padding-top: 3px; padding-bottom: 3px; padding-left: 3px; padding-right: 3px;"">Reload</button> <button class=""btn"" style=""background-color:white; color:black; text-align: center; border:0px; padding-top: 3px; padding-bottom: 3px; padding-left: 3px; padding-right: 3px;""  onclick=""printIframe('printer')"">Print</button> </div></div></div> ";
                    ew = ew + @"<iframe id=""printer"" src=""" + vcfFileName + @""" width=""100%"" height=""99%"" ></iframe> ";
                    ew = ew + @"<iframe src=""" + szFileName + @""" width=""100%"" height=""99%"" ></iframe> ";
                    ew = ew + @"</body><script>function printIframe(id) { var iframe = document.frames ? document.frames[id] : document.getElementById(id); var ifWin = iframe.contentWindow || iframe; iframe.focus(); ifWin.print();return false;}</script></html>";
                    try
                    {
                        // The render file name is shared by all three branches, so the page for
                        // the current item replaces the one for the previous item.
                        fileName = TempPath + "temp_Render.html";
                        if (File.Exists(fileName))
                        {
                            File.Delete(fileName);
                        }
                        using (StreamWriter sw = new StreamWriter(fileName, false, Encoding.UTF8))
                        {
                            sw.Write(ew);
                            sw.Close();
                        }
                    }
                    catch
                    {

                    }

                    // The browser is pointed at the render page only if it was written, and
                    // otherwise keeps its current page.
                    if (fileName != "" && File.Exists(fileName))
                    {
                        this.previewBrowser.Url = new System.Uri(fileName);
                    }


                }
                else
                {
                    // Messages of any other class show the body file directly. szFileName is never
                    // empty because it always has a name appended to the temp folder, so the
                    // existence check is what decides whether the browser navigates.
                    if (szFileName != "" && File.Exists(szFileName))
                    {
                        this.previewBrowser.Url = new System.Uri(szFileName);
                    }
                }
            }
        }
    }
}
