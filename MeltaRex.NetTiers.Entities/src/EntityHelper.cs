using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Helpers that the entities share.
	/// </summary>
	public static class EntityHelper
	{
		/// <summary>
		/// Returns the member of the enumeration with the given name, e.g. a column name.
		/// </summary>
		public static TEnum GetEnumValue<TEnum>(string name)
		{
			return (TEnum)Enum.Parse(typeof(TEnum), name);
		}

		/// <summary>
		/// Returns a deep copy of the entity and all that it holds; events and the parent list are not copied.
		/// </summary>
		public static T Clone<T>(T item)
		{
			if (item == null)
				return item;
			BinaryFormatter formatter = new BinaryFormatter();
			using (MemoryStream stream = new MemoryStream())
			{
				formatter.Serialize(stream, item);
				stream.Position = 0;
				return (T)formatter.Deserialize(stream);
			}
		}
	}
}
