/*
 * Nests the search-property category enum inside a class, so code refers to it as
 * PropCategoryEnums.EnumSearchPropertyCategory.
 */
using ZendaRex.Helper;
using MeltaRex.DataInterface.Objects;

namespace MeltaRex.Data.MsSql
{
    public class PropCategoryEnums
    {
        public enum EnumSearchPropertyCategory
        {
            UserDefined,
            DocumentInfo,
            FileMetaData,
            EmailMetaData,
            FormStormMetaData,
            ExternalMetaData,
            SubProperty,
            IoTemplate,
            Workflow,
            /// <summary>
            /// The members above take 0 through 8 implicitly; from here on the values are explicit,
            /// and no member uses 105.
            /// </summary>
            AllIndexes = 100,
            FileContents = 101,
            Everywhere = 102,
            MySavedSearches = 103,
            SharedSavedSearches = 104,
            EForm = 106,
            Notes = 107
        }
    }
}
