namespace RenmeLia
{
	/// <summary>
	/// One parsed Notes recipient: display name, address and the text it was read from.
	/// </summary>
	public class NSFEmailAddress
	{
		public string Name { get; set; }
		public string Address { get; set; }
		public string DisplayString { get; set; }
	}
}
