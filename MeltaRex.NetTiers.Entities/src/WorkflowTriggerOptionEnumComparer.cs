#region Using Directives

using System.Collections;
using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Caching;

using MeltaRex.NetTiers.Entities;

using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Entities.Validation;
using System.Xml.Serialization;
using System.Data.Common;
using System.Data.SqlClient;

#endregion

namespace MeltaRex.NetTiers.Entities
{
	#region WorkflowTriggerOptionEnumComparer

	/// <summary>
	/// WorkflowTriggerOptionEnum comparer class.
	/// </summary>
	public class WorkflowTriggerOptionEnumComparer : System.Collections.Generic.IComparer<WorkflowTriggerOptionEnum>
	{
		/// <summary>
		/// Defaults to the first member of WorkflowTriggerOptionEnumColumn when the parameterless
		/// constructor is used.
		/// </summary>
		WorkflowTriggerOptionEnumColumn whichComparison;
		
		/// <summary>
		/// Initializes a new instance of the 
		/// <see cref="WorkflowTriggerOptionEnumComparer"/> class.
		/// </summary>
		public WorkflowTriggerOptionEnumComparer() : base()
		{		
			whichComparison = WorkflowTriggerOptionEnumColumn.TriggerOptionEnumId;
		}
		
		/// <summary>
		/// Initializes a new instance of the 
		/// <see cref="WorkflowTriggerOptionEnumComparer"/> class.
		/// </summary>
        /// <param name="column">A <see cref="WorkflowTriggerOptionEnumColumn"/> instance.</param>
		public WorkflowTriggerOptionEnumComparer(WorkflowTriggerOptionEnumColumn column) : base()
		{		
			whichComparison = column;
		}
		
		/// <summary>
		/// Determines whether the specified objects are equal.
		/// </summary>
		/// <param name="a">First object to compare.</param> 
		/// <param name="b">Second obejct to compare.</param>
		/// <returns>true if the specified objects are equal; otherwise, false.</returns>
		public bool Equals(WorkflowTriggerOptionEnum a, WorkflowTriggerOptionEnum b)
		{
			// Equality follows only the selected column, not the full identity of the rows.
			return Compare(a, b) == 0;
		}
		
		/// <summary>
		/// Returns a hash code for the specified <see cref="WorkflowTriggerOptionEnum"/> instance.
		/// </summary>
		/// <param name="entity">A <see cref="WorkflowTriggerOptionEnum"/> instance.</param>
		/// <returns>The hash code of the <see cref="WorkflowTriggerOptionEnum"/> instance.</returns>
		public int GetHashCode(WorkflowTriggerOptionEnum entity)
		{
			// This hash comes from every column, so it can differ for objects that Equals reports
			// as equal.
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// Compares two instances of <see cref="WorkflowTriggerOptionEnum"/> and 
		/// returns an indication of their relative values.
		/// </summary>
		/// <param name="a">A <see cref="WorkflowTriggerOptionEnum"/> instance to compare.</param>
		/// <param name="b">A <see cref="WorkflowTriggerOptionEnum"/> instance to compare with.</param>
		/// <returns>An integer that indicates the relative values of the two objects.</returns>
		public int Compare(WorkflowTriggerOptionEnum a, WorkflowTriggerOptionEnum b)
		{
			// The column enum's name is used as the property name to read, so each enum member
			// must match a property name exactly.
			EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
			return comparer.Compare(a, b);
		}
		
		/// <summary>
		/// Gets or sets the comparison type.
		/// </summary>
		/// <value>The comparison type.</value>
		public WorkflowTriggerOptionEnumColumn WhichComparison
		{
			get{return whichComparison;}
			set{whichComparison = value;}
		}
	}
	
	#endregion Comparer	
}
