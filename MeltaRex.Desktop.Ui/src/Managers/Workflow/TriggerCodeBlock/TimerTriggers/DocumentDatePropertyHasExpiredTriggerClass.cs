using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;

using MeltaRex.Desktop.Ui.Managers.Workflow.Engine;
using MeltaRex.Desktop.Ui.Managers.Workflow.TriggerOptionCodeBlock.DocumentDatePropertyHasExpired;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.Workflow.DateTimeHelper;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerOptionCodeBlock;
using MeltaRex.NetTiers.Entities;

using Schedule;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.TimerTriggers
{
    /// <summary>
    /// Runs one workflow of the "Document Date Property Has Expired" trigger on the documents whose
    /// date property, moved on by the formula's offsets (Date Property Expired Formula option, e.g.
    /// "[User Defined].[Date] + 1D + 0M + 0Y"), has passed since the workflow last ran.
    /// </summary>
    public class DocumentDatePropertyHasExpiredTriggerClass : TriggerClass
    {
        private readonly MeltaRex.NetTiers.Entities.Workflow _workflow;
        private readonly ScheduleTimer _timer = new ScheduleTimer();
        private DateTime _lastProcessed = SqlDateTime.MinValue.Value;

        public DocumentDatePropertyHasExpiredTriggerClass(MeltaRex.NetTiers.Entities.Workflow workflow, SessionBase state)
            : base(WorkflowTriggerEnumList.Document_Date_Property_Has_Expired, "Document Date Property Has Expired", state)
        {
            _workflow = workflow;
            WorkflowId = workflow.WorkflowId;
            DocumentsThatHaveExpired = new List<Doc>();
        }

        public List<Doc> DocumentsThatHaveExpired { get; private set; }

        /// <summary>
        /// Checks every hour, so the workflow runs in the first hour of each day that the program
        /// is open, once for all clients sharing the database.
        /// </summary>
        internal void InitalizeWhenDayChangesWorkflowTriggers()
        {
            _timer.AddEvent(new ScheduledTime(EventTimeBase.Hourly, TimeSpan.Zero));
            _timer.Elapsed += (sender, e) => ProcessToday();
            _timer.Start();
        }

        private void ProcessToday()
        {
            var manager = new TimerTriggersManager();
            DateTime lastProcessed = manager.GetLastTimeWorkflowWasProcessed(_workflow.WorkflowId);
            if (!manager.DoWeNeedToProcessWorkflow(_workflow.WorkflowId, DateTime.Today))
                return;

            _lastProcessed = lastProcessed;
            ProcessNow();
        }

        public void ProcessNow()
        {
            new WorkflowEngineManagerUiCore().RunSpecificWorkflowByTrigger(this, _workflow.WorkflowId);
        }

        /// <summary>
        /// Finds the documents that expired since the last run and keeps those that pass every
        /// type-and-value filter; the workflow runs only when one is left.
        /// </summary>
        public override bool ProcessOptionsAndCheckRequiredAreTrue()
        {
            DocumentsThatHaveExpired = new List<Doc>();

            TriggerOptionClass formula = TriggerOptionList.Find(val => val is DatePropertyExpiredFormula);
            if (formula == null) return false;

            PropType dateType = DatePropertyExpiredFormula.GetPropertyTypeFromFormula(formula.Value);
            DateOnPropertyExpired offsets = Converter.DateOnPropertyFromFormula(formula.Value);
            if (dateType == null || offsets == null) return false;

            List<SearchCriteria> criteria = Converter.GetSearchCriteria(_session, new List<SearchCriteria>(), dateType,
                Converter.GetStartDate(_lastProcessed, offsets), Converter.GetEndDate(offsets));

            var docManager = new BLDocumentManager(_session);
            List<TriggerOptionClass> typeAndValueFilters = TriggerOptionList.FindAll(val => val is ContainsPropertyTypeAndValueFilter);

            foreach (int documentId in docManager.SelectDocumentInfoIdListBySearchCriteria(criteria, false, dateType.Type_ID, 1, false, false, true))
            {
                Doc doc = docManager.Read_Document_Info_ByID(documentId);
                if (doc == null) continue;

                if (typeAndValueFilters.All(val => ContainsPropertyTypeAndValueFilter.FilterByContainsPropertyTypeAndValue(_session, doc.PropValueAndTypes, val, _session.Current_User_ID)))
                    DocumentsThatHaveExpired.Add(doc);
            }

            return DocumentsThatHaveExpired.Any();
        }
    }
}
