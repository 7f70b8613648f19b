/*
 * Adds vertical space equal to a style's font size. It switches the composer to the style's font,
 * then breaks the line with a height of that size, e.g. 14 for Heading1Style.
 */
using org.pdfclown.documents.contents.composition;
using System.Drawing;

namespace ZendaRex.Helper.Pdf
{
    public class PdfClownEmptyLine : PdfClownObjectBase
    {
        public PdfClownEmptyLine(PdfClownStyleBase style)
            : base(style)
        {

        }

        internal override void Write(org.pdfclown.documents.contents.composition.BlockComposer blockComposer)
        {
            // Needs a style whose Font was built, as the subclass styles do.
            blockComposer.BaseComposer.SetFont(_style.Font, _style._size);

            blockComposer.ShowBreak(new SizeF(0, _style._size));

        }
    }

}
