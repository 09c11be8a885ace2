/*
 * Turns mail documents from a Notes database into parts of an outgoing message: address item
 * values become NSFEmailAddress lists, the body item becomes HTML or text in an NSFMessageBody,
 * and WriteMimeFile assembles addresses, date, subject and extra headers into a MIME file. State
 * is held in fields set through the paired setters, and callers must set it before converting.
 * GetNSFEMails reads normalizeAddresses and smtpAddresses through NormalizeAddress.
 * BuildMessageBody prefers MIME entities. Failing those, it reads useDxlExport, and when that is
 * on it relies on ExportDocumentBody, which needs both the database and the DXL exporter set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Mail;
using System.Runtime.CompilerServices;
using System.Text;
using RenmeLia;
using Domino;
using LumiSoft.Net.Mime;

namespace NotesMailConversion
{
    internal partial class NotesItemConverter
    {
		private string basePath;

		/// <summary>
		/// Used by ExportDocumentBody to create a scratch document. If this or the exporter is
		/// null, DXL export yields an empty string.
		/// </summary>
		private NotesDatabase database;

		private NotesDXLExporter dxlExporter;

		/// <summary>
		/// Read by BuildMessageBody only when the body item has no MIME entity. It chooses between
		/// DXL export into HTMLBody and reading the item's values into TextBody.
		/// </summary>
		private bool useDxlExport;

		/// <summary>
		/// When true, GetNSFEMails passes each address that contains both marker strings through
		/// NormalizeAddress before parsing.
		/// </summary>
		private bool normalizeAddresses;

		/// <summary>
		/// Lookup table for NormalizeAddress. When it is null, that method strips every address
		/// instead of matching it.
		/// </summary>
		private List<SmtpContact> smtpAddresses;

		private string mailServer;

		public void SetBasePath(string e)
		{
			basePath = e;
		}

		public string GetBasePath()
		{
			return basePath;
		}

		public void SetDatabase(NotesDatabase e)
		{
			database = e;
		}

		public NotesDatabase GetDatabase()
		{
			return database;
		}

		public void SetDxlExporter(NotesDXLExporter e)
		{
			dxlExporter = e;
		}

		public NotesDXLExporter GetDxlExporter()
		{
			return dxlExporter;
		}

		public void SetUseDxlExport(bool e)
		{
			useDxlExport = e;
		}

		public bool GetUseDxlExport()
		{
			return useDxlExport;
		}

		public void SetNormalizeAddresses(bool e)
		{
			normalizeAddresses = e;
		}

		public bool GetNormalizeAddresses()
		{
			return normalizeAddresses;
		}

		public void SetSmtpAddresses(List<SmtpContact> e)
		{
			smtpAddresses = e;
		}

		public List<SmtpContact> GetSmtpAddresses()
		{
			return smtpAddresses;
		}

		public void SetMailServer(string e)
		{
			mailServer = e;
		}

		public string GetMailServer()
		{
			return mailServer;
		}

		/// <summary>
		/// Appends each backslash-separated segment of o to e with Path.Combine and skips empty
		/// segments. For example, e "out" and o "a\\b\" give segments "a", "", "b", "", so the
		/// result is "out" joined with "a" and "b". A null or empty o returns e unchanged.
		/// </summary>
		private string CombinePathParts(string e, string o)
		{
			if (!string.IsNullOrEmpty(o))
			{
				string[] array = o.Split(new char[1] { '\\' });
				foreach (string text in array)
				{
					if (!string.IsNullOrEmpty(text))
					{
						e = Path.Combine(e, text);
					}
				}
			}
			return e;
		}

		/// <summary>
		/// Writes the message to the file named by the first argument and returns that name; a
		/// failed write throws to the caller. Each address list is filled in its own try block, so
		/// one bad address drops the rest of that list only.
		/// </summary>
		private string WriteMimeFile(string e, List<NSFEmailAddress> o, List<NSFEmailAddress> x, List<NSFEmailAddress> y, List<NSFEmailAddress> @as, string by, string cb, object cg)
		{
			try
			{
				Mime mime = new Mime();
				MimeEntity mainEntity = mime.MainEntity;
				// Each header list is created before its input is checked. A null input list
				// therefore leaves an empty list rather than a missing one.
				mainEntity.From = new AddressList();
				if (o != null)
				{
					try
					{
						foreach (NSFEmailAddress item in o)
						{
							if (item != null)
							{
								mainEntity.From.Add(new MailboxAddress(item.Name, item.Address));
							}
						}
					}
					catch
					{
					}
				}
				mainEntity.To = new AddressList();
				if (x != null)
				{
					try
					{
						foreach (NSFEmailAddress item2 in x)
						{
							if (item2 != null)
							{
								mainEntity.To.Add(new MailboxAddress(item2.Name, item2.Address));
							}
						}
					}
					catch
					{
					}
				}
				mainEntity.Bcc = new AddressList();
				if (y != null)
				{
					try
					{
						foreach (NSFEmailAddress item3 in y)
						{
							if (item3 != null)
							{
								mainEntity.Bcc.Add(new MailboxAddress(item3.Name, item3.Address));
							}
						}
					}
					catch
					{
					}
				}
				mainEntity.Cc = new AddressList();
				if (@as != null)
				{
					try
					{
						foreach (NSFEmailAddress item4 in @as)
						{
							if (item4 != null)
							{
								mainEntity.Cc.Add(new MailboxAddress(item4.Name, item4.Address));
							}
						}
					}
					catch
					{
					}
				}
				// DateTime.Parse uses the current culture. A value it cannot read leaves Date
				// unset and does not stop the write.
				if (by != null && by != "")
				{
					try
					{
						mainEntity.Date = DateTime.Parse(by);
					}
					catch
					{
					}
				}
				if (cb != null)
				{
					mainEntity.Subject = cb;
				}
				// Each value from cg becomes its own header line under the same header name. If
				// the conversion throws partway, headers already added stay on the message.
				try
				{
					if (cg != null)
					{
						foreach (string item5 in ToStringList(cg))
						{
							mainEntity.Header.Add(StringTable.StringLookup.kR2cFJps1S(36034), item5);
						}
					}
				}
				catch
				{
				}
				// Failures here reach the caller, because the surrounding catch rethrows.
				mime.ToFile(e);
			}
			catch
			{
				throw;
			}
			return e;
		}

		/// <summary>
		/// Folds the 16 GUID bytes into one 32-bit value by XOR-ing its four 4-byte words, then
		/// formats it with the looked-up format string. For example, words 1, 2, 4 and 8 give 15.
		/// Different GUIDs can fold to the same value.
		/// </summary>
		public string GenerateUniqueId()
		{
			byte[] array = Guid.NewGuid().ToByteArray();
			uint num = BitConverter.ToUInt32(array, 0) ^ BitConverter.ToUInt32(array, 4) ^ BitConverter.ToUInt32(array, 8) ^ BitConverter.ToUInt32(array, 12);
			return num.ToString(StringTable.StringLookup.kR2cFJps1S(4704));
		}

		/// <summary>
		/// Returns e unchanged when no contact matches, and also when any step throws.
		/// </summary>
		private string NormalizeAddress(string e)
		{
			string result = e;
			try
			{
				if (GetSmtpAddresses() != null)
				{
					// Only the first contact whose cn_address equals e exactly is used.
					foreach (SmtpContact current in GetSmtpAddresses())
					{
						if (current.cn_address != null && current.cn_address == e)
						{
							// Keeps the text before the first '/' and removes two marker strings
							// from it.
							string text = e.Split(new char[1] { '/' })[0];
							text = text.Replace(StringTable.StringLookup.kR2cFJps1S(36056), "");
							text = text.Replace(StringTable.StringLookup.kR2cFJps1S(36066), "");
							// With an SMTP address, the result wraps that address between two
							// looked-up strings after the cleaned name. Without one, the cleaned
							// name alone is returned.
							if (!string.IsNullOrEmpty(current.smtp_address))
							{
								result = text + StringTable.StringLookup.kR2cFJps1S(36076) + current.smtp_address + StringTable.StringLookup.kR2cFJps1S(1524);
								break;
							}
							result = text;
							break;
						}
					}
				}
				else
				{
					// With no table loaded, the same split and strip is applied to any input, not
					// only to known contacts.
					result = e.Split(new char[1] { '/' })[0].Replace(StringTable.StringLookup.kR2cFJps1S(36056), "").Replace(StringTable.StringLookup.kR2cFJps1S(36066), "");
				}
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Expects o to be an object array of item values and returns null for null. A value of any
		/// other type fails the cast, and the catch returns the still-empty list. Null or empty
		/// elements are skipped, so the result can be shorter than the input.
		/// </summary>
		private List<NSFEmailAddress> GetNSFEMails(object o)
		{
			List<NSFEmailAddress> list = new List<NSFEmailAddress>();
			string text = "";
			if (o == null)
			{
				return null;
			}
			try
			{
				o.GetType();
				object[] array = (object[])o;
				if (array.Count() > 0)
				{
					object[] array2 = array;
					foreach (object obj in array2)
					{
						if (obj == null)
						{
							continue;
						}
						text = obj.ToString();
						if (!string.IsNullOrEmpty(text))
						{
							NSFEmailAddress nSFEmailAddress = new NSFEmailAddress();
							// DisplayString starts as the raw value. It is changed later only by
							// the marker-string scrub, never by NormalizeAddress.
							nSFEmailAddress.DisplayString = text;
							try
							{
								// Only values containing both marker strings are normalized and
								// scrubbed before parsing. Others go to MailAddress as they are.
								if (text.Contains(StringTable.StringLookup.kR2cFJps1S(36056)) && text.Contains(StringTable.StringLookup.kR2cFJps1S(36084)))
								{
									if (GetNormalizeAddresses())
									{
										text = NormalizeAddress(text);
									}
									text = text.Replace(StringTable.StringLookup.kR2cFJps1S(36056), "");
									text = text.Replace(StringTable.StringLookup.kR2cFJps1S(36096), "");
									text = text.Replace(StringTable.StringLookup.kR2cFJps1S(36106), StringTable.StringLookup.kR2cFJps1S(4066));
									text = text.Replace(StringTable.StringLookup.kR2cFJps1S(36116), StringTable.StringLookup.kR2cFJps1S(4066));
								}
								// MailAddress parses both "Name <addr>" and a bare address. When
								// there is no display name, the address is used as Name.
								MailAddress mailAddress = new MailAddress(text);
								nSFEmailAddress.Address = mailAddress.Address;
								nSFEmailAddress.Name = mailAddress.DisplayName;
								if (string.IsNullOrEmpty(mailAddress.DisplayName))
								{
									nSFEmailAddress.Name = mailAddress.Address;
								}
							}
							catch
							{
								// When parsing fails, the value is scrubbed the same way. If
								// neither Address nor Name was set before the failure, the
								// scrubbed text fills all three fields, so the entry is still
								// added.
								if (!string.IsNullOrEmpty(text))
								{
									text = text.Replace(StringTable.StringLookup.kR2cFJps1S(36056), "");
									text = text.Replace(StringTable.StringLookup.kR2cFJps1S(36096), "");
									text = text.Replace(StringTable.StringLookup.kR2cFJps1S(36106), StringTable.StringLookup.kR2cFJps1S(4066));
									text = text.Replace(StringTable.StringLookup.kR2cFJps1S(36116), StringTable.StringLookup.kR2cFJps1S(4066));
								}
								if (string.IsNullOrEmpty(nSFEmailAddress.Address) && string.IsNullOrEmpty(nSFEmailAddress.Name))
								{
									nSFEmailAddress.Name = text;
									nSFEmailAddress.Address = text;
									nSFEmailAddress.DisplayString = text;
								}
							}
							// Applies the same four replacements to DisplayString. The entry then
							// shows the scrubbed raw value even when the address was normalized.
							if (nSFEmailAddress.DisplayString.Contains(StringTable.StringLookup.kR2cFJps1S(36056)) && nSFEmailAddress.DisplayString.Contains(StringTable.StringLookup.kR2cFJps1S(36084)))
							{
								nSFEmailAddress.DisplayString = nSFEmailAddress.DisplayString.Replace(StringTable.StringLookup.kR2cFJps1S(36056), "");
								nSFEmailAddress.DisplayString = nSFEmailAddress.DisplayString.Replace(StringTable.StringLookup.kR2cFJps1S(36096), "");
								nSFEmailAddress.DisplayString = nSFEmailAddress.DisplayString.Replace(StringTable.StringLookup.kR2cFJps1S(36106), StringTable.StringLookup.kR2cFJps1S(4066));
								nSFEmailAddress.DisplayString = nSFEmailAddress.DisplayString.Replace(StringTable.StringLookup.kR2cFJps1S(36116), StringTable.StringLookup.kR2cFJps1S(4066));
							}
							list.Add(nSFEmailAddress);
						}
					}
				}
			}
			catch
			{
			}
			return list;
		}

		/// <summary>
		/// Null gives a looked-up default string, and an empty array gives "". One element gives
		/// its ToString, a null element gives "". Several elements are joined with a looked-up
		/// separator and one character is trimmed from the end. Three marker strings are then
		/// removed from the result.
		/// </summary>
		private static string ConvertToDisplayString(object o)
		{
			string text = "";
			if (o == null)
			{
				return StringTable.StringLookup.kR2cFJps1S(36126);
			}
			try
			{
				o.GetType();
				object[] array = (object[])o;
				if (array.Count() != 0)
				{
					if (array.Count() == 1)
					{
						if (array[0] != null)
						{
							text = array[0].ToString();
						}
					}
					else
					{
						// Elements are read as strings here, so a non-string element throws. The
						// catch then returns whatever text was built so far, without trimming or
						// marker removal.
						foreach (string str in array)
						{
							text = text + str + StringTable.StringLookup.kR2cFJps1S(4258);
						}
						if (text.Length > 0)
						{
							text = text.Substring(0, text.Length - 1);
						}
					}
				}
				if (!string.IsNullOrEmpty(text))
				{
					text = text.Replace(StringTable.StringLookup.kR2cFJps1S(36056), "");
					text = text.Replace(StringTable.StringLookup.kR2cFJps1S(36096), "");
					text = text.Replace(StringTable.StringLookup.kR2cFJps1S(36138), "");
				}
			}
			catch
			{
			}
			return text;
		}

		/// <summary>
		/// Returns null for null input. Any input that is not an object array throws to the caller,
		/// as does a null element, because ToString is called on each element. WriteMimeFile
		/// catches these.
		/// </summary>
		private List<string> ToStringList(object e)
		{
			List<string> list = new List<string>();
			if (e == null)
			{
				return null;
			}
			e.GetType();
			foreach (object obj in (object[])e)
			{
				list.Add(obj.ToString());
			}
			return list;
		}

		private string DecodeBase64(string e, string charset)
		{
			// An empty or null charset means UTF-8. An unknown charset name or invalid Base64
			// throws to the caller.
			return (string.IsNullOrEmpty(charset) ? Encoding.UTF8 : Encoding.GetEncoding(charset)).GetString(Convert.FromBase64String(e));
		}

		/// <summary>
		/// Never returns null. With a null entry, document or body item, the returned body is
		/// empty.
		/// </summary>
		public NSFMessageBody BuildMessageBody(NotesViewEntry e)
		{
			NSFMessageBody nSFMessageBody = new NSFMessageBody();
			if (e != null)
			{
				NotesDocument document = e.Document;
				if (document != null)
				{
					NotesItem firstItem = document.GetFirstItem(StringTable.StringLookup.kR2cFJps1S(10510));
					if (firstItem != null)
					{
						// Tries the item's own MIME entity first, then the document-level entity
						// under a second name.
						NotesMIMEEntity mIMEEntity = firstItem.GetMIMEEntity();
						if (mIMEEntity == null)
						{
							mIMEEntity = ((IDocument)document).GetMIMEEntity(StringTable.StringLookup.kR2cFJps1S(36146));
						}
						if (mIMEEntity != null)
						{
							// A top entity whose lowercased content type equals the looked-up
							// value is treated as a container. Its child parts are walked and
							// their matching text and HTML are concatenated in visiting order.
							if (mIMEEntity.ContentType.ToLower().ToString() == StringTable.StringLookup.kR2cFJps1S(30118))
							{
								NotesMIMEEntity nextEntity;
								for (NotesMIMEEntity notesMIMEEntity = mIMEEntity.GetFirstChildEntity(); notesMIMEEntity != null; notesMIMEEntity = nextEntity)
								{
									_ = notesMIMEEntity.Encoding;
									// Parts whose encoding matches this value have their text
									// Base64-decoded in their charset before it is appended; all other
									// parts are appended as returned. A part that is not valid
									// Base64 throws out of this loop, and nothing in this method
									// catches it.
									if (notesMIMEEntity.Encoding.ToString() == StringTable.StringLookup.kR2cFJps1S(36160))
									{
										// Only the two looked-up subtypes are kept, one for
										// HTMLBody and one for TextBody. Other parts are visited
										// but contribute nothing.
										if (notesMIMEEntity.ContentSubType.ToLower().ToString() == StringTable.StringLookup.kR2cFJps1S(10916))
										{
											if (notesMIMEEntity.ContentAsText != null)
											{
												nSFMessageBody.HTMLBody += DecodeBase64(notesMIMEEntity.ContentAsText, notesMIMEEntity.Charset);
											}
										}
										else if (notesMIMEEntity.ContentSubType.ToLower().ToString() == StringTable.StringLookup.kR2cFJps1S(36184) && notesMIMEEntity.ContentAsText != null)
										{
											nSFMessageBody.TextBody += DecodeBase64(notesMIMEEntity.ContentAsText, notesMIMEEntity.Charset);
										}
									}
									else if (notesMIMEEntity.ContentSubType != null)
									{
										if (notesMIMEEntity.ContentSubType.ToLower().ToString() == StringTable.StringLookup.kR2cFJps1S(10916))
										{
											if (notesMIMEEntity.ContentAsText != null)
											{
												nSFMessageBody.HTMLBody += notesMIMEEntity.ContentAsText;
											}
										}
										else if (notesMIMEEntity.ContentSubType.ToLower().ToString() == StringTable.StringLookup.kR2cFJps1S(36184) && notesMIMEEntity.ContentAsText != null)
										{
											nSFMessageBody.TextBody += notesMIMEEntity.ContentAsText;
										}
									}
									// Moves depth-first: first to a child, then to the next
									// sibling. Otherwise it climbs the parent chain until an
									// ancestor has a next sibling, and ends when none does.
									nextEntity = notesMIMEEntity.GetFirstChildEntity();
									if (nextEntity == null)
									{
										nextEntity = notesMIMEEntity.GetNextSibling();
										NotesMIMEEntity parentEntity = notesMIMEEntity.GetParentEntity();
										while (nextEntity == null && parentEntity != null)
										{
											nextEntity = parentEntity.GetNextSibling();
											parentEntity = parentEntity.GetParentEntity();
										}
									}
								}
							}
							else if (mIMEEntity.Encoding.ToString() == StringTable.StringLookup.kR2cFJps1S(36160))
							{
								try
								{
									if (mIMEEntity.ContentSubType.ToLower().ToString() == StringTable.StringLookup.kR2cFJps1S(10916))
									{
										if (mIMEEntity.ContentAsText != null)
										{
											nSFMessageBody.HTMLBody += DecodeBase64(mIMEEntity.ContentAsText, mIMEEntity.Charset);
										}
									}
									else if (mIMEEntity.ContentSubType.ToLower().ToString() == StringTable.StringLookup.kR2cFJps1S(36184) && mIMEEntity.ContentAsText != null)
									{
										nSFMessageBody.TextBody += DecodeBase64(mIMEEntity.ContentAsText, mIMEEntity.Charset);
									}
								}
								catch (Exception)
								{
								}
							}
							else
							{
								try
								{
									if (mIMEEntity.ContentSubType != null)
									{
										if (mIMEEntity.ContentSubType.ToLower().ToString() == StringTable.StringLookup.kR2cFJps1S(10916))
										{
											if (mIMEEntity.ContentAsText != null)
											{
												nSFMessageBody.HTMLBody += mIMEEntity.ContentAsText;
											}
										}
										else if (mIMEEntity.ContentSubType.ToLower().ToString() == StringTable.StringLookup.kR2cFJps1S(36184) && mIMEEntity.ContentAsText != null)
										{
											nSFMessageBody.TextBody += mIMEEntity.ContentAsText;
										}
									}
								}
								catch (Exception)
								{
								}
							}
						}
						else
						{
							try
							{
								// With no MIME entity, the body comes either from DXL export as
								// HTML or from the item's values as plain text.
								if (GetUseDxlExport())
								{
									nSFMessageBody.HTMLBody = ExportDocumentBody(document);
								}
								else
								{
									// Values is typed as object, so the null test and member call
									// are bound at run time. The call sites are built on first use
									// and reused afterwards.
									if (CallSiteCache.UyhuS9qRNE == null)
                                    {
                                        CallSiteCache.UyhuS9qRNE = CallSite<Func<CallSite, object, bool>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.UnaryOperation(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags.None, ExpressionType.IsTrue, typeof(NotesItemConverter), (IEnumerable<Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo>)new Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo[1] { Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create(Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags.None, null) }));
                                    }
                                    Func<CallSite, object, bool> target = CallSiteCache.UyhuS9qRNE.Target;
									CallSite<Func<CallSite, object, bool>> isTrueSite = CallSiteCache.UyhuS9qRNE;
									if (CallSiteCache.hcrun5hFeJ == null)
                                    {
                                        CallSiteCache.hcrun5hFeJ = CallSite<Func<CallSite, object, object, object>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.BinaryOperation(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags.None, ExpressionType.NotEqual, typeof(NotesItemConverter), (IEnumerable<Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo>)new Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo[2]
											{
												Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create(Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags.None, null),
												Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create(Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags.Constant, null)
											}));
                                    }
                                    // Evaluates Values != null under dynamic binding, then takes
                                    // its truth value. When there are no values, TextBody stays
                                    // unset.
                                    if (target(isTrueSite, CallSiteCache.hcrun5hFeJ.Target(CallSiteCache.hcrun5hFeJ, firstItem.Values, null)))
									{
										NSFMessageBody nSFMessageBody2 = nSFMessageBody;
										if (CallSiteCache.Uk2uxsL6VY == null)
                                        {
                                            CallSiteCache.Uk2uxsL6VY = CallSite<Func<CallSite, object, string>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.Convert(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags.None, typeof(string), typeof(NotesItemConverter)));
                                        }
                                        Func<CallSite, object, string> target2 = CallSiteCache.Uk2uxsL6VY.Target;
										CallSite<Func<CallSite, object, string>> convertSite = CallSiteCache.Uk2uxsL6VY;
										if (CallSiteCache.z54u6vktR0 == null)
                                        {
                                            CallSiteCache.z54u6vktR0 = CallSite<Func<CallSite, object, object>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.InvokeMember(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags.None, StringTable.StringLookup.kR2cFJps1S(36198), (IEnumerable<Type>)null, typeof(NotesItemConverter), (IEnumerable<Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo>)new Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo[1] { Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create(Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags.None, null) }));
                                        }
                                        // Invokes the looked-up member on Values and converts the
                                        // result to string. A binding or conversion failure is
                                        // caught below, leaving TextBody unset.
                                        nSFMessageBody2.TextBody = target2(convertSite, CallSiteCache.z54u6vktR0.Target(CallSiteCache.z54u6vktR0, firstItem.Values));
									}
								}
							}
							catch
							{
							}
						}
					}
				}
			}
			return nSFMessageBody;
		}

		/// <summary>
		/// Returns "" when the exporter or database is missing or any step throws. Otherwise it
		/// returns the value of the first parsed DXL node whose key is the body item's name.
		/// </summary>
		public string ExportDocumentBody(NotesDocument e)
		{
			string result = "";
			try
			{
				if (GetDxlExporter() != null && GetDatabase() != null)
				{
					// Only the body item is copied into a fresh document, so the export contains
					// just that item.
					NotesDocument notesDocument = GetDatabase().CreateDocument();
					notesDocument.CopyItem(e.GetFirstItem(StringTable.StringLookup.kR2cFJps1S(10510)), StringTable.StringLookup.kR2cFJps1S(10510));
					// Removes a looked-up string from the DXL text and splits it into lines for
					// the parser.
					string[] array = GetDxlExporter().Export(notesDocument).Replace(StringTable.StringLookup.kR2cFJps1S(36218), "").Split(new char[1] { '\n' });
					DxlConversion.DxlConverter dxlConverter = new DxlConversion.DxlConverter();
					dxlfiledataobject dxlFileDataObjectFromArray = dxlConverter.ParseDxlDocument(array);
					try
					{
						// The scratch document is removed after parsing, and a failure to remove
						// it is ignored.
						notesDocument.Remove(true);
					}
					catch
					{
					}
					if (dxlFileDataObjectFromArray != null && dxlFileDataObjectFromArray.dxldata != null)
					{
						foreach (NodeDataValue current in dxlFileDataObjectFromArray.dxldata)
						{
							if (current.Key == StringTable.StringLookup.kR2cFJps1S(10510))
							{
								result = current.Value;
								break;
							}
						}
					}
				}
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Static cache shared by all instances, holding the four dynamic call sites used by
		/// BuildMessageBody.
		/// </summary>
		private static class CallSiteCache
		{
			public static CallSite<Func<CallSite, object, bool>> UyhuS9qRNE;

			public static CallSite<Func<CallSite, object, object, object>> hcrun5hFeJ;

			public static CallSite<Func<CallSite, object, string>> Uk2uxsL6VY;

			public static CallSite<Func<CallSite, object, object>> z54u6vktR0;
		}
    }
}
