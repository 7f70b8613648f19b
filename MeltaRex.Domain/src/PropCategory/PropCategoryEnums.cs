/*
 * Numbers property categories below 100 and search scopes from 100 up, in one enum nested in a
 * class.
 */
namespace MeltaRex.Domain.PropCategory
{
    public class PropCategoryEnums
    {
        /// <summary>
        /// Values from 100 up are search scopes rather than property categories.
        /// </summary>
        public enum EnumSearchPropertyCategory
        {
            UserDefined = 0,
            DocumentInfo = 1,
            FileMetaData = 2,
            EmailMetaData = 3,
            FormStormMetaData = 4,
            ExternalMetaData = 5,
            SubProperty = 6,
            IoTemplate = 7,
            Workflow = 8,

            /// <summary>
            /// The jump to 100 leaves a gap after Workflow at 8, so scope values stay apart from
            /// the category numbers.
            /// </summary>
            AllIndexes = 100,
            FileContents = 101,
            Everywhere = 102,
            MySavedSearches = 103,
            SharedSavedSearches = 104,
            LicenseKey = 105,
            EForm = 106,
            Notes = 107
        }

    }
}
