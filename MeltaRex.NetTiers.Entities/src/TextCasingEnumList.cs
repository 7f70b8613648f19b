using System;

namespace MeltaRex.NetTiers.Entities
{
	#region TextCasingEnumList

	/// <summary>
	/// Enumeration of items of the 'TextCasingEnum' table, where the stored column is the primary key column of type <c>SByte</c>
	/// </summary>
	[Serializable]
	public enum TextCasingEnumList
	{
        
		/// <summary>
		///  Lower case - all letters are lower case
		/// </summary>
		Lower_case_all_letters_are_lower_case = 3,

		/// <summary>
		///  None
		/// </summary>
		None = 0,

		/// <summary>
		///  Title case - first letter of each word is upper case
		/// </summary>
		Title_case_first_letter_of_each_word_is_upper_case = 1,

		/// <summary>
		///  Upper case - all letters are upper case
		/// </summary>
		Upper_case_all_letters_are_upper_case = 2,

		// The names that the domain (001) gives these members.
		NONE = None,
		Lowercase = Lower_case_all_letters_are_lower_case,
		TitleCase = Title_case_first_letter_of_each_word_is_upper_case,
		Uppercase = Upper_case_all_letters_are_upper_case
	}
	#endregion TextCasingEnumList
}
