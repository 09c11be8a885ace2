// Stand-in for Aspose.Email's License class. There is no licence key here: SetLicense reads the
// stream it is given to the end and unlocks nothing.
using System.IO;

namespace Aspose.Email
{
	public class License
	{
		public void SetLicense(Stream stream)
		{
			using (StreamReader reader = new StreamReader(stream, System.Text.Encoding.UTF8, true, 4096, true))
			{
				reader.ReadToEnd();
			}
		}
	}
}
