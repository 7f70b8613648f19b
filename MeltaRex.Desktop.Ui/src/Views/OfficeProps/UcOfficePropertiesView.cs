using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Controls.IndexTools;

namespace MeltaRex.Desktop.Ui.Views.OfficeProps
{
    /// <summary>
    /// The property panes of the Office add-in in one control, one above the other: the
    /// user-defined and workflow property lines and the document property tabs.
    /// </summary>
    public partial class UcOfficePropertiesView : MeltaRexUserControl
    {
        public UcOfficePropertiesView()
            : base(new OfficePropsPresenter())
        {
            InitializeComponent();
            ((OfficePropsPresenter) _presenter).Uc = this;
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        internal UcIndexTool GetUcUserDefinedProperties()
        {
            return _userDefinedPropsView;
        }
    }
}
