// Stand-in for Add-in Express's adapter that puts .NET controls on Outlook's command bars; the add-in
// puts none on them, so it only takes its place among the module's components.
using System.ComponentModel;

namespace AddinExpress.ToolbarControls
{
    public class ADXOutlookControlAdapter : Component
    {
        public ADXOutlookControlAdapter(IContainer container)
        {
            container.Add(this);
        }
    }
}
