#region Using Directives
using System;
using System.Data.Common;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using DataObjects = MeltaRex.NetTiers.Data;

#endregion Using Directives

namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="DocumentPropertyValueIconProviderBase"/> implementation. It exposes predefined strongly typed
	/// collection retrieval methods based on Index's. 
	///</summary>
	/// <remarks>
	/// The NetTiers base providers are typed, partial/abstract classes representing a strongly typed 
	/// ADO.NET data access layer giving you the basic plumbing to create a data access layer for a table in a database.
	/// This class is the Business Logic Layer Data Access Layer that extends the base class. This class might be
	/// schema specific, but it should not contain any provider specific ADO.NET code. 
	/// </remarks>
	public abstract class DocumentPropertyValueIconProviderBase : DocumentPropertyValueIconProviderBaseCore
	{
		#region Constructors
		/// <summary>
		/// Protected, so instances come only from concrete provider subclasses.
		/// </summary>
		protected DocumentPropertyValueIconProviderBase() { }		
		#endregion	
	} // end class
} // end namespace
