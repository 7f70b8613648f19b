/*
 * Opens the main preview and shows the latest version of a fixed master document in it. The ID in
 * CooordinatorEFormMasterDocId is resolved to its latest version's document ID, and that document
 * is read in full. The preview is opened before ShowMainPreview is called with it.
 */
using MeltaRex.Domain.ConsoleDisplay;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Workflow.Engine;

namespace MeltaRex.Domain.Workflow.ActionCodeBlock.Custom.VALMENEX
{
    public class ShowEForm : ActionClass
    {
        /// <summary>
        /// Fixed document ID that is resolved again on every run.
        /// </summary>
        private static int CooordinatorEFormMasterDocId = 1;

        public ShowEForm()
        {
            Name = "ShowEForm";
        }

        public override object RunCodeBlock(TriggerClass trigger)
        {
            trigger._session.UiController?.Log(Name, ConsoleTypeEnum.Workflow);

            BLDocumentManager docManager = new BLDocumentManager(trigger._session);

            int latestDocId = docManager.ReadLatestVersionByID(CooordinatorEFormMasterDocId).Document_ID;

            Doc docInfo = docManager.Read_Document_Info_ByID(latestDocId);


            trigger._session.UiController?.Log("Showing EForm", ConsoleTypeEnum.Workflow);
            

            trigger._session.UiController?.OpenMainPreview();
            trigger._session.UiController?.ShowMainPreview(null, docInfo);

            return null;

        }
    }
}
