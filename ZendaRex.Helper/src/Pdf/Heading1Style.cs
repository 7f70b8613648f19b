/*
 * Defines a heading style of 14-point bold, non-italic Helvetica. The constructor overwrites the
 * base style's fields and then builds a standard Type 1 font from them for the document passed in.
 */
using org.pdfclown.documents;
namespace ZendaRex.Helper.Pdf
{
    public class Heading1Style : PdfClownStyleBase
    {

        private const int SIZE = 14;
        private const bool IS_BOLD = true;
        private const bool IS_ITALIC = false;
        private const org.pdfclown.documents.contents.fonts.StandardType1Font.FamilyEnum FAMILY_ENUM = org.pdfclown.documents.contents.fonts.StandardType1Font.FamilyEnum.Helvetica;

        public Heading1Style(Document document)
        {
            _size = SIZE;
            _isBold = IS_BOLD;
            _isItalic = IS_ITALIC;
            _familyEnum = FAMILY_ENUM;

            // The font is built only after the fields are set, so it reflects them. It is created
            // against this document.
            this.Font = new org.pdfclown.documents.contents.fonts.StandardType1Font(document, _familyEnum, _isBold, _isItalic);
        }
    }
}
