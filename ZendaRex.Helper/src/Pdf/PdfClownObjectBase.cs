/*
 * Base for the items PdfClownBuilder writes. It holds the style the item is drawn with, which is
 * null for breaks. Its Write method does nothing unless a subclass overrides it.
 */
using org.pdfclown.documents.contents.composition;
namespace ZendaRex.Helper.Pdf
{
    public class PdfClownObjectBase
    {
        public PdfClownStyleBase _style = new PdfClownStyleBase();

        public PdfClownObjectBase(PdfClownStyleBase style)
        {
            _style = style;
        }

        internal virtual void Write(BlockComposer blockComposer)
        {
        }
    }
}
