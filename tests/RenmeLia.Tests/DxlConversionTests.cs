using System;
using System.Linq;
using System.Text;
using DxlConversion;
using Xunit;

namespace RenmeLia.Tests
{
	public class DxlConversionTests
	{
		static string B64(string s) => Convert.ToBase64String(Encoding.UTF8.GetBytes(s));

		[Fact]
		public void ParseDxlDocument_ReadsRichTextWholeAndAttachments()
		{
			string[] lines =
			{
				"<?xml version='1.0'?>",
				"<definition datafilepath='memo'>",
				"<item name='Body'><richtext>" + B64("Hello there, quarterly figures attached.") + "</richtext></item>",
				"<item name='Subject'><defaultvalue>Figures</defaultvalue></item>",
				"<item name='attachments'><rendition><representation value='a.txt'><data>" + B64("abc") + "</data></representation></rendition></item>",
				"</definition>"
			};
			dxlfiledataobject parsed = new DxlConverter().ParseDxlDocument(lines);

			Assert.Equal("memo", parsed.doctype);
			Assert.Equal("Hello there, quarterly figures attached.", parsed.dxldata.Single(d => d.Key == "Body").Value);
			Assert.Equal("Figures", parsed.dxldata.Single(d => d.Key == "Subject").Value);
			Assert.Equal("abc", Encoding.UTF8.GetString(parsed.Attachments.Single(a => a.filename == "a.txt").filedata));
		}

		[Fact]
		public void ParseDxlDocument_ReturnsNullOnBrokenXml()
		{
			Assert.Null(new DxlConverter().ParseDxlDocument(new[] { "<definition><item name='x'>" }));
		}
	}
}
