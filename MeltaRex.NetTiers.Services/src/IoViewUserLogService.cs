#region Using Directives
using System;
using System.ComponentModel;
using System.Globalization;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// The service of the <see cref="IoViewUserLog"/> view: the user log with the user's login name.
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class IoViewUserLogService
	{
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";

		/// <summary>
		/// A filter of the view's columns, each compared with a parameter.
		/// </summary>
		private class FilterParameters : IFilterParameterCollection
		{
			private readonly SqlFilterParameterCollection parameters = new SqlFilterParameterCollection { FilterExpression = "" };

			/// <summary>
			/// Adds, with AND: the column compared with the value by the operator, e.g. &gt;= or LIKE.
			/// </summary>
			public void Append(IoViewUserLogColumn column, string comparison, string value)
			{
				string name = "@Param" + this.parameters.Count;
				string clause = "([" + SqlUtil.GetColumn(column).Name + "] " + comparison + " " + name + ")";
				this.parameters.FilterExpression = this.parameters.Count == 0 ? clause : this.parameters.FilterExpression + " AND " + clause;
				this.parameters.Add(new SqlFilterParameter(name, SqlUtil.GetColumn(column), value, false));
			}

			public SqlFilterParameterCollection GetParameters()
			{
				return this.parameters;
			}
		}

		/// <summary>
		/// Gets one page, in the given order, of the log entries that match every filter given: the user, the
		/// object type and id, the operation type, the time from <paramref name="startDate"/> to
		/// <paramref name="endDate"/>, and details containing <paramref name="details"/>. A null or empty filter
		/// matches every entry. The view holds no organisation, so <paramref name="orgId"/> filters nothing.
		/// </summary>
		/// <param name="totalCount">The number of matching entries, or -1 when the read failed.</param>
		[DataObjectMethod(DataObjectMethodType.Select)]
		public virtual VList<IoViewUserLog> GetIoViewUserLogWithPaging(string orderBy, int start, int pageLength, int? userId, string objectType, long? objectId, long? orgId, string operationType, DateTime? startDate, DateTime? endDate, string details, out int totalCount)
		{
			FilterParameters filter = new FilterParameters();
			if (userId.HasValue)
				filter.Append(IoViewUserLogColumn.UserId, "=", userId.Value.ToString(CultureInfo.InvariantCulture));
			if (!string.IsNullOrEmpty(objectType))
				filter.Append(IoViewUserLogColumn.ObjectType, "=", objectType);
			if (objectId.HasValue)
				filter.Append(IoViewUserLogColumn.ObjectId, "=", objectId.Value.ToString(CultureInfo.InvariantCulture));
			if (!string.IsNullOrEmpty(operationType))
				filter.Append(IoViewUserLogColumn.OperationType, "=", operationType);
			if (!string.IsNullOrEmpty(details))
				filter.Append(IoViewUserLogColumn.Details, "LIKE", "%" + details + "%");
			if (startDate.HasValue)
				filter.Append(IoViewUserLogColumn.LogDateTime, ">=", startDate.Value.ToString("s", CultureInfo.InvariantCulture));
			if (endDate.HasValue)
				filter.Append(IoViewUserLogColumn.LogDateTime, "<=", endDate.Value.ToString("s", CultureInfo.InvariantCulture));

			totalCount = -1;
			VList<IoViewUserLog> list = null;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(false);
				NetTiersProvider provider = ConnectionScope.Current.DataProvider;
				list = provider.IoViewUserLogProvider.Find(transactionManager, filter, orderBy, start, pageLength, out totalCount);
			}
			catch (Exception ex)
			{
				if (transactionManager != null && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(ex, layerExceptionPolicy))
					throw;
			}
			return list;
		}
	}
}
