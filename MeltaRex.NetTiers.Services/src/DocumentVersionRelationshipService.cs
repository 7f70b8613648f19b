#region Using Directives

using System;



using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Represents the source service  class. This class provides the default source service implementation.
	/// </summary>
	[CLSCompliant(true)]
	public partial class DocumentVersionRelationshipService : DocumentVersionRelationshipServiceBase
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentVersionRelationshipService"/> class.
		/// </summary>
		public DocumentVersionRelationshipService() : base()
		{
		}
		#endregion
	}
}
