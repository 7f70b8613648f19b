/*
 * Holds the font settings shared by text items: size, bold, italic, family, and the width and
 * height of the break PdfClownText puts before its text. The defaults are 20-point regular Courier
 * with no indent. Font stays null until a subclass constructor builds it.
 */
using org.pdfclown.documents;
namespace ZendaRex.Helper.Pdf
{
    public class PdfClownStyleBase
    {
        
        private org.pdfclown.documents.Document _document;

        protected internal org.pdfclown.documents.contents.fonts.StandardType1Font Font;


        internal int _indentWidth;
        internal int _indentHeight;

        internal int _size = 20;
        internal bool _isBold = false;
        internal bool _isItalic = false;
        internal org.pdfclown.documents.contents.fonts.StandardType1Font.FamilyEnum _familyEnum = org.pdfclown.documents.contents.fonts.StandardType1Font.FamilyEnum.Courier;

        internal PdfClownStyleBase()
        {


        }
    }
}
