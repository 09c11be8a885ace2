/*
 * Turns a set of text lines holding an XML export into a dxlfiledataobject that carries a doctype,
 * a list of NodeDataValue entries and a list of AttachmentFal files, plus helpers that flatten
 * rich content into HTML-like text. ParseDxlDocument joins the lines, loads them into an
 * XmlDocument and walks the root element. Each value it finds becomes a key/value/type entry
 * through CreateNodeData. Embedded base64 is decoded with DecodeBase64Text or DecodeBase64Bytes,
 * and extinfodata content goes through ExtractNodeText, which recurses and calls
 * FormatElementMarkup for hotspotresource elements. The splitSeparators field is the one piece of
 * instance state, read when rich text is split, while ReplaceListedTokens and RemoveMarkersAndTrim
 * are standalone string cleaners.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using RenmeLia;

namespace DxlConversion
{
    internal partial class DxlConverter
    {
        /// <summary>
        /// Separators used by ParseDxlDocument to split decoded richtext, after which only the
        /// first non-empty piece is kept.
        /// </summary>
        private string[] splitSeparators;

        /// <summary>
        /// Removes potential conflicts and garbage characters
        /// </summary>
        static void ReplaceListedTokens(ref string e, List<string> o, string x, string y)
        {
            // Any exception thrown from here on is swallowed; because e is passed by ref, the
            // caller keeps whatever value e held when the exception occurred.
            try
            {
                // A null or empty input is left exactly as it is, so it is not even trimmed.
                if (!string.IsNullOrEmpty(e))
                {
                    // Each listed control character, and also '/', '(' and ')', becomes a single
                    // space, so the length never changes at this step; for example "a(b)/c"
                    // becomes "a b  c".
                    e = e.Replace('\b', ' ').Replace('\0', ' ')
                    .Replace('\t', ' ')
                    .Replace('\r', ' ')
                    .Replace('\a', ' ')
                    .Replace('\v', ' ')
                    .Replace('\u0002', ' ')
                    .Replace('/', ' ')
                    .Replace('\u0003', ' ')
                    .Replace('(', ' ')
                    .Replace(')', ' ')
                    .Replace('\u0014', ' ')
                    .Replace('\u001b', ' ')
                    .Replace('\u0010', ' ')
                    .Replace('\u0012', ' ')
                    .Replace('\u0015', ' ')
                    .Replace('\u0019', ' ')
                    .Replace('\u0004', ' ')
                    .Replace('\u0011', ' ')
                    .Replace('\u0016', ' ')
                    .Replace('\u000f', ' ')
                    .Replace('\u0019', ' ')
                    .Replace('\u000e', ' ')
                    .Replace('\u0012', ' ')
                    .Replace('\u0013', ' ');

                    // If o is null, reading Count throws and the outer catch ends the method,
                    // leaving e with the character replacements applied but not trimmed.
                    if (o.Count > 0)
                    {
                        for (int i = 0; i < o.Count; i++)
                        {
                            // The per-entry try lets one bad entry, such as a null string that
                            // makes Replace throw, be skipped without stopping the remaining
                            // entries.
                            try
                            {
                                // Entries equal to y are excluded, and so are empty strings, which
                                // string.Replace would reject with an exception.
                                if (o[i] != y && o[i] != "")
                                {
                                    // Replacements run in list order, so later entries see text
                                    // already changed by earlier ones; with o = ["b"] and x = "X",
                                    // "a b  c" becomes "a X  c".
                                    e = e.Replace(o[i], x);
                                }
                            }
                            catch { }
                        }
                    }
                    // Trimming happens only after every replacement, so leading or trailing spaces
                    // created by the steps above are removed as well.
                    e = e.Trim();
                }
            }
            catch { }
        }

        /// <summary>
        /// Invalid base64 makes Convert.FromBase64String throw a FormatException, which propagates
        /// to the caller; ParseDxlDocument catches it and returns null.
        /// </summary>
        public string DecodeBase64Text(string data) //Decoding and removing NULL byte.
        {
            // Convert.FromBase64String already skips whitespace, so turning line feeds into spaces
            // leaves the decoded bytes unchanged.
            data = data.Replace('\n', ' ');
            byte[] encodedDataAsBytes = System.Convert.FromBase64String(data);
            // UTF8 is the static Encoding property reached through ASCIIEncoding, so the bytes are
            // decoded as UTF-8, not ASCII.
            return System.Text.ASCIIEncoding.UTF8.GetString(encodedDataAsBytes).Replace('\0', ' ');
        }

        /// <summary>
        /// Unlike DecodeBase64Text, the input is decoded as it is, with no line-feed replacement
        /// and no text conversion, and the raw bytes are returned.
        /// </summary>
        public byte[] DecodeBase64Bytes(string data)
        {
            return System.Convert.FromBase64String(data);
        }

        public NodeDataValue CreateNodeData(string key, string value, string type)
        {
            // The third argument is stored in the lowercase type member; ParseDxlDocument always
            // passes the element name of the node the value came from.
            NodeDataValue av = new NodeDataValue() { Key = key, Value = value, type = type };
            return av;
        }

        /// <summary>
        /// The result starts with the node's name and href attribute pairs followed by "&gt;", with
        /// no element name in front, so it reads as the tail of an opening tag; for a node with
        /// name="x" and child &lt;b&gt;hi&lt;/b&gt; it yields: name = "x"
        /// &gt;&lt;b&gt;hi&lt;/b&gt;.
        /// </summary>
        public string FormatElementMarkup(XmlNode xmlNode)
        {
            string returnObj = "";
            string attributes = "";
            if (xmlNode.Attributes.Count > 0)
            {
                // Attributes other than name and href are dropped, and the ones kept appear in
                // document order, each followed by a trailing space.
                for (int l = 0; l < xmlNode.Attributes.Count; l++)
                {
                    XmlAttribute xmlAttribute = xmlNode.Attributes[l];
                    string a = xmlAttribute.Name;
                    if (a == "name")
                    {
                        attributes = attributes + xmlAttribute.Name + " = \"" + xmlAttribute.Value + "\" ";
                    }
                    else if (a == "href")
                    {
                        attributes = attributes + xmlAttribute.Name + " = \"" + xmlAttribute.Value + "\" ";
                    }
                }
            }
            // The ">" is appended even when no attributes were kept, so the result always starts
            // with it in that case.
            returnObj = returnObj + attributes + ">";
            // Only direct children are visited; anything nested deeper is copied as raw InnerXml
            // inside the child's wrapper, not walked.
            foreach (XmlNode xmlNode2 in xmlNode.ChildNodes)
            {
                if (xmlNode2.Name == "table")
                {
                    string text = xmlNode2.InnerXml;
                    // The builder starts with twice the text's length as capacity; the text is
                    // passed to ReplaceInBuilder with "\r" and an empty string before the CDATA
                    // markers are stripped.
                    text = ReplaceInBuilder(new StringBuilder(text, text.Length * 2), "\r", "");
                    text = text.Replace("<![CDATA[", "");
                    text = text.Replace("]]>", "");
                    // "]]>" is removed before "]]", so the second call only catches bracket pairs
                    // that were not followed by ">".
                    text = text.Replace("]]", "");
                    returnObj = returnObj + "<table>" + text + "</table>";
                }
                else if (xmlNode2.Name == "p")
                {
                    string text2 = xmlNode2.InnerXml;
                    text2 = ReplaceInBuilder(new StringBuilder(text2, text2.Length * 2), "\r", "");
                    text2 = text2.Replace("<![CDATA[", "");
                    text2 = text2.Replace("]]>", "");
                    text2 = text2.Replace("]]", "");
                    returnObj = returnObj + "<p>" + text2 + "</p>";
                }
                else if (xmlNode2.Name == "b")
                {
                    string text3 = xmlNode2.InnerXml;
                    text3 = ReplaceInBuilder(new StringBuilder(text3, text3.Length * 2), "\r", "");
                    text3 = text3.Replace("<![CDATA[", "");
                    text3 = text3.Replace("]]>", "");
                    text3 = text3.Replace("]]", "");
                    returnObj = returnObj + "<b>" + text3 + "</b>";
                }
                else if (xmlNode2.Name == "a")
                {
                    string text4 = xmlNode2.InnerXml;
                    text4 = ReplaceInBuilder(new StringBuilder(text4, text4.Length * 2), "\r", "");
                    text4 = text4.Replace("<![CDATA[", "");
                    text4 = text4.Replace("]]>", "");
                    text4 = text4.Replace("]]", "");
                    returnObj = returnObj + "<a>" + text4 + "</a>";
                }
                else if (xmlNode2.Name == "font")
                {
                    // A font child contributes only the value of its "value" attribute, with no
                    // tags; if several such attributes were present the last one would win, and
                    // none gives an empty string.
                    string text5 = "";
                    if (xmlNode2.Attributes.Count > 0)
                    {
                        for (int m = 0; m < xmlNode2.Attributes.Count; m++)
                        {
                            XmlAttribute xmlAttribute2 = xmlNode2.Attributes[m];
                            if (xmlAttribute2.Name == "value")
                            {
                                text5 = xmlAttribute2.Value;
                            }
                        }
                    }
                    returnObj = returnObj + text5;
                }
                else
                {
                    // Any child not named above, including plain text nodes, is wrapped in <p>
                    // tags like a p element.
                    string text6 = xmlNode2.InnerXml;
                    text6 = ReplaceInBuilder(new StringBuilder(text6, text6.Length * 2), "\r", "");
                    text6 = text6.Replace("<![CDATA[", "");
                    text6 = text6.Replace("]]>", "");
                    text6 = text6.Replace("]]", "");
                    returnObj = returnObj + "<p>" + text6 + "</p>";
                }
            }
            return returnObj;
        }

        /// <summary>
        /// Walks the children of a node recursively and builds HTML-like text; text nodes have the
        /// name "#text" and no children, so they fall to the final branch and contribute their
        /// InnerText. For &lt;b&gt;hi&lt;/b&gt; the recursion returns "hi" plus a newline, so the
        /// caller appends "&lt;b&gt;hi", a newline, "&lt;/b&gt;" and another newline.
        /// </summary>
        public string ExtractNodeText(XmlNode xmlNode)
        {
            string text = "";
            // flag is set once to true and not changed in this method, so every branch that checks
            // it appends a newline after its output.
            bool flag = true;
            foreach (XmlNode xmlNode2 in xmlNode.ChildNodes)
            {
                if (xmlNode2.Name == "center")
                {
                    // A center element with no children adds nothing at all, not even a newline,
                    // unlike every other branch.
                    if (xmlNode2.HasChildNodes)
                    {
                        text += ExtractNodeText(xmlNode2);
                        if (flag)
                        {
                            text += Environment.NewLine;
                        }
                    }
                }
                else if (xmlNode2.Name == "break")
                {
                    // A break element only contributes a newline; its content is ignored.
                    if (flag)
                    {
                        text += Environment.NewLine;
                    }
                }
                else if (xmlNode2.Name == "sup")
                {
                    // sup and sub keep only their plain InnerText, so any markup inside them is
                    // flattened and no wrapper tag is written.
                    text += xmlNode2.InnerText;
                    if (flag)
                    {
                        text += Environment.NewLine;
                    }
                }
                else if (xmlNode2.Name == "sub")
                {
                    text += xmlNode2.InnerText;
                    if (flag)
                    {
                        text += Environment.NewLine;
                    }
                }
                else if (xmlNode2.Name == "anchorlink")
                {
                    // The anchorlink wrapper is kept so it can be matched by the cleanup at the
                    // end of the method.
                    if (xmlNode2.HasChildNodes)
                    {
                        text = text + "<anchorlink>" + ExtractNodeText(xmlNode2) + "</anchorlink>";
                    }
                    else
                    {
                        text = text + "<anchorlink>" + xmlNode2.InnerText + "</anchorlink>";
                    }
                    if (flag)
                    {
                        text += Environment.NewLine;
                    }
                }
                else if (xmlNode2.Name == "small")
                {
                    // small writes no tag of its own; if the recursive result is empty it falls
                    // back to the raw InnerText.
                    if (xmlNode2.HasChildNodes)
                    {
                        string text2 = ExtractNodeText(xmlNode2);
                        if (string.IsNullOrEmpty(text2))
                        {
                            text += xmlNode2.InnerText;
                        }
                        else
                        {
                            text += text2;
                        }
                    }
                    else
                    {
                        text += xmlNode2.InnerText;
                    }
                    if (flag)
                    {
                        text += Environment.NewLine;
                    }
                }
                else if (xmlNode2.Name == "textproperties")
                {
                    if (xmlNode2.HasChildNodes)
                    {
                        text += ExtractNodeText(xmlNode2);
                    }
                    if (flag)
                    {
                        text += Environment.NewLine;
                    }
                }
                else if (xmlNode2.Name == "hotspotresource")
                {
                    // hotspotresource is the one element handed to FormatElementMarkup, which
                    // keeps table, p, b and a children as tags instead of recursing.
                    if (xmlNode2.HasChildNodes)
                    {
                        text += FormatElementMarkup(xmlNode2);
                    }
                    if (flag)
                    {
                        text += Environment.NewLine;
                    }
                }
                else if (xmlNode2.Name == "i")
                {
                    // If recursion yields nothing, the text is added without the <i> wrapper; u
                    // and b below follow the same pattern with their own tags.
                    if (xmlNode2.HasChildNodes)
                    {
                        string text3 = ExtractNodeText(xmlNode2);
                        if (string.IsNullOrEmpty(text3))
                        {
                            text += xmlNode2.InnerText;
                        }
                        else
                        {
                            text = text + "<i>" + text3 + "</i>";
                        }
                    }
                    else
                    {
                        // A childless i element is wrapped around its InnerXml, which is empty for
                        // an element without children, so the result is an empty "<i></i>"; the u
                        // and b leaf branches use InnerText instead.
                        text = text + "<i>" + xmlNode2.InnerXml + "</i>";
                    }
                    if (flag)
                    {
                        text += Environment.NewLine;
                    }
                }
                else if (xmlNode2.Name == "u")
                {
                    if (xmlNode2.HasChildNodes)
                    {
                        string text4 = ExtractNodeText(xmlNode2);
                        if (string.IsNullOrEmpty(text4))
                        {
                            text += xmlNode2.InnerText;
                        }
                        else
                        {
                            text = text + "<u>" + text4 + "</u>";
                        }
                    }
                    else
                    {
                        text = text + "<u>" + xmlNode2.InnerText + "</u>";
                    }
                    if (flag)
                    {
                        text += Environment.NewLine;
                    }
                }
                else if (xmlNode2.Name == "b")
                {
                    if (xmlNode2.HasChildNodes)
                    {
                        string text5 = ExtractNodeText(xmlNode2);
                        if (string.IsNullOrEmpty(text5))
                        {
                            text += xmlNode2.InnerText;
                        }
                        else
                        {
                            text = text + "<b>" + text5 + "</b>";
                        }
                    }
                    else
                    {
                        text = text + "<b>" + xmlNode2.InnerText + "</b>";
                    }
                    if (flag)
                    {
                        text += Environment.NewLine;
                    }
                }
                else if (xmlNode2.Name == "font")
                {
                    // Only name and href attributes are copied into the font tag, each written as
                    // key = "value" with a trailing space.
                    string text6 = "";
                    if (xmlNode2.Attributes.Count > 0)
                    {
                        for (int i = 0; i < xmlNode2.Attributes.Count; i++)
                        {
                            XmlAttribute xmlAttribute = xmlNode2.Attributes[i];
                            string name = xmlAttribute.Name;
                            if (name == "name")
                            {
                                text6 = text6 + xmlAttribute.Name + " = \"" + xmlAttribute.Value + "\" ";
                            }
                            else if (name == "href")
                            {
                                text6 = text6 + "href = \"" + xmlAttribute.Value + "\" ";
                            }
                        }
                    }
                    if (xmlNode2.HasChildNodes)
                    {
                        // The font tag is written self-closed and then followed by the content and
                        // a separate closing tag.
                        text = text + "<font " + text6 + "/>" + ExtractNodeText(xmlNode2) + "</font>";
                    }
                    else
                    {
                        text = text + "<font " + text6 + "/>" + xmlNode2.InnerText + "</font>";
                    }
                    if (flag)
                    {
                        text += Environment.NewLine;
                    }
                }
                else
                {
                    // Unrecognised elements and text nodes add their content with no wrapper,
                    // using InnerText when recursion produces an empty string.
                    if (xmlNode2.HasChildNodes)
                    {
                        string text7 = ExtractNodeText(xmlNode2);
                        if (string.IsNullOrEmpty(text7))
                        {
                            text += xmlNode2.InnerText;
                        }
                        else
                        {
                            text += text7;
                        }
                    }
                    else
                    {
                        text += xmlNode2.InnerText;
                    }
                    if (flag)
                    {
                        text += Environment.NewLine;
                    }
                }
            }
            // Every literal "<undefined />" is removed from the assembled text.
            text = text.Replace("<undefined />", "");
            // This drops an anchorlink whose recursive content was a single newline, for example
            // one holding only a break; only this exact form is matched.
            text = text.Replace("<anchorlink>" + Environment.NewLine + "</anchorlink>", "");
            return text;
        }

        /// <summary>
        /// Returns null when the joined text is not well-formed XML or when anything later in the
        /// walk throws, such as a bad base64 payload; otherwise it returns an object whose lists
        /// may be empty.
        /// </summary>
        public dxlfiledataobject ParseDxlDocument(string[] txtdxlcontents)
        {
            dxlfiledataobject dxlfiledataobject = new dxlfiledataobject();
            List<NodeDataValue> list = new List<NodeDataValue>();
            List<AttachmentFal> list2 = new List<AttachmentFal>();
            string doctype = "";
            string xml = "";
            StringBuilder stringBuilder = new StringBuilder();
            // Build XML from array
            foreach (string s in txtdxlcontents)
            {
                string line = s;
                // Every line that contains "xml version", in any letter case, is blanked out
                // whole, so a declaration is dropped together with anything else on that line.
                if (line.ToLower().Contains("xml version"))
                {
                    line = "";
                }
                // AppendLine keeps blanked lines as empty lines, so the line count of the input is
                // preserved in the joined text.
                stringBuilder.AppendLine(line);
            }
            xml = stringBuilder.ToString();

            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities referenced by the
            // document.
            xmlDocument.XmlResolver = null;
            try
            {
                xmlDocument.LoadXml(xml);
                // Only direct children of the document are examined, so the data is expected on a
                // root element named definition or datafilepath; any other root gives an object
                // with empty lists and no doctype.
                foreach (XmlNode xmlNode in xmlDocument.ChildNodes)
                {
                    if (xmlNode.Name == "definition")
                    {
                        foreach (XmlAttribute xmlAttribute in xmlNode.Attributes)
                        {
                            // If several attributes were named datafilepath, the last one would
                            // set doctype.
                            if (xmlAttribute.Name == "datafilepath")
                            {
                                doctype = xmlAttribute.Value;
                                dxlfiledataobject.doctype = doctype;
                            }
                        }
                        if (!xmlNode.HasChildNodes)
                            continue;
                        foreach (XmlNode xmlNode2 in xmlNode.ChildNodes)
                        {
                            // Children other than form, effectiveui and item are skipped without
                            // adding anything.
                            string unidType = xmlNode2.Name;
                            switch (unidType)
                            {
                                case "form":
                                    if (xmlNode2.HasChildNodes)
                                    {
                                        // Iterate child nodes
                                        foreach (XmlNode xmlNode3 in xmlNode2.ChildNodes)
                                        {
                                            // Within a form, each field, body, section, style and
                                            // control child records the InnerText of its
                                            // defaultvalue children, keyed by the container's
                                            // element name; other elements are ignored.
                                            switch (xmlNode3.Name)
                                            {
                                                case "field":
                                                    if (xmlNode3.HasChildNodes)
                                                    {
                                                        foreach (XmlNode xmlNode4 in xmlNode3.ChildNodes)
                                                        {
                                                            if (xmlNode4.Name == "defaultvalue")
                                                            {
                                                                list.Add(CreateNodeData("field", xmlNode4.InnerText, xmlNode4.Name));
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case "body":
                                                    if (xmlNode3.HasChildNodes)
                                                    {
                                                        foreach (XmlNode xmlNode5 in xmlNode3.ChildNodes)
                                                        {
                                                            if (xmlNode5.Name == "defaultvalue")
                                                            {
                                                                list.Add(CreateNodeData("body", xmlNode5.InnerText, xmlNode5.Name));
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case "section":
                                                    if (xmlNode3.HasChildNodes)
                                                    {
                                                        foreach (XmlNode xmlNode6 in xmlNode3.ChildNodes)
                                                        {
                                                            if (xmlNode6.Name == "defaultvalue")
                                                            {
                                                                list.Add(CreateNodeData("section", xmlNode6.InnerText, xmlNode6.Name));
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case "style":
                                                    if (xmlNode3.HasChildNodes)
                                                    {
                                                        foreach (XmlNode xmlNode7 in xmlNode3.ChildNodes)
                                                        {
                                                            if (xmlNode7.Name == "defaultvalue")
                                                            {
                                                                list.Add(CreateNodeData("style", xmlNode7.InnerText, xmlNode7.Name));
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case "control":
                                                    if (xmlNode3.HasChildNodes)
                                                    {
                                                        foreach (XmlNode xmlNode8 in xmlNode3.ChildNodes)
                                                        {
                                                            if (xmlNode8.Name == "defaultvalue")
                                                                list.Add(CreateNodeData("control", xmlNode8.InnerText, xmlNode8.Name));
                                                        }
                                                    }
                                                    break;
                                            }
                                        }
                                        continue;
                                    }
                                    continue;
                                case "effectiveui":

                                    // Each value child of effectiveui becomes an entry whose key
                                    // and type are both "value".
                                    if (xmlNode2.HasChildNodes)
                                    {
                                        foreach (XmlNode xmlNode9 in xmlNode2.ChildNodes)
                                        {
                                            if (xmlNode9.Name == "value")
                                            {
                                                list.Add(this.CreateNodeData("value", xmlNode9.InnerText, xmlNode9.Name));
                                            }
                                        }
                                    }
                                    continue;
                                case "item":
                                    // An item without attributes is skipped entirely.
                                    if (xmlNode2.Attributes.Count <= 0)
                                        continue;
                                    // Only the first attribute is compared, whatever its name; an
                                    // item whose first attribute value is "attachments" is read as
                                    // files, and every other item as field data.
                                    if (xmlNode2.Attributes[0].Value == "attachments")
                                    {
                                        if (xmlNode2.HasChildNodes)
                                        {
                                            foreach (XmlNode xmlNode10 in xmlNode2.ChildNodes)
                                            {
                                                if (xmlNode10.Name == "rendition" && xmlNode10.HasChildNodes)
                                                {
                                                    foreach (XmlNode xmlNode11 in xmlNode10.ChildNodes)
                                                    {
                                                        if (xmlNode11.Name == "representation" && xmlNode11.HasChildNodes)
                                                        {
                                                            // The file name comes from the representation's
                                                            // "value" attribute; if none is present the name
                                                            // stays empty, and if several were present the last
                                                            // would win.
                                                            string filename = "";
                                                            foreach (XmlAttribute xmlAttribute2 in xmlNode11.Attributes)
                                                            {
                                                                if (xmlAttribute2.Name == "value")
                                                                {
                                                                    filename = xmlAttribute2.Value;
                                                                }
                                                            }
                                                            // Each data child of a representation becomes its
                                                            // own AttachmentFal, so one representation with two
                                                            // data elements gives two files sharing one name.
                                                            foreach (XmlNode xmlNode12 in xmlNode11.ChildNodes)
                                                            {
                                                                if (xmlNode12.Name == "data")
                                                                {
                                                                    string string_ = xmlNode12.InnerText;
                                                                    // CDATA closing markers are stripped before
                                                                    // decoding; the base64 decoder tolerates whitespace
                                                                    // but not these characters.
                                                                    string_ = string_.Replace("]]>", "");
                                                                    string_ = string_.Replace("]]", "");
                                                                    // A payload that is not valid base64 throws here,
                                                                    // and the outer catch then discards the whole
                                                                    // result.
                                                                    byte[] array = DecodeBase64Bytes(string_);
                                                                    AttachmentFal av2 = new AttachmentFal();
                                                                    av2.filename = filename;
                                                                    av2.filedata = array;
                                                                    list2.Add(av2);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            continue;
                                        }
                                        continue;
                                    }
                                    else if (xmlNode2.HasChildNodes)
                                    {
                                        // Each richtext, defaultvalue, datetime or extinfodata
                                        // child adds one entry keyed by the item's first attribute
                                        // value; other children are skipped.
                                        foreach (XmlNode xmlNode13 in xmlNode2.ChildNodes)
                                        {
                                            if (xmlNode13.Name == "richtext")
                                            {
                                                string text = "";
                                                string string_2 = "";
                                                // richtext content is base64 text, decoded as UTF-8
                                                // with NUL characters turned into spaces before
                                                // further cleanup.
                                                text = this.DecodeBase64Text(xmlNode13.InnerText);
                                                text = this.ReplaceInBuilder(new StringBuilder(text, text.Length * 2), "\r", "");
                                                text = text.Replace("<![CDATA[", "");
                                                // RemoveEmptyEntries drops empty pieces; if nothing
                                                // is left, array2[0] throws and the whole parse
                                                // returns null through the outer catch.
                                                string[] array2 = text.Split(splitSeparators,
                                                    StringSplitOptions.RemoveEmptyEntries);
                                                // Only the text before the first separator match is
                                                // kept; for example, if the separators held "END",
                                                // "abcENDdef" would keep "abc".
                                                text = array2[0];
                                                // The key stays an empty string when the item has no
                                                // attributes.
                                                if (xmlNode2.Attributes.Count > 0)
                                                {
                                                    string_2 = xmlNode2.Attributes[0].Value.ToString();
                                                }
                                                list.Add(this.CreateNodeData(string_2, text, xmlNode13.Name));
                                                continue;
                                            }
                                            // defaultvalue and datetime are stored as their plain
                                            // InnerText without decoding.
                                            if (xmlNode13.Name == "defaultvalue")
                                            {
                                                string text2 = "";
                                                string string_3 = "";
                                                text2 = xmlNode13.InnerText;
                                                if (xmlNode2.Attributes.Count > 0)
                                                {
                                                    string_3 = xmlNode2.Attributes[0].Value.ToString();
                                                }
                                                list.Add(this.CreateNodeData(string_3, text2, xmlNode13.Name));
                                                continue;
                                            }
                                            if (xmlNode13.Name == "datetime")
                                            {
                                                string text3 = "";
                                                string string_4 = "";
                                                text3 = xmlNode13.InnerText;
                                                if (xmlNode2.Attributes.Count > 0)
                                                {
                                                    string_4 = xmlNode2.Attributes[0].Value.ToString();
                                                }
                                                list.Add(this.CreateNodeData(string_4, text3, xmlNode13.Name));
                                                continue;
                                            }
                                            if (xmlNode13.Name == "extinfodata")
                                            {
                                                string text4 = "";
                                                string string_5 = "";
                                                // The raw InnerXml is kept as a fallback in case the
                                                // recursive extraction produces no text.
                                                text4 = xmlNode13.InnerXml;
                                                if (xmlNode2.Attributes.Count > 0)
                                                {
                                                    string_5 = xmlNode2.Attributes[0].Value.ToString();
                                                }
                                                // Extracted text is prefixed with this marker;
                                                // comparing against the bare marker tells whether
                                                // ExtractNodeText returned anything.
                                                string text5 = "_EosdHtmlRtf:";
                                                text5 += this.ExtractNodeText(xmlNode13);
                                                if (text5 != "_EosdHtmlRtf:")
                                                {
                                                    list.Add(this.CreateNodeData(string_5, text5, xmlNode13.Name));
                                                }
                                                else
                                                {
                                                    // When extraction is empty, the raw inner XML is
                                                    // stored instead, without the marker.
                                                    list.Add(this.CreateNodeData(string_5, text4, xmlNode13.Name));
                                                }
                                            }
                                        }
                                        continue;
                                    }
                                    continue;
                            }
                        }
                    }
                    else if (xmlNode.Name == "datafilepath")
                    {
                        // For a root named datafilepath, doctype is set only when an attribute's
                        // value is exactly "activitylogdoc", whatever that attribute is called.
                        foreach (XmlAttribute xmlAttribute3 in xmlNode.Attributes)
                        {
                            if (xmlAttribute3.Value == "activitylogdoc")
                            {
                                doctype = xmlAttribute3.Value;
                                dxlfiledataobject.doctype = doctype;
                            }
                        }
                    }
                }
                // The lists are attached only after the walk completes, so a failure part-way
                // never returns a partly filled object.
                dxlfiledataobject.dxldata = list;
                dxlfiledataobject.Attachments = list2;
                return dxlfiledataobject;
            }
            catch
            {
                // Every failure, from malformed XML to bad base64 or an empty richtext split, ends
                // up here as a null return with no error details.
                return null;
            }
        }

        /// <summary>
        /// Removes unwanted characters and xml structure.
        /// </summary>
        public string RemoveMarkersAndTrim(string data, string c)
        {
            // "]]>" is removed first so that "]]" below only catches brackets left without a
            // following ">".
            data = data.Replace("]]>", "");
            data = data.Replace("]]", "");
            // string.Replace throws if c is null or empty, so c must be a non-empty string; every
            // occurrence of c is removed.
            data = data.Replace(c, "");
            // Trimming comes last, so whitespace that becomes leading or trailing once the markers
            // are removed is also stripped.
            data = data.Trim();
            return data;
        }
    }
}
