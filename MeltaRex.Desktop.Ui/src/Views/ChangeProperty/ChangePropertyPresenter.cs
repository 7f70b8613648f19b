/*
 * Changes one property value on a single document. The constructor loads the property type by id
 * and labels the view with the current value. InitalizeDropdown then fills the dropdown and
 * preselects that value. SaveChange adds the dropdown text as a value of that type to a freshly
 * read document and saves it. Only text-type properties are handled; for any other type SaveChange
 * does nothing and leaves the form open.
 */
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;


namespace MeltaRex.Desktop.Ui.Views.ChangeProperty
{
    internal class ChangePropertyPresenter : IChangePropertyPresenter
    {
        private int _docInfoId;
        private Domain.PropTypes.PropType _propType;
        private string _propValueTxt;
        private UcChangePropertyView _ucChangePropertyView;

        public ChangePropertyPresenter(UcChangePropertyView ucChangePropertyView, int propTypeId
                                        ,string propValueTxt,int docInfoId)
        {
            _ucChangePropertyView = ucChangePropertyView;
            _propValueTxt = propValueTxt;
            var bl_Docmanager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            _propType = bl_Docmanager.Read_Document_Property_Type_ByID(propTypeId);

            _ucChangePropertyView.label1.Text="Change: " + propValueTxt;
            _docInfoId = docInfoId;

        }

        public void SaveChange()
        {
            if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.TEXT)
            {
                var bl_Docmanager = new BLDocumentManager(DesktopContextBase.CurrentSession);
                Doc doc = bl_Docmanager.Read_Document_Info_ByID(_docInfoId, null);
                // A null return means the value could not be added, and the save is skipped.
                PropValueAndType propValueAndType = doc.AddPropertyToDocumentInfo(DesktopContextBase.CurrentSession,
                    _ucChangePropertyView.userControlInfinitePropertyDropdown2.Text, _propType.Type_ID, true, false);
                

                // A failed save shows no message, but the form closes in every text case.
                if (propValueAndType == null)
                    MessageManager.Show_Information("Could not change value.");
                else if (bl_Docmanager.SavePropValuesToDoc(doc, _propType.Type_Category, null))
                    MessageManager.Show_Information("Property updated.");
                _ucChangePropertyView.ParentForm.Close();
            }
        }

        public void InitalizeDropdown()
        {
            _ucChangePropertyView.userControlInfinitePropertyDropdown2.InitalizeControl();
            // Runs after initialization, so the dropdown starts on the value being changed.
            _ucChangePropertyView.userControlInfinitePropertyDropdown2.Text=_propValueTxt;

        }
    }
}
