#region NetTiers using directives


#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	///This Argument provide additional information about SavedView
	///</summary>
	public delegate void SavedViewEventHandler(object sender, SavedViewEventArgs e);
}
