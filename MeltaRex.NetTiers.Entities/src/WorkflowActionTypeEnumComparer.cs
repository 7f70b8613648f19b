#region Using Directives

using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Collections.Generic;

using MeltaRex.NetTiers.Entities;	

#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Compares instances of <see cref="WorkflowActionTypeEnum"/> objects.
	/// </summary>
	public class WorkflowActionTypeEnumComparer : System.Collections.Generic.IComparer<WorkflowActionTypeEnum>
	{
		#region Variable Declarations
		/// <summary>
		/// Defaults to the first WorkflowActionTypeEnumColumn value when the parameterless
		/// constructor is used.
		/// </summary>
		private WorkflowActionTypeEnumColumn whichComparison;
		#endregion	
		
		#region Constructors
		/// <summary>
		///  Initializes an instance of the <see cref="WorkflowActionTypeEnumComparer"/> class.
		/// </summary>
		public WorkflowActionTypeEnumComparer()
		{
			whichComparison = WorkflowActionTypeEnumColumn.ActionTypeEnumId;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowActionTypeEnumComparer"/> with the specified comparison column.
		/// </summary>
		/// <param name="column"></param>
		public WorkflowActionTypeEnumComparer(WorkflowActionTypeEnumColumn column)
		{
			whichComparison = column;
		}
		#endregion
		
		#region IComparer<WorkflowActionTypeEnum> Members

		/// <summary>
		/// Determines whether the specified objects are equal on the comparison column.
		/// </summary>
		/// <param name="a">The first object to compare.</param>
		/// <param name="b">The second object to compare.</param>
		/// <returns>true if the objects compare as equal; otherwise, false.</returns>
		public bool Equals(WorkflowActionTypeEnum a, WorkflowActionTypeEnum b)
		{
			// Equality on the chosen column only, unlike the entity's own Equals, which checks
			// every field.
			return Compare(a, b) == 0;
		}
		
		/// <summary>
		/// Gets the hash code of the specified entity.
		/// </summary>
		/// <param name="entity">The <see cref="WorkflowActionTypeEnum"/> for which a hash code is to be returned.</param>
		/// <returns>A hash code for the specified object.</returns>
		public int GetHashCode(WorkflowActionTypeEnum entity)
		{
			// Uses all fields, so it can differ for two entities that Equals here calls equal.
			return entity.GetHashCode();
		}
		
		/// <summary>
		/// Compares two <see cref="WorkflowActionTypeEnum"/> objects on the comparison column.
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns></returns>		
		public int Compare(WorkflowActionTypeEnum a, WorkflowActionTypeEnum b)
		{
			// Compares by property name through reflection, using the column enum's name; a new
			// comparer is built on every call.
			EntityPropertyComparer comparer = new EntityPropertyComparer(whichComparison.ToString());
			return comparer.Compare(a, b);
		}

		/// <summary>
		/// Gets or sets the <see cref="WorkflowActionTypeEnumColumn"/> to perform the comparison on.
		/// </summary>
		public WorkflowActionTypeEnumColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
		#endregion

	}
}
