/*
 * Workflow action that opens the latest version of a fixed coordinator eForm master document in
 * the main preview. It resolves the latest version's ID from the master ID and reads that
 * document's info. It then logs, opens the preview pane, and shows the document in it.
 */
using System.Collections.Generic;
using MeltaRex.Domain.ConsoleDisplay;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.UseCase;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock;
using MeltaRex.Desktop.Ui.Tests.Fixtures.Custom.VALMENEX.Consts;
using MeltaRex.Domain.EForms;
using MeltaRex.Domain.Workflow.ActionCodeBlock.Custom.VALMENEX.Actions.Helpers;

namespace MeltaRex.Domain.Workflow.ActionCodeBlock.Custom.VALMENEX
{
    /// <summary>
    /// Groups a parent document, its required documents, a unit task and an eForm document into one
    /// object.
    /// </summary>
    internal class TaskToNotify
    {
        public Doc ParentDoc { get; set; }
        public List<Doc> RequiredDocs { get; set; }
        public VALMENEXUnitTask Task { get; set; }
        public Doc eFormDoc { get; set; }
    }


    public class VALMENEXShowNewUnit : ActionClass
    {
        public VALMENEXShowNewUnit()
        {
            this.Name = "VALMENEXShowNewUnit";
        }
        

        /// <summary>
        /// Master document ID shared by every instance. RunCodeBlock reads its latest version on
        /// each run.
        /// </summary>
        private static int CooordinatorEFormMasterDocId = 1;//Global
        

        public override object RunCodeBlock(TriggerClass trigger)
        {
            trigger._session.UiController?.Log(Name, ConsoleTypeEnum.Workflow);
            BLDocumentManager blDocumentManager = new BLDocumentManager(trigger._session);
            int eFormDocID = blDocumentManager.ReadLatestVersionByID(CooordinatorEFormMasterDocId).Document_ID;
            Doc eFormDoc = blDocumentManager.Read_Document_Info_ByID(eFormDocID);
           
            trigger._session.UiController?.Log("EForm created", ConsoleTypeEnum.Workflow);
            // The preview is opened before the document is passed to it, and the first argument to
            // ShowMainPreview is null.
            trigger._session.UiController?.OpenMainPreview();
            trigger._session.UiController?.ShowMainPreview(null, eFormDoc);
            return null;
        }
    }
}
