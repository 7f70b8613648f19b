/*
 * Shows property types and values as an owner-drawn tree with checkboxes, inside a virtual list
 * view with a wide name column and a narrow "#" column. The constructor turns on owner drawing,
 * sets the gradient blend used for selected rows, and hooks the base cache-reload event and
 * Resize. Callers run Initalize to set the columns and fit their widths, and each later Resize
 * refits them. Each cell is painted through DrawSubItem, which takes the text colour from the
 * row's PropValueAndType tag. Row reloads are passed on to DoReloadCacheRow for subclasses to
 * fill.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZendaRex.Helper.Desktop;
using ZendaRex.Helper.Desktop.Controls;
using ZendaRex.Helper.TreeView;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using System.Windows.Forms.VisualStyles;


namespace MeltaRex.Desktop.Ui.Views.SmartFolders.SmartFoldesTreeViews.PropValues
{
    public class UcSmartFoldersPropValuesViewBase : ZendaRexVirtualTreeView
    {      
        /// <summary>
        /// Text stays on one vertically centred line and is cut with an ellipsis when the cell is
        /// too narrow.
        /// </summary>
        private const TextFormatFlags s_MTff =
             TextFormatFlags.EndEllipsis |
             TextFormatFlags.SingleLine |
             TextFormatFlags.VerticalCenter |
             TextFormatFlags.WordEllipsis;

        /// <summary>
        /// Bounds of the cell being painted, which DrawTreeSubListViewItem sets before CreateBrush
        /// builds the gradient over the same area.
        /// </summary>
        private Rectangle m_Rect;
        private readonly Blend m_Blend = new Blend();
        private readonly Color m_ColorFrom = SystemColors.HotTrack;
        private readonly Color m_ColorTo = SystemColors.ControlLight;
        private ColumnHeader columnHeader1;
        private System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components = null;

        public UcSmartFoldersPropValuesViewBase()
        {
            InitializeComponent();

            OwnerDraw = true;

            // The factors rise from 0.2 to 0.6 and fall back, at six evenly spaced positions, so a
            // selected row is mostly HotTrack at its top and bottom edges and 60% ControlLight
            // across the middle.
            var factors = new[] { 0.2f, 0.4f, 0.6f, 0.6f, 0.4f, 0.2f };
            var positions = new[] { 0.0f, 0.2f, 0.4f, 0.6f, 0.8f, 1.0f };

            m_Blend.Factors = factors;
            m_Blend.Positions = positions;

            ReloadCacheRowEvent += UserControlCustomTreeView_ReloadCacheRow;

            Resize += UserControlBetaCustomTreeViewBase_Resize;

            CheckBoxes = true;
        }

        private void UserControlBetaCustomTreeViewBase_Resize(object sender, System.EventArgs e)
        {
            InitalizeColumnSize();
        }

        /// <summary>
        /// Splits the control width so the "#" column keeps a fixed width. For example, a 300 px
        /// wide control with a vertical scrollbar gets 255 and 45, and without one it gets 270 and
        /// 30.
        /// </summary>
        private void InitalizeColumnSize()
        {
            // Resize is unhooked while the widths change so any Resize raised meanwhile does not
            // run this method again, then hooked back at the end.
            Resize -= UserControlBetaCustomTreeViewBase_Resize;

            //Hack to get around odd error when scrollbar is there but width does not include it.
            if (IsVerticalScrollBarVisible())
            {
                Columns[0].Width = Width - 45;
                Columns[1].Width = 45;
            }
            else
            {
                Columns[0].Width = Width - 30;
                Columns[1].Width = 30;
            }
            Resize += UserControlBetaCustomTreeViewBase_Resize;
        }

        

        /// <summary>
        /// Passes the two column definitions to the base setup first, because the width split
        /// afterwards relies on both columns being present.
        /// </summary>
        public void Initalize()
        {
            List<KeyValuePair<string, string>> columns = GetListViewColumns();
            base.Initalize(columns);
            InitalizeColumnSize();
        }

        public void ClearTree()
        {
            base.ClearCacheAndItems();
        }

        #region List View Cache specific functions

        private List<KeyValuePair<string, string>> GetListViewColumns()
        {
            return new List<KeyValuePair<string, string>>()
                           {
                               new KeyValuePair<string, string>("Name", "Property"),
                               new KeyValuePair<string, string>("#", "#"),
                           };
        }

        /// <summary>
        /// The ids of the ReloadCacheRowEventArgs passed in are forwarded.
        /// </summary>
        private void UserControlCustomTreeView_ReloadCacheRow(object sender, System.EventArgs e)
        {
            // The base event hands over plain EventArgs, which must be a ReloadCacheRowEventArgs
            // here or the cast throws.
            var reCachEventTagItem = (ReloadCacheRowEventArgs)e;
            DoReloadCacheRow(reCachEventTagItem.CacheId, reCachEventTagItem.ItemIndex);
        }

        /// <summary>
        /// Does nothing here, so rows are only filled by a subclass that overrides it.
        /// </summary>
        public virtual void DoReloadCacheRow(int CacheId, int ItemIndex)
        {
        }

        #endregion

        #region Drawing

        private void UserControlCustomTreeView_DrawColumnHeader_1(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void UserControlCustomTreeView_DrawItem_1(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void UserControlCustomTreeView_DrawSubItem_1(object sender, DrawListViewSubItemEventArgs e)
        {
            // The tag must be null or a PropValueAndType. A null tag leaves the text black.
            var tag = (PropValueAndType)e.Item.Tag;
            Color fontColor = Color.Black;
            if (tag != null)
                fontColor = CommonFunction.GetStylingColourForListViewItem(tag.SubPropValues);

            DrawTreeSubListViewItem(e, fontColor);
        }

        /// <summary>
        /// Draws one cell as a tree row: a selected row on the gradient, and in the first column
        /// the row's indent, its expand state image and its icon before the text.
        /// </summary>
        private void DrawTreeSubListViewItem(DrawListViewSubItemEventArgs e, Color fontColor)
        {
            // The cell bounds must be stored before CreateBrush runs, because the brush is built
            // from them.
            m_Rect = e.Bounds;
            if (e.Item.Selected)
                using (LinearGradientBrush brush = CreateBrush())
                    e.Graphics.FillRectangle(brush, m_Rect);
            else
                e.DrawBackground();

            Rectangle textRect = m_Rect;
            if (e.ColumnIndex == 0)
            {
                // Each indent level moves the first column's content 16 px right, so IndentCount 2
                // starts the images 32 px in.
                int indent = e.Item.IndentCount * 16;
                textRect.X += indent;
                textRect.Width -= indent;
                // The state image is drawn first and the icon after it, and each one pushes the
                // text rectangle further right.
                textRect = DrawTreeImage(e.Graphics, StateImageList, e.Item.StateImageIndex, textRect);
                textRect = DrawTreeImage(e.Graphics, SmallImageList, e.Item.ImageIndex, textRect);
            }
            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, Font, textRect, fontColor, s_MTff);
        }

        /// <summary>
        /// Returns the rectangle unchanged when there is no list or the index is out of range.
        /// Otherwise it centres the image vertically and returns the rectangle narrowed by the
        /// image width. For example, a 20 px high cell with 16 px images draws the image 2 px below
        /// the top.
        /// </summary>
        private static Rectangle DrawTreeImage(Graphics graphics, ImageList images, int index, Rectangle rect)
        {
            if (images == null || index < 0 || index >= images.Images.Count)
                return rect;
            images.Draw(graphics, rect.X, rect.Y + (rect.Height - images.ImageSize.Height) / 2, index);
            rect.X += images.ImageSize.Width;
            rect.Width -= images.ImageSize.Width;
            return rect;
        }

        private LinearGradientBrush CreateBrush()
        {
            LinearGradientBrush brush = new LinearGradientBrush(m_Rect, m_ColorFrom, m_ColorTo, 90f);
            brush.Blend = m_Blend;
            return brush;
        }
        #endregion



        internal TreeNode CreateTreeNodeFromListItem(ListViewItem item)
        {
            // Builds a node for the cached object at the list item's index. The text comes from
            // the display name of a PropValue or PropType. Any other tag gives a node with no text
            // and no Tag.
            CacheObject co = GetCacheItemByIndex(item.Index, true);

            var node = new TreeNode();

            if (co.Tag is PropValue)
            {
                var tag = (PropValue)co.Tag;
                node.Text = tag.Value_Display_Name;
                node.Tag = co;

            }
            else if (co.Tag is PropType)
            {
                var tag = (PropType)co.Tag;
                node.Text = tag.Type_Display_Name;
                node.Tag = co;
            }

            return node;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSmartFoldersPropValuesViewBase));
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 600;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folderTreeDefaultProperty.png");
            this.imageList1.Images.SetKeyName(1, "folderTreeDefaultPropertyType.png");
            this.imageList1.Images.SetKeyName(2, "folderTreeDefaultPropertyType.png");
            this.imageList1.Images.SetKeyName(3, "folderTreeDefaultPropertyType.png");
            // 
            // UcSmartFoldersPropValuesViewBase
            // 
            this.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelWrap = false;
            this.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.UserControlCustomTreeView_DrawSubItem_1);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
