namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Specifies the current state of the table row associated with the entity.
	/// </summary>
	[System.CLSCompliant(true)]
	public enum EntityState
	{
		/// <summary>
		/// NetTiers entity objects created from NetTiers classes will be a default value of EntityState.Added
		/// </summary>
		Added = 0,
		/// <summary>
		/// Indicates the row has been modified and differs from the database. Not evaluated as {db/entity}, but as {entity changed}.
		/// </summary>
		Changed,
		/// <summary>
		/// Indicates the row has not been modified and the data is the same as the database.
		/// </summary>
		Unchanged ,
		/// <summary>
		/// Indicates that the row has been deleted from a typed DataSet.
		/// </summary>
		Deleted,
		/// <summary>
		/// Indicates the row belongs to an entity that does not exist. 
		/// </summary>
		BadEntity
	}
}
