/*
 * Carries one extracted body: its type string, encoding text and content. All three are null until
 * set.
 */
namespace RenmeLia
{
	public class messageBody
	{
		public string messagetype
		{
			get
			{
				return this._messagetype;
			}
			set
			{
				this._messagetype = value;
			}
		}

		public string MessageBody
		{
			get
			{
				return this._messageBody;
			}
			set
			{
				this._messageBody = value;
			}
		}

		public string encoding
		{
			get
			{
				return this._encoding;
			}
			set
			{
				this._encoding = value;
			}
		}

		private string _messagetype;

		private string _messageBody;

		private string _encoding;
	}
}
