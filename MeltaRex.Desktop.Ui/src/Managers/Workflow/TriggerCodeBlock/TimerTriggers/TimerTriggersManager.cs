/*
 * Starts the timer-based workflow triggers and keeps track of when each workflow last ran.
 * InitalizeTimerTriggers first builds recurrence-time triggers, then date-property-expiry
 * triggers, from workflows read through the data cache by trigger enum id. It initialises each
 * trigger and keeps it in a static list. The remaining members read and write each workflow's
 * last-processed time through the WorkflowLastProcesed service and provider, using
 * SqlDateTime.MinValue to mean never processed. Their read-and-write steps run inside serialisable
 * transactions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

using ZendaRex.Helper.Logger;
using MeltaRex.Desktop.Ui.Context;


namespace MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.TimerTriggers
{
    internal class TimerTriggersManager
    {
        #region Variables        
       
        /// <summary>
        /// Static, so every instance of the manager shares these lists; each matching Initalize
        /// method replaces its list with a new one.
        /// </summary>
        static List<OnRecurrenceTimeTriggerClass> _onRecurrenceTimeTriggersRunning;
        static List<DocumentDatePropertyHasExpiredTriggerClass> _documentDatePropertyHasExpiredTriggersRunning;
        #endregion

        #region Properties

        #endregion

        #region Functions

        public void InitalizeTimerTriggers()
        {

            InitalizeRecurrenceTimeWorkflowTriggers();

            InitalizeWhenDayChangesWorkflowTriggers();

        }

        private void InitalizeRecurrenceTimeWorkflowTriggers()
        {

            _onRecurrenceTimeTriggersRunning = new List<OnRecurrenceTimeTriggerClass>();

            List<MeltaRex.NetTiers.Entities.Workflow> workflows = GetOnRecurrenceTimeWorkflows();

            foreach (MeltaRex.NetTiers.Entities.Workflow item in workflows)
            {
                // Each trigger gets the desktop's current session and must be initialised before
                // it is added to the list.
                OnRecurrenceTimeTriggerClass newTimer = new OnRecurrenceTimeTriggerClass(item, DesktopContextBase.CurrentSession);

                newTimer.InitalizeRecurrenceTimeWorkflowTriggers();

                _onRecurrenceTimeTriggersRunning.Add(newTimer);

            }
           


        }

        private void InitalizeWhenDayChangesWorkflowTriggers()
        {
            _documentDatePropertyHasExpiredTriggersRunning = new List<DocumentDatePropertyHasExpiredTriggerClass>();

            List<MeltaRex.NetTiers.Entities.Workflow> workflows = GetDocumentDatePropertyHasExpiredWorkflows();

            foreach (MeltaRex.NetTiers.Entities.Workflow item in workflows)
            {
                DocumentDatePropertyHasExpiredTriggerClass newTimer = new DocumentDatePropertyHasExpiredTriggerClass(item, DesktopContextBase.CurrentSession);

                newTimer.InitalizeWhenDayChangesWorkflowTriggers();

                _documentDatePropertyHasExpiredTriggersRunning.Add(newTimer);

            }
         



        }


        internal DateTime GetLastTimeWorkflowWasProcessed(short workflowId)
        {

            // SqlDateTime.MinValue stands for never processed and is what the method returns when
            // the workflow has no row.
            DateTime lastProcessed = SqlDateTime.MinValue.Value;

            WorkflowLastProcesedService lastprocesedServiceHandle = new WorkflowLastProcesedService();

            WorkflowLastProcesed item = lastprocesedServiceHandle.GetByWorkflowId(workflowId);

            if (item != null)
                lastProcessed = Convert.ToDateTime(item.LastProcessed);

            return lastProcessed;


        }



       
        internal bool UpdateLastProcessedTimeToNowForWorfkow(short workflowId)
        {

            // The read, the create-if-missing step and the save run in one serialisable
            // transaction. A missing row is created with a null time and then set to now before
            // saving.
            using (TransactionManager transactionManager = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().CreateTransaction())
            {
                transactionManager.BeginTransaction(System.Data.IsolationLevel.Serializable);

                WorkflowLastProcesed item = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().WorkflowLastProcesedProvider.GetByWorkflowId(workflowId);

                if (item == null)
                    item = WorkflowLastProcesedService.CreateWorkflowLastProcesed(workflowId, default(DateTime?));

                item.LastProcessed = DateTime.Now;



                DesktopContextBase.CurrentDbConn.GetNetTiersProvider().WorkflowLastProcesedProvider.Save(item);

                transactionManager.Commit();
            }

            // Every path that reaches here returns true.
            return true;


        }

        /// <summary>
        /// Reads the first column of the first row returned for this workflow and
        /// toProcessDateTime. No row means process. A null value means run once only, so false. A
        /// time at or after toProcessDateTime means already done, so false. Otherwise it returns
        /// true. For example, last 10:00 with a target of 09:00 gives false, while last 08:00 gives
        /// true.
        /// </summary>
        internal bool DoWeNeedToProcessWorkflow(short workflowId, DateTime toProcessDateTime)
        {

            DateTime lastProcessedDate = SqlDateTime.MinValue.Value;

            DataSet processInformation = GetLastProcessedAndUpdateToNewProcessedDateTime(workflowId, toProcessDateTime);

            if (processInformation.Tables[0].Rows.Count == 0) //nothing in table, insert new last processed record with now as time
                return true;

            if (processInformation.Tables[0].Rows[0][0] == DBNull.Value)  //last processed data is null, user wishes to process only once ever
                return false;

            //we got the date then
            lastProcessedDate = Convert.ToDateTime(processInformation.Tables[0].Rows[0][0]);

            TxtFileLogger.Log("last processed: " + lastProcessedDate);
            TxtFileLogger.Log("To process: " + toProcessDateTime);
            // The MinValue sentinel is excluded here, so a never-processed workflow always falls
            // through to true.
            if (lastProcessedDate != SqlDateTime.MinValue.Value && lastProcessedDate >= toProcessDateTime)
            {
                //process only one date and time doesn't apply to us
                return false;
            }

            return true;
        }

        internal DataSet GetLastProcessedAndUpdateToNewProcessedDateTime(short workflowId, DateTime toProcessDateTime)
        {
            DataSet retVal;
            // The provider call runs inside a serialisable transaction, and the DataSet is
            // returned after commit. Callers read Tables[0].Rows[0][0] as the last processed time.
            using (TransactionManager transactionManager = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().CreateTransaction())
            {
                transactionManager.BeginTransaction(System.Data.IsolationLevel.Serializable);

                retVal = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().WorkflowLastProcesedProvider.GetLastProcessedAndUpdateToNewProcessedDateTime(transactionManager, (short?)workflowId, toProcessDateTime); //last processed date and result

                transactionManager.Commit();
            }

            return retVal;


        }
        /// <summary>
        /// True only for the SqlDateTime.MinValue sentinel that marks a workflow with no recorded
        /// run.
        /// </summary>
        internal bool NeverProcessedDate(DateTime lastProcessedDate)
        {
            if (lastProcessedDate == SqlDateTime.MinValue.Value)
                return true;

            return false;
        }
        /// <summary>
        /// Day-based check in which a run recorded at or after midnight today blocks another run.
        /// For example, a last run today at 08:15 gives false, and a last run yesterday at 23:59
        /// gives true.
        /// </summary>
        private bool DoWeNeedToProcessWorkflow(DateTime lastProcessedDate)
        {
                      
            if (lastProcessedDate != SqlDateTime.MinValue.Value && lastProcessedDate >= DateTime.Today)
            {
                //run it once today so don't fire
                return false;
            }


            return true;
        }

        /// <summary>
        /// Returns the current local time one day back, keeping the time of day rather than
        /// midnight.
        /// </summary>
        internal DateTime GetYesterday()
        {
            return DateTime.Now.AddDays(-1);
        }

        /// <summary>
        /// Static read from the data cache of the workflows whose trigger enum id is
        /// On_Recurrence_Time; InitalizeRecurrenceTimeWorkflowTriggers wraps each one in a trigger.
        /// </summary>
        internal static List<MeltaRex.NetTiers.Entities.Workflow> GetOnRecurrenceTimeWorkflows()
        {

            //Finds worfklows that need to happen
            //TriggerEnumId = recurring factor etnum
            List<MeltaRex.NetTiers.Entities.Workflow> retVal = DesktopContextBase.CurrentDbConn.SqlDataCache.GetWorkflowsByTriggerEnumId((short)WorkflowTriggerEnumList.On_Recurrence_Time);

            return retVal;


        }

        /// <summary>
        /// Static read from the data cache of the workflows whose trigger enum id is
        /// Document_Date_Property_Has_Expired; InitalizeWhenDayChangesWorkflowTriggers wraps each
        /// one in a trigger.
        /// </summary>
        internal static List<MeltaRex.NetTiers.Entities.Workflow> GetDocumentDatePropertyHasExpiredWorkflows()
        {
            //get all workflows that run when the document has a property that is a time that has expired
            List<MeltaRex.NetTiers.Entities.Workflow> retVal = DesktopContextBase.CurrentDbConn.SqlDataCache.GetWorkflowsByTriggerEnumId((short)WorkflowTriggerEnumList.Document_Date_Property_Has_Expired);          

            

            return retVal;

        }

        #endregion





    }
}
