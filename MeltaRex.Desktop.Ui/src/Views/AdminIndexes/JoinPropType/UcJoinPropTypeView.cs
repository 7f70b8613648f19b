/*
 * Lists every property type from the session cache in a ticked list and hands the join work to
 * JoinPropTypePresenter. The presenter reads the ticked types, the separator and the all-exist
 * option back through the internal getters. InitalizeControl must run before use, since the
 * constructor leaves the list empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.PropTypes;

namespace MeltaRex.Desktop.Ui.Views.AdminIndexes.JoinPropType
{
    /// <summary>
    /// Joins the values of the ticked property types into a new property type, with the
    /// separator given.
    /// </summary>
    public partial class UcJoinPropTypeView : UserControl
    {
        private readonly JoinPropTypePresenter _presenter;

        public UcJoinPropTypeView()
        {
            InitializeComponent();
            _presenter = new JoinPropTypePresenter(this);
        }

        public void InitalizeControl()
        {
            ThemeState.ThemeSettings.SetThemeForUc(this);
            // The list is cleared first, so calling this again adds no duplicates.
            checkedListBoxPropTypes.Items.Clear();
            foreach (var propType in DesktopContextBase.CurrentSession.SqlDataCache.GetFilteredPropTypes(null, null, null, null, false, null))
                checkedListBoxPropTypes.Items.Add(propType);
            _presenter.InitalizeControl();
        }

        internal List<PropType> GetPropTypes()
        {
            // Only the ticked items are returned, in list order; the list is empty when none is
            // ticked.
            return checkedListBoxPropTypes.CheckedItems.Cast<PropType>().ToList();
        }

        internal string GetSeperator()
        {
            // Returned untrimmed; the designer default is a single space.
            return txtSeperator.Text;
        }

        internal bool GetIsOnlyCreateWhenAllExist()
        {
            return chkOnlyCreateWhenAllExist.Checked;
        }

        private void btnJoin_Click(object sender, EventArgs e)
        {
            _presenter.RunJoin();
        }
    }
}
