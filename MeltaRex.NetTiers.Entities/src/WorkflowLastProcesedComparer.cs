#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using MeltaRex.NetTiers.Entities;
#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	///     Compares two <see cref="WorkflowLastProcesed"/> objects.
	/// </summary>
	public class WorkflowLastProcesedComparer : IComparer<WorkflowLastProcesed>
	{
		/// <summary>
		/// With the default constructor this holds the first column, WorkflowId, so comparisons use
		/// that column until WhichComparison is set.
		/// </summary>
		private WorkflowLastProcesedColumn whichComparison;
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowLastProcesedComparer"/> class.
		/// </summary>
		public WorkflowLastProcesedComparer() 
		{ 
			this.whichComparison = WorkflowLastProcesedColumn.WorkflowId;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowLastProcesedComparer"/> class.
		/// </summary>
		/// <param name="column">The column.</param>
		public WorkflowLastProcesedComparer(WorkflowLastProcesedColumn column)  
		{ 
			this.whichComparison = column; 
		}

		/// <summary>
		/// Determines whether the specified <see cref="Object"/>s are equal.
		/// </summary>
		/// <param name="a">The first <see cref="Object"/> to compare.</param>
		/// <param name="b">The second <see cref="Object"/> to compare.</param>
		/// <returns><c>true</c> if equal; otherwise, <c>false</c>.</returns>
		public bool Equals(WorkflowLastProcesed a, WorkflowLastProcesed b) 
		{ 
			// Equality here means equal only on the chosen column, while GetHashCode uses the
			// whole entity; the two disagree, so this comparer should not be used as a hash key
			// comparer.
			return (Compare(a, b) == 0); 
		}

		/// <summary>
		/// Returns a hash code for the specified object.
		/// </summary>
		/// <param name="entity">The <see cref="WorkflowLastProcesed"/> for which a hash code is to be returned.</param>
		/// <returns>A hash code for the specified object.</returns>
		public int GetHashCode(WorkflowLastProcesed entity) 
		{ 
			return entity.GetHashCode(); 
		}

		/// <summary>
		/// Compares the specified <see cref="WorkflowLastProcesed"/> objects.
		/// </summary>
		/// <param name="a">An <see cref="Object"/> to compare.</param>
		/// <param name="b">An <see cref="Object"/> compare to <i>a</i>.</param>
		public int Compare(WorkflowLastProcesed a, WorkflowLastProcesed b) 
		{ 
			// The column name is looked up as a property name, so the enum member names must match
			// the entity properties.
			EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return comparer.Compare(a, b);
		}
		
		/// <summary>
		/// Property.
		/// </summary>
		public WorkflowLastProcesedColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	}
}
