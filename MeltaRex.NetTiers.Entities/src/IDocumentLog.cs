namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentLog in the DataSource.
	/// </summary>
	public partial interface IDocumentLog
	{
		#region Properties
	
		int LogId
		{
			get;
			set;
		}	
		
		int DocumentId
		{
			get;
			set;
		}	
		
		/// <summary>
		/// The operation is kept as text.
		/// </summary>
		string OperationType
		{
			get;
			set;
		}	
		
		System.DateTime LogDate
		{
			get;
			set;
		}	
		
		short LogUserId
		{
			get;
			set;
		}	
		
		/// <summary>
		/// The name is stored with the entry and kept beside LogUserId rather than looked up.
		/// </summary>
		string LogUserDisplayName
		{
			get;
			set;
		}	
					
		#endregion Properties

		Object Clone();
	} // End Interface
} // End namespace
