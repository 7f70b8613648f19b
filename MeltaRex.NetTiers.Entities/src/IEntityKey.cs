using System.Collections;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Entity key interface
	/// </summary>
	public interface IEntityKey
	{
		#region Interface
		/// <summary>
		/// Dict <-> Key mapping functions
		/// </summary>
		/// <param name="values">IDictionary of Column Entries</param>
		void Load(IDictionary values);
		/// <summary>
		/// Convert entity key to IDictionary
		/// </summary>
		/// <returns>IDictionary of Column Entries</returns>
		IDictionary ToDictionary();
		#endregion
	}
}
