/*
 * Turns lists of NodeDataValue key/value pairs into message text. ExtractMessageBodies splits a
 * matching value into pieces and builds messageBody items, reading the type and encoding from
 * marker lines. GetBodyText picks one value for a requested node name, cuts it at a start marker
 * and cleans it with RemoveMarkersAndTrim. NormalizeDate re-renders date text in the current
 * culture's format. Both extractors pass every value through ExtractFirstToken before testing its
 * key, and all markers, patterns and formats come from StringLookup.kR2cFJps1S by number. ToAscii
 * uses no shared state.
 */
using StringTable;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using RenmeLia;

namespace DxlConversion
{
	internal partial class DxlConverter
	{
		/// <summary>
		/// Returns one messageBody per matching value, or an empty list. Only Nodename equal to the
		/// 10510 string is handled, so any other name gives an empty list whatever NDV holds.
		/// </summary>
		public List<messageBody> ExtractMessageBodies(List<NodeDataValue> NDV, string Nodename)
		{
			// With RemoveEmptyEntries below, empty pieces between adjacent separators are dropped
			// before the pieces are scanned.
			string[] separator = new string[]
			{
				StringLookup.kR2cFJps1S(9258)
			};
			List<messageBody> list = new List<messageBody>();
			foreach (NodeDataValue nodeDataValue in NDV)
			{
				string key = nodeDataValue.Key.ToLower();
				string text = nodeDataValue.Value;
				text = this.ExtractFirstToken(text);
				// The lowered key only has to contain the lowered name, so surrounding text and
				// letter case in the key do not matter. Nodename itself must equal the looked-up
				// string exactly.
				if (key.Contains(Nodename.ToLower()) && Nodename == StringLookup.kR2cFJps1S(10510))
				{
					// Values of this type skip piece parsing: one body is stored with this same
					// type string as messagetype and an empty encoding.
					if (nodeDataValue.type == StringLookup.kR2cFJps1S(10302))
					{
						// The emptiness test reads the raw Value, but the processed text is
						// stored. The key must equal the 10522 string exactly.
						if (!string.IsNullOrEmpty(nodeDataValue.Value.ToString()) && key == StringLookup.kR2cFJps1S(10522))
						{
							messageBody messageBody = new messageBody();
							messageBody.messagetype = StringLookup.kR2cFJps1S(10302);
							messageBody.encoding = "";
							messageBody.MessageBody = text.ToString();
							list.Add(messageBody);
						}
					}
					else
					{
						// ExtractFirstToken runs a second time here, on its own output.
						text = this.ExtractFirstToken(text);
						string[] array = text.Split(separator, StringSplitOptions.RemoveEmptyEntries);
						StringBuilder stringBuilder = new StringBuilder();
						// flag turns on at the first piece holding the type marker. Earlier pieces
						// are dropped, and later ones feed the body.
						bool flag = false;
						string encoding = "";
						string type = "";
						foreach (string text2 in array)
						{
							string text3 = text2;
							// Encoding pieces are checked on every pass and are not cleared, so
							// the last match sets encoding. Once flag is set, such a piece also
							// lands in the body.
							if (text3.ToLower().Contains(StringLookup.kR2cFJps1S(10534)))
							{
								Regex regex = new Regex(StringLookup.kR2cFJps1S(10590));
								Match match = regex.Match(text3.ToLower());
								// If the first pattern fails, a newline is added and a second
								// pattern is tried. That newline stays on the piece if it is
								// appended below.
								if (!match.Success)
								{
									regex = new Regex(StringLookup.kR2cFJps1S(10658));
									text3 += Environment.NewLine;
									match = regex.Match(text3.ToLower());
								}
								if (match.Success)
								{
									string text4 = match.Value;
									text4 = text4.Replace(StringLookup.kR2cFJps1S(10534), "");
									// Emptiness is tested after only the marker is removed, so a
									// remainder that trims to nothing still overwrites encoding
									// with empty text.
									if (!string.IsNullOrEmpty(text4))
									{
										text4 = text4.Replace(StringLookup.kR2cFJps1S(4258), "");
										text4 = text4.Trim();
										encoding = text4;
									}
								}
							}
							// Only the first piece holding the type marker is parsed for a type;
							// later ones are plain body text.
							if (!flag && text3.ToLower().Contains(StringLookup.kR2cFJps1S(10728)))
							{
								Regex regex2 = new Regex(StringLookup.kR2cFJps1S(10758));
								Match match2 = regex2.Match(text3.ToLower());
								if (!match2.Success)
								{
									regex2 = new Regex(StringLookup.kR2cFJps1S(10800));
									text3 += Environment.NewLine;
									match2 = regex2.Match(text3.ToLower());
								}
								if (match2.Success)
								{
									string text5 = match2.Value;
									text5 = text5.Replace(StringLookup.kR2cFJps1S(10728), "");
									text5 = text5.Replace(StringLookup.kR2cFJps1S(4258), "");
									text5 = text5.Trim();
									// Exact, case-sensitive comparisons are made in order against
									// text taken from a lowered piece. A value containing the
									// 11090 string is kept as is. Anything else gets the 11116
									// value, which stops body collection.
									if (text5 == StringLookup.kR2cFJps1S(10844))
									{
										type = StringLookup.kR2cFJps1S(10874);
									}
									else if (text5 == StringLookup.kR2cFJps1S(10894))
									{
										type = StringLookup.kR2cFJps1S(10916);
									}
									else if (text5 == StringLookup.kR2cFJps1S(10928))
									{
										type = StringLookup.kR2cFJps1S(10290);
									}
									else if (text5 == StringLookup.kR2cFJps1S(10952))
									{
										type = StringLookup.kR2cFJps1S(10994);
									}
									else if (text5 == StringLookup.kR2cFJps1S(11026))
									{
										type = StringLookup.kR2cFJps1S(10302);
									}
									else if (text5 == StringLookup.kR2cFJps1S(11056))
									{
										type = StringLookup.kR2cFJps1S(11078);
									}
									else if (text5.ToLower().Contains(StringLookup.kR2cFJps1S(11090)))
									{
										type = text5;
									}
									else
									{
										type = StringLookup.kR2cFJps1S(11116);
									}
									// Clears the type piece, so it adds only an empty line to the
									// body.
									text3 = "";
								}
								// flag is set even when neither pattern matched, so later pieces
								// are collected under whatever type holds.
								flag = true;
							}
							// Example: pieces A, T (the type piece) and B give an empty line, then
							// B, each followed by Environment.NewLine. A is dropped.
							if (flag && type != StringLookup.kR2cFJps1S(11116))
							{
								stringBuilder.Append(text3 + Environment.NewLine);
							}
						}
						// The cleared type piece alone appends a newline, so any value whose type
						// differs from the 11116 value yields a body, even one with no text after
						// the type piece.
						if (!string.IsNullOrEmpty(stringBuilder.ToString()))
						{
							messageBody item = new messageBody
							{
								messagetype = type,
								encoding = encoding,
								MessageBody = stringBuilder.ToString()
							};
							list.Add(item);
						}
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Returns input that is null, empty or at most 6 characters long unchanged; for example
		/// "123456" comes back as is. Otherwise it returns DateTime.ToString in the current
		/// culture, or empty text when parsing fails.
		/// </summary>
		public string NormalizeDate(string parsedateString)
		{
			if (!string.IsNullOrEmpty(parsedateString) && parsedateString.Length > 6)
			{
				DateTime dateTime = default(DateTime);
				try
				{
					try
					{
						string[] separator = new string[]
						{
							StringLookup.kR2cFJps1S(11134),
							StringLookup.kR2cFJps1S(11142),
							StringLookup.kR2cFJps1S(11150)
						};
						// The shortened text is written back before parsing, so the fallback works
						// on it. Text made only of separators yields no pieces, and the [0] index
						// then throws into the fallback.
						parsedateString = parsedateString.Split(separator, StringSplitOptions.RemoveEmptyEntries)[0];
						dateTime = DateTime.Parse(parsedateString);
						// This path skips ToLocalTime, which the last fallback calls.
						parsedateString = dateTime.ToString();
					}
					catch
					{
						string s = "";
						// Keeps the text before the first comma and swaps the 4640 string for the
						// 3844 string before trying exact formats.
						if (parsedateString.Contains(StringLookup.kR2cFJps1S(4018)) && parsedateString.Contains(StringLookup.kR2cFJps1S(4640)))
						{
							if (parsedateString.Contains(StringLookup.kR2cFJps1S(4018)))
							{
								s = parsedateString.Split(new char[]
								{
									','
								})[0];
							}
							if (s.Contains(StringLookup.kR2cFJps1S(4640)))
							{
								s = s.Replace(StringLookup.kR2cFJps1S(4640), StringLookup.kR2cFJps1S(3844));
							}
							try
							{
								// A null provider means the current culture. On failure, the text
								// before the first space is tried with a second format, and a
								// failure there is swallowed.
								dateTime = DateTime.ParseExact(s, StringLookup.kR2cFJps1S(11166), null);
							}
							catch
							{
								if (s.Contains(' '))
								{
									s = s.Split(new char[]
									{
										' '
									})[0];
									try
									{
										dateTime = DateTime.ParseExact(s, StringLookup.kR2cFJps1S(11200), null);
									}
									catch
									{
									}
								}
							}
							// If both exact parses fail, dateTime is still default(DateTime), and
							// empty text is returned as for any other failed attempt.
							parsedateString = dateTime == default(DateTime) ? "" : dateTime.ToString();
						}
						else
						{
							// DateTime.Parse gives an Unspecified kind for text with no zone, and
							// ToLocalTime treats that kind as UTC, so such values shift by the
							// machine's offset.
							DateTime dateTime2 = DateTime.Parse(parsedateString);
							dateTime2 = dateTime2.ToLocalTime();
							parsedateString = dateTime2.ToString();
						}
					}
				}
				catch
				{
					// A failure in the last fallback's parse ends here with empty text.
					parsedateString = "";
				}
			}
			return parsedateString;
		}

		/// <summary>
		/// Encoding.ASCII replaces each character it cannot encode with '?', so "café" becomes
		/// "caf?". A null argument throws from GetBytes.
		/// </summary>
		public string ToAscii(string parsedatastring)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(parsedatastring);
			byte[] bytes2 = Encoding.Convert(Encoding.UTF8, Encoding.ASCII, bytes);
			return Encoding.ASCII.GetString(bytes2);
		}

		/// <summary>
		/// Returns the cleaned value for the requested name, or empty text when nothing matches.
		/// The named branches stop at the first matching item. The generic branch keeps scanning,
		/// so there the last match wins.
		/// </summary>
		public string GetBodyText(List<NodeDataValue> NDV, string Nodename)
		{
			string text = "";
			foreach (NodeDataValue nodeDataValue in NDV)
			{
				string text2 = nodeDataValue.Key.ToLower();
				string text3 = nodeDataValue.Value;
				text3 = this.ExtractFirstToken(text3);
				// Each named branch needs the lowered key to contain the lowered name and Nodename
				// to equal one fixed string. It swaps the 9258 and 9266 strings (here also 11238)
				// for the 3844 string, cuts from the first start marker and hands the rest to
				// RemoveMarkersAndTrim.
				if (text2.Contains(Nodename.ToLower()) && Nodename == StringLookup.kR2cFJps1S(11220))
				{
					text3 = text3.Replace(StringLookup.kR2cFJps1S(11238), StringLookup.kR2cFJps1S(3844));
					text3 = text3.Replace(StringLookup.kR2cFJps1S(9258), StringLookup.kR2cFJps1S(3844));
					text3 = text3.Replace(StringLookup.kR2cFJps1S(9266), StringLookup.kR2cFJps1S(3844));
					text = text3;
					// This branch searches for the name's own string but strips the 11244 string.
					// Without the marker, the whole replaced text is kept.
					if (text3.Contains(StringLookup.kR2cFJps1S(11220)))
					{
						try
						{
							text = text3.Substring(text3.IndexOf(StringLookup.kR2cFJps1S(11220)));
						}
						catch
						{
						}
					}
					text = this.RemoveMarkersAndTrim(text, StringLookup.kR2cFJps1S(11244));
					break;
				}
				if (text2.Contains(Nodename.ToLower()) && Nodename == StringLookup.kR2cFJps1S(11264))
				{
					text3 = text3.Replace(StringLookup.kR2cFJps1S(9258), StringLookup.kR2cFJps1S(3844));
					text3 = text3.Replace(StringLookup.kR2cFJps1S(9266), StringLookup.kR2cFJps1S(3844));
					text = text3;
					// This branch searches for the 11292 string but strips the 11320 string.
					if (text3.Contains(StringLookup.kR2cFJps1S(11292)))
					{
						try
						{
							text = text3.Substring(text3.IndexOf(StringLookup.kR2cFJps1S(11292)));
						}
						catch
						{
						}
					}
					text = this.RemoveMarkersAndTrim(text, StringLookup.kR2cFJps1S(11320));
					break;
				}
				if (text2.Contains(Nodename.ToLower()) && Nodename == StringLookup.kR2cFJps1S(11350))
				{
					text3 = text3.Replace(StringLookup.kR2cFJps1S(9258), StringLookup.kR2cFJps1S(3844));
					text3 = text3.Replace(StringLookup.kR2cFJps1S(9266), StringLookup.kR2cFJps1S(3844));
					text = text3;
					if (text3.Contains(StringLookup.kR2cFJps1S(11366)))
					{
						try
						{
							text = text3.Substring(text3.IndexOf(StringLookup.kR2cFJps1S(11366)));
						}
						catch
						{
						}
					}
					text = this.RemoveMarkersAndTrim(text, StringLookup.kR2cFJps1S(11366));
					break;
				}
				if (text2.Contains(Nodename.ToLower()) && Nodename == StringLookup.kR2cFJps1S(11376))
				{
					text3 = text3.Replace(StringLookup.kR2cFJps1S(9258), StringLookup.kR2cFJps1S(3844));
					text3 = text3.Replace(StringLookup.kR2cFJps1S(9266), StringLookup.kR2cFJps1S(3844));
					text = text3;
					if (text3.Contains(StringLookup.kR2cFJps1S(11392)))
					{
						try
						{
							text = text3.Substring(text3.IndexOf(StringLookup.kR2cFJps1S(11392)));
						}
						catch
						{
						}
					}
					text = this.RemoveMarkersAndTrim(text, StringLookup.kR2cFJps1S(11392));
					break;
				}
				if (text2.Contains(Nodename.ToLower()) && Nodename == StringLookup.kR2cFJps1S(11410))
				{
					text3 = text3.Replace(StringLookup.kR2cFJps1S(9258), StringLookup.kR2cFJps1S(3844));
					text3 = text3.Replace(StringLookup.kR2cFJps1S(9266), StringLookup.kR2cFJps1S(3844));
					text = text3;
					if (text3.Contains(StringLookup.kR2cFJps1S(11436)))
					{
						try
						{
							text = text3.Substring(text3.IndexOf(StringLookup.kR2cFJps1S(11436)));
						}
						catch
						{
						}
					}
					text = this.RemoveMarkersAndTrim(text, StringLookup.kR2cFJps1S(11436));
					break;
				}
				if (text2.Contains(Nodename.ToLower()) && Nodename == StringLookup.kR2cFJps1S(11464))
				{
					text3 = text3.Replace(StringLookup.kR2cFJps1S(9258), StringLookup.kR2cFJps1S(3844));
					text3 = text3.Replace(StringLookup.kR2cFJps1S(9266), StringLookup.kR2cFJps1S(3844));
					text = text3;
					if (text3.Contains(StringLookup.kR2cFJps1S(11488)))
					{
						try
						{
							text = text3.Substring(text3.IndexOf(StringLookup.kR2cFJps1S(11488)));
						}
						catch
						{
						}
					}
					text = this.RemoveMarkersAndTrim(text, StringLookup.kR2cFJps1S(11488));
					// Only this branch also applies NormalizeDate, so text longer than 6
					// characters that no attempt parses comes back empty.
					text = this.NormalizeDate(text);
					break;
				}
				// This branch also requires the lowered key to start with the name, so a key that
				// only contains it can fall to the generic branch. Two markers are tried in order;
				// with neither present, the replaced text is returned uncut.
				if (text2.Contains(Nodename.ToLower()) && Nodename == StringLookup.kR2cFJps1S(11502) && text2.ToLower().StartsWith(Nodename.ToLower()))
				{
					text3 = text3.Replace(StringLookup.kR2cFJps1S(9258), StringLookup.kR2cFJps1S(3844));
					text3 = text3.Replace(StringLookup.kR2cFJps1S(9266), StringLookup.kR2cFJps1S(3844));
					if (text3.Contains(StringLookup.kR2cFJps1S(11514)))
					{
						try
						{
							text = text3.Substring(text3.IndexOf(StringLookup.kR2cFJps1S(11514)));
						}
						catch
						{
						}
						text = this.RemoveMarkersAndTrim(text, StringLookup.kR2cFJps1S(11514));
						break;
					}
					if (text3.Contains(StringLookup.kR2cFJps1S(11532)))
					{
						try
						{
							text = text3.Substring(text3.IndexOf(StringLookup.kR2cFJps1S(11532)));
						}
						catch
						{
						}
						text = this.RemoveMarkersAndTrim(text, StringLookup.kR2cFJps1S(11532));
						break;
					}
					text = text3;
					break;
				}
				else if (nodeDataValue.Key.Contains(Nodename))
				{
					// The generic branch compares the original key case-sensitively and never
					// breaks, so a later matching item overwrites text.
					text3 = text3.Replace(StringLookup.kR2cFJps1S(9258), StringLookup.kR2cFJps1S(3844));
					text3 = text3.Replace(StringLookup.kR2cFJps1S(9266), StringLookup.kR2cFJps1S(3844));
					text = text3;
					// Items of the 10182 type go through NormalizeDate, skip marker removal and
					// keep the scan going.
					if (nodeDataValue.type == StringLookup.kR2cFJps1S(10182))
					{
						try
						{
							text = this.NormalizeDate(text);
							continue;
						}
						catch
						{
							continue;
						}
					}
					// Other matches strip the lowered name itself as the marker.
					text = this.RemoveMarkersAndTrim(text, Nodename.ToLower());
				}
			}
			return text;
		}

		/// <summary>
		/// splitSeparators holds the fixed marker strings that cut decoded rich text; entries starts empty.
		/// </summary>
		public DxlConverter()
		{
			this.splitSeparators = new string[]
			{
				StringLookup.kR2cFJps1S(11546),
				StringLookup.kR2cFJps1S(11572),
				StringLookup.kR2cFJps1S(11598),
				StringLookup.kR2cFJps1S(11628),
				StringLookup.kR2cFJps1S(11660),
				StringLookup.kR2cFJps1S(11688),
				StringLookup.kR2cFJps1S(11736),
				StringLookup.kR2cFJps1S(11762),
				StringLookup.kR2cFJps1S(11788),
				StringLookup.kR2cFJps1S(11814),
				StringLookup.kR2cFJps1S(11840),
				StringLookup.kR2cFJps1S(11866),
				StringLookup.kR2cFJps1S(11892),
				StringLookup.kR2cFJps1S(11924),
				StringLookup.kR2cFJps1S(11968),
				StringLookup.kR2cFJps1S(12010),
				StringLookup.kR2cFJps1S(12058)
			};
			this.entries = new List<string>();
		}

		private string[] markers;

		private List<string> entries;
	}
}
