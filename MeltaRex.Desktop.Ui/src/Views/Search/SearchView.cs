/*
 * Builds a search window that docks as a document around a UcSearchView control held by the
 * MeltaRexDockableView base, and subscribes its form events in the constructor. Only two handlers
 * act: activation asks the presenter for the search control and feeds the document list's
 * all-selected flag back into it, and closing hides the property view. The other handlers are
 * empty.
 */
using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using WeifenLuo.WinFormsUI.Docking;

namespace MeltaRex.Desktop.Ui.Views.Search
{
	public partial class SearchView : MeltaRexDockableView
	{
	  #region Contructor(s)

	  /// <summary>
	  /// Every instance starts in the document dock state and gets its own new UcSearchView.
	  /// </summary>
	  public SearchView()
	    : base(DockState.Document, new UcSearchView())
		{
			this.InitializeComponent();

			this.Name = "SearchView";
			this.TabText = "Search";

      this.Activated += new EventHandler(this.Form_DockContent_Search_Activated);
      this.FormClosed += new FormClosedEventHandler(this.Form_DockContent_Search_FormClosed);
			this.Enter += new EventHandler(this.SearchView_Enter);
      this.GotFocus += new EventHandler(this.SearchView_GotFocus);
      this.MdiChildActivate += new EventHandler(this.SearchView_MdiChildActivate);
      this.Click += new EventHandler(this.SearchView_Click);
      this.Shown += new EventHandler(this.SearchView_Shown);
      this.Validated += new EventHandler(this.SearchView_Validated);
		}

    #endregion

    #region Methods

    private void SearchView_Validated(object sender, EventArgs e)
    {
    }

    private void SearchView_Shown(object sender, EventArgs e)
    {
    }

    private void SearchView_Click(object sender, EventArgs e)
    {
    }

    private void SearchView_MdiChildActivate(object sender, EventArgs e)
    {
    }

    private void SearchView_GotFocus(object sender, EventArgs e)
    {
    }

    private void SearchView_Enter(object sender, EventArgs e)
    {
    }


    private void Form_DockContent_Search_Activated(object sender, EventArgs e)
    {
      // The cast assumes GetPresenter returns a SearchPresenter; any other presenter type throws
      // InvalidCastException here.
      SearchPresenter view = (SearchPresenter)this.GetPresenter();
      // The list's current GetIsAllDocsSelected value is passed back into its own
      // Change_Selection, so each activation resyncs the selection from that flag.
      view.GetSearchView().ucDocListView.Change_Selection(view.GetSearchView().ucDocListView.lvDoc.GetIsAllDocsSelected);
    }

    private void Form_DockContent_Search_FormClosed(object sender, FormClosedEventArgs e)
    {
      // The property view is hidden through a static FormManager call whenever this view closes.
      FormManager.HidePropView();
    }

		#endregion
	}
}
