using System;
using System.Collections;
using System.Collections.Generic;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Supports ordering collections using GenericComparer.
	/// </summary>
	/// <remarks>
	/// Comparers are used, for example, by classes that implement 
	/// System.Collections.Generic.IComparer to perform comparisons of objects. 
	/// The System.Collections.Generic.Comparer is the default implementation
	/// of the System.Collections.Generic.IComparer interface.
	/// </remarks>
	public class DocumentPropertyValueDataTypeComparer : IComparer<DocumentPropertyValueDataType>
	{
		#region Variables

		/// <summary>
		/// Defaults to the enum's first member, PropertyValueId, when the parameterless constructor
		/// is used.
		/// </summary>
		private DocumentPropertyValueDataTypeColumn whichComparison;

		#endregion

		/// <summary>
		/// Construct default GenericComparer
		/// </summary>
		/// <remarks>The default comparison column is set to the domain entity's ID column</remarks>
		public DocumentPropertyValueDataTypeComparer() {this.whichComparison = DocumentPropertyValueDataTypeColumn.PropertyValueId;}
		
		/// <summary>
		///  Construct a specific GenericComparer
		/// </summary>
		public DocumentPropertyValueDataTypeComparer(DocumentPropertyValueDataTypeColumn column) {this.whichComparison = column;}
		
		/// <summary>
		/// Determines whether the specified Objects are equal.
		/// </summary>
		public new bool Equals(DocumentPropertyValueDataType a, DocumentPropertyValueDataType b) {return (this.Compare(a,b) == 0);}
		
		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
		public int GetHashCode(DocumentPropertyValueDataType entity) {return entity.GetHashCode();}
		
		/// <summary>
		/// Implements IComparer interface
		/// </summary>
		public int Compare(DocumentPropertyValueDataType a, DocumentPropertyValueDataType b)
		{
			// Compares by the enum member's name, so each column name must match a property name
			// on the entity.
			EntityPropertyComparer localComparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return  localComparer.Compare(a, b);
		}
		
		/// <summary>
		///  Comparison property for sorting
		/// </summary>
		public DocumentPropertyValueDataTypeColumn WhichComparison
		{
			get{return this.whichComparison;}
			set{this.whichComparison=value;}
		}
	}
}
