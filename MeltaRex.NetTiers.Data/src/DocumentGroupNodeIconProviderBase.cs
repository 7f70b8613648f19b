using System.Data.SqlClient;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// The base class for DocumentGroupNodeIconProvider
	/// </summary>
	public abstract class DocumentGroupNodeIconProviderBase : DocumentGroupNodeIconProviderBaseCore
	{
		#region Constructors

		/// <summary>
		/// Creates a new <see cref="DocumentGroupNodeIconProviderBase"/> instance.
		/// </summary>
		protected DocumentGroupNodeIconProviderBase() : base()
		{
		}

		#endregion
	} // end class
} // end namespace
