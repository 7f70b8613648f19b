/*
 * Supplies the IncidentForm.html e-form master from the standard test EForms resources, saved when
 * constructed.
 */
using ZendaRex.Helper.Guids;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Resources;

namespace MeltaRex.Desktop.Ui.Tests.Standard.FileCreator
{
    public class TestEFormMasterFileCreator : EFormMasterFileCreatorBase
    {
        public TestEFormMasterFileCreator()
            : base(".Tests.Doc.EForms.", "IncidentForm.html")
        {
           
        }
    }
}
