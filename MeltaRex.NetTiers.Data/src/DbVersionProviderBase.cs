using System.Data.SqlClient;

namespace MeltaRex.NetTiers.Data.Bases
{
	/// <summary>
	/// The derived class from <see cref="DbVersionProviderBaseCore">DbVersionProviderBaseCore</see>.
	/// </summary>		
	public abstract class DbVersionProviderBase : DbVersionProviderBaseCore
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DbVersionProviderBase"/> class.
		/// </summary>
		protected DbVersionProviderBase() : base()
		{
		}
		
		#endregion
		
	} // end class
} // end namespace
