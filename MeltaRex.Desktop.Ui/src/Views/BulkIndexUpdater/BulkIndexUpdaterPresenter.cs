/*
 * Gathers document ids either from every document or from a saved search picked in the view, asks
 * the user to confirm, and then applies the action options listed in the view's grid to each
 * document. UpdateIndexes collects the ids, builds one action option per grid row from the row's
 * Tag, and passes them to RunUpdate. RunUpdate runs a single property-update code block once per
 * document, through a post-save trigger built with the current session. RunUpdate also works
 * without a progress bar when it is given null, and it stops early if the user cancels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;
using MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Standard;
using MeltaRex.Desktop.Ui.Managers.Workflow.Engine;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Workflow;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Desktop.Ui.Views.BulkIndexUpdater
{
    class BulkIndexUpdaterPresenter : MeltaRexAbstractPresenter
    {
        /// <summary>
        /// The cast assumes the presenter is attached to a UcBulkIndexUpdaterView; any other view
        /// type throws here.
        /// </summary>
        private UcBulkIndexUpdaterView GetView()
        {
            return (UcBulkIndexUpdaterView)base.View;
        }

        public override void InitalizeControl()
        {
            GetView().InitalizeControl();
        }

        public override void RefreshControl()
        {
            
        }

        public override void ReInitalizeControl()
        {
            GetView().InitalizeControl();
        }

        public void UpdateIndexes()
        {
            // Starts empty, so a selection that yields no ids falls through to the "No docs found"
            // message below.
            List<int> docIds = new List<int>();
            if (GetView().radioButton1.Checked)
            {
                docIds = QuickTests.GetAllDocIds();
            }
            else if (GetView().radioButton2.Checked)
            {
                docIds = GetSavedSearchDocIds();
            }
            else if (GetView().radioButton3.Checked)
            {
            }

            // Ids are checked before the prompt, and the action grid is checked only after the
            // user agrees; for 250 ids the prompt reads "250 documents are about to be
            // updated...", and answering No returns before anything runs.
            if (docIds.Count == 0)
            {
                MessageManager.Show_Information("No docs found to update");
                return;
            }
            else if (System.Windows.Forms.DialogResult.No ==
                MessageManager.Show_Question_YesNo(
                string.Concat(docIds.Count, " documents are about to be updated. Do you wish to continue?")))
                return;
            if (GetView().dataGridActionOption.RowCount == 0)
            {
                MessageManager.Show_Information("No actions found to run");
                return;
            }

            List<ActionOptionClass> actionOptions = new List<ActionOptionClass>();
            // Each row must carry a WorkflowActionOption in its Tag; any other Tag makes the cast
            // throw before any document is updated.
            foreach (System.Windows.Forms.DataGridViewRow row in GetView().dataGridActionOption.Rows)
            {
                WorkflowActionOption actionOption = (WorkflowActionOption)row.Tag;
                var actionOptionClass = Ui.Managers.Workflow.Engine.ActionManagerUiCore.GetActionOption(actionOption);
                actionOptions.Add(actionOptionClass);
            }

            UiProgressBar progressBar = null;
            progressBar = new UiProgressBar();
            RunUpdate(docIds, actionOptions, progressBar);
            
        }

        internal static void RunUpdate(List<int> docIds, List<ActionOptionClass> actionOptions, UiProgressBar progressBar)
        {
            if (progressBar != null)
                progressBar.ShowLoadingDialog(docIds.Count, "Updating...");

            // One code block instance serves every document, so the option list is assigned only
            // once.
            UpdatePropertyValuesOnDocument codeBlock = new UpdatePropertyValuesOnDocument();
            codeBlock.ActionOptionList = actionOptions;

            try
            {
                foreach (int docId in docIds)
                {
                    // Each document is read by id inside the loop, one at a time, rather than
                    // being loaded up front.
                    Doc doc = QuickTests.GetDocById(docId);
                    if (progressBar != null)
                        progressBar.Step(docId.ToString());

                    // The trigger wraps the document and session, and the code block receives the
                    // document through it.
                    AfterSavingADocumentIntoPelsaRioTrigger trigger = new AfterSavingADocumentIntoPelsaRioTrigger
                        (doc, DesktopContextBase.CurrentSession);
                    codeBlock.RunCodeBlock(trigger);
                    // Cancel is checked only after the current document's update finishes, so a
                    // document is never left half processed by cancelling.
                    if (progressBar != null && progressBar.Cancelled)
                        break;
                }
            }
            finally
            {
                // The dialog closes even when loading or updating throws; the exception still
                // propagates to the caller.
                if (progressBar != null)
                    progressBar.Close();
            }
        }

        /// <summary>
        /// The selector's generated value is used as the saved search id, and its results are run
        /// under the current session.
        /// </summary>
        private List<int> GetSavedSearchDocIds()
        {
            List<int> results;
            string searchId = GetView().ucSavedSearchSelector1.GetGeneratedValue();
            SavedSearchId trigOption = new SavedSearchId(DesktopContextBase.CurrentSession);
            trigOption.Value = searchId;
            results = trigOption.GetSavedSearchResults();

            return results;
        }


    }

}
