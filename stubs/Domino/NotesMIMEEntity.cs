// Stands in for the Notes client's MIME entity object: one part of a MIME item, parsed by
// MimeKit, walked through its parent, first child and next sibling.
using System.IO;
using MimeKit;

namespace Domino
{
	/// <summary>
	/// The content transfer encoding of a part (MimeKit's names).
	/// </summary>
	public enum MimeEncoding
	{
		Default,
		SevenBit,
		EightBit,
		Binary,
		Base64,
		QuotedPrintable,
		UUEncode
	}

	public class NotesMIMEEntity
	{
		private readonly MimeEntity entity;

		private readonly NotesMIMEEntity parent;

		private readonly int index;

		private NotesMIMEEntity(MimeEntity entity, NotesMIMEEntity parent, int index)
		{
			this.entity = entity;
			this.parent = parent;
			this.index = index;
		}

		internal static NotesMIMEEntity Parse(string text)
		{
			using (MemoryStream stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(text)))
			{
				return new NotesMIMEEntity(MimeEntity.Load(stream), null, 0);
			}
		}

		/// <summary>
		/// The media type, e.g. "text" or "multipart".
		/// </summary>
		public string ContentType
		{
			get
			{
				return entity.ContentType.MediaType;
			}
		}

		/// <summary>
		/// The media subtype, e.g. "plain", "html" or "alternative".
		/// </summary>
		public string ContentSubType
		{
			get
			{
				return entity.ContentType.MediaSubtype;
			}
		}

		/// <summary>
		/// The content as stored, still in its transfer encoding (base64 stays base64); for a
		/// multipart the preamble.
		/// </summary>
		public string ContentAsText
		{
			get
			{
				MimePart part = entity as MimePart;
				if (part == null)
				{
					Multipart multipart = entity as Multipart;
					return multipart == null ? null : multipart.Preamble;
				}
				if (part.Content == null)
				{
					return "";
				}
				using (MemoryStream stream = new MemoryStream())
				{
					part.Content.WriteTo(stream);
					return (part.ContentType.CharsetEncoding ?? System.Text.Encoding.UTF8).GetString(stream.ToArray());
				}
			}
		}

		/// <summary>
		/// The charset of the content, e.g. "utf-8"; null when the part names none.
		/// </summary>
		public string Charset
		{
			get
			{
				return entity.ContentType.Charset;
			}
		}

		public MimeEncoding Encoding
		{
			get
			{
				MimePart part = entity as MimePart;
				if (part == null)
				{
					return MimeEncoding.Default;
				}
				return (MimeEncoding)System.Enum.Parse(typeof(MimeEncoding), part.ContentTransferEncoding.ToString());
			}
		}

		public NotesMIMEEntity GetFirstChildEntity()
		{
			Multipart multipart = entity as Multipart;
			if (multipart == null || multipart.Count == 0)
			{
				return null;
			}
			return new NotesMIMEEntity(multipart[0], this, 0);
		}

		public NotesMIMEEntity GetNextSibling()
		{
			if (parent == null || index + 1 >= ((Multipart)parent.entity).Count)
			{
				return null;
			}
			return new NotesMIMEEntity(((Multipart)parent.entity)[index + 1], parent, index + 1);
		}

		public NotesMIMEEntity GetParentEntity()
		{
			return parent;
		}
	}
}
