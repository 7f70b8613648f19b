using MeltaRex.Desktop.Resources;
using MeltaRex.Desktop.Ui.Base;

namespace MeltaRex.Desktop.Ui.Views.ShowReadme
{
    /// <summary>
    /// Shows a rich text document kept as a resource of the resources assembly.
    /// </summary>
    public partial class ShowReadmeView : MeltaRexDialogBox
    {
        public ShowReadmeView(object args)
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            var readmeArgs = (ShowReadmeArgs)args;
            using (var stream = typeof(ResourceGetter).Assembly.GetManifestResourceStream(readmeArgs.resourceName))
            {
                if (stream != null) richTextBox1.LoadFile(stream, System.Windows.Forms.RichTextBoxStreamType.RichText);
            }
        }
    }
}
