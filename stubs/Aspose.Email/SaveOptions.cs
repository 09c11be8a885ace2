// Stand-in for Aspose.Email's SaveOptions and MailMessageSaveType: the formats in which the
// program saves a MapiMessage (see MapiMessage.Save).
namespace Aspose.Email
{
	public enum MailMessageSaveType
	{
		EmlFormat,
		EmlxFormat,
		HtmlFormat,
		MHtmlFormat
	}

	public class SaveOptions
	{
		internal MailMessageSaveType SaveType;

		private SaveOptions(MailMessageSaveType saveType)
		{
			SaveType = saveType;
		}

		public static SaveOptions DefaultEml
		{
			get { return new SaveOptions(MailMessageSaveType.EmlFormat); }
		}

		public static SaveOptions CreateSaveOptions(MailMessageSaveType saveType)
		{
			return new SaveOptions(saveType);
		}
	}
}
