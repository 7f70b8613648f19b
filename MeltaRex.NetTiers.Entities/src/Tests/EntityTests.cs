/*
 * Unit tests for how generated entities and TList behave in memory. They cover length and
 * required-value validation, the Added, Changed and Unchanged states with accept and cancel,
 * deletion tracking in lists, binding notices, export to a DataSet, sorting and searching,
 * identity tracking through EntityManager, and deep copies. Most tests start from entities built
 * by the Loaded helper, so that they count as already read from storage.
 */
using System.ComponentModel;
using System.Data;
using NUnit.Framework;

namespace MeltaRex.NetTiers.Entities.Tests
{
	/// <summary>
	/// The rules that saving, binding and exporting entities rest on.
	/// </summary>
	[TestFixture]
	public class EntityTests
	{
		/// <summary>
		/// AcceptChanges moves the new entity from Added to Unchanged, the state an entity read
		/// from the database would have.
		/// </summary>
		private static DbVersion Loaded(short id, string name)
		{
			DbVersion version = new DbVersion();
			version.VersionId = id;
			version.VersionName = name;
			version.AcceptChanges();
			return version;
		}

		[Test]
		public void AStringOverItsMaximumLengthMakesTheEntityInvalidAndNamesTheRule()
		{
			DbVersion version = new DbVersion();
			// This value has eleven characters, one over the limit of ten; the ten-character value
			// below passes.
			version.VersionName = "1.0.0.00001";

			Assert.IsFalse(version.IsValid);
			StringAssert.Contains("Version Name can not be longer than 10 characters", version.Error);

			version.VersionName = "1.0.0.0001";
			Assert.IsTrue(version.IsValid);
			// A valid entity reports an empty error string, not null.
			Assert.AreEqual(string.Empty, version.Error);
		}

		[Test]
		public void ARequiredStringThatIsNullMakesTheEntityInvalid()
		{
			// A new entity leaves InformationKey null, which is enough to break the required rule.
			SystemInformation information = new SystemInformation();

			Assert.IsFalse(information.IsValid);
			StringAssert.Contains("Information Key is required", information.Error);
		}

		[Test]
		public void SettingAPropertyMarksTheEntityChangedAndAcceptOrCancelMakesItUnchanged()
		{
			DbVersion version = new DbVersion();
			// A newly built entity starts as Added.
			Assert.AreEqual(EntityState.Added, version.EntityState);

			version.VersionName = "1.0";
			version.AcceptChanges();
			Assert.AreEqual(EntityState.Unchanged, version.EntityState);

			// Setting the same value again does not count as a change.
			version.VersionName = "1.0";
			Assert.AreEqual(EntityState.Unchanged, version.EntityState);

			version.VersionName = "2.0";
			Assert.AreEqual(EntityState.Changed, version.EntityState);
			Assert.IsTrue(version.IsPropertyChanged("VersionName"));

			// Cancelling restores the value from the last accept and the Unchanged state.
			version.CancelChanges();
			Assert.AreEqual("1.0", version.VersionName);
			Assert.AreEqual(EntityState.Unchanged, version.EntityState);
		}

		[Test]
		public void ASearchListedWithItsCreatorAcceptsItsChanges()
		{
			// As Search Management renames a saved search listed with its creator: the update accepts the changes,
			// copying the creator and its lists.
			Search search = new Search();
			search.UserIdCreatorSource = new UserInfo();
			search.SearchDisplayName = "Clients";

			// Accepting must succeed even when a related creator entity is attached.
			search.AcceptChanges();

			Assert.AreEqual(EntityState.Unchanged, search.EntityState);
		}

