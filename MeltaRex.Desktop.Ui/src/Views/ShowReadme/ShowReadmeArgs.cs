namespace MeltaRex.Desktop.Ui.Views.ShowReadme
{
    /// <summary>
    /// Arguments passed to ShowReadmeView: the full name of the rich text resource to show.
    /// </summary>
    public class ShowReadmeArgs
    {
        public string resourceName;
    }
}
