namespace RenmeLia
{
	/// <summary>
	/// The HTML and plain-text bodies taken from a Notes body item; both stay null until set.
	/// </summary>
	public class NSFMessageBody
	{
		public string HTMLBody { get; set; }
		public string TextBody { get; set; }
	}
}
