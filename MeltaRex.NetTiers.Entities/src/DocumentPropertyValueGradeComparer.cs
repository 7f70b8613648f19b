#region Using Directives

using System.Collections;
using System.Collections.Generic;

#endregion

namespace MeltaRex.NetTiers.Entities
{	
	/// <summary>
	/// This class has been created to aid the Sorting of a collection of <see cref="DocumentPropertyValueGrade"/> objects
	/// </summary>
	public class DocumentPropertyValueGradeComparer : IComparer<DocumentPropertyValueGrade>
	{		
		/// <summary>
		/// Defaults to the first enum member when the parameterless constructor is used.
		/// </summary>
		private DocumentPropertyValueGradeColumn whichComparison;

		/// <summary>
		/// Initializes a new instance based on the DocumentPropertyValueGradeColumn enumeration.
		/// </summary>
		public DocumentPropertyValueGradeComparer()
		{
			whichComparison = DocumentPropertyValueGradeColumn.PropertyValueId;
		}
		
		/// <summary>
		/// Initializes a new instance based on the DocumentPropertyValueGradeColumn enumeration.
		/// </summary>
		public DocumentPropertyValueGradeComparer(DocumentPropertyValueGradeColumn column)
		{
			whichComparison = column;
		}
		
		/// <summary>
		/// Equality here means equal on the selected column only, not on every value.
		/// </summary>
		public bool Equals(DocumentPropertyValueGrade a, DocumentPropertyValueGrade b) 
		{
			return (Compare(a, b) == 0);
		}

		public int GetHashCode(DocumentPropertyValueGrade entity) 
		{
			// Does not follow Equals: entities equal on one column can still hash differently.
			return entity.GetHashCode();
		}

		/// <summary>
		/// The IComparer Compare method based on the DocumentPropertyValueGradeColumn enumeration.
		/// </summary>
		public int Compare(DocumentPropertyValueGrade a, DocumentPropertyValueGrade b)
		{
			// Compares by the property whose name matches the enum member. A new comparer is
			// created on every call.
			EntityPropertyComparer entityPropertyComparer = new EntityPropertyComparer(whichComparison.ToString());
			return entityPropertyComparer.Compare(a, b);
		}

		public DocumentPropertyValueGradeColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	}
}
