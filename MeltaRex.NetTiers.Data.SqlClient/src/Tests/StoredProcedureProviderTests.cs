/*
 * Checks how StoredProcedureProvider builds commands, without running any of them. A plain name is
 * resolved to its SQL text or to a stored procedure call. A Find_Dynamic name plus a column enum
 * type, filter parameters, a sort and a page turns into a paged SELECT followed by a count. The
 * filter parameters come from the generated parameter builders, which also turn wildcards into
 * LIKE.
 */
using System;
using System.Data;
using System.Data.Common;

using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using NUnit.Framework;

namespace MeltaRex.NetTiers.Data.SqlClient.Tests
{
	/// <summary>
	/// How the providers get their commands: by name from Procedures.xml, and, for a Find by a filter, built from the
	/// filter of a parameter builder.
	/// </summary>
	[TestFixture]
	public class StoredProcedureProviderTests
	{
		/// <summary>
		/// The commands are only built and inspected, so nothing ever opens this connection.
		/// </summary>
		private readonly SqlDatabase database = new SqlDatabase("Data Source=127.0.0.1;Initial Catalog=Test;Integrated Security=true");

		[Test]
		public void ACommandIsTheSqlOfItsNameOrTheStoredProcedureAndAnUnknownNameIsNamedInTheError()
		{
			// False asks for the SQL text stored under the name; true asks for a call to the
			// stored procedure of that name.
			DbCommand text = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Sequence_Delete", false);
			Assert.AreEqual(CommandType.Text, text.CommandType);
			StringAssert.Contains("DELETE FROM [Operation].[Sequence]", text.CommandText);

			DbCommand procedure = StoredProcedureProvider.GetCommandWrapper(database, "Operation.Sequence_Delete", true);
			Assert.AreEqual(CommandType.StoredProcedure, procedure.CommandType);
			Assert.AreEqual("Operation.Sequence_Delete", procedure.CommandText);

			// The message carries the unknown name, so a typo in a command name can be found from
			// the error alone.
			ArgumentException error = Assert.Throws<ArgumentException>(() => StoredProcedureProvider.GetCommandWrapper(database, "Operation.Sequence_Nothing", false));
			StringAssert.Contains("Operation.Sequence_Nothing", error.Message);
		}

		[Test]
		public void AFindByAFilterMatchesAnyOfTheListedValuesInTheColumnsTypeAndReadsOnePage()
		{
			DocumentPropertyTypeRelationshipXdocumentPropertyValueParameterBuilder builder = new DocumentPropertyTypeRelationshipXdocumentPropertyValueParameterBuilder();
			// A comma-separated value list becomes one parameter per value, joined by OR in a
			// bracketed group.
			builder.Append(DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.ValueId, "3,8");
			SqlFilterParameterCollection parameters = builder.GetParameters();

			// The arguments are the column enum that maps names to columns, the filter, no sort, a
			// start row of 20 and a page length of 10.
			DbCommand command = StoredProcedureProvider.GetCommandWrapper(database, "Document.Document_Property_Type_RelationshipXDocument_Property_Value_Find_Dynamic",
				typeof(DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn), parameters, null, 20, 10);

			StringAssert.StartsWith("SELECT [Id], [PropertyTypeRelationshipID], [GroupId], [ValueId]", command.CommandText);
			// With no sort given, the query orders by [Id] so that OFFSET and FETCH are allowed;
			// the trailing COUNT gives the total row count for paging.
			StringAssert.Contains(" FROM [Document].[Document_Property_Type_RelationshipXDocument_Property_Value] WHERE ([ValueId] = @Param0 OR [ValueId] = @Param1) ORDER BY [Id] OFFSET @PageStart ROWS FETCH NEXT @PageLength ROWS ONLY; SELECT COUNT(*)", command.CommandText);
			// The text "3,8" is read as the integers 3 and 8, typed by the ValueId column.
			Assert.AreEqual(new object[] { 3, 8 }, new object[] { parameters[0].GetValue(), parameters[1].GetValue() });
			// The start row passes straight through as the number of rows skipped.
			Assert.AreEqual(20, command.Parameters["@PageStart"].Value);
		}

		[Test]
		public void AFindSortedByTheEntitysMemberNamesSortsByTheirColumns()
		{
			// As the audit history sorts its log by the column clicked, named by its IoViewUserLogColumn member.
			DbCommand command = StoredProcedureProvider.GetCommandWrapper(database, "Operation.IO_View_User_Log_Find_Dynamic",
				typeof(IoViewUserLogColumn), new SqlFilterParameterCollection(), "UserId DESC, LogId ASC", 0, 200);

			// Each sort term names an enum member, which is swapped for its column, so UserId
			// becomes [User_ID] and LogId becomes [Log_ID], keeping each direction.
			StringAssert.Contains(" FROM [Operation].[IO_View_User_Log] ORDER BY [User_ID] DESC, [Log_ID] ASC OFFSET", command.CommandText);
		}

		[Test]
		public void ATextFilterWithAWildcardIsALikeThatCanIgnoreCase()
		{
			// True asks for a case-insensitive filter.
			UserInfoParameterBuilder builder = new UserInfoParameterBuilder(true);
			builder.Append(UserInfoColumn.DisplayName, "jo*");

			// Upper-casing both the column and the pattern makes the LIKE ignore case whatever the
			// column's collation is.
			Assert.AreEqual("(UPPER([Display_Name]) LIKE UPPER(@Param0))", builder.ToString());
			// The '*' wildcard in the filter text becomes SQL's '%'.
			Assert.AreEqual("jo%", builder.GetParameters()[0].GetValue());
		}
	}
}
