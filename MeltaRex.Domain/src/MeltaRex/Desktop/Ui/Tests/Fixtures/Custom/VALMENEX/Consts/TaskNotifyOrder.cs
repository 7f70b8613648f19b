/*
 * Pairs the name of a completed task with the names of the tasks to notify next.
 */
using System.Collections.Generic;

namespace MeltaRex.Desktop.Ui.Tests.Fixtures.Custom.VALMENEX.Consts
{
    public class TaskNotifyOrder
    {
        public string TaskCompleted;
        public List<string> TasksToNotifyNext;
    }
}
