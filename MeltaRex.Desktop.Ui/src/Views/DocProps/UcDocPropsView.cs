using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;

namespace MeltaRex.Desktop.Ui.Views.DocProps
{
    /// <summary>
    /// Holds the tab control that the property type managers fill with one page a category.
    /// </summary>
    public partial class UcDocPropsView : MeltaRexUserControl
    {
        public UcDocPropsView()
            : base(new DocPropsPresenter())
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        internal TabControl GetTabControl1()
        {
            return tabControl1;
        }
    }
}
