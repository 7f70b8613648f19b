using System.Data.SqlClient;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// The base class for DocumentPreviewProvider
	/// </summary>
	public abstract class DocumentPreviewProviderBase : DocumentPreviewProviderBaseCore
	{
		#region Constructors

		/// <summary>
		/// Creates a new <see cref="DocumentPreviewProviderBase"/> instance.
		/// </summary>
		protected DocumentPreviewProviderBase() : base()
		{
		}

		#endregion
	} // end class
} // end namespace
