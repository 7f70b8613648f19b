#region Using Directives
#endregion

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// The base class for any WorkflowOrdering provider implementation.
	/// </summary>
	public abstract class WorkflowOrderingProviderBase : WorkflowOrderingProviderBaseCore
	{
		/// <summary>
		/// Initializes a new instance of the <c>WorkflowOrderingProviderBase</c> class.
		/// </summary>
		protected WorkflowOrderingProviderBase()
		{
		}
	}//End of class
} // end namespace
