/*
 * Command that collects one user log entry through a family of constructor overloads and writes it
 * on Execute. Every overload funnels into the first constructor, which fills in DateTime.Now when
 * no time is given and null for missing details, XML or from/to values. Execute builds the UserLog
 * entity, attaches optional detail and XML child entities, and saves them together in a deep save.
 * Object and operation types are kept both as byte codes and as enum name strings, and both forms
 * are passed to the entity.
 */
using System;
using ZendaRex.Helper.Patterns;
using MeltaRex.Domain.Context;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Domain.UserLog
{
    public class UserLogInserter : ICommandPattern
    {
        /// <summary>
        /// Casts each enum to byte? for the numeric fields and keeps its ToString name for the
        /// string fields.
        /// </summary>
        public UserLogInserter(SessionBase session, DateTime? logDateTime, int? objectId, UserLogObjectTypeEnumList objectType, UserLogOperationTypeEnumList operationType,
            string details, string xml, short userId, 
            string from, string to)
        {
            _session = session;
            _userId = userId;
            _logDateTime = logDateTime;
            _objectId = objectId;
            _objectType = (Byte?)objectType;
            _operationType = (Byte?)operationType;
            _details = details;
            _xml = xml;

            _deprecatedObjectType = objectType.ToString();
            _deprecatedOperationType = operationType.ToString();

            _from = from;
            _to = to;
        }

        public UserLogInserter(SessionBase session, int? objectId, UserLogObjectTypeEnumList objectType, UserLogOperationTypeEnumList operationType, string details, string xml, short userId,
            string from, string to)
            : this(session, DateTime.Now, objectId, objectType, operationType, details, xml, userId, from, to)
        {
        }

        public UserLogInserter(SessionBase session, DateTime? logDateTime, int? objectId, UserLogObjectTypeEnumList objectType, UserLogOperationTypeEnumList operationType, short userId,
            string from, string to)
            : this(session, logDateTime, objectId, objectType, operationType, null, null, userId, from, to)
        {
        }

        public UserLogInserter(SessionBase session, int? objectId, UserLogObjectTypeEnumList objectType, UserLogOperationTypeEnumList operationType, string details, short userId,
            string from = null, string to = null)
            : this(session, DateTime.Now, objectId, objectType, operationType, details, null, userId, from, to)
        {
        }

        public UserLogInserter(SessionBase session, int? objectId, UserLogObjectTypeEnumList objectType, UserLogOperationTypeEnumList operationType, short userId,
            string from, string to)
            : this(session, DateTime.Now, objectId, objectType, operationType, null, null, userId, from, to)
        {
        }

        /// <summary>
        /// The form that callers use with named arguments, or with the user id alone: the details and
        /// the old and new values are optional.
        /// </summary>
        public UserLogInserter(SessionBase session, int? objectId, UserLogObjectTypeEnumList uLogObjType, UserLogOperationTypeEnumList uLogOpType,
            short uLogUserId, string uLogText = null, string uLogOldStringValue = null, string uLogNewStringValue = null)
            : this(session, DateTime.Now, objectId, uLogObjType, uLogOpType, uLogText, null, uLogUserId, uLogOldStringValue, uLogNewStringValue)
        {
        }

        /// <summary>
        /// Public settable state read by Execute, so changing these after construction changes what
        /// gets logged.
        /// </summary>
        public short _userId { get; set; }

        public DateTime? _logDateTime { get; set; }

        public int? _objectId { get; set; }

        public byte? _objectType { get; set; }

        public byte? _operationType { get; set; }

        public string _details { get; set; }

        public string _xml { get; set; }

        public void Execute()
        {
            UserLogService service = new UserLogService();
            // Value_From and Value_To hold at most 255 characters, cut as IO_Insert_User_Log does.
            string from = _from != null && _from.Length > 255 ? _from.Substring(0, 255) : _from;
            string to = _to != null && _to.Length > 255 ? _to.Substring(0, 255) : _to;
            // The byte codes go in alongside the name strings captured in the constructor, so both
            // describe the same types unless the byte properties were changed afterwards.
            MeltaRex.NetTiers.Entities.UserLog log = UserLogServiceBase.CreateUserLog(_userId, _logDateTime, _objectId, _deprecatedObjectType, _deprecatedOperationType, from, to, _operationType, _objectType);
            // Children take the new entry's LogId, and blank or whitespace-only text leaves them
            // null, so the entity then has no child of that kind.
            log.UserLogDetails = AddUserLogDetails(log.LogId, _details);
            log.UserLogDetailsXml = AddUserLogDetailsXml(log.LogId, _xml);
            // Saves the entry and any attached children in one deep save, through a service
            // created on each call.
            service.DeepSave(log);            
        }

        /// <summary>
        /// Returns null for null, empty or whitespace-only details, and otherwise a details entity
        /// linked to logId.
        /// </summary>
        private UserLogDetails AddUserLogDetails(int logId, string details)
        {
            if (string.IsNullOrWhiteSpace(details))
                return null;

            return UserLogDetailsBase.CreateUserLogDetails(logId, details);
        }

        /// <summary>
        /// Same rule as the details: blank XML gives null, and any other text gives an XML entity
        /// linked to logId.
        /// </summary>
        private UserLogDetailsXml AddUserLogDetailsXml(int logId, string xml)
        {
            if (string.IsNullOrWhiteSpace(xml))
                return null;

            return UserLogDetailsXmlBase.CreateUserLogDetailsXml(logId, xml);
        }

        private SessionBase _session;

        /// <summary>
        /// Enum names captured at construction; unlike the byte properties these are readonly, so
        /// setting _objectType later leaves this string unchanged.
        /// </summary>
        private readonly string _deprecatedObjectType;

        private readonly string _deprecatedOperationType;

        /// <summary>
        /// Raw from/to values; Execute cuts its local copies to 255 characters and leaves these
        /// fields untouched.
        /// </summary>
        private string _from;
        private string _to;
    }
}
