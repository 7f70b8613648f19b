using System;
using System.Xml.Serialization;
using System.Resources;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// This entity is part of the group-by repository. From here you can create custom
	/// methods that allow you to add or change functionality while keeping your
	/// entities as clean as possible.
	/// </summary>
	[Serializable]
	public partial class ExternalDataSourceTypeEnum : ExternalDataSourceTypeEnumBase
	{
		#region Constructors

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public ExternalDataSourceTypeEnum() : base() {}
		
		#endregion
	}
}
