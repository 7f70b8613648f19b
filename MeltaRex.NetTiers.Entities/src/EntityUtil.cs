using System;
using System.Globalization;
using System.Reflection;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// Conversions and property access for entities and keys.
	/// </summary>
	public static class EntityUtil
	{
		/// <summary>
		/// Converts a value, e.g. from a key dictionary or a data reader, to the given type; null and DBNull give null.
		/// </summary>
		public static object ChangeType(object value, Type conversionType)
		{
			if (value == null || value is DBNull)
				return null;
			Type type = Nullable.GetUnderlyingType(conversionType) ?? conversionType;
			if (type.IsInstanceOfType(value))
				return value;
			if (type.IsEnum)
				return value is string ? Enum.Parse(type, (string)value) : Enum.ToObject(type, value);
			if (type == typeof(Guid))
				return value is byte[] ? new Guid((byte[])value) : new Guid(value.ToString());
			return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Returns the value of the named public property of the object, or null when it has no such property.
		/// </summary>
		public static object GetPropertyValue(object item, string propertyName)
		{
			if (item == null)
				return null;
			PropertyInfo property = item.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
			return property == null ? null : property.GetValue(item, null);
		}
	}
}
