namespace RenmeLia
{
	/// <summary>
	/// One parsed DXL field: the item name, its text and the element it came from.
	/// </summary>
	public class NodeDataValue
	{
		public string Key { get; set; }
		public string Value { get; set; }
		public string type { get; set; }
	}
}
