/*
 * Presenter bound to one UcDocListView, fixed at construction; the column component starts null
 * until other code assigns it.
 */
namespace MeltaRex.Desktop.Ui.Controls.DocList
{
    internal class DocListPresenter
    {
        #region Fields

        private readonly UcDocListView _view;
        internal ColumnComponent _columnComponent;

        #endregion //Fields

        #region Constructors

        public DocListPresenter(UcDocListView view) => _view = view;

        #endregion //Constructors
    }
}
