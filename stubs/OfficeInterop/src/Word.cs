// Stand-in for Microsoft.Office.Interop.Word: the members that the project calls. Word isn't
// installed here, so new Application() fails as it does on a machine without Office. As in the
// interop assembly, the interfaces are COM ones, so their optional by-reference arguments can be
// left out or passed by value.
using System.Collections;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("C5C1B4A0-2E0A-4C51-9D1B-3A6E1C0F0A01")]
    public interface _Application
    {
        bool Visible { get; set; }

        Documents Documents { get; }

        /// <summary>The document that has the focus.</summary>
        Document ActiveDocument { get; }

        /// <summary>The selection in the active document; null when no document is open.</summary>
        Selection Selection { get; }

        void Quit([Optional] ref object SaveChanges, [Optional] ref object OriginalFormat, [Optional] ref object RouteDocument);
    }

    [ComImport, Guid("C5C1B4A0-2E0A-4C51-9D1B-3A6E1C0F0A02"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application
    {
    }

    public class ApplicationClass
    {
        public ApplicationClass()
        {
            throw OfficeNotInstalled.Error("Word.Application");
        }
    }

    [ComImport, Guid("C5C1B4A0-2E0A-4C51-9D1B-3A6E1C0F0A03")]
    public interface Documents
    {
        Document Open([Optional] ref object FileName, [Optional] ref object ConfirmConversions, [Optional] ref object ReadOnly,
            [Optional] ref object AddToRecentFiles, [Optional] ref object PasswordDocument, [Optional] ref object PasswordTemplate,
            [Optional] ref object Revert, [Optional] ref object WritePasswordDocument, [Optional] ref object WritePasswordTemplate,
            [Optional] ref object Format, [Optional] ref object Encoding, [Optional] ref object Visible, [Optional] ref object OpenAndRepair,
            [Optional] ref object DocumentDirection, [Optional] ref object NoEncodingDialog, [Optional] ref object XMLTransform);

        void Close([Optional] ref object SaveChanges, [Optional] ref object OriginalFormat, [Optional] ref object RouteDocument);
    }

    [ComImport, Guid("C5C1B4A0-2E0A-4C51-9D1B-3A6E1C0F0A04")]
    public interface _Document
    {
        /// <summary>The folder of the file; empty for a document never saved.</summary>
        string Path { get; }

        string Name { get; }

        string FullName { get; }

        /// <summary>Whether the file holds every change made to the document.</summary>
        bool Saved { get; }

        Sections Sections { get; }

        Window ActiveWindow { get; }

        void SaveAs([Optional] ref object FileName, [Optional] ref object FileFormat, [Optional] ref object LockComments,
            [Optional] ref object Password, [Optional] ref object AddToRecentFiles, [Optional] ref object WritePassword,
            [Optional] ref object ReadOnlyRecommended, [Optional] ref object EmbedTrueTypeFonts, [Optional] ref object SaveNativePictureFormat,
            [Optional] ref object SaveFormsData, [Optional] ref object SaveAsAOCELetter, [Optional] ref object Encoding,
            [Optional] ref object InsertLineBreaks, [Optional] ref object AllowSubstitutions, [Optional] ref object LineEnding,
            [Optional] ref object AddBiDiMarks);

        void Save();

        void Close([Optional] ref object SaveChanges, [Optional] ref object OriginalFormat, [Optional] ref object RouteDocument);

        object get_AttachedTemplate();

        void set_AttachedTemplate(ref object prop);
    }

    [ComImport, Guid("C5C1B4A0-2E0A-4C51-9D1B-3A6E1C0F0A05"), CoClass(typeof(DocumentClass))]
    public interface Document : _Document
    {
    }

    public class DocumentClass
    {
        public DocumentClass()
        {
            // Constructing a Document always throws here. With Word installed, new Document()
            // through the real coclass starts Word and creates a new document in it.
            throw OfficeNotInstalled.Error("Word.Document");
        }
    }

    [ComImport, Guid("C5C1B4A0-2E0A-4C51-9D1B-3A6E1C0F0A06")]
    public interface Sections : IEnumerable
    {
        Section this[int Index] { get; }
    }

    [ComImport, Guid("C5C1B4A0-2E0A-4C51-9D1B-3A6E1C0F0A07")]
    public interface Section
    {
        HeadersFooters Headers { get; }

        HeadersFooters Footers { get; }
    }

    [ComImport, Guid("C5C1B4A0-2E0A-4C51-9D1B-3A6E1C0F0A08")]
    public interface HeadersFooters
    {
        HeaderFooter this[WdHeaderFooterIndex Index] { get; }
    }

    [ComImport, Guid("C5C1B4A0-2E0A-4C51-9D1B-3A6E1C0F0A09")]
    public interface HeaderFooter
    {
        Range Range { get; }

        Shapes Shapes { get; }

        bool LinkToPrevious { get; }
    }

    [ComImport, Guid("C5C1B4A0-2E0A-4C51-9D1B-3A6E1C0F0A0A")]
    public interface Shapes
    {
        int Count { get; }
    }

    [ComImport, Guid("C5C1B4A0-2E0A-4C51-9D1B-3A6E1C0F0A0B")]
    public interface Range
    {
        Fields Fields { get; }

        void InsertFile(string FileName, [Optional] ref object Range, [Optional] ref object ConfirmConversions,
            [Optional] ref object Link, [Optional] ref object Attachment);

        void InsertAfter(string Text);

        void Collapse([Optional] ref object Direction);
    }

    [ComImport, Guid("C5C1B4A0-2E0A-4C51-9D1B-3A6E1C0F0A0C")]
    public interface Fields
    {
        Field Add(Range Range, [Optional] ref object Type, [Optional] ref object Text, [Optional] ref object PreserveFormatting);
    }

    [ComImport, Guid("C5C1B4A0-2E0A-4C51-9D1B-3A6E1C0F0A0D")]
    public interface Field
    {
    }

    [ComImport, Guid("C5C1B4A0-2E0A-4C51-9D1B-3A6E1C0F0A0E")]
    public interface Window
    {
        Selection Selection { get; }
    }

    [ComImport, Guid("C5C1B4A0-2E0A-4C51-9D1B-3A6E1C0F0A0F")]
    public interface Selection
    {
        Fields Fields { get; }
    }

    [ComImport, Guid("C5C1B4A0-2E0A-4C51-9D1B-3A6E1C0F0A10")]
    public interface Template
    {
    }

    /// <summary>
    /// Only two of Word's save formats are here; Word's own WdSaveFormat also has, for instance,
    /// wdFormatDocumentDefault (16) and wdFormatPDF (17).
    /// </summary>
    public enum WdSaveFormat
    {
        wdFormatDocument = 0,
        wdFormatHTML = 8
    }

    public enum WdSaveOptions
    {
        /// <summary>
        /// Only this member is kept; Word's own WdSaveOptions also has wdDoNotSaveChanges (0) and
        /// wdPromptToSaveChanges (-2).
        /// </summary>
        wdSaveChanges = -1
    }

    public enum WdHeaderFooterIndex
    {
        wdHeaderFooterPrimary = 1,
        wdHeaderFooterFirstPage = 2,
        wdHeaderFooterEvenPages = 3
    }

    public enum WdFieldType
    {
        wdFieldNumPages = 26,
        wdFieldPage = 33
    }
}
