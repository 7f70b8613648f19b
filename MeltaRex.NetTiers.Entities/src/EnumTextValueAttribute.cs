using System;

namespace MeltaRex.NetTiers.Entities
{
	/// <summary>
	/// The display text of an enumeration member.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class EnumTextValueAttribute : Attribute
	{
		private readonly string text;

		/// <summary>
		/// Creates the attribute with the member's display text.
		/// </summary>
		public EnumTextValueAttribute(string text)
		{
			this.text = text;
		}

		/// <summary>
		/// Gets the display text.
		/// </summary>
		public string Text
		{
			get { return this.text; }
		}
	}
}
