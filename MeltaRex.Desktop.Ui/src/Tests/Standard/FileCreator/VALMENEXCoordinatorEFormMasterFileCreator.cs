/*
 * Supplies the CoordinatorAdmin.html e-form master from the VALMENEX EForms resources, saved as a
 * file when constructed.
 */
using ZendaRex.Helper.Guids;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Resources;


namespace MeltaRex.Desktop.Ui.Tests.Standard.FileCreator
{
    public class VALMENEXCoordinatorEFormMasterFileCreator : EFormMasterFileCreatorBase
    {
        public VALMENEXCoordinatorEFormMasterFileCreator()
            : base(".Tests.Custom.VALMENEX.EForms.", "CoordinatorAdmin.html")
        {

        }
    }
}
