#region NetTiers using directives


#endregion

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	///This Argument provide additional information about IoError
	///</summary>
	public delegate void IoErrorEventHandler(object sender, IoErrorEventArgs e);
}
