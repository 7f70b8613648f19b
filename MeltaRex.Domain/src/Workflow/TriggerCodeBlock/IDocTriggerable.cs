/*
 * Gives workflow trigger code the Doc that an object is tied to.
 */
using MeltaRex.Domain.Docs.Entities;

namespace MeltaRex.Domain.Workflow.TriggerCodeBlock
{
    public interface IDocTriggerable
    {
         Doc GetDoc();
    }
}
