namespace MeltaRex.NetTiers.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql implementation of the data access logic for the DocumentPropertyTypeRelationshipXdocumentPropertyValue entity layer.
	/// </summary>
	[System.ComponentModel.DataObject]
	[System.CLSCompliant(true)]
	public class SqlDocumentPropertyTypeRelationshipXdocumentPropertyValueProvider : SqlDocumentPropertyTypeRelationshipXdocumentPropertyValueProviderBase
	{
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="SqlDocumentPropertyTypeRelationshipXdocumentPropertyValueProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The connection string to connect to the Db.</param>
		/// <param name="useStoredProcedure">True if the stored procedures should be used to communicate with the Db, False otherwise.</param>
		/// <param name="providerInvariantName">The provider invariant name to use to communicate with the Db through the System.Data.Common API.</param>
		public SqlDocumentPropertyTypeRelationshipXdocumentPropertyValueProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) : base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion
	}
}
