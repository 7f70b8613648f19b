namespace TelriLia
{
    /// <summary>
    /// An empty Outlook form that the Excel and Word managers hold, so that what the Outlook forms
    /// manager hands to an Outlook form has a form to go to in those hosts.
    /// </summary>
    public class FormOutlookExplorer : AddinExpress.OL.ADXOlForm
    {
        public FormOutlookExplorer()
        {
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Name = "FormOutlookExplorer";
            this.Text = "FormOutlookExplorer";
        }
    }
}
