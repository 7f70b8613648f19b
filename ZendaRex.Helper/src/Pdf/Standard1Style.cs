/*
 * Fixed PDF Clown text style: regular Helvetica at size 10, with indent width 20 and indent height
 * 1, stored in the base class fields.
 */
using org.pdfclown.documents;
using org.pdfclown.documents.contents.fonts;

namespace ZendaRex.Helper.Pdf
{
    /// <summary>
    /// Representation of a "standard 1" style.
    /// </summary>
    public class Standard1Style : PdfClownStyleBase
    {
        private const int SIZE = 10;
        private const bool IS_BOLD = false;
        private const bool IS_ITALIC = false;
        private const StandardType1Font.FamilyEnum FAMILY_ENUM = StandardType1Font.FamilyEnum.Helvetica;
        private const int INDENT_WIDTH = 20;
        private const int INDENT_HEIGHT = 1;

        public Standard1Style(Document document)
        {
            _size = SIZE;
            _isBold = IS_BOLD;
            _isItalic = IS_ITALIC;
            _familyEnum = FAMILY_ENUM;
            _indentWidth = INDENT_WIDTH;
            _indentHeight = INDENT_HEIGHT;

            // The font is created against the document passed in, so each style instance is tied
            // to that document.
            Font = new StandardType1Font(document, _familyEnum, _isBold, _isItalic);
        }

    }
}
