using System.Linq;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Domain.PropValues.Entities;
using WeifenLuo.WinFormsUI.Docking;

namespace MeltaRex.Desktop.Ui.Views.SubProps
{
    /// <summary>
    /// The sub-property tabs of the selected document, docked as a document tab.
    /// </summary>
    public partial class SubPropsView : MeltaRexDockableView
    {
        public SubPropsView()
        {
            InitializeComponent();
            _defaultDockState = DockState.Document;
            ThemeState.ThemeSettings.SetThemeForForm(this);
            Name = "SubPropsView";
            TabText = "Sub Properties";
        }

        /// <summary>
        /// Brings forward the tab of the value's property type.
        /// </summary>
        internal void LoadSubPropertyTabByValue(PropValue value)
        {
            var tabControl = userControlIndexDetailByDocument.Controls.OfType<TabControl>().First();
            var key = "Index Detail:" + value.Property_Type_ID;
            if (tabControl.TabPages.ContainsKey(key))
                tabControl.SelectedTab = tabControl.TabPages[key];
        }
    }
}
