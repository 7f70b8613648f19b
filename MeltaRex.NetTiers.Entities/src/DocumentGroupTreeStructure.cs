#region Using Directives
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using System.Runtime.Serialization.Formatters;

using System.Xml.Serialization;

using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Entities;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Represents a row of the 'Document_Group_Tree_Structure' table.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DocumentGroupTreeStructure : DocumentGroupTreeStructureBase
	{
	}
}
