// Stand-in for Add-in Express's custom task panes. There is no Office window to dock into here: a pane
// keeps its place, size and visibility, and tells its handlers when the visibility or the dock
// position changes. As Office does, the first time a pane is made visible it creates the user control
// named by its ControlProgID; it shows it in a plain window of its own, which it hides with the pane.
// Closing that window hides the pane.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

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
        private Form _window;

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
                if (_window == null && value) _window = CreateWindow();
                if (_window != null) _window.Visible = value;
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && _window != null) _window.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The pane's window holding a new instance of the user control that ControlProgID names
        /// (a class of the add-in, found by its full name among the loaded assemblies).
        /// </summary>
        private Form CreateWindow()
        {
            Type controlType = AppDomain.CurrentDomain.GetAssemblies()
                .Select(assembly => assembly.GetType(ControlProgID)).First(type => type != null);
            var control = (Control)Activator.CreateInstance(controlType);
            control.Dock = DockStyle.Fill;
            var window = new Form { Text = Title, Width = Width > 0 ? Width : 800, Height = Height > 0 ? Height : 500 };
            // The control goes into the shown window at its size, as Office puts it into its pane.
            control.Size = window.ClientSize;
            window.Show();
            window.Controls.Add(control);
            window.FormClosing += (sender, e) =>
            {
                if (e.CloseReason != CloseReason.UserClosing) return;
                e.Cancel = true;
                Visible = false;
            };
            return window;
        }
    }
}
