/*
 * Builds the runnable action for one stored workflow action: the action enum id picks a concrete
 * ActionClass subclass, then each stored option row is copied onto it as an ActionOptionClass.
 * WorkflowEngineManager calls this once for each action of a workflow and skips a null result.
 */
using MeltaRex.NetTiers.Entities;
using MeltaRex.Domain.Workflow.ActionCodeBlock;

namespace MeltaRex.Domain.Workflow.Engine {
    public class ActionManager {
        public virtual WorkflowClass GetActionAndOptionListCodeBlock(int dbWorkflowActionEnumId,
            TList<WorkflowActionOption> dbWorkflowActionOptionList, NetTiers.Entities.Workflow workflow)
        {
            ActionClass actionCodeBlock = null;

            // Only two enum values map to an action; any other id leaves the variable null.
            switch ((WorkflowActionEnumList)dbWorkflowActionEnumId)
            {
                case WorkflowActionEnumList.MeltaRexCloudReturnDocHyperlinkPhoenix:
                    actionCodeBlock = new PhoenixReturnDocHyperlinks();
                    break;
                case WorkflowActionEnumList.ReturnMeltaRexCloudDocHyperlinksFromSearchConditions:
                    actionCodeBlock = new ReturnMeltaRexCloudDocHyperlinksFromSearchConditions();
                    break;
            }

            if (actionCodeBlock == null)
            {
                return null;
            }

            foreach (WorkflowActionOption option in dbWorkflowActionOptionList)
            {
                ActionOptionClass optionClass = null;

                // The int is cast without a range check, so an id outside the enum still becomes
                // an enum value; options keep the stored row order.
                WorkflowActionOptionEnumList actionOption =
                    (WorkflowActionOptionEnumList)option.ActionOptionEnumId;
                optionClass = new ActionOptionClass(option.Value, actionOption);

                actionCodeBlock.ActionOptionList.Add(optionClass);
            }

            return actionCodeBlock;
        }
    }
}
