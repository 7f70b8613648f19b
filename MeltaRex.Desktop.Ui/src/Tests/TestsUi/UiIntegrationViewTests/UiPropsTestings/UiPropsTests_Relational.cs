/*
 * Declares an empty class for relational UI property tests. It has no members and no test
 * attributes.
 */
using MeltaRex.Desktop.Ui.Views.AddDoc;
using MeltaRex.Desktop.Ui.Views.SmartDocs;
using NUnit.Framework;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests;

namespace MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests.UiPropsTestings
{
    class UiPropsTests_Relational
    {
        
    }
}
