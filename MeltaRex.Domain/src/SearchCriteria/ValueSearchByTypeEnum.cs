/*
 * Ways a search can match a value; the DefaultValue attribute names ByValue, which is also the
 * implicit value 0, as the default.
 */
using System.ComponentModel;

namespace MeltaRex.Domain.SearchCriteria
{
    [DefaultValue(ValueSearchByTypeEnum.ByValue)]
    public enum ValueSearchByTypeEnum
    {
        ByValue,
        Defined,
        NotDefined,
        CustomSql,
        Duplicates,
        FirstAmount,
        LastAmount
    }
}
