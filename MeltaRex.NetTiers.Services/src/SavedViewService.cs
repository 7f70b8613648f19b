/*
 * Business layer over the saved-view data provider. Each public method opens its own transaction
 * from DataRepository.Provider, begins it, makes its provider calls and commits. Saved views carry
 * a per-creator Ordering value: lists come back sorted ascending by it, new views are placed after
 * the highest one, and two views trade positions by swapping their values. A new view's display
 * name is set from its Id only after the insert has committed, so creating a view takes two
 * writes.
 */
#region Using Directives
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Web;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
#endregion

namespace MeltaRex.NetTiers.Services
{
	/// <summary>
	///	The SavedViewService class encapsulates the 'business rules' of their associated entity.
	/// </summary>
	[CLSCompliant(true)]
	public class SavedViewService : SavedViewServiceBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the SavedViewService class.
		/// </summary>
		public SavedViewService()
		{
		}
		#endregion
		
		#region Custom Methods
		/// <summary>
		/// Returns the creator's views sorted ascending by Ordering, with related entities
		/// deep-loaded in the same transaction. The empty list built first is replaced by the
		/// provider's result.
		/// </summary>
		public TList<SavedView> GetMySavedViews(Int16 userId)
		{
			TList<SavedView> savedViews = new TList<SavedView>();
			using (TransactionManager transaction = DataRepository.Provider.CreateTransaction())
			{
				transaction.BeginTransaction();
				// Get a list of saved views created by the current user
				savedViews = DataRepository.Provider.SavedViewProvider.GetByUserIdCreator(transaction, userId);
				savedViews.Sort(SavedViewColumn.Ordering.ToString() + " ASC");
				DataRepository.Provider.SavedViewProvider.DeepLoad(savedViews, true, DeepLoadType.ExcludeChildren, typeof(UserInfo));
				transaction.Commit();
			}
			return savedViews;
		}

		public void AddNewSavedView(SavedView newSavedView)
		{
			using (TransactionManager transaction = DataRepository.Provider.CreateTransaction())
			{
				transaction.BeginTransaction();
				var savedViews = DataRepository.Provider.SavedViewProvider.GetByUserIdCreator(transaction, newSavedView.UserIdCreator);
				savedViews.Sort(SavedViewColumn.Ordering.ToString() + " ASC");

				// One is the minimum
				newSavedView.Ordering = 1;
	
				// With no existing views the ordering stays at 1. Otherwise the list was sorted
				// ascending, so Last() holds the highest value: orderings 1, 2 and 5 give the new
				// view 6. The sum is cast back to short.
				if (savedViews.Count > 0)
				{
					// Place the new saved view after the last one
					newSavedView.Ordering = (short)((savedViews.Last().Ordering) + 1);
				}
				DataRepository.Provider.SavedViewProvider.Insert(transaction, newSavedView);
				transaction.Commit();
			}
			// This runs after the commit and outside the transaction, using the Id as it stands on
			// the entity after the insert; for Id 12 the name becomes "Saved View #12".
			newSavedView.DisplayName = "Saved View #" + newSavedView.Id;
			DataRepository.Provider.SavedViewProvider.Update(newSavedView);
		}

		public void DeleteSavedView(SavedView savedViewToDelete)
		{
			using (TransactionManager transaction = DataRepository.Provider.CreateTransaction())
			{
				transaction.BeginTransaction();
				DataRepository.Provider.SavedViewProvider.Delete(transaction, savedViewToDelete);
				transaction.Commit();
			}
		}

		/// <summary>
		/// Trades the two Ordering values and writes both rows in one transaction. For example, if
		/// the view to move up has 4 and the other has 3, the first ends with 3 and the second with
		/// 4.
		/// </summary>
		public void SwapOrderingOfSavedViews(SavedView savedViewToMoveUp, SavedView savedViewToMoveDown)
		{
			using (TransactionManager transaction = DataRepository.Provider.CreateTransaction())
			{
				transaction.BeginTransaction();
				// Swap Ordering
				var tempOrdering = savedViewToMoveDown.Ordering;

				savedViewToMoveDown.Ordering = savedViewToMoveUp.Ordering;

				savedViewToMoveUp.Ordering = tempOrdering;
				
				DataRepository.Provider.SavedViewProvider.Update(transaction, savedViewToMoveDown);

				DataRepository.Provider.SavedViewProvider.Update(transaction, savedViewToMoveUp);
				transaction.Commit();
			}
		}

		/// <summary>
		/// Returns views from every creator whose IsShared column matches "true", compared ignoring
		/// case, sorted by Ordering.
		/// </summary>
		public TList<SavedView> GetSharedSavedViews()
		{
			TList<SavedView> savedViews = new TList<SavedView>();
			using (TransactionManager transaction = DataRepository.Provider.CreateTransaction())
			{
				transaction.BeginTransaction();

                SavedViewParameterBuilder whereClause = new SavedViewParameterBuilder();
                whereClause.Clear();
                whereClause.IgnoreCase = true;
                whereClause.Append("AND", SavedViewColumn.IsShared, "true", true);

				ISortColumnCollection sortColumns = new SavedViewSortBuilder();
                sortColumns.GetSortColumns().SetCurrentColumn(SavedViewColumn.Ordering);

                savedViews = DataRepository.Provider.SavedViewProvider.Find(transaction, whereClause, sortColumns);

				DataRepository.Provider.SavedViewProvider.DeepLoad(savedViews, true, DeepLoadType.ExcludeChildren, typeof(UserInfo));

				transaction.Commit();
			}
			return savedViews;
		}

		public SavedView GetSavedViewById(Int16 id)
		{
			SavedView savedView = null;
			using (TransactionManager transaction = DataRepository.Provider.CreateTransaction())
			{
				transaction.BeginTransaction();
				savedView = DataRepository.Provider.SavedViewProvider.GetById(transaction, id);
				transaction.Commit();
			}
			return savedView;
		}

		/// <summary>
		/// Writes the entity's current values as given; Ordering is not recomputed here.
		/// </summary>
		public void UpdateSavedView(SavedView savedView)
		{
			using (TransactionManager transaction = DataRepository.Provider.CreateTransaction())
			{
				transaction.BeginTransaction();
				DataRepository.Provider.SavedViewProvider.Update(transaction, savedView);
				transaction.Commit();
			}
		}
		#endregion Custom Methods
				
	}
}
