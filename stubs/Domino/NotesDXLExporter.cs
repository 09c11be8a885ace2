// Stands in for the Notes client's DXL exporter. Export writes a document as XML in the
// vocabulary the program's DXL parser reads: a <definition> root holding one
// <item name="..."> per item, with <richtext> (the text in base64), <datetime> or
// <defaultvalue> values, and attached files under <item name="attachments">.
using System;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Domino
{
	public class NotesDXLExporter
	{
		/// <summary>
		/// Kept for the callers; the database files hold no Notes bitmaps to convert.
		/// </summary>
		public bool ConvertNotesbitmapsToGIF { get; set; }

		public string Export(NotesDocument document)
		{
			XElement definition = new XElement("definition");
			XElement representations = new XElement("rendition");
			foreach (NotesItem item in document.items)
			{
				XElement element = new XElement("item", new XAttribute("name", item.Name));
				foreach (object value in item.values)
				{
					if (item.type == "file")
					{
						NotesEmbeddedObject file = (NotesEmbeddedObject)value;
						representations.Add(new XElement("representation", new XAttribute("value", file.Name), new XElement("data", Convert.ToBase64String(file.data))));
					}
					else if (item.type == "richtext")
					{
						element.Add(new XElement("richtext", Convert.ToBase64String(Encoding.UTF8.GetBytes((string)value))));
					}
					else if (item.type == "datetime")
					{
						element.Add(new XElement("datetime", XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.RoundtripKind)));
					}
					else if (item.type == "number")
					{
						element.Add(new XElement("defaultvalue", XmlConvert.ToString((double)value)));
					}
					else
					{
						element.Add(new XElement("defaultvalue", (string)value));
					}
				}
				if (item.type != "file")
				{
					definition.Add(element);
				}
			}
			if (representations.HasElements)
			{
				definition.Add(new XElement("item", new XAttribute("name", "attachments"), representations));
			}
			return "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" + definition.ToString();
		}
	}
}
