/*
 * Recognizes the two DocumentInfo property types stored under the system names Document_Summary
 * and Document_Title.
 */
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.UserInfo;
using MeltaRex.Domain.UserGroup.Entities;
using MeltaRex.NetTiers.Services;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.PropTypes
{
    public class PropTypeUtility
    {
        public static bool IsDocSummaryOrDocTitle(PropType PropType)
        {
            // Both names require the DocumentInfo category and match ordinally and
            // case-sensitively, so document_title, or either name in another category, returns
            // false.
            if (PropType.Type_Category == PropType.EnumPropertyCategory.DocumentInfo && PropType.Type_System_Name == "Document_Summary")
                return true;
            else if (PropType.Type_Category == PropType.EnumPropertyCategory.DocumentInfo && PropType.Type_System_Name == "Document_Title")
                return true;

            return false;
        }
    }
}
