// Part of the Aspose.Email stand-in: reads and writes the MSG (Outlook item) files behind
// MapiMessage, MapiContact, MapiCalendar and MapiTask. MsgKit writes them and MsgReader reads
// them; the contact fields are read back by their MAPI property ids.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using MsgKit;
using MsgKit.Enums;
using KitEmail = MsgKit.Email;
using MsgStorage = MsgReader.Outlook.Storage;

namespace Aspose.Email.Mapi
{
	internal static class MsgFile
	{
		// Contact properties that MsgKit has no public tag for, and does not write from its own
		// fields: home state, home and other post office box (MS-OXOCNTC).
		private static readonly PropertyTags.PropertyTag HomeState = Tag(0x3A5C);
		private static readonly PropertyTags.PropertyTag HomePostOfficeBox = Tag(0x3A5E);
		private static readonly PropertyTags.PropertyTag OtherPostOfficeBox = Tag(0x3A64);

		/// <summary>
		/// MsgKit keeps PropertyTag's constructor internal, so a string tag it has no public
		/// instance for is made through reflection.
		/// </summary>
		private static PropertyTags.PropertyTag Tag(ushort id)
		{
			return (PropertyTags.PropertyTag)Activator.CreateInstance(typeof(PropertyTags.PropertyTag), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { id, PropertyType.PT_UNICODE }, null);
		}

		private static Sender MakeSender(string name, string address)
		{
			return new Sender(address ?? "", name ?? "");
		}

		private static void AddRecipients(Recipients target, MapiRecipientCollection source)
		{
			foreach (MapiRecipient recipient in source)
			{
				if (recipient.RecipientType == MapiRecipientType.MAPI_CC)
				{
					target.AddCc(recipient.EmailAddress ?? "", recipient.DisplayName ?? "");
				}
				else if (recipient.RecipientType == MapiRecipientType.MAPI_BCC)
				{
					target.AddBcc(recipient.EmailAddress ?? "", recipient.DisplayName ?? "");
				}
				else
				{
					target.AddTo(recipient.EmailAddress ?? "", recipient.DisplayName ?? "");
				}
			}
		}

		private static void AddString(Message target, PropertyTags.PropertyTag tag, string value)
		{
			if (!string.IsNullOrEmpty(value))
			{
				target.AddProperty(tag, value);
			}
		}

		private static void AddString(Message target, NamedPropertyTag tag, string value)
		{
			if (!string.IsNullOrEmpty(value))
			{
				target.AddProperty(tag, value);
			}
		}

		/// <summary>
		/// A time for MsgKit, which takes times as UTC: null when not set, else converted from
		/// local time (an unspecified kind counts as local).
		/// </summary>
		private static DateTime? Date(DateTime value)
		{
			if (value == DateTime.MinValue)
			{
				return null;
			}
			return value.ToUniversalTime();
		}

		/// <summary>
		/// Writes a message: as its contact, appointment or task when it was read from one,
		/// else as a mail.
		/// </summary>
		internal static void Write(MapiMessage message, Stream stream)
		{
			if (message.Item is MapiContact)
			{
				WriteContact((MapiContact)message.Item, stream, message.SenderName, message.SenderEmailAddress);
				return;
			}
			if (message.Item is MapiCalendar)
			{
				WriteCalendar((MapiCalendar)message.Item, stream, message.SenderName, message.SenderEmailAddress);
				return;
			}
			if (message.Item is MapiTask)
			{
				WriteTask((MapiTask)message.Item, stream, message.SenderName, message.SenderEmailAddress);
				return;
			}
			using (KitEmail email = new KitEmail(MakeSender(message.SenderName, message.SenderEmailAddress), message.Subject ?? ""))
			{
				AddRecipients(email.Recipients, message.Recipients);
				email.BodyText = message.Body;
				email.BodyHtml = message.BodyHtml;
				email.SentOn = Date(message.ClientSubmitTime);
				email.ReceivedOn = Date(message.DeliveryTime);
				// MsgKit refuses a second attachment with the same file name and content id, so a
				// repeated name gets its position as content id.
				HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
				int position = 0;
				foreach (MapiAttachment attachment in message.Attachments)
				{
					string name = attachment.LongFileName ?? attachment.FileName ?? "";
					string contentId = names.Add(Path.GetFileName(name)) ? "" : "attachment" + position;
					email.Attachments.Add(new MemoryStream(attachment.BinaryData ?? new byte[0]), name, -1, false, contentId);
					position++;
				}
				email.Save(stream);
			}
		}

