/*
 * Dockable Notes tab hosting a UcNotesView; LoadByDocumentInfo stores the document in
 * Selected_Document_Info before passing it to that control, so the property names the document
 * last loaded.
 */
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Domain.Docs.Entities;
using WeifenLuo.WinFormsUI.Docking;

namespace MeltaRex.Desktop.Ui.Views.Notes
{
    /// <summary>
    /// The notes of the selected document, docked as a document tab.
    /// </summary>
    public partial class NoteView : MeltaRexDockableView
    {
        public NoteView()
        {
            InitializeComponent();
            // Set after InitializeComponent so the view docks as a document tab.
            _defaultDockState = DockState.Document;
            ThemeState.ThemeSettings.SetThemeForForm(this);
            Name = "NoteView";
            TabText = "Notes";
        }

        public Doc Selected_Document_Info { get; set; }

        internal void LoadByDocumentInfo(Doc doc)
        {
            Selected_Document_Info = doc;
            ucNotesView.LoadByDocumentInfo(doc);
        }
    }
}
