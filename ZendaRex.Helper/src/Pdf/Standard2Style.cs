/*
 * Defines 10-point regular Helvetica for body text, with an indent of 0 wide and 1 high, which
 * PdfClownText passes to the line break before each string. The fields are set first, and the font
 * is then built from them for the given document.
 */
using org.pdfclown.documents;
namespace ZendaRex.Helper.Pdf
{
    public class Standard2Style : PdfClownStyleBase
    {

        private const int SIZE = 10;
        private const bool IS_BOLD = false;
        private const bool IS_ITALIC = false;
        private const org.pdfclown.documents.contents.fonts.StandardType1Font.FamilyEnum FAMILY_ENUM = org.pdfclown.documents.contents.fonts.StandardType1Font.FamilyEnum.Helvetica;

        private const int INDENT_WIDTH = 0;
        private const int INDENT_HEIGHT = 1;

        public Standard2Style(Document document)
        {
            _size = SIZE;
            _isBold = IS_BOLD;
            _isItalic = IS_ITALIC;
            _familyEnum = FAMILY_ENUM;
            _indentWidth = INDENT_WIDTH;
            _indentHeight = INDENT_HEIGHT;

            this.Font = new org.pdfclown.documents.contents.fonts.StandardType1Font(document, _familyEnum, _isBold, _isItalic);

        }
    }
}
