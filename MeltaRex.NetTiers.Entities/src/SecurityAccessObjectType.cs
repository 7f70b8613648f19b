#region Using Directives

using System;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation; 

#endregion Using Directives

namespace MeltaRex.NetTiers.Entities
{
	[Serializable]
	[CLSCompliant(true)]
	public partial class SecurityAccessObjectType : SecurityAccessObjectTypeBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SecurityAccessObjectType"/> class.
		/// </summary>
		public SecurityAccessObjectType() : base(){}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SecurityAccessObjectType"/> class.
		/// </summary>
		public SecurityAccessObjectType(System.Byte _objectTypeId, System.String _objectTypeDisplayName, System.String _objectTypeSystemName) : base(_objectTypeId, _objectTypeDisplayName, _objectTypeSystemName){}
		#endregion Constructors
	}//End class 
} //End namespace
