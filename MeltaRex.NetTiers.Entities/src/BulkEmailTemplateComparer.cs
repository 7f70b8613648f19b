using System.Collections.Generic;

namespace MeltaRex.NetTiers.Entities
{
	///	<summary>
	///	Compares BulkEmailTemplate objects by a chosen column.
	///	</summary>
	
	public class BulkEmailTemplateComparer : IComparer<BulkEmailTemplate>
	{
		/// <summary>
		/// Set to the first column, Id, when the parameterless constructor is used, so
		/// comparison then uses that column.
		/// </summary>
		private BulkEmailTemplateColumn whichComparison;


		//Constuctor for generic comparison
		public BulkEmailTemplateComparer ()
		{
			whichComparison = BulkEmailTemplateColumn.Id;
		}


		//Constructor for specific comparison
		public BulkEmailTemplateComparer(BulkEmailTemplateColumn column)
		{
			whichComparison = column;
		}
		
		
		///<summary>
		///Structure used to compare one BulkEmailTemplate entity to another BulkEmailTemplate. 
		///</summary>
		
		public bool Equals(BulkEmailTemplate a, BulkEmailTemplate b)
		{
			// Equality follows the chosen column only, so two different templates with the same
			// value in that column count as equal.
			return Compare(a, b) == 0;
		}
		
		
		///<summary>
		/// Returns the hashcode for the BulkEmailTemplate. 
		///</summary>
		public int GetHashCode(BulkEmailTemplate entity)
		{
			// Hash uses the entity's own GetHashCode, not the compared column, so it may disagree
			// with Equals.
			return entity.GetHashCode();
		}
		
		
		///<summary>
		///Compares the current instance with another object of the same type.
		///</summary>
		public int Compare(BulkEmailTemplate a, BulkEmailTemplate b)
		{
			// Comparison is by property name, so each BulkEmailTemplateColumn member name must
			// match a property of BulkEmailTemplate.
			EntityPropertyComparer c = new EntityPropertyComparer(whichComparison.ToString());
			return c.Compare(a, b);
		}

#region Properties	
			
		///<summary>
		///Gets or sets the WhichComparison property.
		///</summary>
		public BulkEmailTemplateColumn WhichComparison
		{
			get
			{
				return whichComparison;
			}
			
			set
			{
				whichComparison = value;
			}

		}
#endregion //Properties
	}
}
