// Stand-in for the Office-style Ribbon control (the library is not served): a row of tabs over the
// active tab's panels of large buttons, painted with Theme.ColorTable. A click on a button raises
// its Click and MouseUp events, a drop-down button opens its items as a menu, and an up-down holds
// a text box.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// RelayoutAndPaint places tabs, items and up-down text boxes, OnPaint draws from those cached
    /// bounds, and the mouse handlers hit-test the same bounds. Through them a click switches tabs,
    /// checks buttons, opens drop-downs as a context menu or raises an item's events when the
    /// button is released. The orb, caption bar, quick access toolbar, ThemeColor and OrbStyle are
    /// only stored and never drawn, unlike the Office-style ribbon, which shows and uses them.
    /// </summary>
    public class Ribbon : Control
    {
        private const int ImageSize = 32;
        private RibbonTab _activeTab;
        private int _suspended;
        private object _hot;
        private RibbonItem _pressed;
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly Dictionary<RibbonTab, Rectangle> _tabBounds = new Dictionary<RibbonTab, Rectangle>();
        private readonly Dictionary<RibbonPanel, Rectangle> _panelBounds = new Dictionary<RibbonPanel, Rectangle>();
        private readonly Dictionary<RibbonUpDown, TextBox> _textBoxes = new Dictionary<RibbonUpDown, TextBox>();

        public event EventHandler ActiveTabChanged;

        public Ribbon()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            Dock = DockStyle.Top;
            Tabs = new RibbonTabCollection(this);
            OrbDropDown = new RibbonOrbDropDown();
            QuickAcessToolbar = new RibbonQuickAccessToolbar();
            RibbonTabFont = new Font("Segoe UI", 9f);
            TabsMargin = new Padding(12, 2, 20, 0);
        }

        public RibbonTabCollection Tabs { get; private set; }
        public RibbonOrbDropDown OrbDropDown { get; private set; }
        public RibbonQuickAccessToolbar QuickAcessToolbar { get; private set; }
        public Font RibbonTabFont { get; set; }
        public Padding TabsMargin { get; set; }
        public bool CaptionBarVisible { get; set; }
        public bool Minimized { get; set; }
        public bool OrbVisible { get; set; }
        public Image OrbImage { get; set; }
        public RibbonOrbStyle OrbStyle { get; set; }
        public RibbonTheme ThemeColor { get; set; }

        public RibbonTab ActiveTab
        {
            get { return _activeTab; }
            set
            {
                if (_activeTab == value) return;
                _activeTab = value;
                RelayoutAndPaint();
                if (ActiveTabChanged != null) ActiveTabChanged(this, EventArgs.Empty);
            }
        }

        public void SuspendUpdating()
        {
            _suspended++;
        }

        public void ResumeUpdating(bool update)
        {
            if (_suspended > 0) _suspended--;
            if (update) RelayoutAndPaint();
        }

        private static RibbonProfesionalRendererColorTable Colors { get { return Theme.ColorTable; } }

        private int TabRowHeight { get { return RibbonTabFont.Height + 8; } }

        private IEnumerable<RibbonPanel> VisiblePanels
        {
            get { return _activeTab == null || Minimized ? Enumerable.Empty<RibbonPanel>() : _activeTab.Panels.Where(p => p != null && p.Visible); }
        }

        private static IEnumerable<RibbonItem> VisibleItems(RibbonPanel panel)
        {
            return panel.Items.Where(i => i != null && i.Visible);
        }

        internal void RelayoutAndPaint()
        {
            if (_activeTab == null || !Tabs.Contains(_activeTab) || !_activeTab.Visible)
                _activeTab = Tabs.FirstOrDefault(t => t.Visible);
            if (_suspended > 0 || !IsHandleCreated) return;
            using (var g = CreateGraphics())
            {
                _tabBounds.Clear();
                int x = TabsMargin.Left;
                foreach (var tab in Tabs.Where(t => t.Visible))
                {
                    int width = (int)g.MeasureString(tab.Text ?? "", RibbonTabFont).Width + 20;
                    _tabBounds[tab] = new Rectangle(x, TabsMargin.Top, width, TabRowHeight - TabsMargin.Top);
                    x += width;
                }

                _panelBounds.Clear();
                x = 2;
                int top = TabRowHeight + 2, captionHeight = Font.Height + 4, bottom = Height - captionHeight - 2;
                foreach (var panel in VisiblePanels)
                {
                    int left = x;
                    foreach (var item in VisibleItems(panel))
                    {
                        int width = MeasureItem(g, item);
                        item.Bounds = new Rectangle(x + 2, top, width, bottom - top);
                        x += width + 2;
                    }
                    int captionWidth = (int)g.MeasureString(panel.Text ?? "", Font).Width + 8;
                    x = Math.Max(x + 2, left + captionWidth);
                    _panelBounds[panel] = new Rectangle(left, top, x - left, Height - top - 1);
                    x += 1;
                }
            }
            PlaceTextBoxes();
            Invalidate();
        }

        private int MeasureItem(Graphics g, RibbonItem item)
        {
            var upDown = item as RibbonUpDown;
            if (upDown != null)
            {
                int label = upDown.LabelWidth > 0 ? upDown.LabelWidth : (int)g.MeasureString(upDown.Text ?? "", Font).Width + 4;
                return Math.Max(item.MinimumSize.Width, label + Math.Max(upDown.TextBoxWidth, 20) + 6);
            }
            int text = (int)(item.Text ?? "").Split(' ').Select(w => g.MeasureString(w, Font).Width).DefaultIfEmpty(0).Max();
            return Math.Max(item.MinimumSize.Width, Math.Max(text + 10, ImageSize + 10));
        }

        private Rectangle TextBoxBounds(RibbonUpDown upDown)
        {
            var b = upDown.Bounds;
            int width = Math.Max(upDown.TextBoxWidth, 20);
            return new Rectangle(b.Right - width - 2, b.Top + ImageSize + 6, width, Font.Height + 6);
        }

        private void PlaceTextBoxes()
        {
            var shown = VisiblePanels.SelectMany(VisibleItems).OfType<RibbonUpDown>().ToList();
            foreach (var upDown in shown.Where(u => !_textBoxes.ContainsKey(u)))
            {
                // An up-down gets only a plain TextBox here, with no up or down arrows, unlike the
                // control, whose up-down draws its own arrow buttons beside the text.
                var box = new TextBox { BorderStyle = BorderStyle.FixedSingle };
                var owner = upDown;
                box.TextChanged += (s, e) => owner.TextBoxText = ((TextBox)s).Text;
                _textBoxes[upDown] = box;
                Controls.Add(box);
            }
            foreach (var pair in _textBoxes)
            {
                pair.Value.Visible = shown.Contains(pair.Key);
                if (!pair.Value.Visible) continue;
                pair.Value.Bounds = TextBoxBounds(pair.Key);
                if (pair.Value.Text != (pair.Key.TextBoxText ?? "")) pair.Value.Text = pair.Key.TextBoxText ?? "";
                pair.Value.Enabled = pair.Key.Enabled;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            RelayoutAndPaint();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            RelayoutAndPaint();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            RelayoutAndPaint();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            using (var brush = new SolidBrush(Colors.RibbonBackground_2013))
                g.FillRectangle(brush, 0, 0, Width, TabRowHeight);
            using (var brush = new SolidBrush(BackColor))
                g.FillRectangle(brush, 0, TabRowHeight, Width, Height - TabRowHeight);

            var centered = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap };
            foreach (var pair in _tabBounds)
            {
                bool selected = pair.Key == _activeTab, hot = pair.Key == _hot;
                using (var brush = new SolidBrush(Colors.TabNormalBackground_2013))
                    g.FillRectangle(brush, pair.Value);
                using (var brush = new SolidBrush(selected || hot ? Colors.TabTextSelected_2013 : Colors.TabText_2013))
                    g.DrawString(pair.Key.Text ?? "", RibbonTabFont, brush, pair.Value, centered);
                if (selected)
                    using (var pen = new Pen(Colors.TabTextSelected_2013, 2))
                        g.DrawLine(pen, pair.Value.Left + 4, pair.Value.Bottom - 2, pair.Value.Right - 4, pair.Value.Bottom - 2);
            }

            using (var border = new Pen(Colors.PanelBorder_2013))
            using (var text = new SolidBrush(Colors.RibbonItemText_2013))
                foreach (var pair in _panelBounds)
                {
                    foreach (var item in VisibleItems(pair.Key))
                        PaintItem(g, item, text);
                    var caption = new Rectangle(pair.Value.Left, pair.Value.Bottom - Font.Height - 4, pair.Value.Width, Font.Height + 4);
                    g.DrawString(pair.Key.Text ?? "", Font, text, caption, centered);
                    g.DrawLine(border, pair.Value.Right, pair.Value.Top + 2, pair.Value.Right, pair.Value.Bottom - 2);
                }
        }

        private void PaintItem(Graphics g, RibbonItem item, Brush text)
        {
            var b = item.Bounds;
            if (item.Checked)
            {
                using (var brush = new SolidBrush(Colors.ButtonCheckedBgCenter))
                    g.FillRectangle(brush, b);
                using (var pen = new Pen(Colors.ButtonCheckedBorderIn))
                    g.DrawRectangle(pen, b.X, b.Y, b.Width - 1, b.Height - 1);
            }
            else if (item.Enabled && (item == _hot || item == _pressed))
            {
                using (var brush = new SolidBrush(Color.FromArgb(item == _pressed ? 90 : 45, SystemColors.Highlight)))
                    g.FillRectangle(brush, b);
            }

            if (item.Image != null)
            {
                var imageBounds = new Rectangle(b.X + (b.Width - ImageSize) / 2, b.Y + 3, ImageSize, ImageSize);
                if (item.Enabled) g.DrawImage(item.Image, imageBounds);
                else ControlPaint.DrawImageDisabled(g, new Bitmap(item.Image, ImageSize, ImageSize), imageBounds.X, imageBounds.Y, BackColor);
            }

            var upDown = item as RibbonUpDown;
            var label = upDown != null
                ? new Rectangle(b.X, TextBoxBounds(upDown).Y, b.Width - Math.Max(upDown.TextBoxWidth, 20) - 4, Font.Height + 6)
                : new Rectangle(b.X, b.Y + ImageSize + 5, b.Width, b.Height - ImageSize - 5);
            var format = new StringFormat { Alignment = upDown != null ? StringAlignment.Near : StringAlignment.Center, LineAlignment = StringAlignment.Near, Trimming = StringTrimming.EllipsisCharacter };
            var button = item as RibbonButton;
            var caption = (item.Text ?? "").Trim() + (button != null && button.Style != RibbonButtonStyle.Normal ? " \u25be" : "");
            if (item.Enabled) g.DrawString(caption, Font, text, label, format);
            else g.DrawString(caption, Font, SystemBrushes.GrayText, label, format);
        }

        private object HitTest(Point point)
        {
            foreach (var pair in _tabBounds)
                if (pair.Value.Contains(point)) return pair.Key;
            return VisiblePanels.SelectMany(VisibleItems).FirstOrDefault(i => i.Bounds.Contains(point));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var hit = HitTest(e.Location);
            if (hit == _hot) return;
            _hot = hit;
            var item = hit as RibbonItem;
            // ToolTipImage is ignored, so the tip is only title and text joined by a line break,
            // unlike the control, whose tooltip also shows the image.
            var tip = item == null ? null : string.Join("\n", new[] { item.ToolTipTitle, item.ToolTip }.Where(t => !string.IsNullOrWhiteSpace(t)));
            _toolTip.SetToolTip(this, tip);
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hot = null;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            var hit = HitTest(e.Location);
            var tab = hit as RibbonTab;
            if (tab != null && e.Button == MouseButtons.Left) ActiveTab = tab;
            _pressed = hit as RibbonItem;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            var item = HitTest(e.Location) as RibbonItem;
            bool wasPressed = item != null && item == _pressed;
            _pressed = null;
            Invalidate();
            if (!wasPressed || !item.Enabled) return;

            var args = new MouseEventArgs(e.Button, e.Clicks, e.X - item.Bounds.X, e.Y - item.Bounds.Y, e.Delta);
            var button = item as RibbonButton;
            // A split drop-down opens its menu on any left click, just as a plain drop-down does,
            // unlike the control, where the button part raises Click and only the arrow part opens
            // the menu.
            if (e.Button == MouseButtons.Left && button != null && button.Style != RibbonButtonStyle.Normal && button.DropDownItems.Count > 0)
            {
                ShowDropDown(button);
                return;
            }
            if (e.Button == MouseButtons.Left) Check(item);
            if (e.Button == MouseButtons.Left) item.PerformClick(args);
            else item.PerformMouseUp(args);
        }

        private void Check(RibbonItem item)
        {
            var button = item as RibbonButton;
            if (button != null && !string.IsNullOrEmpty(button.CheckedGroup))
            {
                foreach (var other in Tabs.SelectMany(t => t.Panels).SelectMany(p => p.Items).OfType<RibbonButton>())
                    if (other != button && other.CheckedGroup == button.CheckedGroup) other.Checked = false;
                button.Checked = true;
            }
            else if (item.CheckOnClick)
                item.Checked = !item.Checked;
        }

        private void ShowDropDown(RibbonButton button)
        {
            // Drop-down items become flat menu entries with text, image, enabled and checked state
            // only; nested drop-downs and other item kinds get no handling of their own, unlike
            // the control's drop-down.
            var menu = new ContextMenuStrip();
            foreach (var child in button.DropDownItems.Where(i => i != null && i.Visible))
            {
                var childButton = child as RibbonButton;
                var entry = new ToolStripMenuItem((child.Text ?? "").Trim(), childButton != null ? childButton.SmallImage ?? child.Image : child.Image)
                {
                    Enabled = child.Enabled,
                    Checked = child.Checked
                };
                var target = child;
                entry.Click += (s, e) =>
                {
                    Check(target);
                    target.PerformClick(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                };
                menu.Items.Add(entry);
            }
            menu.Show(this, new Point(button.Bounds.Left, button.Bounds.Bottom));
        }
    }
}
