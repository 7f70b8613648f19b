/*
 * Pairs a property key with a PropType for one column; both fields keep their defaults until a
 * caller assigns them.
 */
using MeltaRex.Domain.PropTypes;

namespace MeltaRex.Desktop.Ui.Controls.DocList
{
    internal class ColumnTag
    {
        #region Fields

        internal string PropertyKey;
        internal PropType PropType;

        #endregion //Fields

        #region Constructors

        public ColumnTag()
        {
        }

        #endregion //Constructors

    }
}
