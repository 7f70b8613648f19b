// Stand-in for Add-in Express's ribbon components (tabs, groups, menus, buttons, check boxes). There is
// no Office ribbon here: the components keep what the designer sets.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AddinExpress.MSO
{
    [Flags]
    public enum ADXRibbons : long
    {
        msrExcelWorkbook = 1,
        msrWordDocument = 2,
        msrOutlookExplorer = 4,
        msrOutlookMailRead = 8,
        msrOutlookMailCompose = 16,
        msrOutlookTask = 32
    }

    public enum ADXRibbonXControlSize
    {
        RibbonControlSizeRegular,
        RibbonControlSizeLarge
    }

    /// <summary>
    /// What the host hands to a ribbon handler: the window (explorer or inspector) that the control
    /// was clicked in.
    /// </summary>
    public interface IRibbonControl
    {
        object Context { get; }
    }

    public delegate void ADXRibbonOnAction_EventHandler(object sender, IRibbonControl control, bool pressed);

    public class ADXRibbonComponent : Component
    {
        public ADXRibbonComponent(IContainer container)
        {
            container.Add(this);
        }

        public string Caption { get; set; }

        public string Id { get; set; }

        public ADXRibbons Ribbons { get; set; }

        public Collection<ADXRibbonComponent> Controls { get; } = new Collection<ADXRibbonComponent>();
    }

    public class ADXRibbonTab : ADXRibbonComponent
    {
        public ADXRibbonTab(IContainer container) : base(container)
        {
        }

        /// <summary>
        /// The built-in tab that the controls are added to, if any.
        /// </summary>
        public string IdMso { get; set; }
    }

    public class ADXRibbonGroup : ADXRibbonComponent
    {
        public ADXRibbonGroup(IContainer container) : base(container)
        {
        }

        public Color ImageTransparentColor { get; set; }
    }

    public class ADXRibbonOfficeMenu : ADXRibbonComponent
    {
        public ADXRibbonOfficeMenu(IContainer container) : base(container)
        {
        }
    }

    public class ADXRibbonMenu : ADXRibbonComponent
    {
        public ADXRibbonMenu(IContainer container) : base(container)
        {
        }

        public int Image { get; set; } = -1;

        public ImageList ImageList { get; set; }

        public Color ImageTransparentColor { get; set; }
    }

    public class ADXRibbonMenuSeparator : ADXRibbonComponent
    {
        public ADXRibbonMenuSeparator(IContainer container) : base(container)
        {
        }
    }

    /// <summary>
    /// A ribbon control that can be clicked: a button or a check box.
    /// </summary>
    public class ADXRibbonClickable : ADXRibbonComponent
    {
        public ADXRibbonClickable(IContainer container) : base(container)
        {
        }

        public bool Enabled { get; set; } = true;

        public bool Pressed { get; set; }

        public event ADXRibbonOnAction_EventHandler OnClick;
    }

    public class ADXRibbonButton : ADXRibbonClickable
    {
        public ADXRibbonButton(IContainer container) : base(container)
        {
        }

        public string Description { get; set; }

        public int Image { get; set; } = -1;

        public ImageList ImageList { get; set; }

        public Color ImageTransparentColor { get; set; }

        public ADXRibbonXControlSize Size { get; set; }

        public bool ToggleButton { get; set; }

        public bool Visible { get; set; } = true;
    }

    public class ADXRibbonCheckBox : ADXRibbonClickable
    {
        public ADXRibbonCheckBox(IContainer container) : base(container)
        {
        }
    }
}
