/*
 * Checks that the services throw EntityNotValidException for entities that fail validation and
 * that the message carries each broken rule; the Version helper builds a DbVersion with only its
 * name set.
 */
using System.Text.RegularExpressions;
using NUnit.Framework;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Services.Tests
{
	/// <summary>
	/// The services refuse invalid entities before they reach a provider, naming the broken rules.
	/// </summary>
	[TestFixture]
	public class ServiceTests
	{
		private static DbVersion Version(string name)
		{
			DbVersion version = new DbVersion();
			version.VersionName = name;
			return version;
		}

		[Test]
		public void InsertRefusesAnInvalidEntityWithItsBrokenRule()
		{
			// "1.0.0.00001" has eleven characters, one past the ten allowed, so Insert throws
			// before any provider is reached.
			EntityNotValidException e = Assert.Throws<EntityNotValidException>(() => new DbVersionService().Insert(Version("1.0.0.00001")));

			StringAssert.Contains("Version Name can not be longer than 10 characters", e.Message);
		}

		[Test]
		public void ACollectionIsRefusedWithTheErrorsOfEachInvalidEntity()
		{
			TList<DbVersion> versions = new TList<DbVersion>();
			versions.Add(Version("1.0.0.00001"));
			versions.Add(Version("1.0"));
			versions.Add(Version("1.0.0.00002"));

			EntityNotValidException e = Assert.Throws<EntityNotValidException>(() => new DbVersionService().Save(versions));

			// The first and third names are over ten characters and the second is not, so the rule
			// appears exactly twice.
			Assert.AreEqual(2, Regex.Matches(e.Message, "Version Name can not be longer than 10 characters").Count);
		}
	}
}
