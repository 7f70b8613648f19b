namespace MeltaRex.Desktop.Ui.Base
{
    /// <summary>
    /// The presenter half of a view: the user control that hosts it sets View, and the dockable
    /// window around that control forwards its initialise, refresh and re-initialise calls here.
    /// </summary>
    public abstract class MeltaRexAbstractPresenter
    {
        public MeltaRexUserControl View { get; set; }

        public abstract void InitalizeControl();

        public abstract void RefreshControl();

        public abstract void ReInitalizeControl();
    }
}
