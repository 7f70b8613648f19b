/*
 * Drives the infinite lookup suggestions for a sub-property without showing any window. It creates
 * a user-defined bit property type named "Test_Text_PropType" and a bit sub-property "Test" under
 * it. It then wires the lookup view and presenter to that sub-property and asks the suggestions
 * presenter for a range. Nothing is asserted, so the test passes if no call throws. Setup and
 * teardown are called inside the test body instead of through attributes, so teardown runs only
 * when the body completes.
 */
using NUnit.Framework;

using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base;
using MeltaRex.Domain.Managers;
using MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base.InfiniteSuggestions;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;

namespace MeltaRex.Desktop.Ui.Tests.Standard.InfiniteLookUp
{
    [TestFixture]
    class InfiniteLookUpTester
    {
        [TestCase]
        public void TestGettingPagedData()
        {
             QuickTests.SetupTest();
            QuickTests.InsertUserDefinedBitPropType("Test_Text_PropType", "Test Text PropType");
             BLDocumentManager m = new BLDocumentManager(DesktopContextBase.CurrentSession);
             // The parent type is read back from the cache by system name because its Type_ID is
             // needed to attach the sub-property.
             PropType textPropTypeToTest = m.Read_Document_Property_Type_BySystemName_FromCache("Test_Text_PropType", PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.UserDefined);
             QuickTests.InsertSubPropertyUserDefinedBitPropType("Test", "Test", textPropTypeToTest.Type_ID);
             // The SubProperty category is required here; the child is not found under
             // UserDefined.
             PropType subPropTypeToTest = m.Read_Document_Property_Type_BySystemName_FromCache("Test", PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.SubProperty);


            // Lookup settings: prefix matching, only properties that are used, defined and
            // not-defined entries, and no auto-relational lookup, all for the sub-property.
            InfiniteLookUpData data = new InfiniteLookUpData();
            data.IsStartsWith = true;
            data.IsFilteredByOnlyPropertiesThatAreUsed = true;
            data.AddDefinedAndNotDefined = true;
            data.Area = IndexToolSettingsAreaEnum.Testing;
            data.IsAutoRelational = false;
            data.PropType = subPropTypeToTest;
            UcInfiniteLookUpView view = new UcInfiniteLookUpView(data);
            InfiniteLookUpPresenter infiniteLookUpPresenter = new InfiniteLookUpPresenter(view, data);


            UcInfiniteSuggestionsView w = new UcInfiniteSuggestionsView(infiniteLookUpPresenter);
            InfiniteSuggestionsPresenter sug = new InfiniteSuggestionsPresenter(w, infiniteLookUpPresenter);

            // Requests ascending results for positions 0 to 200 that start with "Te", which the
            // sub-property name "Test" does.
            sug.ResetCacheAndPopulateRangeV2(0, 200, "ASC", "Te", true);

            QuickTests.TearDownTest();
            
        }
    }
}
