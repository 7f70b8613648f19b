#region Using Directives

using System;

#endregion

namespace MeltaRex.NetTiers.Entities.Validation
{
	/// <summary>
	/// The validation rules that the entities use.
	/// </summary>
	public static class CommonRules
	{
		/// <summary>
		/// Fails when the property is null.
		/// </summary>
		public static bool NotNull(object target, ValidationRuleArgs e)
		{
			if (EntityUtil.GetPropertyValue(target, e.PropertyName) != null)
				return true;
			e.Description = string.Format("{0} is required.", e.Message);
			return false;
		}

		/// <summary>
		/// Fails when the string property is longer than the <see cref="MaxLengthRuleArgs.MaxLength"/> of the arguments.
		/// </summary>
		public static bool StringMaxLength(object target, ValidationRuleArgs e)
		{
			int maxLength = ((MaxLengthRuleArgs)e).MaxLength;
			string value = EntityUtil.GetPropertyValue(target, e.PropertyName) as string;
			if (value == null || value.Length <= maxLength)
				return true;
			e.Description = string.Format("{0} can not be longer than {1} characters.", e.Message, maxLength);
			return false;
		}

		/// <summary>
		/// The arguments of <see cref="StringMaxLength"/>.
		/// </summary>
		public class MaxLengthRuleArgs : ValidationRuleArgs
		{
			private readonly int maxLength;

			/// <summary>
			/// Creates the arguments for the property, its description and its maximum length.
			/// </summary>
			public MaxLengthRuleArgs(string propertyName, string description, int maxLength)
				: base(propertyName, description)
			{
				this.maxLength = maxLength;
			}

			/// <summary>
			/// Gets the maximum length.
			/// </summary>
			public int MaxLength
			{
				get { return this.maxLength; }
			}
		}
	}
}
