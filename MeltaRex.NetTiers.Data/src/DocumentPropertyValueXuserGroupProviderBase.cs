using System.Data.SqlClient;

using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;


namespace MeltaRex.NetTiers.Data.Bases
{	
	///<summary>
	/// The base class which provides the default generic CRUD operations for the underlying database
	/// for the <see cref="DocumentPropertyValueXuserGroup"/> entity type.
	/// </summary>
	/// <seealso cref="DocumentPropertyValueXuserGroup"/>
	/// <seealso cref="MeltaRex.NetTiers.Entities.DocumentPropertyValueXuserGroup"/>
	public abstract class DocumentPropertyValueXuserGroupProviderBase : DocumentPropertyValueXuserGroupProviderBaseCore
	{
		#region Construtors
		
		/// <summary>
		/// Constructs an instance of the <see cref="DocumentPropertyValueXuserGroupProviderBase"/> class.
		/// </summary>
		protected DocumentPropertyValueXuserGroupProviderBase() : base(){}
		#endregion
    } // end class
} // end namespace
