namespace MeltaRex.NetTiers.Entities
{
	#region EntityState
		/// <summary>
		/// Enumerate the Entity State
		/// </summary>
		public enum EntityState
		{
			/// <summary>
			/// Entity is Unchanged from DataSource value
			/// </summary>
			Unchanged = 0,
			
			/// <summary>
			/// Entity is newly created
			/// </summary>	
			Added = 1,
			
			/// <summary>
			/// Entity has changed since it was retrieved
			/// </summary>
			Changed = 2,
			
			/// <summary>
			/// Entity has been marked for deletion
			/// </summary>
			Deleted = 3
		}
	#endregion
}
