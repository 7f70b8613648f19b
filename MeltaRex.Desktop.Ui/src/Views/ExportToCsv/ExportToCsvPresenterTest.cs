/*
 * NUnit fixture for the CSV export presenter; it declares no tests.
 */
using NUnit.Framework;
namespace MeltaRex.Desktop.Ui.Views.ExportToCsv
{
    [TestFixture]
    class ExportToCsvPresenterTest
    {
    }
}
