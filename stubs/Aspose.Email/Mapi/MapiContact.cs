// Stand-in for Aspose.Email's MapiContact, its groups of fields and ContactSaveFormat. A contact
// is saved as MSG through MsgKit (read back by MsgFile) or as vCard 3.0 text written here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Aspose.Email.Mapi
{
	public enum ContactSaveFormat
	{
		Msg,
		VCard
	}

	/// <summary>
	/// Holds names, professional and personal details, phones, two faxes, three e-mail addresses,
	/// three postal addresses, two dates and a note. Aspose.Email's MapiContact also carries a
	/// photo, which this stub neither holds nor saves.
	/// </summary>
	public class MapiContact : IMapiMessageItem
	{
		public ContactNameInfo NameInfo { get; } = new ContactNameInfo();

		public ContactProfessionalInfo ProfessionalInfo { get; } = new ContactProfessionalInfo();

		public ContactPersonalInfo PersonalInfo { get; } = new ContactPersonalInfo();

		public ContactTelephones Telephones { get; } = new ContactTelephones();

		public ContactElectronicAddresses ElectronicAddresses { get; } = new ContactElectronicAddresses();

		public ContactPhysicalAddresses PhysicalAddresses { get; } = new ContactPhysicalAddresses();

		public ContactEvents Events { get; } = new ContactEvents();

		public string Body { get; set; }

		public void Save(string fileName, ContactSaveFormat format)
		{
			if (format == ContactSaveFormat.VCard)
			{
				File.WriteAllText(fileName, ToVCard(), new UTF8Encoding(false));
				return;
			}
			using (FileStream stream = File.Create(fileName))
			{
				MsgFile.WriteContact(this, stream, null, null);
			}
		}

		/// <summary>
		/// The display name, or the given, middle and surname joined when there is none.
		/// </summary>
		internal string FullName()
		{
			if (!string.IsNullOrEmpty(NameInfo.DisplayName))
			{
				return NameInfo.DisplayName;
			}
			List<string> parts = new List<string>();
			foreach (string part in new string[] { NameInfo.GivenName, NameInfo.MiddleName, NameInfo.Surname })
			{
				if (!string.IsNullOrEmpty(part))
				{
					parts.Add(part);
				}
			}
			return string.Join(" ", parts);
		}

		private string ToVCard()
		{
			VCardWriter v = new VCardWriter();
			v.Line("BEGIN", "VCARD");
			v.Line("VERSION", "3.0");
			v.Structured("N", NameInfo.Surname, NameInfo.GivenName, NameInfo.MiddleName, "", "");
			v.Line("FN", VCardWriter.Escape(FullName()));
			v.Text("NICKNAME", NameInfo.Nickname);
			if (!string.IsNullOrEmpty(ProfessionalInfo.CompanyName) || !string.IsNullOrEmpty(ProfessionalInfo.DepartmentName))
			{
				v.Structured("ORG", ProfessionalInfo.CompanyName, ProfessionalInfo.DepartmentName);
			}
			v.Text("TITLE", ProfessionalInfo.Title);
			v.Text("ROLE", ProfessionalInfo.Profession);
			v.Text("X-MS-MANAGER", ProfessionalInfo.ManagerName);
			v.Text("X-MS-ASSISTANT", ProfessionalInfo.Assistant);
			v.Text("X-MS-OFFICE-LOCATION", ProfessionalInfo.OfficeLocation);
			v.Text("TEL;TYPE=WORK,VOICE", Telephones.BusinessTelephoneNumber);
			v.Text("TEL;TYPE=WORK,VOICE", Telephones.Business2TelephoneNumber);
			v.Text("TEL;TYPE=HOME,VOICE", Telephones.HomeTelephoneNumber);
			v.Text("TEL;TYPE=HOME,VOICE", Telephones.Home2TelephoneNumber);
			v.Text("TEL;TYPE=CELL", Telephones.MobileTelephoneNumber);
			v.Text("TEL;TYPE=CAR", Telephones.CarTelephoneNumber);
			v.Text("TEL;TYPE=PAGER", Telephones.PagerTelephoneNumber);
			v.Text("TEL;TYPE=ISDN", Telephones.IsdnNumber);
			v.Text("TEL;TYPE=PREF", Telephones.PrimaryTelephoneNumber);
			v.Text("TEL;TYPE=VOICE", Telephones.OtherTelephoneNumber);
			v.Text("TEL;TYPE=X-ASSISTANT", Telephones.AssistantTelephoneNumber);
			v.Text("TEL;TYPE=X-CALLBACK", Telephones.CallbackTelephoneNumber);
			v.Text("TEL;TYPE=X-COMPANY", Telephones.CompanyMainTelephoneNumber);
			v.Text("TEL;TYPE=X-RADIO", Telephones.RadioTelephoneNumber);
			v.Text("TEL;TYPE=X-TELEX", Telephones.TelexNumber);
			v.Text("TEL;TYPE=X-TTYTDD", Telephones.TtyTddPhoneNumber);
			v.Text("TEL;TYPE=WORK,FAX", ElectronicAddresses.BusinessFax.FaxNumber);
			v.Text("TEL;TYPE=HOME,FAX", ElectronicAddresses.HomeFax.FaxNumber);
			foreach (ContactEmailAddress email in new ContactEmailAddress[] { ElectronicAddresses.Email1, ElectronicAddresses.Email2, ElectronicAddresses.Email3 })
			{
				v.Text("EMAIL;TYPE=INTERNET", email.EmailAddress);
			}
			Address(v, "HOME", PhysicalAddresses.HomeAddress);
			Address(v, "WORK", PhysicalAddresses.WorkAddress);
			Address(v, "POSTAL", PhysicalAddresses.OtherAddress);
			v.Text("URL", PersonalInfo.PersonalHomePage);
			v.Text("URL;TYPE=WORK", PersonalInfo.BusinessHomePage);
			v.Text("X-MS-SPOUSE", PersonalInfo.SpouseName);
			if (PersonalInfo.Children != null)
			{
				foreach (string child in PersonalInfo.Children)
				{
					v.Text("X-MS-CHILD", child);
				}
			}
			if (Events.Birthday != DateTime.MinValue)
			{
				v.Line("BDAY", Events.Birthday.ToString("yyyy-MM-dd"));
			}
			if (Events.WeddingAnniversary != DateTime.MinValue)
			{
				v.Line("X-MS-ANNIVERSARY", Events.WeddingAnniversary.ToString("yyyy-MM-dd"));
			}
			v.Text("NOTE", Body);
			v.Line("END", "VCARD");
			return v.ToString();
		}

		private static void Address(VCardWriter v, string type, ContactPhysicalAddress address)
		{
			if (!string.IsNullOrEmpty(address.Street) || !string.IsNullOrEmpty(address.City) || !string.IsNullOrEmpty(address.StateOrProvince) || !string.IsNullOrEmpty(address.PostalCode) || !string.IsNullOrEmpty(address.Country) || !string.IsNullOrEmpty(address.PostOfficeBox))
			{
				v.Structured("ADR;TYPE=" + type, address.PostOfficeBox, "", address.Street, address.City, address.StateOrProvince, address.PostalCode, address.Country);
			}
			v.Text("LABEL;TYPE=" + type, address.Address);
		}
	}

	/// <summary>vCard 3.0 lines (RFC 2426): escaped values, folded at 75 characters, CRLF.</summary>
	internal class VCardWriter
	{
		private StringBuilder text = new StringBuilder();

		public void Line(string name, string value)
		{
			string line = name + ":" + value;
			while (line.Length > 75)
			{
				text.Append(line.Substring(0, 75)).Append("\r\n");
				line = " " + line.Substring(75);
			}
			text.Append(line).Append("\r\n");
		}

		/// <summary>A single-value line; nothing is written for an empty value.</summary>
		public void Text(string name, string value)
		{
			if (!string.IsNullOrEmpty(value))
			{
				Line(name, Escape(value));
			}
		}

		/// <summary>A line of ';'-separated parts.</summary>
		public void Structured(string name, params string[] parts)
		{
			string[] escaped = new string[parts.Length];
			for (int i = 0; i < parts.Length; i++)
			{
				escaped[i] = Escape(parts[i] ?? "");
			}
			Line(name, string.Join(";", escaped));
		}

		internal static string Escape(string value)
		{
			return value.Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\r\n", "\\n").Replace("\n", "\\n").Replace("\r", "\\n");
		}

		public override string ToString()
		{
			return text.ToString();
		}
	}

	public class ContactNameInfo
	{
		public string DisplayName { get; set; }

		public string Initials { get; set; }

		public string Nickname { get; set; }

		public string GivenName { get; set; }

		public string MiddleName { get; set; }

		public string Surname { get; set; }
	}

	public class ContactProfessionalInfo
	{
		public string CompanyName { get; set; }

		public string DepartmentName { get; set; }

		public string ManagerName { get; set; }

		public string OfficeLocation { get; set; }

		public string Profession { get; set; }

		public string Title { get; set; }

		public string Assistant { get; set; }
	}

	public class ContactPersonalInfo
	{
		public string PersonalHomePage { get; set; }

		public string BusinessHomePage { get; set; }

		public string SpouseName { get; set; }

		public string[] Children { get; set; }
	}

	public class ContactTelephones
	{
		public string AssistantTelephoneNumber { get; set; }

		public string Business2TelephoneNumber { get; set; }

		public string BusinessTelephoneNumber { get; set; }

		public string CallbackTelephoneNumber { get; set; }

		public string CarTelephoneNumber { get; set; }

		public string CompanyMainTelephoneNumber { get; set; }

		public string Home2TelephoneNumber { get; set; }

		public string HomeTelephoneNumber { get; set; }

		public string IsdnNumber { get; set; }

		public string MobileTelephoneNumber { get; set; }

		public string OtherTelephoneNumber { get; set; }

		public string PagerTelephoneNumber { get; set; }

		public string PrimaryTelephoneNumber { get; set; }

		public string RadioTelephoneNumber { get; set; }

		public string TelexNumber { get; set; }

		public string TtyTddPhoneNumber { get; set; }
	}

	public class ContactElectronicAddresses
	{
		public ContactEmailAddress Email1 { get; } = new ContactEmailAddress();

		public ContactEmailAddress Email2 { get; } = new ContactEmailAddress();

		public ContactEmailAddress Email3 { get; } = new ContactEmailAddress();

		public ContactFax HomeFax { get; } = new ContactFax();

		public ContactFax BusinessFax { get; } = new ContactFax();
	}

	public class ContactEmailAddress
	{
		public string DisplayName { get; set; }

		public string EmailAddress { get; set; }
	}

	public class ContactFax
	{
		public string FaxNumber { get; set; }
	}

	public class ContactPhysicalAddresses
	{
		public ContactPhysicalAddress HomeAddress { get; } = new ContactPhysicalAddress();

		public ContactPhysicalAddress WorkAddress { get; } = new ContactPhysicalAddress();

		public ContactPhysicalAddress OtherAddress { get; } = new ContactPhysicalAddress();
	}

	/// <summary>One postal address; Address is the whole address as one text.</summary>
	public class ContactPhysicalAddress
	{
		public string Address { get; set; }

		public string Street { get; set; }

		public string City { get; set; }

		public string StateOrProvince { get; set; }

		public string PostalCode { get; set; }

		public string Country { get; set; }

		public string CountryCode { get; set; }

		public string PostOfficeBox { get; set; }
	}

	/// <summary>DateTime.MinValue means the date is not set.</summary>
	public class ContactEvents
	{
		public DateTime Birthday { get; set; }

		public DateTime WeddingAnniversary { get; set; }
	}
}
