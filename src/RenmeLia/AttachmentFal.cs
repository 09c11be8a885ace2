namespace RenmeLia
{
	/// <summary>
	/// One attachment decoded from DXL: its file name and bytes.
	/// </summary>
	public class AttachmentFal
	{
		public string filename { get; set; }
		public byte[] filedata { get; set; }
	}
}
