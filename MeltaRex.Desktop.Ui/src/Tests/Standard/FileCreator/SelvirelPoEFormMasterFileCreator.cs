/*
 * Supplies the PO.html e-form master from the Selvirel EForms resources, saved as a file when
 * constructed.
 */
using ZendaRex.Helper.Guids;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Resources;


namespace MeltaRex.Desktop.Ui.Tests.Standard.FileCreator
{
    public class SelvirelPoEFormMasterFileCreator : EFormMasterFileCreatorBase
    {
        public SelvirelPoEFormMasterFileCreator()
            :base(".Tests.Custom.Selvirel.EForms.", "PO.html")
        {
            
        }
    }
}
