// Stand-in for PDF Clown's org.pdfclown.files, org.pdfclown.objects, org.pdfclown.tools and
// org.pdfclown.util (PDF Clown is not served): a PDF file opened, changed and saved through PDFsharp.
using System;
using System.Collections.Generic;
using System.Linq;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace org.pdfclown.files
{
    public enum SerializationModeEnum
    {
        Standard, Incremental, Compact
    }

    public class File : IDisposable
    {
        public File(string path)
        {
            Path = path;
            Document = new documents.Document(this, PdfReader.Open(path, PdfDocumentOpenMode.Modify));
        }

        public string Path { get; private set; }

        public documents.Document Document { get; private set; }

        /// <summary>
        /// Writes the whole document (PDFsharp has no incremental saving, so every mode writes it whole).
        /// </summary>
        public void Save(string path, SerializationModeEnum mode)
        {
            Document.PdfDocument.Save(path);
        }

        public void Dispose()
        {
            Document.PdfDocument.Dispose();
        }
    }
}

namespace org.pdfclown.objects
{
    /// <summary>
    /// A PDF name; StringValue is the name without its leading slash.
    /// </summary>
    public class PdfName
    {
        public PdfName(string value)
        {
            StringValue = value.TrimStart('/');
        }

        public string StringValue { get; private set; }

        public override bool Equals(object obj)
        {
            return obj is PdfName && ((PdfName)obj).StringValue == StringValue;
        }

        public override int GetHashCode()
        {
            return StringValue.GetHashCode();
        }

        public override string ToString()
        {
            return "/" + StringValue;
        }
    }
}

namespace org.pdfclown.tools
{
    public class PageManager
    {
        private readonly documents.Document _document;

        public PageManager(documents.Document document)
        {
            _document = document;
        }

        /// <summary>
        /// Appends copies of all pages of the other document, read again from its file.
        /// </summary>
        public void Add(documents.Document document)
        {
            using (var source = PdfReader.Open(document.File.Path, PdfDocumentOpenMode.Import))
            {
                _document.PdfDocument.Pages.InsertRange(_document.PdfDocument.PageCount, source);
            }
        }
    }
}

namespace org.pdfclown.util.collections.generic
{
    public static class Extension
    {
        /// <summary>
        /// Removes each of the items from the collection.
        /// </summary>
        public static void RemoveAll<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items.ToList()) collection.Remove(item);
        }
    }
}
