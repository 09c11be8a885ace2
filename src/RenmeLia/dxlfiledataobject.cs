/*
 * Holds one file's name, a doctype string, its NodeDataValue list, two attachment lists and its
 * messageBody list. Each is a settable property over a plain field. No constructor creates the
 * lists, so each is null until assigned.
 */
using System.Collections.Generic;

namespace RenmeLia
{
	public class dxlfiledataobject
	{
		public string filename
		{
			get
			{
				return this._filename;
			}
			set
			{
				this._filename = value;
			}
		}

		public string doctype
		{
			get
			{
				return this._doctype;
			}
			set
			{
				this._doctype = value;
			}
		}

		/// <summary>
		/// dxldata is the list type that ExtractMessageBodies and GetBodyText scan.
		/// </summary>
		public List<NodeDataValue> dxldata
		{
			get
			{
				return this._dxldata;
			}
			set
			{
				this._dxldata = value;
			}
		}

		public List<AttachmentRef> attachmentref
		{
			get
			{
				return this._attachmentref;
			}
			set
			{
				this._attachmentref = value;
			}
		}

		public List<AttachmentFal> Attachments
		{
			get
			{
				return this._attachments;
			}
			set
			{
				this._attachments = value;
			}
		}

		/// <summary>
		/// Body holds items of the type that ExtractMessageBodies returns.
		/// </summary>
		public List<messageBody> Body
		{
			get
			{
				return this._body;
			}
			set
			{
				this._body = value;
			}
		}

		private string _filename;

		private string _doctype;

		private List<NodeDataValue> _dxldata;

		private List<AttachmentRef> _attachmentref;

		private List<AttachmentFal> _attachments;

		private List<messageBody> _body;
	}
}
