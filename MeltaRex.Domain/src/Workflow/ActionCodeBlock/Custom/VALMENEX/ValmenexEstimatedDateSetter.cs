/*
 * Runs the estimated-date setter on each filtered document after indexes are saved, then saves
 * that document's user-defined property values. Only an AfterIndexesSavedTriggerClass is handled;
 * any other trigger returns false at once, and a handled run returns null. Each filtered document
 * is read again by its ID before the setter runs, so the setter and the save both work on that
 * freshly read Doc.
 */
using System.Collections.Generic;
using MeltaRex.Domain.ConsoleDisplay;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Docs.UseCases;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.Workflow.ActionCodeBlock.Custom.VALMENEX.Actions.Helpers;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock;

namespace MeltaRex.Domain.Workflow.ActionCodeBlock.Custom.VALMENEX
{
    public class VALMENEXEstimatedDateSetter : ActionClass
    {
        private static int CooordinatorEFormMasterDocId = 1;

        public VALMENEXEstimatedDateSetter()
        {
            Name = "VALMENEXUnitEstimatedDateSetter";
        }

        public override object RunCodeBlock(TriggerClass trigger)
        {
            trigger._session.UiController?.Log(Name, global::MeltaRex.Domain.ConsoleDisplay.ConsoleTypeEnum.Workflow);

            if (!(trigger is AfterIndexesSavedTriggerClass))
                    return false;

            AfterIndexesSavedTriggerClass aTrigger = (AfterIndexesSavedTriggerClass)trigger;

            List<Doc> docs = aTrigger.GetFilteredDocuments();
            foreach (Doc doc in docs)
            {
                // A new manager is created for each document in the loop.
                BLDocumentManager bLDocumentManager = new BLDocumentManager(trigger._session);
                Doc docInfo = bLDocumentManager.Read_Document_Info_ByID(doc.Document_ID);


                EstimatedDateSetter.Execute(trigger._session, docInfo);

                // Saves the freshly read docInfo that the setter was given, not the filtered document
                // object.
                DocPropsValuesSaver useCase = new DocPropsValuesSaver(trigger._session, docInfo, PropType.EnumPropertyCategory.UserDefined);
                useCase.Execute();
            }




            return null;
        }
    }
}
