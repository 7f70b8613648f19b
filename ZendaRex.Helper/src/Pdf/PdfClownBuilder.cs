/*
 * Collects text, empty-line and break items in a list, then lays them all out in one pass inside a
 * fixed rectangle of a page. WriteAllToPdf opens a BlockComposer over the PrimitiveComposer given
 * at construction and has each item write itself in the order it was added. It then ends the
 * block, so every item's Write call falls between Begin and End.
 */
using org.pdfclown.documents;
using org.pdfclown.documents.contents.composition;
using System.Collections.Generic;
using System.Drawing;
namespace ZendaRex.Helper.Pdf
{
    public class PdfClownBuilder
    {
        private List<PdfClownObjectBase> _list = new List<PdfClownObjectBase>();

        private PrimitiveComposer composer;
        private RectangleF rectangleF;
        private XAlignmentEnum xAlignmentEnum;
        private YAlignmentEnum yAlignmentEnum;

        public PdfClownBuilder(PrimitiveComposer composer, RectangleF rectangleF, XAlignmentEnum xAlignmentEnum = XAlignmentEnum.Left, YAlignmentEnum yAlignmentEnum = YAlignmentEnum.Top)
        {
            this.composer = composer;
            this.rectangleF = rectangleF;
            this.xAlignmentEnum = xAlignmentEnum;
            this.yAlignmentEnum = yAlignmentEnum;
        
        }


        /// <summary>
        /// Appends the item followed by a default 3-point break, so consecutive AddLine calls put
        /// each item on its own line.
        /// </summary>
        public void AddLine(PdfClownObjectBase obj)
        {
            _list.Add(obj);
            _list.Add(new PdfClownBreakLine());
        }

        public void Add(PdfClownObjectBase obj)
        {
            _list.Add(obj);
        }

        /// <summary>
        /// The list is kept after writing, so a second call lays every item out again in a new
        /// block.
        /// </summary>
        public void WriteAllToPdf()
        {
            BlockComposer blockComposer = new BlockComposer(composer);
            blockComposer.Begin(rectangleF, xAlignmentEnum, yAlignmentEnum);
            
            foreach(PdfClownObjectBase obj in _list)
            {
                obj.Write(blockComposer);
            }

            blockComposer.End();
        }

    }
}
