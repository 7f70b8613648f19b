/*
 * Backs a dialog that changes one text property value on a document. The constructor loads the
 * property type through BLDocumentManager and labels the view. SaveChange then reads the document,
 * adds the dropdown's chosen value as that property, saves it and reports the outcome in a message
 * box.
 */
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using System;

namespace MeltaRex.Desktop.Ui.Templates.PdfMerge
{
    internal class PdfMergePresenter : IPdfMergePresenter
    {
        private int _docInfoId;
        private MeltaRex.Domain.PropTypes.PropType _propType;
        private string _propValueTxt;
        private readonly UcPdfMergeView _ucChangePropertyView;

        public PdfMergePresenter(UcPdfMergeView ucChangePropertyView, int propTypeId, string propValueTxt, int docInfoId)
        {
            _ucChangePropertyView = ucChangePropertyView;
            _propValueTxt = propValueTxt;
            BLDocumentManager man = new BLDocumentManager((SessionBase)DesktopContextBase.CurrentSession);
            // The type is loaded once here, and SaveChange relies on its data type, ID and
            // category.
            _propType = man.Read_Document_Property_Type_ByID(propTypeId);
            _ucChangePropertyView.label1.Text = "Change: " + propValueTxt;
            _docInfoId = docInfoId;
        }

        public void SaveChange()
        {
            // Only text (choice list) properties are saved; for any other type this method does nothing
            // and leaves the dialog open.
            if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.TEXT)
            {


                BLDocumentManager man = new BLDocumentManager((SessionBase)DesktopContextBase.CurrentSession);

                Doc info_DocAll = man.Read_Document_Info_ByID(_docInfoId, null);
                // A null result means the value could not be added, so nothing is saved.
                PropValueAndType infoThatWasAdded = info_DocAll.AddPropertyToDocumentInfo((SessionBase)DesktopContextBase.CurrentSession, _ucChangePropertyView.userControlInfinitePropertyDropdown2.Text, (int)_propType.Type_ID, true, false);
                if (infoThatWasAdded == null)
                {
                    MessageManager.Show_Information("Could not change value.");
                }
                else
                {
                    // When saving returns false, no message is shown.
                    if (man.SavePropValuesToDoc(info_DocAll, _propType.Type_Category, null) == true)
                    {
                        MessageManager.Show_Information("Property updated.");
                    }
                }
                // This runs on every text-type path, so the dialog closes after failures as well
                // as after success.
                _ucChangePropertyView.ParentForm.Close();
            }
        }

        public void InitalizeDropdown()
        {
        }

        private void MouseClickDropdownEvent(object sender, EventArgs eventArgs)
        {
        }

    }
}
