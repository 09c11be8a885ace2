/*
 * Converts named item values from a Domino document into Aspose.Email MAPI calendar or contact
 * messages. Values are looked up by case-insensitive name through FindItemValue, with every item
 * name taken from StringTable lookups, and are copied onto a MapiCalendar or MapiContact only when
 * non-empty. Each conversion saves the built object as a Msg-format file under the base path,
 * which falls back to the system temp directory, and then loads that file back as a MapiMessage.
 * Failures while copying fields are swallowed, so a partly filled object is still saved. The
 * contact path turns a save or load failure into null, while the calendar path lets it reach the
 * caller.
 */
using System;
using System.Collections.Generic;
using RenmeLia;
using Domino;

namespace NotesMailConversion
{
	internal partial class NotesItemConverter
	{
		/// <summary>
		/// Returns the parsed date when value parses under the current culture. It returns
		/// DateTime.Now, in local time, when value is null, empty or unparseable. The catch-all
		/// block swallows any exception from DateTime.Parse, so a value such as "not a date" yields
		/// the current time rather than an error.
		/// </summary>
		public DateTime ParseDateOrNow(string value)
		{
			try
			{
				if (!string.IsNullOrEmpty(value))
				{
					return DateTime.Parse(value);
				}
			}
			catch
			{
			}
			return DateTime.Now;
		}

