using System;
using System.Data;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Describes the table column behind a member of an entity's column enumeration.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class ColumnEnumAttribute : Attribute
	{
		/// <summary>
		/// Describes a column that does not allow null, such as a key.
		/// </summary>
		public ColumnEnumAttribute(string name, Type systemType, DbType dbType, bool isPrimaryKey, bool isIdentity)
			: this(name, systemType, dbType, isPrimaryKey, isIdentity, false, -1)
		{
		}

		/// <summary>
		/// Describes a column without a length.
		/// </summary>
		public ColumnEnumAttribute(string name, Type systemType, DbType dbType, bool isPrimaryKey, bool isIdentity, bool allowDbNull)
			: this(name, systemType, dbType, isPrimaryKey, isIdentity, allowDbNull, -1)
		{
		}

		/// <summary>
		/// Describes a column with its length.
		/// </summary>
		public ColumnEnumAttribute(string name, Type systemType, DbType dbType, bool isPrimaryKey, bool isIdentity, bool allowDbNull, int length)
		{
			this.Name = name;
			this.SystemType = systemType;
			this.DbType = dbType;
			this.IsPrimaryKey = isPrimaryKey;
			this.IsIdentity = isIdentity;
			this.AllowDbNull = allowDbNull;
			this.Length = length;
		}

		/// <summary>Gets the column name in the database.</summary>
		public string Name { get; private set; }

		/// <summary>Gets the .NET type of the column's values.</summary>
		public Type SystemType { get; private set; }

		/// <summary>Gets the database type of the column.</summary>
		public DbType DbType { get; private set; }

		/// <summary>Gets a value indicating whether the column is part of the primary key.</summary>
		public bool IsPrimaryKey { get; private set; }

		/// <summary>Gets a value indicating whether the column is an identity column.</summary>
		public bool IsIdentity { get; private set; }

		/// <summary>Gets a value indicating whether the column allows null.</summary>
		public bool AllowDbNull { get; private set; }

		/// <summary>Gets the column's length, or -1 when it has none.</summary>
		public int Length { get; private set; }
	}
}
