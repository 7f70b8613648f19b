/*
 * Builds a SearchCriteria for the given property type in the current desktop session, searching by
 * value, and returns it.
 */
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SearchCriteria;

namespace MeltaRex.Desktop.Ui.Tests.Standard.PropTypes 
{
    class PropTypeHelper
    {
        internal static Domain.SearchCriteria.SearchCriteria AddBit(Domain.PropTypes.PropType type)
        {
            var sc = new Domain.SearchCriteria.SearchCriteria(DesktopContextBase.CurrentSession, type, ValueSearchByTypeEnum.ByValue);

            return sc;
        }
    }
}
