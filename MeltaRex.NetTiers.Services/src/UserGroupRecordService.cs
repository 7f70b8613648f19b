namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// Provides business logic methods to work with the <see cref="UserGroupRecord"/> business entity.
	/// </summary>
	[System.CLSCompliant(true)]
	public class UserGroupRecordService : UserGroupRecordServiceBase
	{	
	}
}
