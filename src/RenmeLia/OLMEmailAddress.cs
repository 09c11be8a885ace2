namespace RenmeLia
{
	/// <summary>
	/// One address of an archive contact or attendee; the data classes hold it only in lists.
	/// </summary>
	public class OLMEmailAddress
	{
	}
}
