#region Using Directives

using System;
using System.Xml.Serialization;

using MeltaRex.NetTiers.Entities;




#endregion



namespace MeltaRex.NetTiers.Entities
{
	#region SavedView Class

	/// <summary>
	/// Only the default constructor is given; all behavior comes from SavedViewBase.
	/// </summary>
	[Serializable]
	[System.CLSCompliant(true)]

	public class SavedView : SavedViewBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SavedView"/> class.
		/// </summary>
		public SavedView() : base() {}
		#endregion
	}
	#endregion SavedView Class	
	
	
} // end namespace
