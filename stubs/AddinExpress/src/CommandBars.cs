// Stand-in for Add-in Express's command bars (menus, context menus, their buttons and pop-ups). There is
// no Office command bar here: the controls keep what the designer sets, and RaiseClick is the host's
// part when the user clicks a button.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AddinExpress.MSO
{
    public delegate void ADXClick_EventHandler(object sender);

    public enum ADXMsoButtonStyle
    {
        msoButtonIconAndCaption = 3
    }

    public class ADXBaseControlCollection : Collection<ADXCommandBarControl>
    {
    }

    public class ADXCommandBar : Component
    {
        public ADXCommandBar()
        {
        }

        public ADXCommandBar(IContainer container)
        {
            container.Add(this);
        }

        public string CommandBarName { get; set; }

        public string CommandBarTag { get; set; }

        public ADXBaseControlCollection Controls { get; } = new ADXBaseControlCollection();

        public ADXOfficeHostApp SupportedApps { get; set; }

        public bool Temporary { get; set; }

        public int UpdateCounter { get; set; }

        public bool UseForRibbon { get; set; }
    }

    /// <summary>
    /// The main menu of one host application.
    /// </summary>
    public class ADXMainMenu : ADXCommandBar
    {
        public ADXMainMenu(IContainer container) : base(container)
        {
        }

        public ADXOfficeHostApp SupportedApp { get; set; }
    }

    /// <summary>
    /// The main menu of Outlook's explorer window.
    /// </summary>
    public class ADXOlExplorerMainMenu : ADXCommandBar
    {
        public ADXOlExplorerMainMenu(IContainer container) : base(container)
        {
        }
    }

    public class ADXContextMenu : ADXCommandBar
    {
        public ADXContextMenu(IContainer container) : base(container)
        {
        }

        public ADXOfficeHostApp SupportedApp { get; set; }
    }

    public class ADXCommandBarControl : Component
    {
        public ADXCommandBarControl()
        {
        }

        public ADXCommandBarControl(IContainer container)
        {
            container.Add(this);
        }

        public bool BeginGroup { get; set; }

        public string Caption { get; set; }

        public string ControlTag { get; set; }

        public bool Temporary { get; set; }

        public int UpdateCounter { get; set; }
    }

    public class ADXCommandBarButton : ADXCommandBarControl
    {
        public ADXCommandBarButton(IContainer container) : base(container)
        {
        }

        public int Image { get; set; } = -1;

        public ImageList ImageList { get; set; }

        public Color ImageTransparentColor { get; set; }

        public ADXMsoButtonStyle Style { get; set; }

        public event ADXClick_EventHandler Click;

        /// <summary>
        /// The host's part: the user clicked the button.
        /// </summary>
        public void RaiseClick()
        {
            Click?.Invoke(this);
        }
    }

    public class ADXCommandBarPopup : ADXCommandBarControl
    {
        public ADXCommandBarPopup(IContainer container) : base(container)
        {
        }

        public ADXBaseControlCollection Controls { get; } = new ADXBaseControlCollection();
    }
}
