/*
 * Logs its Name and then the same literal text to the workflow console, then returns null; it
 * reads and changes no documents.
 */
using MeltaRex.Domain.ConsoleDisplay;
using MeltaRex.Domain.Workflow.Engine;

namespace MeltaRex.Domain.Workflow.ActionCodeBlock.Custom.Phoenix
{
    public class PhoenixResolvePackageNumber : ActionClass
    {
        public PhoenixResolvePackageNumber()
        {
            Name = "PhoenixResolvePackageNumber";
        }

        public override object RunCodeBlock(TriggerClass trigger)
        {
            trigger._session.UiController?.Log(Name, ConsoleTypeEnum.Workflow);

            trigger._session.UiController?.Log("PhoenixResolvePackageNumber", ConsoleTypeEnum.Workflow);

            return null;
        }
    }
}
