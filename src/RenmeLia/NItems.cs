namespace RenmeLia
{
	/// <summary>
	/// One Notes item: its name and its value as text.
	/// </summary>
	public class NItems
	{
		public string Name { get; set; }
		public string Value { get; set; }
	}
}
