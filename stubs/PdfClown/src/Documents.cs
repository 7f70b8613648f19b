// Stand-in for PDF Clown's org.pdfclown.documents (PDF Clown is not served): the document, its
// pages and their resources, over a PDFsharp document.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PdfSharp.Pdf;
using org.pdfclown.documents.contents.xObjects;
using org.pdfclown.documents.interaction.forms;

namespace org.pdfclown.documents
{
    /// <summary>
    /// Wraps a PDFsharp document: Document builds its Pages and Form over it, Pages reads the count
    /// and pages from it and wraps each in a new Page on every lookup or step of enumeration, a
    /// Page made with a size joins the document only through Pages.Add, and Resources finds the
    /// /Resources and then /XObject dictionaries, giving null when either is missing.
    /// </summary>
    public class Document
    {
        internal Document(files.File file, PdfDocument pdfDocument)
        {
            File = file;
            PdfDocument = pdfDocument;
            Pages = new Pages(this);
            Form = new Form(this);
        }

        internal files.File File { get; private set; }

        internal PdfDocument PdfDocument { get; private set; }

        public Pages Pages { get; private set; }

        public Form Form { get; private set; }
    }

    public class Pages : IEnumerable<Page>
    {
        private readonly Document _document;

        internal Pages(Document document)
        {
            _document = document;
        }

        public int Count
        {
            get { return _document.PdfDocument.PageCount; }
        }

        public Page this[int index]
        {
            get { return new Page(_document, _document.PdfDocument.Pages[index]); }
        }

        public void Add(Page page)
        {
            _document.PdfDocument.Pages.Add(page.PdfPage);
        }

        public IEnumerator<Page> GetEnumerator()
        {
            return Enumerable.Range(0, Count).Select(index => this[index]).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Page
    {
        /// <summary>
        /// A new page of the size given in points, not yet in the document's pages.
        /// </summary>
        public Page(Document document, SizeF size)
        {
            Document = document;
            PdfPage = new PdfPage(document.PdfDocument);
            PdfPage.MediaBox = new PdfRectangle(new PdfSharp.Drawing.XPoint(0, 0), new PdfSharp.Drawing.XPoint(size.Width, size.Height));
        }

        internal Page(Document document, PdfPage pdfPage)
        {
            Document = document;
            PdfPage = pdfPage;
        }

        internal Document Document { get; private set; }

        internal PdfPage PdfPage { get; private set; }

        public Resources Resources
        {
            get { return new Resources(this); }
        }
    }

    public class PageFormat
    {
        public enum SizeEnum
        {
            A3, A4, A5, Letter, Legal
        }

        /// <summary>
        /// The portrait size in points.
        /// </summary>
        public static SizeF GetSize(SizeEnum size)
        {
            switch (size)
            {
                case SizeEnum.A3: return new SizeF(842, 1191);
                case SizeEnum.A5: return new SizeF(420, 595);
                case SizeEnum.Letter: return new SizeF(612, 792);
                case SizeEnum.Legal: return new SizeF(612, 1008);
                default: return new SizeF(595, 842);
            }
        }
    }

    public class Resources
    {
        private readonly Page _page;

        internal Resources(Page page)
        {
            _page = page;
        }

        /// <summary>
        /// The page's named external objects, or null when it has none.
        /// </summary>
        public XObjectResources XObjects
        {
            get
            {
                var resources = _page.PdfPage.Elements.GetDictionary("/Resources");
                var xObjects = resources == null ? null : resources.Elements.GetDictionary("/XObject");
                return xObjects == null ? null : new XObjectResources(_page.Document, xObjects);
            }
        }
    }
}
