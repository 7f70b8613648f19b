using System;
using System.Xml.Serialization;
using MeltaRex.NetTiers.Entities.Validation;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents an instance of the <see cref="MeltaRex.NetTiers.Entities.ExternalDataSourceTypeEnum"/> class.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ExternalDataSourceTypeEnum : ExternalDataSourceTypeEnumBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ExternalDataSourceTypeEnum"/> class.
		/// </summary>
		public ExternalDataSourceTypeEnum() : base()
		{
		}
		#endregion		
	}
}
