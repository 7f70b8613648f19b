/*
 * Ends the current line of a block composer as a list item of its own. The break takes the set
 * spacing as its height, or the composer's default break when the spacing is zero or below.
 */
using org.pdfclown.documents.contents.composition;
using System.Drawing;

namespace ZendaRex.Helper.Pdf
{
    public class PdfClownBreakLine : PdfClownObjectBase
    {
        private int _spacingSize = 0;
        
        /// <summary>
        /// Passes no style, since a break sets no font. The default spacing of 3 is what
        /// PdfClownBuilder.AddLine uses.
        /// </summary>
        public PdfClownBreakLine()
            : base(null)
        {
            _spacingSize = 3;
        }
        public PdfClownBreakLine(int spacingSize)
            : base(null)
        {
            _spacingSize = spacingSize;
        }

        internal override void Write(org.pdfclown.documents.contents.composition.BlockComposer blockComposer)
        {
            if (_spacingSize > 0)
            {
                blockComposer.ShowBreak(new SizeF(0, _spacingSize));
            }
            else
            {
                blockComposer.ShowBreak();
            }

        }
    }

}
