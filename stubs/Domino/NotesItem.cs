// Stands in for the Notes client's item object. In the database file an item is
//   <item name="..."> followed by its values, each one element of one kind:
//   <text>, <number>, <datetime> (xs:dateTime, e.g. 2024-03-04T09:30:00), <richtext> (the
//   text), <mime> (one whole MIME entity, headers first, usually in CDATA) or
//   <file name="a.pdf"> (the attached bytes in base64).
// A list of values is the elements repeated, or wrapped in <textlist>, <numberlist> or
// <datetimelist>.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Domino
{
	public class NotesItem
	{
		internal readonly string type;

		internal readonly List<object> values;

		internal NotesItem(string name, string type, IEnumerable<object> values)
		{
			Name = name;
			this.type = type;
			this.values = new List<object>(values);
		}

		public string Name { get; }

		/// <summary>
		/// The values as an object[]: strings for text, rich text and MIME items (the MIME text
		/// as stored), double for numbers, DateTime for date-times, the file names for attached
		/// files.
		/// </summary>
		public object Values
		{
			get
			{
				return values.Select(v => v is NotesEmbeddedObject ? ((NotesEmbeddedObject)v).Name : v).ToArray();
			}
		}

		/// <summary>
		/// The top MIME entity of a MIME item; null for any other item.
		/// </summary>
		public NotesMIMEEntity GetMIMEEntity()
		{
			if (type != "mime" || values.Count == 0)
			{
				return null;
			}
			return NotesMIMEEntity.Parse((string)values[0]);
		}

		internal static NotesItem FromXml(XElement element)
		{
			string type = "text";
			List<object> values = new List<object>();
			foreach (XElement child in element.Elements())
			{
				IEnumerable<XElement> valueElements = child.Name.LocalName.EndsWith("list") ? child.Elements() : new[] { child };
				foreach (XElement valueElement in valueElements)
				{
					type = valueElement.Name.LocalName;
					if (type == "number")
					{
						values.Add(XmlConvert.ToDouble(valueElement.Value));
					}
					else if (type == "datetime")
					{
						values.Add(XmlConvert.ToDateTime(valueElement.Value, XmlDateTimeSerializationMode.RoundtripKind));
					}
					else if (type == "file")
					{
						values.Add(new NotesEmbeddedObject((string)valueElement.Attribute("name"), Convert.FromBase64String(valueElement.Value)));
					}
					else
					{
						values.Add(valueElement.Value);
					}
				}
			}
			return new NotesItem((string)element.Attribute("name"), type, values);
		}

		internal static NotesItem FromValue(string name, object value)
		{
			IEnumerable<object> given = value is string || !(value is IEnumerable) ? new[] { value } : ((IEnumerable)value).Cast<object>();
			given = given.Where(v => v != null).ToList();
			object first = given.FirstOrDefault();
			string type = "text";
			if (first is DateTime)
			{
				type = "datetime";
			}
			else if (first != null && Type.GetTypeCode(first.GetType()) >= TypeCode.SByte && Type.GetTypeCode(first.GetType()) <= TypeCode.Decimal)
			{
				type = "number";
			}
			List<object> values = new List<object>();
			foreach (object v in given)
			{
				if (type == "datetime")
				{
					values.Add((DateTime)v);
				}
				else if (type == "number")
				{
					values.Add(Convert.ToDouble(v));
				}
				else
				{
					values.Add(v.ToString());
				}
			}
			return new NotesItem(name, type, values);
		}

		internal XElement ToXml()
		{
			XElement element = new XElement("item", new XAttribute("name", Name));
			foreach (object value in values)
			{
				if (type == "number")
				{
					element.Add(new XElement(type, XmlConvert.ToString((double)value)));
				}
				else if (type == "datetime")
				{
					element.Add(new XElement(type, XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.RoundtripKind)));
				}
				else if (type == "mime")
				{
					element.Add(new XElement(type, new XCData((string)value)));
				}
				else if (type == "file")
				{
					NotesEmbeddedObject file = (NotesEmbeddedObject)value;
					element.Add(new XElement(type, new XAttribute("name", file.Name), Convert.ToBase64String(file.data)));
				}
				else
				{
					element.Add(new XElement(type, (string)value));
				}
			}
			return element;
		}
	}
}
