/*
 * Declares a class with no members in the look-up base namespace.
 */
namespace MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base
{
    class InfiniteLookUpPresenterTest
    {
    }
}
