// Stands in for the program's obfuscated helper (namespace FQaOw6jmPCr1E0lpYw), which is not in
// the project. SaveData hands it a message saved as MSG for the two formats that only hidden
// strings name (method keys 17802 and 17832, file extensions 43284 and 43296). What those
// formats are is not known, so for both it writes the plainest form of the message: its header
// lines and body as plain text.
using System.IO;
using System.Text;
using Aspose.Email.Mapi;

namespace RenmeLia.FQaOw6jmPCr1E0lpYw
{
	public class EWA5Ms0F71ky7gme41
	{
		/// <summary>Prepares the helper; the plain-text form needs nothing prepared.</summary>
		public void fNqnoqVEFv()
		{
		}

		/// <summary>Writes the message saved at msgPath to destPath, whatever the method.</summary>
		public void U6NngoMGZc(string msgPath, string method, string destPath)
		{
			File.WriteAllText(destPath, PDFCreator.MessageText(MapiMessage.FromFile(msgPath)), new UTF8Encoding(false));
		}
	}
}
