#region Using Directives
using System;
using System.Linq;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	/// The methods of this class call into the Data Access Layer to perform the desired application task.
	/// </summary>
	[CLSCompliant(true)]
	public class SearchService : SearchServiceBase
	{
		public SearchService()
		{
		}

		/// <summary>
		/// Gets the saved searches for the user given, sorted by their ordering.
		/// </summary>
		/// <returns>List of saved searches of the user</returns>
		public TList<Search> GetMySavedSearchList(short userId)
		{
			TList<Search> mySearches = new TList<Search>(); 

			// Retrieve saved searches for the user by using the UserId_Creator foreign key
			mySearches = GetByUserIdCreator(userId);
			// ('UserId_Creator' is the name of the foreign key in the generated Search object).

			// Sort based on Ordering
			mySearches.Sort("Ordering ASC");

			// Get the UserId_CreatorSource information - this will be used to determine if the
			// 'System' or user created the search query.
			DeepLoad(mySearches, true, DeepLoadType.IncludeChildren, new Type[] { typeof(UserInfo) });

			return mySearches;
		}
        /// <summary>
        /// Appends the search to the end of its creator's order and gives it a default display
        /// name.
        /// </summary>
        public void AddNewSearch(Search newSearch)
        {
            // Get the next search number in sequence
            TList<Search> savedSearches = this.GetByUserIdCreator(newSearch.UserIdCreator);
            savedSearches.Sort("Ordering ASC");
            
            // Assume 1st search is the default order
            newSearch.Ordering = 1;

            // Save the next search in the ordering
            if (savedSearches.Count > 0)
                newSearch.Ordering = (short)(savedSearches.Last().Ordering + 1);

            // Save it
            this.Insert(newSearch);

            // Update it with a display name
            newSearch.SearchDisplayName = "Saved Search #" + newSearch.SearchId;
            // The display name embeds SearchId, which exists only after Insert, so a second round
            // trip is needed; a failure here leaves the row inserted with its original display
            // name.
            this.Update(newSearch);
        }

        public void DeleteSearch(Search searchToDelete)
        {
            this.Delete(searchToDelete);
        }

        public void SwapOrderingOfSearches(Search searchToMoveUp, Search searchToMoveDown)
        {
            // The two Ordering values are exchanged in memory first, so both entities must be
            // loaded copies; passing the same search twice leaves its Ordering unchanged.
            short temp = searchToMoveDown.Ordering;
            searchToMoveDown.Ordering = searchToMoveUp.Ordering;
            searchToMoveUp.Ordering = temp;

            // The two updates are separate calls, so if the second fails the searches are left
            // sharing one Ordering value.
            this.Update(searchToMoveDown);
            this.Update(searchToMoveUp);
        }

        public TList<Search> GetSharedSavedSearches()
        {
            TList<Search> searchList = new TList<Search>();

            SearchParameterBuilder parameterBuilder = new SearchParameterBuilder();

            parameterBuilder.Clear();
            parameterBuilder.IgnoreCase = true;
            // Only searches flagged as shared are returned, regardless of creator.
            parameterBuilder.Append("AND", SearchColumn.IsShared, "true", true);

            ISortColumnCollection sortBuilder = new SearchSortBuilder();
            sortBuilder.GetSortColumns().SetCurrentColumn(SearchColumn.SearchDisplayName);

            searchList = Find(parameterBuilder, sortBuilder);
            // Loads UserInfo children so callers can show who created each shared search.
            DeepLoad(searchList, true, DeepLoadType.IncludeChildren, new Type[] { typeof(UserInfo) });
                        
            return searchList;
        }

        public Search GetSearchBySearchId(short savedSearchId)
        {
            Search savedSearch = null;

            savedSearch = GetBySearchId(savedSearchId);

            return savedSearch;
        }

        public void UpdateSearch(Search search)
        {
            this.Update(search);
        }

	}
}
