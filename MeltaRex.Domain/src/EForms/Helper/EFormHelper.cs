/*
 * Recognises and searches for eForm documents by their DocumentInfo "Module" property holding
 * exactly "eForm". This is the same rule EFormMasterHelper applies with "eForm Master".
 */
using ZendaRex.Helper.List;

using MeltaRex.Domain.Cache;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SearchCriteria;

namespace MeltaRex.Domain.EForms.Helper
{
    public class EFormHelper
    {
        public static bool IsEForm(Doc docInfo)
        {
            // Because equality is used, a document whose Module value is "eForm Master" does not
            // count as an eForm.
            var found = docInfo.PropValueAndTypes.Find(val =>
                val.Property_Type_System_Name == "Module" &&
                val.Value_Display_Name == "eForm"
                && val.Property_Type_Category == PropType.EnumPropertyCategory.DocumentInfo);
            
            return found != null;
        }

        public static SearchCriteria.SearchCriteria GetEFormDocSearchCriteria(SessionBase session)
        {
            // Module EForms
            PropType propTyp = session.SqlDataCache.GetPropTypeBySystemNameAndCategory(
                PropType.EnumPropertyCategory.DocumentInfo ,
                "Module");

            // The property type is passed on as the cache returns it, with no null check before
            // the criterion is built.
            var result = new SearchCriteria.SearchCriteria(
                session,
                propTyp,
                ValueSearchByTypeEnum.ByValue);

            result.Value = "eForm";

            return result;
        }
    }
}
