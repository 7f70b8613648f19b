/*
 * Declares an empty helper class for smart docs view tests, with no members to call.
 */
using MeltaRex.Desktop.Ui.Tests.Standard.Doc;
using MeltaRex.Desktop.Ui.Views.SmartDocs;
using MeltaRex.Domain.Docs.Entities;

namespace MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests.SmartDocsViewTesting
{
    class SmartDocsViewTestingHelper
    {
    }
}
