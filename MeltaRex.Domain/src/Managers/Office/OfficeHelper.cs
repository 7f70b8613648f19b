/*
 * Converts mail messages and Office documents to HTML. HtmlFromRtf recovers HTML embedded in RTF
 * by walking its control words with small cursor helpers (Match, ReadInt, SkipTo), which share one
 * position passed by reference; it falls back to encoded plain text when no HTML is embedded. Msg
 * files go through MsgReader or Outlook automation, and Word, Excel and PowerPoint files are
 * opened through COM and saved as HTML. Each automation method starts its own application instance
 * and turns any exception into a false or empty result. Its finally block then closes what was
 * opened, quits the application and releases its COM references through releaseObject.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using System.Text.RegularExpressions;
using MeltaRex.NetTiers.Data;

using word = Microsoft.Office.Interop.Word;
using excel = Microsoft.Office.Interop.Excel;
using powerpoint = Microsoft.Office.Interop.PowerPoint;
using office = Microsoft.Office.Core;
using Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;
using MsgReader;

namespace MeltaRex.Domain.Managers.Office
{
	public class OfficeHelper
	{
		#region execute rich text format converter ZendaRex.Helper

		/// <summary>
		/// True when the RTF contains the \fromhtml control word, which marks RTF that encapsulates
		/// HTML.
		/// </summary>
		private static bool IsHTMLinRtf(string rtf)
		{
			return rtf.Contains("\\fromhtml");
		}

		/// <summary>
		/// Compares match with str starting at pos; on success pos moves past the match, otherwise
		/// pos is left unchanged. For example, at the p of \par, matching "par" returns true and
		/// moves pos on by 3.
		/// </summary>
		private static bool Match(string str, string match, ref int pos)
		{
			if (str.Length >= match.Length + pos &&
					str.Substring(pos, match.Length) == match)
			{
				pos += match.Length;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads a run of decimal digits at pos into an int, then consumes one trailing space, the
		/// delimiter RTF allows after a numeric parameter; for "84 &lt;br&gt;" it returns 84 and
		/// leaves pos on the &lt;.
		/// </summary>
		private static int ReadInt(string str, ref int pos)
		{
			int ret = 0;
			while (str[pos] >= '0' && str[pos] <= '9')
			{
				ret = ret * 10 + str[pos] - '0';
				++pos;
			}
			if (str[pos] == ' ')
				++pos;
			return ret;
		}

		/// <summary>
		/// Moves pos just past the next closing brace at or after pos; when there is none it
		/// returns false and pos is left at -1.
		/// </summary>
		private static bool SkipTo(string str, char c, ref int pos)
		{
			pos = str.IndexOf('}', pos);
			if (pos < 0)
				return false;
			++pos;
			return true;
		}

		/// <summary>
		/// Walks the RTF one character at a time, starting at the first htmltag group. Braces, CR
		/// and LF are dropped, escaped braces and \'hh bytes are decoded, and the control words
		/// listed below are handled. Every other character is copied, which is how the HTML text
		/// inside htmltag groups reaches the output.
		/// </summary>
		public static string HtmlFromRtf(string rtf)
		{
			if (string.IsNullOrEmpty(rtf))
			{
				return string.Empty;
			}

			StringBuilder buffer = new StringBuilder();
			int cbRtf = rtf.Length;
			// Starting at the first htmltag group keeps the RTF header out of the output; curTag
			// -1 matches no tag until an mhtmltag sets it.
			int p = rtf.IndexOf("{\\*\\htmltag"), curTag = -1;

			if (p < 0)
			{
				// Without htmltag groups there is no HTML to recover, so the plain text is taken
				// instead; every space becomes &nbsp; and every newline becomes <br>.
				RichTextBox obj = new RichTextBox();
				obj.Rtf = rtf;
				return System.Net.WebUtility.HtmlEncode(obj.Text).Replace("\n", "<br>").Replace(" ", "&nbsp;");
			}

			while (p < cbRtf)
			{
				char touchedChar = rtf[p];
				switch (touchedChar)
				{
					case '{': // rtf groups, we don't care about
						++p;
						break;
					case '}':
						++p;
						break;
					case '\r':
					case '\n': // rtf ignores cr/lf. They wouldn't be here.
						++p;
						break;
					case '\\':
						++p;
						switch (rtf[p])
						{
							case '{':
								buffer.Append('{');
								++p;
								break;
							case '}':
								buffer.Append('}');
								++p;
								break;
							case '\'': // 8-bit char
								{
									++p;
									// The two hex digits are one byte: \'e9 gives 233, which is
									// appended as the char with code 233.
									int c = Convert.ToInt32(rtf.Substring(p, 2), 16);
									buffer.Append((char)c);
									p += 2;
								}
								break;

							default:
								// For {\*\htmltag84 <br>}, this branch consumes the control word
								// and the number 84, then the default case copies <br> and the
								// closing brace is dropped.
								if (Match(rtf, "*\\htmltag", ref p))
								{
									int idTag = ReadInt(rtf, ref p);
									if (idTag == curTag)
									{ // Ignore next tag mask. If corresponding htmltag found, we
										// can conclude the important html is inside an ignored area.
										if (!SkipTo(rtf, '}', ref p))
											p = cbRtf;
									}
								}
								else if (Match(rtf, "*\\mhtmltag", ref p))
								{
									// Remembers the latest mhtmltag id, so that a following
									// htmltag with the same id is skipped.
									curTag = ReadInt(rtf, ref p);
								}
								else if (Match(rtf, "par", ref p))
								{
									// \par becomes CRLF, and \tab below becomes a tab character.
									buffer.Append("\r\n");
								}
								else if (Match(rtf, "tab", ref p))
								{
									buffer.Append("\t");
								}
								else if (Match(rtf, "li", ref p))
								{ // RTF generates \li1363 around the image in an lo, and
									// \li(-###) around a li. Ignore it.
									ReadInt(rtf, ref p);
								}
								else if (Match(rtf, "fi-", ref p))
								{ // fi0 is always associated with pntext
									ReadInt(rtf, ref p);
								}
								else if (Match(rtf, "pntext", ref p))
								{
									// htmlrtf{\pntext(contents)}{\*\htmltag number}...
									// htmlrtf{\pntext(contents)\tab}{\*\htmltag number}...
									SkipTo(rtf, '}', ref p);
								}
								// Optional post processing: remove "\htmlrtf {\htmlrtf0 ... \htmlrtf }".
								else if (Match(rtf, "htmlrtf", ref p))
								{
									// Text between \htmlrtf and the next \htmlrtf0 is dropped; 9
									// is the length of \htmlrtf0, so p lands just after it, or at
									// the end of input when it never appears.
									p = rtf.IndexOf("\\htmlrtf0", p);
									if (p < 0)
										p = cbRtf;
									else p += 9;
								}
								else
								{
									// touchedChar is the backslash itself, so any other control
									// word writes two backslashes and loses its first letter, and
									// the rest of the word is copied as text; the replacement
									// after the loop relies on this.
									buffer.Append('\\');
									buffer.Append(touchedChar);
									++p;
								}
								break;
						}
						break;

					default:
						buffer.Append(touchedChar);
						++p;
						break;
				}
			}
			// Removes what \pard\plain leaves behind: \par became CRLF, d was copied, and \plain
			// became two backslashes followed by lain, which together form the d\\lain removed
			// here.
			buffer = buffer.Replace("d\\\\lain", "");
			return buffer.ToString();
		}
		#endregion

		#region execute OFFIS helper

		/// <summary>
		/// MsgReader extracts the message into previewPath and returns the paths of the files it
		/// wrote; the first one is read and returned as HTML, or an empty string when none was
		/// written.
		/// </summary>
		public static string ConvertMsgFileToHtml(string msgFilePath, string previewPath, string htmlPath)
		{
			Reader mtsg = new Reader();
			string[] htmlResult = mtsg.ExtractToFolder(msgFilePath, previewPath, ReaderHyperLinks.Both);
			if (htmlResult.Length > 0)
			{
				return System.IO.File.ReadAllText(htmlResult[0]);
			}
			return string.Empty;
		}

		/// <summary>
		/// Returns the result of ConvertMsgFileToHtml unchanged.
		/// </summary>
		public static string CreatePelsaRioHtmlFileFromMsgFile(string path, string previewPath, string htmlPath)
		{
			string html = ConvertMsgFileToHtml(path, previewPath, htmlPath);
			return html;
		}
		#endregion

		#region execute Outlook 2007 helper
		/// <summary>
		/// Saves the item as HTML to a new temp file and returns its content. The temp file is
		/// deleted and the COM objects are released in every case.
		/// </summary>
		public static string CreateOutlook2007HtmlFileFromMsgFile(string path)
		{
			Microsoft.Office.Interop.Outlook.Application app = null;
			NameSpace outlookNameSpace = null;
			// OpenSharedItem returns an untyped object, so dynamic lets SaveAs and Close bind at
			// run time to whatever item type the file holds.
			dynamic mailItem = null;
			string newSaveFilePath = null;
			try
			{
				app = new Microsoft.Office.Interop.Outlook.Application();         //Outlook application.
				outlookNameSpace = app.Session;                                   

				mailItem = outlookNameSpace.OpenSharedItem(path);
				// GetTempFileName creates an empty, uniquely named file, which SaveAs overwrites
				// with the HTML that ReadAllText then returns.
				newSaveFilePath = System.IO.Path.GetTempFileName();
				mailItem.SaveAs(newSaveFilePath, Microsoft.Office.Interop.Outlook.OlSaveAsType.olHTML);
				return System.IO.File.ReadAllText(newSaveFilePath);
			}
			catch (System.Exception)
			{
				return string.Empty;
			}
			finally
			{
				if (mailItem != null)
				{
					// olDiscard closes the item without saving changes to it.
					mailItem.Close(Microsoft.Office.Interop.Outlook.OlInspectorClose.olDiscard);
					releaseObject(mailItem);
				}
				if (outlookNameSpace != null)
					releaseObject(outlookNameSpace);
				if (app != null)
				{
					app.Quit();
					releaseObject(app);
				}
				if (newSaveFilePath != null)
					System.IO.File.Delete(newSaveFilePath);
			}
		}

		public static bool CreateOutlook2007HtmlFileFromMsgFile(string path, string htmlPath)
		{
			Microsoft.Office.Interop.Outlook.Application app = null;
			MailItem oMail = null;
			NameSpace outlookNameSpace = null;
			try
			{
				app = new Microsoft.Office.Interop.Outlook.Application();                    //Outlook application.
				outlookNameSpace = app.Session;
				// If the file does not hold a mail item, this cast throws and false is returned;
				// oMail stays null, so only the namespace and application are cleaned up.
				oMail = (MailItem)outlookNameSpace.OpenSharedItem(path);
				oMail.SaveAs(htmlPath,Microsoft.Office.Interop.Outlook.OlSaveAsType.olHTML);
				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
			finally
			{
				if (oMail != null)
				{
					oMail.Close(Microsoft.Office.Interop.Outlook.OlInspectorClose.olDiscard);
					releaseObject(oMail);
				}
				if (outlookNameSpace != null)
					releaseObject(outlookNameSpace);
				if (app != null)
				{
					app.Quit();
					releaseObject(app);
				}
			}
		}
		#endregion

		#region execute Word 2007 helper

		public static bool CreateWord2007HtmlFileFromDocFile(string path, string htmlPath)
		{
			word.Application wrdApp = null;
			word.Documents wrdDocs = null;
			try
			{
				wrdApp = new word.Application();
				wrdDocs = wrdApp.Documents;

				word.Document wrdDoc = wrdDocs.Open(path);
				wrdDoc.SaveAs(htmlPath, word.WdSaveFormat.wdFormatHTML);
				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
			finally
			{
				if (wrdDocs != null)
				{
					// Closes the documents open in this Word instance before Quit, including the
					// one opened above.
					wrdDocs.Close();
					releaseObject(wrdDocs);
				}
				if (wrdApp != null)
				{
					wrdApp.Quit();
					releaseObject(wrdApp);
				}
			}
		}
		#endregion

		#region execute Excel 2007 helper
		public bool CreateExcel2007HtmlFileFromXlsFile(string path, string htmlPath)
		{
			excel.Application excelApp = null;
			excel.Workbook xlWorkBook = null;
			excel.Workbooks xlWorkBooks = null;
			try
			{                
                excelApp = new excel.Application();
                xlWorkBooks = excelApp.Workbooks;
                // Add with a file path creates a new workbook based on that file, so the source
                // file is only read.
                xlWorkBook = xlWorkBooks.Add(path);
				xlWorkBook.SaveAs(htmlPath, excel.XlFileFormat.xlHtml, 
                                      Type.Missing, Type.Missing, Type.Missing, Type.Missing, 
                                      excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, 
                                      Type.Missing, Type.Missing, Type.Missing);
				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
			finally
			{
				// Cleanup runs from the innermost object outward: workbook, collection, then
				// application, so nothing is used after it has been released.
				if (xlWorkBook != null)
				{
                    xlWorkBook.Close(Type.Missing, Type.Missing, Type.Missing);
					releaseObject(xlWorkBook);
				}
				if (xlWorkBooks != null)
				{
					xlWorkBooks.Close();
					releaseObject(xlWorkBooks);
				}
				if (excelApp != null)
				{
                    excelApp.Quit();
					releaseObject(excelApp);
				}
			}
		}
		#endregion

		#region execute PowerPoint 2007 helper
		public bool CreatePowerpoint2007HtmlFileFromPptFile(string path, string htmlPath)
		{
			powerpoint.Application pptApp = null;
			powerpoint.Presentations pptPresentations = null;
			powerpoint.Presentation pptPresentation = null;
			try
			{
                pptApp = new powerpoint.Application();
                pptPresentations = pptApp.Presentations;

				// The three flags open the file read-only, not as an untitled copy, and without a
				// window.
				pptPresentation = pptPresentations.Open(path, office.MsoTriState.msoTrue,
													 office.MsoTriState.msoFalse,
													 office.MsoTriState.msoFalse);
				// Saves as HTML at htmlPath; msoTrue embeds TrueType fonts.
				pptPresentation.SaveAs(htmlPath,
					powerpoint.PpSaveAsFileType.ppSaveAsHTML, office.MsoTriState.msoTrue);

				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
			finally
			{
				if (pptPresentation != null)
				{
					pptPresentation.Close();
					releaseObject(pptPresentation);
				}
				if (pptPresentations != null)
					releaseObject(pptPresentations);
				if (pptApp != null)
				{
					pptApp.Quit();
					releaseObject(pptApp);
				}
			}
		}
		#endregion

		#region execute PDF helper
		public bool CreateHtmlFileFromPdfFile(string path, string htmlPath)
		{
			try
			{
				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
			finally
			{
			}
		}
		#endregion



		/// <summary>
		/// Lowers the reference count of the COM wrapper with ReleaseComObject; any failure is
		/// swallowed, and GC.Collect runs in every case.
		/// </summary>
		private static void releaseObject(object obj)
		{
			try
			{
				System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
				obj = null;
			}
			catch
			{
				obj = null;
			}
			finally
			{
				GC.Collect();
			}
		}
		/// <summary>
		/// Gives callers outside this class the same release.
		/// </summary>
		public static void ReleaseObject(object obj)
		{
			releaseObject(obj);
		}
	}
}
