/*
 * Works as the presenter for a document-properties view: it exposes the view's first tab control,
 * passes layout suspend and resume calls through to the view, and leaves its lifecycle overrides
 * empty.
 */
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Controls;

namespace MeltaRex.Desktop.Ui.Views.DocProps
{
    public class DocPropsPresenter : MeltaRexAbstractPresenter
    {
        public System.Windows.Forms.TabControl tabControl1
        {
            get { return ((UcDocPropsView) View).GetTabControl1(); }
        }

        public override void InitalizeControl()
        {
        }

        public override void RefreshControl()
        {
        }

        public override void ReInitalizeControl()
        {
        }

        public void SuspendLayout()
        {
            ((UcDocPropsView) View).SuspendLayout();
        }

        public void ResumeLayout()
        {
            ((UcDocPropsView)View).ResumeLayout();
        }

        public bool IsPropsLoaded()
        {
            // Looks at the first control on the first tab page; this throws if there are no tab
            // pages or that page has no controls.
            return tabControl1.TabPages[0].Controls[0] is UserControlPropertyCategoryTabPage;
        }
    }
}
