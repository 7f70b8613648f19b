// Stand-in for Word and Excel, host programs of the add-in: each holds one document in memory, the
// active one, which the host stand-in opens. Saving writes the document's content to the file.
using System;
using System.IO;

namespace Microsoft.Office.Core
{
    /// <summary>
    /// A document held in memory: its content, and the file it was last saved to (none at first).
    /// </summary>
    public abstract class MemoryOfficeFile
    {
        private readonly byte[] _content;

        protected MemoryOfficeFile(string name, byte[] content)
        {
            Name = name;
            FullName = name;
            Path = string.Empty;
            _content = content;
        }

        public string Name { get; private set; }

        public string FullName { get; private set; }

        public string Path { get; private set; }

        protected void WriteTo(object fileName)
        {
            File.WriteAllBytes((string)fileName, _content);
        }

        /// <summary>
        /// Writes the file and from then on is that file.
        /// </summary>
        protected void SaveTo(object fileName)
        {
            WriteTo(fileName);
            FullName = (string)fileName;
            // The add-in's paths use backslashes, which Path doesn't split on here.
            string unixPath = FullName.Replace('\\', '/');
            Name = System.IO.Path.GetFileName(unixPath);
            Path = FullName.Substring(0, FullName.Length - Name.Length).TrimEnd('\\', '/');
        }
    }
}

namespace Microsoft.Office.Interop.Word
{
    public class MemoryWordApplication : Application
    {
        public bool Visible { get; set; } = true;

        /// <summary>
        /// Word held in memory has the active document only.
        /// </summary>
        public Documents Documents
        {
            get { throw new NotSupportedException("The Word held in memory has no document collection."); }
        }

        public Document ActiveDocument { get; set; }

        /// <summary>
        /// The insertion point, in the active document.
        /// </summary>
        public Selection Selection
        {
            get { return ActiveDocument == null ? null : new MemoryWordSelection(); }
        }

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            ActiveDocument = null;
        }

        private class MemoryWordSelection : Selection
        {
            public Fields Fields
            {
                get { throw new NotSupportedException("The Word held in memory keeps no fields."); }
            }
        }
    }

    public class MemoryDocument : Microsoft.Office.Core.MemoryOfficeFile, Document
    {
        private readonly MemoryWordApplication _word;

        public MemoryDocument(MemoryWordApplication word, string name, byte[] content) : base(name, content)
        {
            _word = word;
        }

        /// <summary>
        /// The content held in memory doesn't change, so once written to a file the file holds it.
        /// </summary>
        public bool Saved
        {
            get { return Path.Length > 0; }
        }

        public void Save()
        {
            SaveTo(FullName);
        }

        public Sections Sections
        {
            get { throw new NotSupportedException("The Word held in memory keeps no sections."); }
        }

        public Window ActiveWindow
        {
            get { throw new NotSupportedException("The Word held in memory has no windows."); }
        }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            SaveTo(FileName);
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            if (_word.ActiveDocument == this) _word.ActiveDocument = null;
        }

        public object get_AttachedTemplate()
        {
            return null;
        }

        public void set_AttachedTemplate(ref object prop)
        {
        }
    }
}

namespace Microsoft.Office.Interop.Excel
{
    public class MemoryExcelApplication : _Application
    {
        public Workbook ActiveWorkbook { get; set; }

        /// <summary>
        /// The selected cells, in the active workbook.
        /// </summary>
        public object Selection
        {
            get { return ActiveWorkbook; }
        }
    }

    public class MemoryWorkbook : Microsoft.Office.Core.MemoryOfficeFile, Workbook
    {
        private readonly MemoryExcelApplication _excel;

        public MemoryWorkbook(MemoryExcelApplication excel, string name, byte[] content) : base(name, content)
        {
            _excel = excel;
        }

        public void SaveAs(object fileName, object fileFormat, object password, object writeResPassword,
            object readOnlyRecommended, object createBackup, XlSaveAsAccessMode accessMode, object conflictResolution,
            object addToMru, object textCodepage, object textVisualLayout, object local = null)
        {
            SaveTo(fileName);
        }

        /// <summary>
        /// Writes a copy; the workbook stays bound to its own file.
        /// </summary>
        public void SaveCopyAs(object filename)
        {
            WriteTo(filename);
        }

        public void Close(object saveChanges, object filename, object routeWorkbook)
        {
            if (_excel.ActiveWorkbook == this) _excel.ActiveWorkbook = null;
        }
    }
}
