using System.Data.SqlClient;
using MeltaRex.Data.MsSql;
using IO = System.IO;

namespace MeltaRex.Data.MsSql.Helpers
{
    /// <summary>
    /// This attribute only records metadata for designers and serializers. It does not set the
    /// value of an unset field. ByValue is also the default(ValueSearchByTypeEnum) because it is
    /// the first member and so has the value 0. Keep ByValue first, or the two would disagree.
    /// </summary>
    [System.ComponentModel.DefaultValue(ValueSearchByTypeEnum.ByValue)]
    public enum ValueSearchByTypeEnum
    {
        /// <summary>
        /// Simple 
        /// </summary>
        ByValue,
        /// <summary>
        /// The property search is set to search for a value that is properly defined
        /// </summary>
        Defined,
        /// <summary>
        /// The property search is set to search for a value that is not properly defined
        /// </summary>
        NotDefined,
        /// <summary>
        /// Use a specific sql to check the value
        /// </summary>
        CustomSql,
        /// <summary>
        /// Find documents with this specific meta data value that occur more than once
        /// </summary>
        Duplicates,
        /// <summary>
        /// Return the first X 
        /// </summary>
        FirstAmount,
        /// <summary>
        /// Return the last X
        /// </summary>
        LastAmount
    }

}
