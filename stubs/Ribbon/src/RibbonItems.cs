// Stand-in for the Ribbon control's tabs, panels and items (the library is not served): what they
// hold and the events they raise; the Ribbon lays them out, paints them and raises the events.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// Tabs, panels and items take their owners when they join a collection. A change to text,
    /// visibility or membership then walks up those owners to the Ribbon, which lays everything out
    /// again, while image, enabled and checked changes only repaint. TextAlignment, panel
    /// more-buttons, arrow direction and size, DropDownResizable and the height in MinimumSize are
    /// only stored, unlike the control, which draws with them.
    /// </summary>
    public class RibbonTab
    {
        private bool _visible = true;

        public RibbonTab()
        {
            Panels = new RibbonPanelCollection(this);
        }

        public Ribbon Owner { get; internal set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public RibbonPanelCollection Panels { get; private set; }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; if (Owner != null) Owner.RelayoutAndPaint(); }
        }
    }

    public class RibbonPanel
    {
        private bool _visible = true;

        public RibbonPanel()
        {
            Items = new RibbonItemCollection(this, null);
        }

        public RibbonTab OwnerTab { get; internal set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public bool ButtonMoreEnabled { get; set; }
        public bool ButtonMoreVisible { get; set; }
        public RibbonItemCollection Items { get; private set; }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; if (OwnerTab != null && OwnerTab.Owner != null) OwnerTab.Owner.RelayoutAndPaint(); }
        }
    }

    public abstract class RibbonItem
    {
        public enum RibbonItemTextAlignment { Left, Center, Right }

        private bool _visible = true;
        private bool _enabled = true;
        private bool _checked;
        private string _text;
        private Image _image;

        public event EventHandler Click;
        public event MouseEventHandler MouseUp;

        /// <summary>
        /// The panel that holds the item; the last one it was added to when it stands in several.
        /// </summary>
        public RibbonPanel OwnerPanel { get; internal set; }

        /// <summary>
        /// The button whose drop-down holds the item.
        /// </summary>
        public RibbonButton OwnerItem { get; internal set; }

        /// <summary>
        /// The ribbon the item is drawn on.
        /// </summary>
        public Control Canvas
        {
            get
            {
                if (OwnerItem != null) return OwnerItem.Canvas;
                return OwnerPanel != null && OwnerPanel.OwnerTab != null ? OwnerPanel.OwnerTab.Owner : null;
            }
        }

        public string Value { get; set; }
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public string ToolTipTitle { get; set; }
        public Image ToolTipImage { get; set; }
        public Size MinimumSize { get; set; }
        public RibbonItemTextAlignment TextAlignment { get; set; }
        public bool CheckOnClick { get; set; }

        /// <summary>
        /// The bounds on the ribbon, set when the item's tab is laid out.
        /// </summary>
        internal Rectangle Bounds { get; set; }

        public string Text { get { return _text; } set { _text = value; Repaint(true); } }
        public Image Image { get { return _image; } set { _image = value; Repaint(false); } }
        public bool Visible { get { return _visible; } set { _visible = value; Repaint(true); } }
        public bool Enabled { get { return _enabled; } set { _enabled = value; Repaint(false); } }
        public bool Checked { get { return _checked; } set { _checked = value; Repaint(false); } }

        internal void Repaint(bool relayout)
        {
            var ribbon = Canvas as Ribbon;
            if (ribbon == null) return;
            if (relayout) ribbon.RelayoutAndPaint();
            else ribbon.Invalidate();
        }

        internal void PerformClick(MouseEventArgs e)
        {
            if (Click != null) Click(this, EventArgs.Empty);
            if (MouseUp != null) MouseUp(this, e);
        }

        internal void PerformMouseUp(MouseEventArgs e)
        {
            if (MouseUp != null) MouseUp(this, e);
        }
    }

    public class RibbonButton : RibbonItem
    {
        private Image _smallImage;

        public RibbonButton()
        {
            DropDownItems = new RibbonItemCollection(null, this);
        }

        public RibbonButton(string text) : this()
        {
            Text = text;
        }

        public RibbonItemCollection DropDownItems { get; private set; }
        public RibbonButtonStyle Style { get; set; }
        public RibbonArrowDirection DropDownArrowDirection { get; set; }
        public Size DropDownArrowSize { get; set; }
        public bool DropDownResizable { get; set; }

        /// <summary>
        /// Buttons of one group are checked one at a time.
        /// </summary>
        public string CheckedGroup { get; set; }

        public Image SmallImage { get { return _smallImage; } set { _smallImage = value; Repaint(false); } }
    }

    public class RibbonUpDown : RibbonItem
    {
        private string _textBoxText;

        public event EventHandler TextBoxTextChanged;

        public int LabelWidth { get; set; }
        public int TextBoxWidth { get; set; }

        public string TextBoxText
        {
            get { return _textBoxText; }
            set
            {
                if (_textBoxText == value) return;
                _textBoxText = value;
                Repaint(false);
                if (TextBoxTextChanged != null) TextBoxTextChanged(this, EventArgs.Empty);
            }
        }
    }

    public class RibbonTabCollection : Collection<RibbonTab>
    {
        private readonly Ribbon _owner;

        internal RibbonTabCollection(Ribbon owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, RibbonTab item)
        {
            item.Owner = _owner;
            base.InsertItem(index, item);
            _owner.RelayoutAndPaint();
        }
    }

    public class RibbonPanelCollection : Collection<RibbonPanel>
    {
        private readonly RibbonTab _owner;

        internal RibbonPanelCollection(RibbonTab owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, RibbonPanel item)
        {
            item.OwnerTab = _owner;
            base.InsertItem(index, item);
            if (_owner.Owner != null) _owner.Owner.RelayoutAndPaint();
        }
    }

    public class RibbonItemCollection : Collection<RibbonItem>
    {
        private readonly RibbonPanel _panel;
        private readonly RibbonButton _button;

        internal RibbonItemCollection(RibbonPanel panel, RibbonButton button)
        {
            _panel = panel;
            _button = button;
        }

        public void AddRange(System.Collections.Generic.IEnumerable<RibbonItem> items)
        {
            foreach (var item in items) Add(item);
        }

        protected override void InsertItem(int index, RibbonItem item)
        {
            if (item != null)
            {
                if (_panel != null) item.OwnerPanel = _panel;
                if (_button != null) item.OwnerItem = _button;
            }
            base.InsertItem(index, item);
            Relayout();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Relayout();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Relayout();
        }

        private void Relayout()
        {
            var ribbon = _panel != null && _panel.OwnerTab != null ? _panel.OwnerTab.Owner : null;
            if (ribbon != null) ribbon.RelayoutAndPaint();
        }
    }

    public class RibbonQuickAccessToolbar
    {
        public RibbonQuickAccessToolbar()
        {
            // Quick access items belong to no panel, so they are never laid out or drawn, unlike
            // the control, which shows them in the caption bar.
            DropDownButtonItems = new RibbonItemCollection(null, null);
        }

        public RibbonItemCollection DropDownButtonItems { get; private set; }
        public bool Visible { get; set; }
    }

    /// <summary>
    /// The application menu under the orb; the client hides the orb, so it is never shown.
    /// </summary>
    public class RibbonOrbDropDown : Control
    {
        public int BorderRoundness { get; set; }
        public bool AutoSizeContentButtons { get; set; }
    }
}
