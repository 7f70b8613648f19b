/*
 * Shows one information message per document for three kinds of document trigger and reads no
 * action options. RunCodeBlock first checks that the trigger is one it supports, and returns null
 * for any other. It then collects documents from the trigger. The loading and saving triggers each
 * supply their one added document, while the indexes-saved trigger supplies every document from
 * GetFilteredDocuments. A message is shown for each collected document in turn.
 */
using System;
using System.Collections.Generic;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.Domain.Workflow.TriggerCodeBlock;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PropValues.Entities;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Standard
{
    /// <summary>
    /// PelsaRio class PopupAlert
    /// This action runs an system alert for user to acknowledge
    /// </summary>
    class PopupAlert : ActionClass
    {
        //-------------------------------------------------------
        //Constructors
        //-------------------------------------------------------
        internal PopupAlert() 
        {
            //controller must be a built-in type which is defined here
            WorkflowActionEnumData = NetTiers.Entities.WorkflowActionEnumList.Popup_Alert;
            Name = "Popup Alert";
        }

        //-------------------------------------------------------
        //Methods
        //-------------------------------------------------------
        public override object RunCodeBlock(TriggerClass trigger)
        {
            if (!CheckTriggersAreCompatible(trigger))
                return null;

            List<Doc> documents = new List<Doc>();

            // The checks run in order and the first type that matches wins. The list therefore
            // comes from one trigger kind only.
            if (trigger is AfterLoadingADocumentToAddFileScreenTriggerClass)
                documents.Add(((AfterLoadingADocumentToAddFileScreenTriggerClass)trigger).DocumentInfoAdded);
            else if (trigger is AfterSavingADocumentIntoPelsaRioTrigger)
                documents.Add(((AfterSavingADocumentIntoPelsaRioTrigger)trigger).DocumentInfoAdded);
            else if (trigger is AfterIndexesSavedTriggerClass)
                documents.AddRange(((AfterIndexesSavedTriggerClass)trigger).GetFilteredDocuments());

            // Each message reads "Alert" followed by the Document_ID, for example "Alert 42". If
            // the filtered list is empty, no message is shown.
            foreach (var d in documents)
                MessageManager.Show_Information(String.Format("Alert {0}", d.Document_ID));
            //all action classes function have to return something
            return null;
        }


        /// <summary>
        /// This list must stay in step with the branches above. A trigger that passes here but has
        /// no branch would give an empty list and show nothing.
        /// </summary>
        private bool CheckTriggersAreCompatible(TriggerClass trigger)
        {
            if (!(trigger is AfterLoadingADocumentToAddFileScreenTriggerClass
                ||
                trigger is AfterSavingADocumentIntoPelsaRioTrigger
                ||
                trigger is AfterIndexesSavedTriggerClass
                )
                )
                return false;
            return true;
        }
    }
}