		internal static void WriteContact(MapiContact contact, Stream stream, string senderName, string senderAddress)
		{
			using (Contact c = new Contact(MakeSender(senderName, senderAddress), contact.FullName()))
			{
				c.BodyText = contact.Body;
				AddString(c, PropertyTags.PR_DISPLAY_NAME_W, contact.NameInfo.DisplayName);
				c.Initials = contact.NameInfo.Initials;
				c.NickName = contact.NameInfo.Nickname;
				c.GivenName = contact.NameInfo.GivenName;
				c.MiddleName = contact.NameInfo.MiddleName;
				c.SurName = contact.NameInfo.Surname;

				ContactProfessionalInfo work = contact.ProfessionalInfo;
				c.DepartmentName = work.DepartmentName;
				c.ManagerName = work.ManagerName;
				c.OfficeLocation = work.OfficeLocation;
				c.Profession = work.Profession;
				c.Title = work.Title;
				// MsgKit writes the company name from CompanyMain.Name.
				c.CompanyMain = new ContactCompanyMain();
				c.CompanyMain.Name = work.CompanyName;
				c.CompanyMain.TelephoneNumber = contact.Telephones.CompanyMainTelephoneNumber;
				c.Assistant = new ContactAssistant();
				c.Assistant.Name = work.Assistant;
				c.Assistant.TelephoneNumber = contact.Telephones.AssistantTelephoneNumber;

				c.PersonalHomePage = contact.PersonalInfo.PersonalHomePage;
				c.SpouseName = contact.PersonalInfo.SpouseName;
				if (contact.PersonalInfo.Children != null)
				{
					c.ChildrensNames = new List<string>(contact.PersonalInfo.Children);
				}

				ContactTelephones phones = contact.Telephones;
				c.OfficeTelephoneNumber = phones.Business2TelephoneNumber;
				c.CallBackTelePhoneNumber = phones.CallbackTelephoneNumber;
				c.CarTelePhoneNumber = phones.CarTelephoneNumber;
				c.ISDNNumber = phones.IsdnNumber;
				c.MobileTelephoneNumber = phones.MobileTelephoneNumber;
				c.PagerTelephoneNumber = phones.PagerTelephoneNumber;
				c.PrimaryTelephoneNumber = phones.PrimaryTelephoneNumber;
				c.RadioTelephoneNumber = phones.RadioTelephoneNumber;
				c.TelexNumber = phones.TelexNumber;
				c.TTYTDDPhoneNumber = phones.TtyTddPhoneNumber;

				// The work address goes to MsgKit's business address fields.
				ContactPhysicalAddress workAddress = contact.PhysicalAddresses.WorkAddress;
				c.Business = new ContactBusiness();
				c.Business.TelephoneNumber = phones.BusinessTelephoneNumber;
				c.Business.FaxNumber = contact.ElectronicAddresses.BusinessFax.FaxNumber;
				c.Business.HomePage = contact.PersonalInfo.BusinessHomePage;
				c.Business.Street = workAddress.Street;
				c.Business.City = workAddress.City;
				c.Business.State = workAddress.StateOrProvince;
				c.Business.PostalCode = workAddress.PostalCode;
				c.Business.Country = workAddress.Country;
				AddString(c, PropertyTags.PR_POST_OFFICE_BOX_W, workAddress.PostOfficeBox);
				AddString(c, NamedPropertyTags.PidLidWorkAddress, workAddress.Address);
				AddString(c, NamedPropertyTags.PidLidWorkAddressCountryCode, workAddress.CountryCode);

				ContactPhysicalAddress homeAddress = contact.PhysicalAddresses.HomeAddress;
				c.Home = new ContactHome();
				c.Home.TelephoneNumber = phones.HomeTelephoneNumber;
				c.Home.TelephoneNumber2 = phones.Home2TelephoneNumber;
				c.Home.FaxNumber = contact.ElectronicAddresses.HomeFax.FaxNumber;
				c.Home.Street = homeAddress.Street;
				c.Home.City = homeAddress.City;
				c.Home.PostalCode = homeAddress.PostalCode;
				c.Home.Country = homeAddress.Country;
				AddString(c, HomeState, homeAddress.StateOrProvince);
				AddString(c, HomePostOfficeBox, homeAddress.PostOfficeBox);
				AddString(c, NamedPropertyTags.PidLidHomeAddress, homeAddress.Address);
				AddString(c, NamedPropertyTags.PidLidHomeAddressCountryCode, homeAddress.CountryCode);

				ContactPhysicalAddress otherAddress = contact.PhysicalAddresses.OtherAddress;
				c.Other = new ContactOther();
				c.Other.TelephoneNumber = phones.OtherTelephoneNumber;
				c.Other.Street = otherAddress.Street;
				c.Other.City = otherAddress.City;
				c.Other.State = otherAddress.StateOrProvince;
				c.Other.PostalCode = otherAddress.PostalCode;
				c.Other.Country = otherAddress.Country;
				AddString(c, OtherPostOfficeBox, otherAddress.PostOfficeBox);
				AddString(c, NamedPropertyTags.PidLidOtherAddress, otherAddress.Address);
				AddString(c, NamedPropertyTags.PidLidOtherAddressCountryCode, otherAddress.CountryCode);

				ContactElectronicAddresses electronic = contact.ElectronicAddresses;
				AddString(c, NamedPropertyTags.PidLidEmail1DisplayName, electronic.Email1.DisplayName);
				AddString(c, NamedPropertyTags.PidLidEmail1EmailAddress, electronic.Email1.EmailAddress);
				AddString(c, NamedPropertyTags.PidLidEmail2DisplayName, electronic.Email2.DisplayName);
				AddString(c, NamedPropertyTags.PidLidEmail2EmailAddress, electronic.Email2.EmailAddress);
				AddString(c, NamedPropertyTags.PidLidEmail3DisplayName, electronic.Email3.DisplayName);
				AddString(c, NamedPropertyTags.PidLidEmail3EmailAddress, electronic.Email3.EmailAddress);

				c.BirthDay = Date(contact.Events.Birthday);
				c.WeddingAnniversary = Date(contact.Events.WeddingAnniversary);
				c.Save(stream);
			}
		}

