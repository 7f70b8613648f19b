#region Using Directives

using System.Data.Common;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using DataObjects = MeltaRex.NetTiers.Data;

#endregion

namespace MeltaRex.NetTiers.Data.Bases
{	
	/// <summary>
	/// This class is the base class for any <see cref="DocumentNoteProviderBase"/> implementation. It exposes predefined strongly typed
	/// methods for accessing the DataSource for the <c>MeltaRex.NetTiers.Entities.DocumentNote</c> object. 
	/// To use the methods in your application, you will need to instantiate a TNT DataRepository object (MeltaRex.NetTiers.Data.DataRepository) and use the 
	/// <c>DocumentNoteProvider.[MethodName]</c> (e.g. <c>DocumentNoteProvider.Save</c>).
	/// </summary>
	/// <remarks>
	/// The NetTiers base providers are typed, partial/abstract classes representing a strongly typed 
	/// ADO.NET data access layer giving you the basic plumbing to create a data access layer for a table in a database.
	/// This class is the Business Logic Layer Data Access Layer that extends the base class. This class might be
	/// schema specific, but it should not contain any provider specific ADO.NET code. 
	/// </remarks>
	public abstract class DocumentNoteProviderBase : DocumentNoteProviderBaseCore
	{
		#region Constructors
		/// <summary>
		/// Protected, so only concrete provider subclasses can be created; all data access comes
		/// from DocumentNoteProviderBaseCore.
		/// </summary>
		protected DocumentNoteProviderBase() { }
		#endregion	
	} // end class
} // end namespace
