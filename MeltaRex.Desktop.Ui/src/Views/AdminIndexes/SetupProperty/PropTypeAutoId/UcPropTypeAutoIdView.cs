using System;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Views.AdminIndexes.SetupProperty.PropTypeAutoId
{
    /// <summary>
    /// The automatic id settings of the property types, edited in a grid and saved together.
    /// </summary>
    public partial class UcPropTypeAutoIdView : MeltaRexUserControl
    {
        public UcPropTypeAutoIdView()
            : base(new PropTypeAutoIdPresenter())
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            AutoIds.EndEdit();
            var presenter = (PropTypeAutoIdPresenter) GetPresenter();
            presenter.SaveItems((TList<DocumentPropertyTypeAutoId>) AutoIds.DataSource);
            presenter.RefreshControl();
        }
    }
}
