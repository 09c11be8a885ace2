using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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

		[Fact]
		public void ParseDxlDocument_ClosesEachHotspotChildWithItsOwnTag()
		{
			string[] lines =
			{
				"<definition>",
				"<item name='Notes'><extinfodata><hotspotresource name='h'><p>one</p><b>two</b><a>three</a><font value='four'/><par>five</par></hotspotresource></extinfodata></item>",
				"</definition>"
			};
			dxlfiledataobject parsed = new DxlConverter().ParseDxlDocument(lines);

			Assert.Equal("_EosdHtmlRtf:name = \"h\" ><p>one</p><b>two</b><a>three</a>four<p>five</p>" + Environment.NewLine, parsed.dxldata.Single(d => d.Key == "Notes").Value);
		}

		[Fact]
		public void ReplaceListedTokens_ReplacesEveryListedToken()
		{
			object[] args = { "alpha beta", new List<string> { "beta" }, "gamma", "-" };
			typeof(DxlConverter).GetMethod("ReplaceListedTokens", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);

			Assert.Equal("alpha gamma", args[0]);
		}

		[Fact]
		public void SanitizeText_KeepsEachTransliterationAndFoldsCounterpartsAlike()
		{
			DxlConverter converter = new DxlConverter();

			// The string table stand-in gives "s" and the id, so these are search entries 2364 and 6838.
			Assert.Equal("s2382", converter.SanitizeText("s2364"));
			Assert.Equal(converter.SanitizeText("s3908"), converter.SanitizeText("s6838"));
		}
	}
}
