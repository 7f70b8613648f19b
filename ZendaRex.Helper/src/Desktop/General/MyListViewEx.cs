using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZendaRex.Helper.Desktop.General
{
    /// <summary>
    /// A ListView that shows the sort arrow in a column header.
    /// </summary>
    public class MyListViewEx : ListView
    {
        public const string SORT_ORDER_ASCENDING = "ASC";
        public const string SORT_ORDER_DESCENDING = "DESC";
        public const string SORT_ORDER_NONE = "NONE";

        private const int LVM_GETHEADER = 0x101F;
        private const int HDM_GETITEM = 0x120B;
        private const int HDM_SETITEM = 0x120C;
        private const int HDI_FORMAT = 0x4;
        private const int HDF_SORTUP = 0x400;
        private const int HDF_SORTDOWN = 0x200;

        [StructLayout(LayoutKind.Sequential)]
        private struct HDITEM
        {
            public int mask;
            public int cxy;
            public IntPtr pszText;
            public IntPtr hbm;
            public int cchTextMax;
            public int fmt;
            public IntPtr lParam;
            public int iImage;
            public int iOrder;
            public uint type;
            public IntPtr pvFilter;
            public uint state;
        }

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessageItem(IntPtr hWnd, int msg, IntPtr wParam, ref HDITEM lParam);

        /// <summary>
        /// Puts the arrow of the order on the column and takes it off the others. Only Windows
        /// draws the header arrows; elsewhere nothing is shown.
        /// </summary>
        public void SetSortIcon(int columnIndex, SortOrder order)
        {
            if (!IsHandleCreated || System.Environment.OSVersion.Platform != PlatformID.Win32NT) return;
            IntPtr header = SendMessage(Handle, LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);
            for (int i = 0; i < Columns.Count; i++)
            {
                var item = new HDITEM { mask = HDI_FORMAT };
                SendMessageItem(header, HDM_GETITEM, new IntPtr(i), ref item);
                item.fmt &= ~(HDF_SORTUP | HDF_SORTDOWN);
                if (i == columnIndex && order == SortOrder.Ascending) item.fmt |= HDF_SORTUP;
                if (i == columnIndex && order == SortOrder.Descending) item.fmt |= HDF_SORTDOWN;
                SendMessageItem(header, HDM_SETITEM, new IntPtr(i), ref item);
            }
        }

        /// <summary>
        /// True when the rows take more height than the list shows.
        /// </summary>
        public bool IsVerticalScrollBarVisible()
        {
            return Items.Count > 0 && Items.Count * GetItemRect(0).Height > ClientSize.Height;
        }

        /// <summary>
        /// Draws an owner-drawn sub-item's text in foreColour on backColour, or in the highlight
        /// colours when its row is selected.
        /// </summary>
        public void DrawSubListViewItem(DrawListViewSubItemEventArgs e, Color foreColour, Color backColour)
        {
            bool selected = e.Item.Selected;
            using (var brush = new SolidBrush(selected ? SystemColors.Highlight : backColour))
                e.Graphics.FillRectangle(brush, e.Bounds);
            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, Font, e.Bounds, selected ? SystemColors.HighlightText : foreColour,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
