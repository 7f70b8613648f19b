    /*
     * Holds an empty class, with no members, beside the change-property presenter.
     */
    namespace MeltaRex.Desktop.Ui.Views.ChangeProperty
    {
        class ChangePropertyPresenterTest
        {
        }
    }
