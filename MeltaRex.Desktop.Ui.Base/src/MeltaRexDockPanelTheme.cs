/*
 * Replaces every part the docking library draws with small owner-drawn controls. The constructor
 * hands the theme's extender one Factory for each kind of part, and the library calls that factory
 * to build pane strips, captions, auto-hide tabs, splitters and drop indicators. Every painted
 * part reads its colours and font through SkinOf from the panel's current theme skin at paint
 * time, so a change to the skin shows at the next repaint. Tab sizes are measured from the tab
 * text on each call rather than cached, and hit tests reuse those same bounds, so what is drawn
 * and what is clicked always match.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace MeltaRex.Desktop.Ui.Base
{
    /// <summary>
    /// The dock panel's look: flat tabs, captions and auto-hide tabs drawn in the colours and font
    /// of Theme.Skin, which the main window sets from ThemeSettings, and a plain cross of dock
    /// indicators for dragging windows.
    /// </summary>
    public class MeltaRexDockPanelTheme : ThemeBase
    {
        public MeltaRexDockPanelTheme()
        {
            // A fresh skin with the library's default values; the painted parts read it through
            // SkinOf.
            Skin = new DockPanelSkin();
            // Each property gets its own Factory instance, but Factory holds no state, so they all
            // build the same kinds of control.
            Extender.DockPaneCaptionFactory = new Factory();
            Extender.DockPaneStripFactory = new Factory();
            Extender.AutoHideStripFactory = new Factory();
            Extender.AutoHideWindowFactory = new Factory();
            Extender.DockWindowFactory = new Factory();
            Extender.DockPaneSplitterControlFactory = new Factory();
            Extender.WindowSplitterControlFactory = new Factory();
            Extender.PaneIndicatorFactory = new Factory();
            Extender.PanelIndicatorFactory = new Factory();
            Extender.DockOutlineFactory = new Factory();
            Extender.DockIndicatorFactory = new Factory();
        }

        /// <summary>
        /// Only the gradient's StartColor is filled, so the tabs are drawn flat instead of shaded.
        /// </summary>
        private static void DrawTab(Graphics g, Rectangle bounds, string text, Font font, TabGradient gradient, bool vertical)
        {
            using (var brush = new SolidBrush(gradient.StartColor))
                g.FillRectangle(brush, bounds);
            // Width - 1 and Height - 1 keep the right and bottom border lines inside the bounds,
            // since DrawRectangle draws one pixel past the given size.
            g.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
            // Set for tabs on the left and right auto-hide strips, so their text reads along the
            // strip.
            if (vertical) format.FormatFlags |= StringFormatFlags.DirectionVertical;
            using (var brush = new SolidBrush(gradient.TextColor))
                g.DrawString(text, font, brush, bounds, format);
        }

        /// <summary>
        /// Draws the two diagonals of a close button inset into the square.
        /// </summary>
        private static void DrawCross(Graphics g, Rectangle bounds, Color color)
        {
            using (var pen = new Pen(color, 1.6f))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // For a 20-pixel square at the origin, Right and Bottom are 20, so the lines run
                // from (3,3) to (16,16) and from (16,3) to (3,16); the -4 matches the +3 because
                // Right and Bottom lie one past the last pixel.
                g.DrawLine(pen, bounds.Left + 3, bounds.Top + 3, bounds.Right - 4, bounds.Bottom - 4);
                g.DrawLine(pen, bounds.Right - 4, bounds.Top + 3, bounds.Left + 3, bounds.Bottom - 4);
            }
        }

        /// <summary>
        /// Reads the theme that is set on the panel at the moment of the call, not the one built in
        /// the constructor.
        /// </summary>
        private static DockPanelSkin SkinOf(DockPanel dockPanel)
        {
            return dockPanel.Theme.Skin;
        }

        /// <summary>
        /// The tabs of a pane: documents along the top with a close button for the active one,
        /// tool windows along the bottom.
        /// </summary>
        private class PaneStrip : DockPaneStripBase
        {
            public PaneStrip(DockPane pane) : base(pane)
            {
                // Double-buffered user painting with a repaint on every resize, so the strip is
                // repainted in one pass as its width changes; the caption and auto-hide strip use
                // the same styles.
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }

            private DockPaneStripSkin StripSkin { get { return SkinOf(DockPane.DockPanel).DockPaneStripSkin; } }

            private bool IsDocument { get { return Appearance == DockPane.AppearanceStyle.Document; } }

            private Rectangle CloseBounds
            {
                // Tool-window strips get an empty rectangle, so the Contains check in OnMouseUp
                // never matches for them.
                get { return IsDocument ? new Rectangle(Width - Height, 0, Height, Height) : Rectangle.Empty; }
            }

            protected override int MeasureHeight()
            {
                // A tool window pane with a single window shows only its caption.
                if (!IsDocument && Tabs.Count <= 1) return 0;
                // Eight pixels are added to the font height as padding; the caption and auto-hide
                // strip use the same height.
                return StripSkin.TextFont.Height + 8;
            }

            protected override void EnsureTabVisible(IDockContent content)
            {
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                // Tabs are laid out from the left edge one after another, each 16 pixels wider
                // than its measured text; text widths of 50 and 30 give a first tab at x 0 width
                // 66 and a second at x 66 width 46.
                int x = 0;
                using (var g = CreateGraphics())
                    foreach (Tab each in Tabs)
                    {
                        // Null tab text is measured as an empty string, which still gives a
                        // 16-pixel tab.
                        int width = (int)g.MeasureString(each.Content.DockHandler.TabText ?? "", StripSkin.TextFont).Width + 16;
                        if (each == tab) return new Rectangle(x, 0, width, Height);
                        x += width;
                    }
                // Returned when the tab does not belong to this strip.
                return Rectangle.Empty;
            }

            protected override int HitTest(Point point)
            {
                for (int i = 0; i < Tabs.Count; i++)
                    if (GetTabBounds(Tabs[i]).Contains(point)) return i;
                return -1;
            }

            public override GraphicsPath GetOutline(int index)
            {
                var path = new GraphicsPath();
                // The outline is the whole pane in screen coordinates whatever the index, so every
                // tab position shows the same drop area.
                var pane = DockPane.RectangleToScreen(DockPane.DisplayingRectangle);
                path.AddRectangle(pane);
                return path;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                var gradient = IsDocument ? StripSkin.DocumentGradient : StripSkin.ToolWindowGradient;
                // The strip background uses the same colour for the whole client area before the
                // tabs are drawn on top.
                using (var brush = new SolidBrush(gradient.DockStripGradient.StartColor))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                foreach (Tab tab in Tabs)
                {
                    // Exactly one tab, the pane's active content, gets the active gradient.
                    bool active = tab.Content == DockPane.ActiveContent;
                    DrawTab(e.Graphics, GetTabBounds(tab), tab.Content.DockHandler.TabText, StripSkin.TextFont,
                        active ? gradient.ActiveTabGradient : gradient.InactiveTabGradient, false);
                }
                // The cross is drawn only for document panes whose active content allows closing,
                // and the same three checks decide a click in OnMouseUp.
                if (IsDocument && DockPane.ActiveContent != null && DockPane.ActiveContent.DockHandler.CloseButton)
                    DrawCross(e.Graphics, CloseBounds, gradient.ActiveTabGradient.TextColor);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                // The base handler runs first; the close check comes after it.
                base.OnMouseUp(e);
                if (e.Button == MouseButtons.Left && CloseBounds.Contains(e.Location) && DockPane.ActiveContent != null
                    && DockPane.ActiveContent.DockHandler.CloseButton)
                    DockPane.CloseActiveContent();
            }
        }

        /// <summary>
        /// The title bar of a tool window pane, with its close button.
        /// </summary>
        private class PaneCaption : DockPaneCaptionBase
        {
            public PaneCaption(DockPane pane) : base(pane)
            {
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }

            /// <summary>
            /// A square as tall as the caption at its right end; the text rectangle in OnPaint
            /// stops where this square starts.
            /// </summary>
            private Rectangle CloseBounds { get { return new Rectangle(Width - Height, 0, Height, Height); } }

            protected override int MeasureHeight()
            {
                return SkinOf(DockPane.DockPanel).DockPaneStripSkin.TextFont.Height + 8;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                var skin = SkinOf(DockPane.DockPanel).DockPaneStripSkin;
                // The colours follow whether the pane is activated, not which content is shown.
                var gradient = DockPane.IsActivated ? skin.ToolWindowGradient.ActiveCaptionGradient : skin.ToolWindowGradient.InactiveCaptionGradient;
                var text = new Rectangle(0, 0, Width - Height, Height);
                using (var brush = new SolidBrush(gradient.StartColor))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                using (var brush = new SolidBrush(gradient.TextColor))
                    e.Graphics.DrawString(DockPane.CaptionText, skin.TextFont, brush, text,
                        new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap });
                if (DockPane.ActiveContent != null && DockPane.ActiveContent.DockHandler.CloseButton)
                    DrawCross(e.Graphics, CloseBounds, gradient.TextColor);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                // A release on the cross closes the active content and returns without calling the
                // base handler; any other release goes to the base handler.
                if (e.Button == MouseButtons.Left && CloseBounds.Contains(e.Location) && DockPane.ActiveContent != null
                    && DockPane.ActiveContent.DockHandler.CloseButton)
                {
                    DockPane.CloseActiveContent();
                    return;
                }
                base.OnMouseUp(e);
            }
        }

        /// <summary>
        /// The tabs of auto-hidden windows along the panel's edges.
        /// </summary>
        private class AutoHideStrip : AutoHideStripBase
        {
            /// <summary>
            /// The order in which the four edges are searched and painted; every loop below walks
            /// them in this same order.
            /// </summary>
            private static readonly DockState[] States = { DockState.DockTopAutoHide, DockState.DockBottomAutoHide, DockState.DockLeftAutoHide, DockState.DockRightAutoHide };

            public AutoHideStrip(DockPanel panel) : base(panel)
            {
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }

            private Font TextFont { get { return SkinOf(DockPanel).DockPaneStripSkin.TextFont; } }

            protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
            {
                // The strip spans the whole panel and is clipped to its edges by a region, which
                // Mono does not apply to child windows: it takes no room while nothing is auto-hidden.
                bool anyHidden = false;
                // DockPanel can be null while the base constructor sets the first bounds, and in
                // that case the strip gets no size.
                if (DockPanel != null)
                    foreach (var state in States)
                        anyHidden |= GetPanes(state).Count > 0;
                if (!anyHidden) width = height = 0;
                base.SetBoundsCore(x, y, width, height, specified);
            }

            /// <summary>
            /// This height is the thickness of each edge strip.
            /// </summary>
            protected override int MeasureHeight()
            {
                return TextFont.Height + 8;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                foreach (var state in States)
                {
                    // Each edge has its own strip rectangle, and the offset restarts at 0 for it,
                    // so tabs on different edges never push each other along.
                    var strip = GetTabStripRectangle(state);
                    bool vertical = state == DockState.DockLeftAutoHide || state == DockState.DockRightAutoHide;
                    int offset = 0;
                    using (var g = CreateGraphics())
                        foreach (Pane pane in GetPanes(state))
                            foreach (Tab each in pane.AutoHideTabs)
                            {
                                // The same text measure as the pane strip, 16 pixels past the
                                // text, used as a length along the edge.
                                int length = (int)g.MeasureString(each.Content.DockHandler.TabText ?? "", TextFont).Width + 16;
                                if (each == tab)
                                    return vertical ? new Rectangle(strip.X, strip.Y + offset, strip.Width, length)
                                                    : new Rectangle(strip.X + offset, strip.Y, length, strip.Height);
                                offset += length;
                            }
                }
                return Rectangle.Empty;
            }

            protected override IDockContent HitTest(Point point)
            {
                foreach (var state in States)
                    foreach (Pane pane in GetPanes(state))
                        foreach (Tab tab in pane.AutoHideTabs)
                            if (GetTabBounds(tab).Contains(point)) return tab.Content;
                return null;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                // Every auto-hide tab is drawn with the inactive tab gradient; no tab is shown as
                // active.
                var gradient = SkinOf(DockPanel).DockPaneStripSkin.ToolWindowGradient;
                using (var brush = new SolidBrush(gradient.DockStripGradient.StartColor))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                foreach (var state in States)
                    foreach (Pane pane in GetPanes(state))
                        foreach (Tab tab in pane.AutoHideTabs)
                            DrawTab(e.Graphics, GetTabBounds(tab), tab.Content.DockHandler.TabText, TextFont, gradient.InactiveTabGradient,
                                state == DockState.DockLeftAutoHide || state == DockState.DockRightAutoHide);
            }
        }

        private class AutoHideWindow : DockPanel.AutoHideWindowControl
        {
            public AutoHideWindow(DockPanel panel) : base(panel)
            {
            }
        }

        private class Window : DockWindow
        {
            public Window(DockPanel panel, DockState state) : base(panel, state)
            {
            }
        }

        private class WindowSplitter : SplitterBase
        {
            private readonly ISplitterHost _host;

            public WindowSplitter(ISplitterHost host)
            {
                _host = host;
            }

            /// <summary>
            /// Splitters between docked windows are 4 pixels thick.
            /// </summary>
            protected override int SplitterSize { get { return 4; } }

            protected override void StartDrag()
            {
                // The splitter's own bounds are converted to screen coordinates through the host's
                // drag control before the panel starts the drag.
                _host.DockPanel.BeginDrag(_host, _host.DragControl.RectangleToScreen(Bounds));
            }
        }

        private class PaneSplitter : DockPane.SplitterControlBase
        {
            public PaneSplitter(DockPane pane) : base(pane)
            {
            }
        }

        /// <summary>
        /// One square of the indicator cross; it is hit when the mouse is over it.
        /// </summary>
        private class Indicator : Control, DockPanel.IPanelIndicator, DockPanel.IHitTest
        {
            /// <summary>
            /// The side this square stands for; it is fixed per square, while Status changes as the
            /// mouse moves.
            /// </summary>
            private readonly DockStyle _dockStyle;

            public Indicator(DockStyle dockStyle)
            {
                _dockStyle = dockStyle;
                Size = new Size(24, 24);
                BackColor = SystemColors.Highlight;
            }

            public DockStyle Status { get; set; }

            public DockStyle HitTest(Point pt)
            {
                // The point arrives in screen coordinates and is converted to this control's
                // client area; a hidden square is never hit.
                return Visible && ClientRectangle.Contains(PointToClient(pt)) ? _dockStyle : DockStyle.None;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                var inner = ClientRectangle;
                // Inflating by -5 leaves a 14-by-14 centre in the 24-pixel square, filled with
                // highlight text colour when Status equals this square's own side.
                inner.Inflate(-5, -5);
                e.Graphics.FillRectangle(Status == _dockStyle ? SystemBrushes.HighlightText : SystemBrushes.Window, inner);
                e.Graphics.DrawRectangle(SystemPens.ControlDarkDark, 0, 0, Width - 1, Height - 1);
            }
        }

        /// <summary>
        /// The five-square cross shown over a pane: dock beside it on any side, or among its tabs.
        /// </summary>
        private class PaneIndicator : Control, DockPanel.IPaneIndicator, DockPanel.IHitTest
        {
            /// <summary>
            /// The order here must match the places array in the constructor, which gives each part
            /// its position by index.
            /// </summary>
            private readonly Indicator[] _parts =
            {
                new Indicator(DockStyle.Left), new Indicator(DockStyle.Top), new Indicator(DockStyle.Right),
                new Indicator(DockStyle.Bottom), new Indicator(DockStyle.Fill)
            };

            public PaneIndicator()
            {
                Size = new Size(72, 72);
                // Left at (0,24), Top at (24,0), Right at (48,24), Bottom at (24,48) and Fill at
                // (24,24) form a plus sign of 24-pixel squares inside the 72-by-72 control.
                var places = new[] { new Point(0, 24), new Point(24, 0), new Point(48, 24), new Point(24, 48), new Point(24, 24) };
                for (int i = 0; i < _parts.Length; i++)
                {
                    _parts[i].Location = places[i];
                    Controls.Add(_parts[i]);
                }
                // Region and DisplayingGraphicsPath are built from the same two rectangles, a
                // vertical and a horizontal 24-pixel band.
                using (var region = new GraphicsPath())
                {
                    region.AddRectangle(new Rectangle(24, 0, 24, 72));
                    region.AddRectangle(new Rectangle(0, 24, 72, 24));
                    Region = new Region(region);
                }
            }

            public GraphicsPath DisplayingGraphicsPath
            {
                get
                {
                    // A new path is built on every read.
                    var path = new GraphicsPath();
                    path.AddRectangle(new Rectangle(24, 0, 24, 72));
                    path.AddRectangle(new Rectangle(0, 24, 72, 24));
                    return path;
                }
            }

            public DockStyle Status
            {
                // All parts always carry the same Status, so reading the first one is enough.
                get { return _parts[0].Status; }
                set
                {
                    foreach (var part in _parts)
                    {
                        part.Status = value;
                        // Each part repaints so that only the square whose side equals the new
                        // status shows the highlight.
                        part.Invalidate();
                    }
                }
            }

            public DockStyle HitTest(Point pt)
            {
                // The squares do not overlap, so at most one part can report a hit.
                foreach (var part in _parts)
                {
                    var hit = part.HitTest(pt);
                    if (hit != DockStyle.None) return hit;
                }
                return DockStyle.None;
            }
        }

        /// <summary>
        /// The drop preview: the library works out where a dragged window would go, and this shows
        /// nothing more than the mouse pointer over the indicators.
        /// </summary>
        private class Outline : DockOutlineBase
        {
            protected override void OnShow()
            {
            }

            protected override void OnClose()
            {
            }
        }

        /// <summary>
        /// One stateless class implements every factory interface the constructor assigns; the
        /// theme arguments are not used.
        /// </summary>
        private class Factory : DockPanelExtender.IDockPaneCaptionFactory, DockPanelExtender.IDockPaneStripFactory,
            DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IAutoHideWindowFactory, DockPanelExtender.IDockWindowFactory,
            DockPanelExtender.IDockPaneSplitterControlFactory, DockPanelExtender.IWindowSplitterControlFactory,
            DockPanelExtender.IPaneIndicatorFactory, DockPanelExtender.IPanelIndicatorFactory, DockPanelExtender.IDockOutlineFactory,
            DockPanelExtender.IDockIndicatorFactory
        {
            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) { return new PaneCaption(pane); }
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane) { return new PaneStrip(pane); }
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) { return new AutoHideStrip(panel); }
            public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) { return new AutoHideWindow(panel); }
            public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState) { return new Window(dockPanel, dockState); }
            public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) { return new PaneSplitter(pane); }
            public SplitterBase CreateSplitterControl(ISplitterHost host) { return new WindowSplitter(host); }
            public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) { return new PaneIndicator(); }
            public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) { return new Indicator(style); }
            public DockOutlineBase CreateDockOutline() { return new Outline(); }
            /// <summary>
            /// The dock indicator is the library's own class, built around the drag handler that is
            /// passed in.
            /// </summary>
            public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler dockDragHandler) { return new DockPanel.DockDragHandler.DockIndicator(dockDragHandler); }
        }
    }
}
