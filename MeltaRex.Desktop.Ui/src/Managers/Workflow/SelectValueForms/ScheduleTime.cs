/*
 * Holds a timer and a list of event times in public fields; the empty constructor leaves both
 * null.
 */
using System;
using System.Collections.Generic;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms
{
    public class ScheduleTime
    {
        public System.Timers.Timer createNewWeeklyTimes;
        public List<DateTime> eventTimes;
 
        public ScheduleTime()
        {
            
        }
    }
}
