using System;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents a <see cref="UserLogDetailsXml"/> object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public partial class UserLogDetailsXml : UserLogDetailsXmlBase
	{
	} 
}
