using System.Collections.Generic;
using System.Windows.Forms;
using MeltaRex.Domain.PropTypes;

namespace MeltaRex.Desktop.Ui.Views.SubProps
{
    /// <summary>
    /// The grid of the detail (sub-property) values of one property type.
    /// </summary>
    public partial class UserControlIndexDetailTab : UserControl
    {
        public UserControlIndexDetailTab(PropType parentPropertyType)
        {
            InitializeComponent();
            ParentPropertyType = parentPropertyType;
        }

        public PropType ParentPropertyType { get; private set; }

        /// <summary>
        /// The detail types whose values the grid shows.
        /// </summary>
        public List<PropType> TypeList { get; set; }
    }
}
