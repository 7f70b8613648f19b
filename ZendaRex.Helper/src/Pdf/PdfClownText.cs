/*
 * Writes one string in a given style. It sets the style's font and size, breaks the line with the
 * style's indent width and height, then shows the text, so each text item starts on a new line.
 */
using org.pdfclown.documents.contents.composition;
using System.Drawing;

namespace ZendaRex.Helper.Pdf
{
    public class PdfClownText : PdfClownObjectBase
    {
        private string _text;

        public PdfClownText(string text, PdfClownStyleBase style)
            : base(style)
        {
            _text = text;
        }

        internal override void Write(BlockComposer blockComposer)
        {
            blockComposer.BaseComposer.SetFont(_style.Font, _style._size);

            // Example: with Standard2Style the break before the text has a size of 0 by 1.
            blockComposer.ShowBreak(new SizeF(_style._indentWidth, _style._indentHeight)); 

            blockComposer.ShowText(_text);

        }
    }
}