		/// <summary>
		/// Scans items in order and returns the Value of the first item whose Name equals itemName
		/// once both are lower-cased with invariant rules, so "Subject" and "SUBJECT" match. Later
		/// items with the same name are ignored. It returns an empty string when items is null or
		/// no name matches, and callers treat that the same as an empty value.
		/// </summary>
		public string FindItemValue(List<NItems> items, string itemName)
		{
			string result = "";
			if (items != null)
			{
				foreach (NItems item in items)
				{
					if (item.Name.ToLowerInvariant() == itemName.ToLowerInvariant())
					{
						result = item.Value;
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Builds a MapiCalendar from items and from two address lists read from document, saves it
		/// as a Msg file and returns the message reloaded from that file. When items is null,
		/// neither fields nor attendees are copied, and an empty calendar is still saved.
		/// Exceptions from Save or FromFile are not caught here.
		/// </summary>
		public Aspose.Email.Mapi.MapiMessage ConvertToCalendarMessage(List<NItems> items, NotesDocument document)
		{
			// With no base path set, the system temp directory is passed to SetBasePath before the
			// base path is read again to build the file name.
			if (string.IsNullOrEmpty(GetBasePath()))
			{
				SetBasePath(System.IO.Path.GetTempPath());
			}
			// The file name joins a fresh id from GenerateUniqueId with a suffix from the string
			// table, so each conversion writes its own file under the base path.
			string path = CombinePathParts(GetBasePath(), GenerateUniqueId() + StringTable.StringLookup.GetString(38020));
			Aspose.Email.Mapi.MapiCalendar mapiCalendar = new Aspose.Email.Mapi.MapiCalendar();
			if (items != null)
			{
				// An exception while copying fields stops the copying at that point. Fields
				// already set stay on the calendar, which is still saved below.
				try
				{
					// Dates go through ParseDateOrNow, so a present but unparseable value becomes
					// the current time, while an absent value leaves the date unset.
					string date = FindItemValue(items, StringTable.StringLookup.GetString(17682));
					if (!string.IsNullOrEmpty(date))
					{
						mapiCalendar.EndDate = ParseDateOrNow(date);
					}
					date = FindItemValue(items, StringTable.StringLookup.GetString(38032));
					if (!string.IsNullOrEmpty(date))
					{
						mapiCalendar.StartDate = ParseDateOrNow(date);
					}
					string location = FindItemValue(items, StringTable.StringLookup.GetString(16010));
					if (!string.IsNullOrEmpty(location))
					{
						mapiCalendar.Location = location;
					}
					string subject = FindItemValue(items, StringTable.StringLookup.GetString(11220));
					if (!string.IsNullOrEmpty(subject))
					{
						mapiCalendar.Subject = subject;
					}
					string body = FindItemValue(items, StringTable.StringLookup.GetString(10510));
					if (!string.IsNullOrEmpty(body))
					{
						mapiCalendar.Body = body;
					}
					// A failure anywhere in this block leaves Attendees unassigned, because the
					// collection is attached only after both address lists have been added.
					try
					{
						Aspose.Email.Mapi.MapiCalendarAttendees mapiCalendarAttendees = new Aspose.Email.Mapi.MapiCalendarAttendees();
						// Addresses from the first document item become MAPI_TO recipients, and
						// those from the second become MAPI_CC. Each is added with its address and
						// name, in list order.
						List<NSFEmailAddress> toAddresses = GetNSFEMails(document.GetItemValue(StringTable.StringLookup.GetString(11350)));
						foreach (NSFEmailAddress address in toAddresses)
						{
							mapiCalendarAttendees.AppointmentRecipients.Add(address.Address, address.Name, Aspose.Email.Mapi.MapiRecipientType.MAPI_TO);
						}
						List<NSFEmailAddress> ccAddresses = GetNSFEMails(document.GetItemValue(StringTable.StringLookup.GetString(38090)));
						foreach (NSFEmailAddress address in ccAddresses)
						{
							mapiCalendarAttendees.AppointmentRecipients.Add(address.Address, address.Name, Aspose.Email.Mapi.MapiRecipientType.MAPI_CC);
						}
						mapiCalendar.Attendees = mapiCalendarAttendees;
					}
					catch
					{
					}
				}
				catch
				{
				}
			}
			// The returned MapiMessage is loaded from the same file just written, so the base path
			// must be writable. The file is not removed here.
			mapiCalendar.Save(path, Aspose.Email.Calendar.AppointmentSaveFormat.Msg);
			return Aspose.Email.Mapi.MapiMessage.FromFile(path);
		}

		/// <summary>
		/// Builds a MapiContact from items, saves it as a Msg file and returns the message reloaded
		/// from that file, or null if saving or loading throws. All lookups happen first. Each
		/// non-empty value is then copied in its own try block, so a setter or parse that throws
		/// skips only that one field.
		/// </summary>
		public Aspose.Email.Mapi.MapiMessage ConvertToContactMessage(List<NItems> items, NotesDocument document)
		{
			if (string.IsNullOrEmpty(GetBasePath()))
			{
				SetBasePath(System.IO.Path.GetTempPath());
			}
			// The path is built the same way as for calendars, so both kinds of message share the
			// base path and file suffix.
			string path = CombinePathParts(GetBasePath(), GenerateUniqueId() + StringTable.StringLookup.GetString(38020));
			Aspose.Email.Mapi.MapiContact mapiContact = new Aspose.Email.Mapi.MapiContact();
			if (mapiContact != null)
			{
				try
				{
					// With items null, every lookup returns an empty string, so no field is set
					// and an empty contact is saved.
					string body = FindItemValue(items, StringTable.StringLookup.GetString(10510));
					string nickname = FindItemValue(items, StringTable.StringLookup.GetString(13018));
					string companyName = FindItemValue(items, StringTable.StringLookup.GetString(13192));
					string jobTitle = FindItemValue(items, StringTable.StringLookup.GetString(18030));
					string department = FindItemValue(items, StringTable.StringLookup.GetString(18050));
					string location = FindItemValue(items, StringTable.StringLookup.GetString(16010));
					string comment = FindItemValue(items, StringTable.StringLookup.GetString(18074));
					FindItemValue(items, StringTable.StringLookup.GetString(13218));
					FindItemValue(items, StringTable.StringLookup.GetString(18092));
					string spouse = FindItemValue(items, StringTable.StringLookup.GetString(18110));
					string children = FindItemValue(items, StringTable.StringLookup.GetString(15714));
					string officePhone = FindItemValue(items, StringTable.StringLookup.GetString(18126));
					string officeFax = FindItemValue(items, StringTable.StringLookup.GetString(18164));
					string carPhone = FindItemValue(items, StringTable.StringLookup.GetString(18208));
					string secondOfficePhone = FindItemValue(items, StringTable.StringLookup.GetString(18242));
					string homePhone = FindItemValue(items, StringTable.StringLookup.GetString(18272));
					string homeFax = FindItemValue(items, StringTable.StringLookup.GetString(18298));
					string webSite = FindItemValue(items, StringTable.StringLookup.GetString(18338));
					string officeZip = FindItemValue(items, StringTable.StringLookup.GetString(18356));
					string officeCountry = FindItemValue(items, StringTable.StringLookup.GetString(18378));
					string homeZip = FindItemValue(items, StringTable.StringLookup.GetString(18408));
					string homeCountry = FindItemValue(items, StringTable.StringLookup.GetString(18418));
					string birthday = FindItemValue(items, StringTable.StringLookup.GetString(16184));
					string fullName = FindItemValue(items, StringTable.StringLookup.GetString(17842));
					string homeAddress = FindItemValue(items, StringTable.StringLookup.GetString(18436));
					string firstName = FindItemValue(items, StringTable.StringLookup.GetString(18462));
					FindItemValue(items, StringTable.StringLookup.GetString(18482));
					string ttyPhone = FindItemValue(items, StringTable.StringLookup.GetString(38122));
					FindItemValue(items, StringTable.StringLookup.GetString(38146));
					FindItemValue(items, StringTable.StringLookup.GetString(38170));
					string pager = FindItemValue(items, StringTable.StringLookup.GetString(38194));
					string anniversary = FindItemValue(items, StringTable.StringLookup.GetString(38216));
					FindItemValue(items, StringTable.StringLookup.GetString(18516));
					FindItemValue(items, StringTable.StringLookup.GetString(38242));
					FindItemValue(items, StringTable.StringLookup.GetString(38266));
					FindItemValue(items, StringTable.StringLookup.GetString(38290));
					string middleInitial = FindItemValue(items, StringTable.StringLookup.GetString(13354));
					string lastName = FindItemValue(items, StringTable.StringLookup.GetString(18550));
					FindItemValue(items, StringTable.StringLookup.GetString(17106));
					string officeStreet = FindItemValue(items, StringTable.StringLookup.GetString(18566));
					string officeCity = FindItemValue(items, StringTable.StringLookup.GetString(18608));
					string officeState = FindItemValue(items, StringTable.StringLookup.GetString(18632));
					string homeStreet = FindItemValue(items, StringTable.StringLookup.GetString(18658));
					string homeCity = FindItemValue(items, StringTable.StringLookup.GetString(18688));
					string homeState = FindItemValue(items, StringTable.StringLookup.GetString(18700));
					string givenName = FindItemValue(items, StringTable.StringLookup.GetString(18714));
					string initials = FindItemValue(items, StringTable.StringLookup.GetString(18736));
					string surname = FindItemValue(items, StringTable.StringLookup.GetString(18766));
					string mailAddress = FindItemValue(items, StringTable.StringLookup.GetString(18786));
					FindItemValue(items, StringTable.StringLookup.GetString(18812));
					FindItemValue(items, StringTable.StringLookup.GetString(38324));
					string secondMailAddress = FindItemValue(items, StringTable.StringLookup.GetString(18838));
					string officeAddress = FindItemValue(items, StringTable.StringLookup.GetString(18872));
					FindItemValue(items, StringTable.StringLookup.GetString(38366));
					string thirdMailAddress = FindItemValue(items, StringTable.StringLookup.GetString(38396));
					// Several targets are written more than once, and the last non-empty value
					// wins. HomeAddress.Address takes location, then homeAddress, then
					// mailAddress. GivenName, Initials and Surname are later overwritten by
					// givenName, initials and surname when those are non-empty.
					try
					{
						if (!string.IsNullOrEmpty(nickname))
						{
							mapiContact.NameInfo.Nickname = nickname;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(companyName))
						{
							mapiContact.ProfessionalInfo.CompanyName = companyName;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(jobTitle))
						{
							mapiContact.ProfessionalInfo.Title = jobTitle;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(department))
						{
							mapiContact.ProfessionalInfo.DepartmentName = department;
						}
					}
					catch
					{
					}
					try
					{
						// This is the first of three writes to HomeAddress.Address, so location
						// survives only when homeAddress and mailAddress are both empty.
						if (!string.IsNullOrEmpty(location))
						{
							mapiContact.PhysicalAddresses.HomeAddress.Address = location;
						}
					}
					catch
					{
					}
					try
					{
						// The comment is kept as Body only if body is empty, because body is
						// assigned last.
						if (!string.IsNullOrEmpty(comment))
						{
							mapiContact.Body = comment;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(spouse))
						{
							mapiContact.PersonalInfo.SpouseName = spouse;
						}
					}
					catch
					{
					}
					try
					{
						// Children are split on commas with no trimming, so "a,b" becomes "a" and
						// "b", while "a, b" becomes "a" and " b".
						if (!string.IsNullOrEmpty(children))
						{
							mapiContact.PersonalInfo.Children = children.Split(',');
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(officePhone))
						{
							mapiContact.Telephones.BusinessTelephoneNumber = officePhone;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(officeFax))
						{
							mapiContact.ElectronicAddresses.BusinessFax.FaxNumber = officeFax;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(carPhone))
						{
							mapiContact.Telephones.CarTelephoneNumber = carPhone;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(secondOfficePhone))
						{
							mapiContact.Telephones.Business2TelephoneNumber = secondOfficePhone;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(homePhone))
						{
							mapiContact.Telephones.HomeTelephoneNumber = homePhone;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(homeFax))
						{
							mapiContact.ElectronicAddresses.HomeFax.FaxNumber = homeFax;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(webSite))
						{
							mapiContact.PersonalInfo.PersonalHomePage = webSite;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(officeZip))
						{
							mapiContact.PhysicalAddresses.WorkAddress.PostalCode = officeZip;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(officeCountry))
						{
							mapiContact.PhysicalAddresses.WorkAddress.Country = officeCountry;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(homeZip))
						{
							mapiContact.PhysicalAddresses.HomeAddress.PostalCode = homeZip;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(homeCountry))
						{
							mapiContact.PhysicalAddresses.HomeAddress.Country = homeCountry;
						}
					}
					catch
					{
					}
					try
					{
						// DateTime.Parse is used directly here, unlike the calendar path. An
						// unparseable birthday throws into the empty catch and stays unset instead
						// of becoming the current time.
						if (!string.IsNullOrEmpty(birthday))
						{
							mapiContact.Events.Birthday = DateTime.Parse(birthday);
						}
					}
					catch
					{
					}
					try
					{
						// The display name set from fullName is replaced by the mail address
						// itself whenever mailAddress is non-empty.
						if (!string.IsNullOrEmpty(fullName))
						{
							mapiContact.ElectronicAddresses.Email1.DisplayName = fullName;
						}
					}
					catch
					{
					}
					try
					{
						// Both the address and the display name of Email1 take the same string.
						// The same value later becomes HomeAddress.Address as well.
						if (!string.IsNullOrEmpty(mailAddress))
						{
							mapiContact.ElectronicAddresses.Email1.EmailAddress = mailAddress;
							mapiContact.ElectronicAddresses.Email1.DisplayName = mailAddress;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(thirdMailAddress))
						{
							mapiContact.ElectronicAddresses.Email3.DisplayName = thirdMailAddress;
							mapiContact.ElectronicAddresses.Email3.EmailAddress = thirdMailAddress;
						}
					}
					catch
					{
					}
					try
					{
						// secondMailAddress fills Email2 here and is also copied into
						// OtherAddress.Address further down.
						if (!string.IsNullOrEmpty(secondMailAddress))
						{
							mapiContact.ElectronicAddresses.Email2.DisplayName = secondMailAddress;
							mapiContact.ElectronicAddresses.Email2.EmailAddress = secondMailAddress;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(homeAddress))
						{
							mapiContact.PhysicalAddresses.HomeAddress.Address = homeAddress;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(firstName))
						{
							mapiContact.NameInfo.GivenName = firstName;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(ttyPhone))
						{
							mapiContact.Telephones.TtyTddPhoneNumber = ttyPhone;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(pager))
						{
							mapiContact.Telephones.PagerTelephoneNumber = pager;
						}
					}
					catch
					{
					}
					try
					{
						// Follows the same parse-or-skip rule as the birthday: a bad value leaves
						// WeddingAnniversary unset.
						if (!string.IsNullOrEmpty(anniversary))
						{
							mapiContact.Events.WeddingAnniversary = DateTime.Parse(anniversary);
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(middleInitial))
						{
							mapiContact.NameInfo.Initials = middleInitial;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(lastName))
						{
							mapiContact.NameInfo.Surname = lastName;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(officeStreet))
						{
							mapiContact.PhysicalAddresses.WorkAddress.Street = officeStreet;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(officeCity))
						{
							mapiContact.PhysicalAddresses.WorkAddress.City = officeCity;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(officeState))
						{
							mapiContact.PhysicalAddresses.WorkAddress.StateOrProvince = officeState;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(homeStreet))
						{
							mapiContact.PhysicalAddresses.HomeAddress.Street = homeStreet;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(homeCity))
						{
							mapiContact.PhysicalAddresses.HomeAddress.City = homeCity;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(homeState))
						{
							mapiContact.PhysicalAddresses.HomeAddress.StateOrProvince = homeState;
						}
					}
					catch
					{
					}
					// Overrides firstName whenever givenName is non-empty. The next two blocks do
					// the same for initials over middleInitial and for surname over lastName.
					try
					{
						if (!string.IsNullOrEmpty(givenName))
						{
							mapiContact.NameInfo.GivenName = givenName;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(initials))
						{
							mapiContact.NameInfo.Initials = initials;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(surname))
						{
							mapiContact.NameInfo.Surname = surname;
						}
					}
					catch
					{
					}
					try
					{
						// Runs after the location and homeAddress assignments, so a non-empty
						// mailAddress is the final HomeAddress.Address.
						if (!string.IsNullOrEmpty(mailAddress))
						{
							mapiContact.PhysicalAddresses.HomeAddress.Address = mailAddress;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(secondMailAddress))
						{
							mapiContact.PhysicalAddresses.OtherAddress.Address = secondMailAddress;
						}
					}
					catch
					{
					}
					try
					{
						if (!string.IsNullOrEmpty(officeAddress))
						{
							mapiContact.PhysicalAddresses.WorkAddress.Address = officeAddress;
						}
					}
					catch
					{
					}
					try
					{
						// Set last, so a non-empty body replaces the comment assigned to Body
						// earlier, while an empty body keeps the comment.
						if (!string.IsNullOrEmpty(body))
						{
							mapiContact.Body = body;
						}
					}
					catch
					{
					}
				}
				catch
				{
				}
			}
			// Unlike the calendar path, a Save or FromFile failure is caught and returned as null,
			// so callers must check the result before using it.
			try
			{
				mapiContact.Save(path, Aspose.Email.Mapi.ContactSaveFormat.Msg);
				return Aspose.Email.Mapi.MapiMessage.FromFile(path);
			}
			catch
			{
				return null;
			}
		}
	}
}
