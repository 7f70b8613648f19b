#region Using Directives

using System.Data.SqlClient;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	///<summary>
	///This class is the base class for any <see cref="DocumentPropertyTypeRelationshipGroupProviderBase"/> implementation.
	///</summary>
	
	public abstract class DocumentPropertyTypeRelationshipGroupProviderBase : DocumentPropertyTypeRelationshipGroupProviderBaseCore
	{
		#region Constructors
		/// <summary>
		///  Initializes a new instance of the <see cref="DocumentPropertyTypeRelationshipGroupProviderBase"/> class.
		/// </summary>
		protected DocumentPropertyTypeRelationshipGroupProviderBase() : base() {}
		#endregion
	} // end class - DocumentPropertyTypeRelationshipGroupProviderBase
} // end namespace
