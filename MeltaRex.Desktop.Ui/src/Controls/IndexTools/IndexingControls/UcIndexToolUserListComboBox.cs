/*
 * Fills a user-list combo box for an index tool line with one fixed entry instead of the items it
 * is given. The entry is built from a fixed user code and this line's property type, then passed
 * on through the base class's normal SetItems path.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Controls.IndexTools;
using MeltaRex.Domain.Relational;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Domain.PropValues.Entities;

namespace MeltaRex.Desktop.Ui.Controls.IndexTools.IndexingControls
{
    public partial class UcIndexToolUserListComboBox : IndexToolComboBoxBit
    {
        public UcIndexToolUserListComboBox(UcIndexToolLine line) : base(line)
        {
            InitializeComponent();
        }

        public override void SetItems(List<IoItemIndexValue> lstTypeValues, bool populateAll, int totalNumberOfProperties)
        {
            // The incoming list is ignored. Only populateAll and totalNumberOfProperties reach the
            // base unchanged, so the box always shows exactly one item.
            var user = QuickTests.CreatePropValueAndType("JDOE", _userControlIndexToolLine._propType);
            List<IoItemIndexValue> users = new List<IoItemIndexValue>() { new IoItemIndexValue(user) };
            base.SetItems(users, populateAll, totalNumberOfProperties);
        }
    }
}
