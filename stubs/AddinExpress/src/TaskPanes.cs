// Stand-in for Add-in Express's custom task panes. There is no Office window to dock into here: a pane
// keeps its place, size and visibility, and tells its handlers when the visibility or the dock
// position changes.
using System;
using System.ComponentModel;

namespace AddinExpress.MSO
{
    public enum ADXCTPDockPosition
    {
        adxCTPDockPositionLeft = 0,
        adxCTPDockPositionTop = 1,
        adxCTPDockPositionRight = 2,
        adxCTPDockPositionBottom = 3
    }

    /// <summary>
    /// The Outlook windows that show the pane.
    /// </summary>
    [Flags]
    public enum ADXCTPOutlookWindow
    {
        adxCTPOutlookNewMailMessage = 1
    }

    public class ADXTaskPane : Component
    {
        private bool _visible;
        private ADXCTPDockPosition _dockPosition;

        public ADXTaskPane(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// The class name of the user control shown in the pane.
        /// </summary>
        public string ControlProgID { get; set; }

        public ADXCTPOutlookWindow OutlookWindows { get; set; }

        public ADXOfficeHostApp SupportedApps { get; set; }

        public string Title { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible == value) return;
                _visible = value;
                VisibleStateChange?.Invoke(this, EventArgs.Empty);
            }
        }

        public ADXCTPDockPosition DockPosition
        {
            get { return _dockPosition; }
            set
            {
                if (_dockPosition == value) return;
                _dockPosition = value;
                DockPositionStateChange?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler VisibleStateChange;

        public event EventHandler DockPositionStateChange;
    }
}
