namespace MeltaRex.NetTiers.Entities
{
	#region using directives

	using System;
	using MeltaRex.NetTiers.Entities;

	#endregion
	
	/// <summary>
	/// Represents a DbVersion in the DataSource.
	/// </summary>
	public partial interface IDbVersion
	{
		#region Properties
	
		/// <summary>
		/// There is no Original key property here, unlike most entities in this set.
		/// </summary>
		short VersionId
		{
			get;
			set;
		}	
		
		string VersionName
		{
			get;
			set;
		}	
					
		#endregion Properties

		Object Clone();
	} // End Interface
} // End namespace
