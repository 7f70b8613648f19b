#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Security.Permissions;

using MeltaRex.NetTiers.Data.Bases;


using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the base Sql class for SqlTextCasingEnumProvider.
	/// </summary>
	public abstract partial class SqlTextCasingEnumProviderBase : TextCasingEnumProviderBase
	{
		#region ProcNameCommon

		/// <summary>
		/// 	<para>Inserts a new row in the '[Operation].[TextCasingEnum]' table.</para>
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="TextCasingEnum"/> object.</param>
		/// <returns>
		/// 	Returns true if operation suceeded otherwise, false.
		/// </returns>
		/// <remarks>See the table definition for a detail description of each column </remarks>
		public override bool Insert(TransactionManager transactionManager, TextCasingEnum entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.TextCasingEnum_Insert", this._useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Id", DbType.Byte, entity.Id);
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, entity.Name);
			
			int returnValue = 0;

            OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity)); 

			if (transactionManager != null)
			{
				returnValue = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				returnValue = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			#region Versioning Code
			
			// OriginalId takes the key just written, so a later Update can find the row by this
			// value even if Id is changed afterwards.
			entity.OriginalId = entity.Id;

			// AcceptChanges runs whatever the affected-row count, so the entity is marked
			// unchanged even if no row was inserted.
			entity.AcceptChanges();
			
			#endregion
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity)); 
			
				
			// Any nonzero affected-row count converts to true, and zero converts to false.
			return System.Convert.ToBoolean(returnValue);
		}
		
		#endregion ProcNameCommon
		
		#region Update Methods

		/// <summary>		
		/// 	<para>Updates a row  in the '[Operation].[TextCasingEnum]' table. Primary Key(s) are required to perform this operation.</para>
		/// 	<para>The following <see cref="DbType"/> mappings exist for [Operation].[TextCasingEnum] columns:</para>
		///		<list type="table">
		///			<listheader>
		///				<term>Property</term>
		///				<term>DbType</term>
		///				<term>Table Data Type</term>
		///			</listheader>
		///			<item>
		///				<description>Id</description>
		///				<term>Byte</term>
		///				<term>tinyint</term>
		///			</item>
		///			<item>
		///				<description>Name</description>
		///				<term>AnsiString</term>
		///				<term>nvarchar</term>
		///			</item>
		///		</list>
		///	<para>The following <see cref="DbType"/> mappings exist for ParameterCollection columns:</para>
		///		<list type="table">
		///			<listheader>
		///				<term>Property</term>
		///				<term>DbType</term>
		///				<term>Parameter Data Type</term>
		///			</listheader>
		///			<item>
		///				<description>Id</description>
		///				<term>Byte</term>
		///				<term>byte</term>
		///			</item>
		///			<item>
		///				<description>Name</description>
		///				<term>AnsiString</term>
		///				<term>string</term>
		///			</item>
		///		</list>
		/// </summary>
		/// <remarks>This method is generated only if the table has a primary key(s).</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity"><see cref="TextCasingEnum"/> object.</param>
		/// <returns>Returns true if operation suceeded otherwise, false.</returns>
		/// <remarks>See the table definition for a detail description of each column </remarks>
		public override bool Update(TransactionManager transactionManager, TextCasingEnum entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "Operation.TextCasingEnum_Update", this._useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Id", DbType.Byte, entity.Id);
			// OriginalId locates the row to update, while @Id carries the new key. This lets one
			// update change the primary key.
			database.AddInParameter(commandWrapper, "@OriginalId", DbType.Byte, entity.OriginalId);
			database.AddInParameter(commandWrapper, "@Name", DbType.AnsiString, entity.Name);
			
			int returnValue = 0;

            OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			
			if (transactionManager != null)
			{
				returnValue = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				returnValue = Utility.ExecuteNonQuery(database, commandWrapper);
			}

			if (DataRepository.Provider.EnableEntityTracking)
			{
				// The tracked copy is dropped, so a later read loads the updated values instead of
				// the stale instance.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
			
			#region Versioning Code
			
			// OriginalId is set to the new key so the next update finds the row under the key it
			// now has.
			entity.OriginalId = entity.Id;
			// The entity is marked unchanged even when no row matched the original key.
			entity.AcceptChanges();
			
			#endregion
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			
			return System.Convert.ToBoolean(returnValue);
		}
		#endregion
	} // End Partial class
}