		[Test]
		public void ALoadedEntityRemovedFromItsListIsKeptForDeletionButANewOneIsNot()
		{
			DbVersion loaded = Loaded(1, "1.0");
			DbVersion added = new DbVersion();
			TList<DbVersion> list = new TList<DbVersion> { loaded, added };

			// Removes the Added entity at index 1 first, then removes the loaded one by reference.
			list.RemoveAt(1);
			list.Remove(loaded);

			Assert.AreEqual(0, list.Count);
			// Only the loaded entity is kept for deletion, because it has a row to delete; the new
			// one is dropped.
			CollectionAssert.AreEqual(new[] { loaded }, list.DeletedItems);
			Assert.IsTrue(loaded.IsDeleted);
			Assert.AreEqual(EntityState.Added, added.EntityState);
		}

		[Test]
		public void AChangeToAnEntityInAListIsReportedToItsBinders()
		{
			TList<DbVersion> list = new TList<DbVersion> { Loaded(1, "1.0"), Loaded(2, "2.0") };
			// -1 stays if no ItemChanged notice arrives, which fails the assertion.
			int changedIndex = -1;
			list.ListChanged += delegate(object sender, ListChangedEventArgs e)
			{
				if (e.ListChangedType == ListChangedType.ItemChanged) changedIndex = e.NewIndex;
			};

			// Changing a property on an item, not replacing the item, must raise ItemChanged with
			// that item's index.
			list[1].VersionName = "2.1";

			Assert.AreEqual(1, changedIndex);
		}

		[Test]
		public void ToDataSetGivesATableNamedAfterTheEntityWithARowForEachEntity()
		{
			// The second entity's null name checks how nulls are exported.
			TList<DbVersion> list = new TList<DbVersion> { Loaded(1, "1.0"), Loaded(2, null) };

			DataTable table = list.ToDataSet(false).Tables[0];

			Assert.AreEqual("DbVersion", table.TableName);
			Assert.AreEqual(2, table.Rows.Count);
			Assert.AreEqual((short)1, table.Rows[0]["VersionId"]);
			Assert.AreEqual("1.0", table.Rows[0]["VersionName"]);
			// A null property becomes DBNull in the table.
			Assert.AreEqual(System.DBNull.Value, table.Rows[1]["VersionName"]);
		}

		[Test]
		public void SortAndFindAllWorkOnTheEntitiesProperties()
		{
			TList<DbVersion> list = new TList<DbVersion> { Loaded(1, "b"), Loaded(2, "c"), Loaded(3, "a") };

			// Sorting by name descending orders c, b, a, which are ids 2, 1, 3.
			list.Sort("VersionName DESC");
			// Ids 2 and 3 pass the predicate, so two entities are found.
			TList<DbVersion> found = list.FindAll(v => v.VersionId > 1);

			CollectionAssert.AreEqual(new short[] { 2, 1, 3 }, new[] { list[0].VersionId, list[1].VersionId, list[2].VersionId });
			Assert.AreEqual(2, found.Count);
		}

		[Test]
		public void ATrackedEntityIsFoundAgainUntilItChanges()
		{
			// The tracking key is built from the entity type and its primary key value, here 7.
			string key = EntityLocator.ConstructKeyFromPkItems(typeof(DbVersion), (short)7);
			DbVersion version = EntityManager.LocateOrCreate<DbVersion>(key, "DbVersion", typeof(EntityFactory), true);
			version.VersionId = 7;
			version.AcceptChanges();

			// A tracked, unchanged entity is handed back as the same instance.
			Assert.AreSame(version, EntityManager.LocateOrCreate<DbVersion>(key, "DbVersion", typeof(EntityFactory), true));

			version.VersionName = "changed";

			// After a change, the tracker no longer gives out the entity under its key.
			Assert.IsNull(EntityManager.LocateEntity<DbVersion>(key, true));
		}

		[Test]
		public void ADeepCopyIsAnEqualButSeparateEntity()
		{
			DbVersion version = Loaded(3, "3.0");
			// Adding the entity to a list gives it a ParentCollection, which the copy must not
			// share.
			new TList<DbVersion> { version };

			DbVersion copy = version.DeepCopy();

			Assert.AreNotSame(version, copy);
			// Equal by value while being a different instance.
			Assert.AreEqual(version, copy);
			Assert.IsNull(copy.ParentCollection);
		}
	}
}
