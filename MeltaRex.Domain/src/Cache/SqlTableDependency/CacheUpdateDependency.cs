/*
 * Watches the CacheUpdate table with SqlTableDependency for UPDATE statements. Each changed row's
 * CacheUpdateTypeEnumId picks which loader on the session's SqlDataCache runs. StartWatcher
 * creates the monitor, attaches the change and error handlers, then starts it. StopWatcher does
 * nothing until StartWatcher has run. Library errors go to the UI console log under the Cache type
 * when a UI controller exists.
 */
using System;
using MeltaRex.Domain.Context;
using MeltaRex.NetTiers.Entities;
using TableDependency.Enums;
using TableDependency.EventArgs;
using TableDependency.SqlClient;

namespace MeltaRex.Domain.Cache.SqlTableDependency
{
    class CacheUpdateDependency
    {
        /// <summary>
        /// These numbers must match the CacheUpdateTypeEnumId values stored in the table; an id
        /// outside 1 to 14 reaches the default branch and throws.
        /// </summary>
        enum CacheUpdateTypeEnum
        {
            User_Group = 1,
            Document_Property_Type = 2,
            Document_Property_Type_Relationship_Chain = 3,
            Security_Access_Property_Type = 4,
            Security_Access_Workflow = 5,
            System_Information = 6,
            User_Info = 7,
            User_Group_Record = 8,
            Workflow = 9,
            WorkflowAction = 10,
            WorkflowActionOption = 11,
            WorkflowTriggerOption = 12,
            Notification = 13,
            Document_Property_Type_AutoIds = 14
        }

        /// <summary>
        /// Null until StartWatcher runs; StopWatcher checks for that.
        /// </summary>
        private TableDependency.SqlClient.SqlTableDependency<CacheUpdate> _tableMonitor;
        private readonly SessionBase _session;
        internal TList<CacheUpdate> _notificationsSentByMe;
        private int _lastId = 0;
        private string _table = "[Operation].[CacheUpdate]";

        public CacheUpdateDependency(SessionBase session)
        {
            _session = session;
        }

        public void StartWatcher()
        {
            // Passing DmlTriggerType.Update means only updates to the table raise OnChanged;
            // inserts and deletes are not reported.
            _tableMonitor = new TableDependency.SqlClient.SqlTableDependency<CacheUpdate>(_session.FormattedConnectionString, _table, null, null, null, DmlTriggerType.Update, false);
            _tableMonitor.OnChanged += Notification_OnChanged;
            _tableMonitor.OnError += TableMonitorOnError;
            // Handlers are attached before Start so no notification arrives without a handler.
            _tableMonitor.Start(1200, 1800);
        }

        public void StopWatcher()
        {
            System.Diagnostics.Debug.WriteLine("stop cache");

            if (_tableMonitor == null)
                return;

            // Any exception from Stop is swallowed, so shutdown goes on.
            try
            {
                _tableMonitor.Stop();
            }
            catch { }
        }

        /// <summary>
        /// Several types share one loader. Both security-access types reload security access.
        /// User_Info and User_Group_Record reload user infos. The four workflow types reload
        /// workflows. Document_Property_Type and the AutoIds type reload property types. E.g. id 10
        /// casts to WorkflowAction and calls LoadWorkflows.
        /// </summary>
        private void Notification_OnChanged(object sender, RecordChangedEventArgs<CacheUpdate> e)
        {
            switch ((CacheUpdateTypeEnum)e.Entity.CacheUpdateTypeEnumId)
            {
                case CacheUpdateTypeEnum.User_Group:

                    _session.DbConnSettings.SqlDataCache.LoadUserGroups();
                    break;

                case CacheUpdateTypeEnum.Document_Property_Type:

                    _session.DbConnSettings.SqlDataCache.LoadPropTypes();
                    break;

                case CacheUpdateTypeEnum.Document_Property_Type_Relationship_Chain:

                    _session.DbConnSettings.SqlDataCache.LoadPropTypeRelationalChains();
                    break;

                case CacheUpdateTypeEnum.Security_Access_Property_Type:

                    _session.DbConnSettings.SqlDataCache.LoadSecurityAccess();
                    break;

                case CacheUpdateTypeEnum.Security_Access_Workflow:

                    _session.DbConnSettings.SqlDataCache.LoadSecurityAccess();
                    break;

                case CacheUpdateTypeEnum.System_Information:

                    _session.DbConnSettings.SqlDataCache.LoadSystemInformation();
                    break;

                case CacheUpdateTypeEnum.User_Info:

                    _session.DbConnSettings.SqlDataCache.LoadUserInfos();
                    break;

                case CacheUpdateTypeEnum.User_Group_Record:

                    _session.DbConnSettings.SqlDataCache.LoadUserInfos();
                    break;

                case CacheUpdateTypeEnum.Workflow:

                    _session.DbConnSettings.SqlDataCache.LoadWorkflows();
                    break;

                case CacheUpdateTypeEnum.WorkflowAction:

                    _session.DbConnSettings.SqlDataCache.LoadWorkflows();
                    break;

                case CacheUpdateTypeEnum.WorkflowActionOption:

                    _session.DbConnSettings.SqlDataCache.LoadWorkflows();
                    break;

                case CacheUpdateTypeEnum.WorkflowTriggerOption:

                    _session.DbConnSettings.SqlDataCache.LoadWorkflows();
                    break;

                case CacheUpdateTypeEnum.Notification:

                    _session.DbConnSettings.SqlDataCache.LoadNotications();
                    break;

                case CacheUpdateTypeEnum.Document_Property_Type_AutoIds:

                    _session.DbConnSettings.SqlDataCache.LoadPropTypes();
                    break;
                default:
                    // Reached for an id with no enum member, such as 0 or 15, and thrown from
                    // inside the change handler.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// With no UI controller, the error message is not logged anywhere.
        /// </summary>
        private void TableMonitorOnError(object sender, ErrorEventArgs e)
        {
            _session.UiController?.Log(e.Message, ConsoleDisplay.ConsoleTypeEnum.Cache);
        }
    }
}
