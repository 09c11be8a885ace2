namespace RenmeLia
{
	/// <summary>
	/// One row of the export dialog's format list.
	/// </summary>
	public class ExportDataOption
	{
		public bool exportcheck { get; set; }
		public string ExportOption { get; set; }
		public string ExportDesc { get; set; }
	}
}