		internal static void WriteCalendar(MapiCalendar calendar, Stream stream, string senderName, string senderAddress)
		{
			using (Appointment a = new Appointment(MakeSender(senderName, senderAddress), calendar.Subject ?? ""))
			{
				a.BodyText = calendar.Body;
				a.Location = calendar.Location;
				a.MeetingStart = AppointmentTime(calendar.StartDate);
				a.MeetingEnd = AppointmentTime(calendar.EndDate);
				if (calendar.Attendees != null)
				{
					AddRecipients(a.Recipients, calendar.Attendees.AppointmentRecipients);
				}
				a.Save(stream);
			}
		}

		/// <summary>
		/// MsgKit always writes an appointment's start and end, so a time that is not set is
		/// written as the FILETIME origin (1601-01-01 UTC), which Local reads back as not set.
		/// </summary>
		private static DateTime AppointmentTime(DateTime value)
		{
			if (value == DateTime.MinValue)
			{
				return new DateTime(1601, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			}
			return value.ToUniversalTime();
		}

		internal static void WriteTask(MapiTask task, Stream stream, string senderName, string senderAddress)
		{
			using (Task t = new Task(MakeSender(senderName, senderAddress), task.Subject ?? ""))
			{
				t.BodyText = task.Body;
				t.StartDate = Date(task.StartDate);
				t.DueDate = Date(task.DueDate);
				AddRecipients(t.Recipients, task.Recipients);
				t.Save(stream);
			}
		}

		internal static MapiMessage Read(string fileName)
		{
			using (MsgStorage.Message msg = new MsgStorage.Message(fileName))
			{
				MapiMessage message = new MapiMessage();
				string messageClass = msg.GetMapiProperty("001A") as string;
				if (!string.IsNullOrEmpty(messageClass))
				{
					message.MessageClass = messageClass;
				}
				message.Subject = msg.Subject;
				if (msg.Sender != null)
				{
					message.SenderName = msg.Sender.DisplayName;
					message.SenderEmailAddress = msg.Sender.Email;
				}
				message.Body = Body(msg);
				message.BodyHtml = msg.BodyHtml;
				message.BodyRtf = msg.BodyRtf;
				message.ClientSubmitTime = Local(msg.SentOn);
				message.DeliveryTime = Local(msg.ReceivedOn);
				ReadRecipients(msg, message.Recipients);
				foreach (object item in msg.Attachments)
				{
					MsgStorage.Attachment attachment = item as MsgStorage.Attachment;
					if (attachment != null)
					{
						message.Attachments.Add(attachment.FileName, attachment.Data);
					}
				}
				if (msg.Contact != null && msg.Type == MsgReader.Outlook.MessageType.Contact)
				{
					message.Item = ReadContact(msg);
				}
				else if (msg.Appointment != null && messageClass != null && messageClass.StartsWith("IPM.Appointment", StringComparison.OrdinalIgnoreCase))
				{
					MapiCalendar calendar = new MapiCalendar();
					calendar.Subject = msg.Subject;
					calendar.Body = Body(msg);
					calendar.Location = msg.Appointment.Location;
					calendar.StartDate = Local(msg.Appointment.Start);
					calendar.EndDate = Local(msg.Appointment.End);
					ReadRecipients(msg, calendar.Attendees.AppointmentRecipients);
					message.Item = calendar;
				}
				else if (msg.Task != null && msg.Type == MsgReader.Outlook.MessageType.Task)
				{
					MapiTask task = new MapiTask();
					task.Subject = msg.Subject;
					task.Body = Body(msg);
					task.StartDate = Local(msg.Task.StartDate);
					task.DueDate = Local(msg.Task.DueDate);
					ReadRecipients(msg, task.Recipients);
					message.Item = task;
				}
				return message;
			}
		}

		/// <summary>A time in local time; none, or one at the FILETIME origin, gives MinValue.</summary>
		private static DateTime Local(DateTimeOffset? value)
		{
			if (value == null || value.Value.UtcDateTime.Year <= 1601)
			{
				return DateTime.MinValue;
			}
			return value.Value.LocalDateTime;
		}

		private static void ReadRecipients(MsgStorage.Message msg, MapiRecipientCollection target)
		{
			foreach (MsgStorage.Recipient recipient in msg.Recipients)
			{
				MapiRecipientType type = MapiRecipientType.MAPI_TO;
				if (recipient.Type == MsgReader.Outlook.RecipientType.Cc)
				{
					type = MapiRecipientType.MAPI_CC;
				}
				else if (recipient.Type == MsgReader.Outlook.RecipientType.Bcc)
				{
					type = MapiRecipientType.MAPI_BCC;
				}
				target.Add(recipient.Email, recipient.DisplayName, type);
			}
		}

		private static MapiContact ReadContact(MsgStorage.Message msg)
		{
			MapiContact contact = new MapiContact();
			contact.Body = Body(msg);
			contact.NameInfo.DisplayName = Text(msg, 0x3001);
			contact.NameInfo.Initials = Text(msg, 0x3A0A);
			contact.NameInfo.Nickname = Text(msg, 0x3A4F);
			contact.NameInfo.GivenName = Text(msg, 0x3A06);
			contact.NameInfo.MiddleName = Text(msg, 0x3A44);
			contact.NameInfo.Surname = Text(msg, 0x3A11);

			contact.ProfessionalInfo.CompanyName = Text(msg, 0x3A16);
			contact.ProfessionalInfo.DepartmentName = Text(msg, 0x3A18);
			contact.ProfessionalInfo.ManagerName = Text(msg, 0x3A4E);
			contact.ProfessionalInfo.OfficeLocation = Text(msg, 0x3A19);
			contact.ProfessionalInfo.Profession = Text(msg, 0x3A46);
			contact.ProfessionalInfo.Title = Text(msg, 0x3A17);
			contact.ProfessionalInfo.Assistant = Text(msg, 0x3A30);

			contact.PersonalInfo.PersonalHomePage = Text(msg, 0x3A50);
			contact.PersonalInfo.BusinessHomePage = Text(msg, 0x3A51);
			contact.PersonalInfo.SpouseName = Text(msg, 0x3A48);
			contact.PersonalInfo.Children = TextList(msg, 0x3A58);

			ContactTelephones phones = contact.Telephones;
			phones.AssistantTelephoneNumber = Text(msg, 0x3A2E);
			phones.Business2TelephoneNumber = Text(msg, 0x3A1B);
			phones.BusinessTelephoneNumber = Text(msg, 0x3A08);
			phones.CallbackTelephoneNumber = Text(msg, 0x3A02);
			phones.CarTelephoneNumber = Text(msg, 0x3A1E);
			phones.CompanyMainTelephoneNumber = Text(msg, 0x3A57);
			phones.Home2TelephoneNumber = Text(msg, 0x3A2F);
			phones.HomeTelephoneNumber = Text(msg, 0x3A09);
			phones.IsdnNumber = Text(msg, 0x3A2D);
			phones.MobileTelephoneNumber = Text(msg, 0x3A1C);
			phones.OtherTelephoneNumber = Text(msg, 0x3A1F);
			phones.PagerTelephoneNumber = Text(msg, 0x3A21);
			phones.PrimaryTelephoneNumber = Text(msg, 0x3A1A);
			phones.RadioTelephoneNumber = Text(msg, 0x3A1D);
			phones.TelexNumber = Text(msg, 0x3A2C);
			phones.TtyTddPhoneNumber = Text(msg, 0x3A4B);

			ContactElectronicAddresses electronic = contact.ElectronicAddresses;
			electronic.BusinessFax.FaxNumber = Text(msg, 0x3A24);
			electronic.HomeFax.FaxNumber = Text(msg, 0x3A25);
			electronic.Email1.DisplayName = Text(msg, NamedPropertyTags.PidLidEmail1DisplayName.Id);
			electronic.Email1.EmailAddress = Text(msg, NamedPropertyTags.PidLidEmail1EmailAddress.Id);
			electronic.Email2.DisplayName = Text(msg, NamedPropertyTags.PidLidEmail2DisplayName.Id);
			electronic.Email2.EmailAddress = Text(msg, NamedPropertyTags.PidLidEmail2EmailAddress.Id);
			electronic.Email3.DisplayName = Text(msg, NamedPropertyTags.PidLidEmail3DisplayName.Id);
			electronic.Email3.EmailAddress = Text(msg, NamedPropertyTags.PidLidEmail3EmailAddress.Id);

			ContactPhysicalAddress work = contact.PhysicalAddresses.WorkAddress;
			work.Address = Text(msg, NamedPropertyTags.PidLidWorkAddress.Id);
			work.Street = Text(msg, 0x3A29);
			work.City = Text(msg, 0x3A27);
			work.StateOrProvince = Text(msg, 0x3A28);
			work.PostalCode = Text(msg, 0x3A2A);
			work.Country = Text(msg, 0x3A26);
			work.PostOfficeBox = Text(msg, PropertyTags.PR_POST_OFFICE_BOX_W.Id);
			work.CountryCode = Text(msg, NamedPropertyTags.PidLidWorkAddressCountryCode.Id);

			ContactPhysicalAddress home = contact.PhysicalAddresses.HomeAddress;
			home.Address = Text(msg, NamedPropertyTags.PidLidHomeAddress.Id);
			home.Street = Text(msg, 0x3A5D);
			home.City = Text(msg, 0x3A59);
			home.StateOrProvince = Text(msg, HomeState.Id);
			home.PostalCode = Text(msg, 0x3A5B);
			home.Country = Text(msg, 0x3A5A);
			home.PostOfficeBox = Text(msg, HomePostOfficeBox.Id);
			home.CountryCode = Text(msg, NamedPropertyTags.PidLidHomeAddressCountryCode.Id);

			ContactPhysicalAddress other = contact.PhysicalAddresses.OtherAddress;
			other.Address = Text(msg, NamedPropertyTags.PidLidOtherAddress.Id);
			other.Street = Text(msg, 0x3A63);
			other.City = Text(msg, 0x3A5F);
			other.StateOrProvince = Text(msg, 0x3A62);
			other.PostalCode = Text(msg, 0x3A61);
			other.Country = Text(msg, 0x3A60);
			other.PostOfficeBox = Text(msg, OtherPostOfficeBox.Id);
			other.CountryCode = Text(msg, NamedPropertyTags.PidLidOtherAddressCountryCode.Id);

			contact.Events.Birthday = Local(msg.Contact.Birthday);
			contact.Events.WeddingAnniversary = Local(msg.Contact.WeddingAnniversary);
			return contact;
		}

		/// <summary>
		/// The plain-text body as stored (PR_BODY); MsgReader's BodyText adds a line end.
		/// </summary>
		private static string Body(MsgStorage.Message msg)
		{
			return msg.GetMapiProperty("1000") as string;
		}

		/// <summary>A string property by id (named properties by their id in the set).</summary>
		private static string Text(MsgStorage.Message msg, ushort id)
		{
			object value = msg.GetMapiProperty(id.ToString("X4"));
			if (value == null)
			{
				return null;
			}
			string text = value.ToString();
			return text.Length == 0 ? null : text;
		}

		/// <summary>
		/// A multi-valued string property, which MsgReader gives as one text joined with ", ".
		/// </summary>
		private static string[] TextList(MsgStorage.Message msg, ushort id)
		{
			string text = Text(msg, id);
			if (text == null)
			{
				return null;
			}
			return text.Split(new string[] { ", " }, StringSplitOptions.None);
		}
	}
}
