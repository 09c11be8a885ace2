namespace RenmeLia
{
	/// <summary>
	/// One row of the map between a Notes name and its internet address.
	/// </summary>
	public class SmtpContact
	{
		public string cn_address { get; set; }
		public string smtp_address { get; set; }
	}
}
