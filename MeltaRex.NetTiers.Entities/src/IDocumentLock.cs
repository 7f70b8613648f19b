/*
 * Declares a lock on a document: the lock type, the locking user, the start time, the last
 * activity time and a timeout.
 */
namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DocumentLock in the DataSource.
	/// </summary>
	public partial interface IDocumentLock
	{
		#region Properties
	
		int DocumentId
		{
			get;
			set;
		}	
		
		int OriginalDocumentId
		{
			get;
			set;
		}	
		
		string LockType
		{
			get;
			set;
		}	
		
		short LockingUserId
		{
			get;
			set;
		}	
		
		System.DateTime TimeStart
		{
			get;
			set;
		}	
		
		/// <summary>
		/// TimeOutSecond is an int count of seconds, so 900 stands for fifteen minutes.
		/// </summary>
		int TimeOutSecond
		{
			get;
			set;
		}	
		
		System.DateTime TimeLastActivity
		{
			get;
			set;
		}	
					
		#endregion Properties

		Object Clone();
	} // End Interface
} // End namespace
