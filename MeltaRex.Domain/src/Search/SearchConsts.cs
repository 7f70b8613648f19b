/*
 * Declares an internal class named SearchConsts that has no members.
 */
namespace MeltaRex.Domain.Search
{
	class SearchConsts
	{
	}

}
