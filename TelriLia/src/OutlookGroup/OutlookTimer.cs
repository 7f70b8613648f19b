/*
 * Extends the schedule timer with a public field holding an associated Workflow.
 */
using Schedule;
using MeltaRex.NetTiers.Entities;

namespace TelriLia.OutlookGroup
{
    public class OutlookTimer : ScheduleTimer 
    {
        public Workflow Worflow; 
    }
}
