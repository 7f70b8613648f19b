#region Using Directives

using System;

#endregion

namespace MeltaRex.NetTiers.Entities.Validation
{
	/// <summary>
	/// Validation rule arguments.
	/// </summary>
	[CLSCompliant(true)]
	public class ValidationRuleArgs
	{
		string propertyName; 
		string message;
		
		/// <summary>
		/// Constructs a ValidationRuleArgs with the property name and error message.
		/// </summary>
		public ValidationRuleArgs(string propertyName, string message) 
		{
			// Neither value is checked, so a null property name or message is stored as given.
			this.propertyName = propertyName;
			this.message = message;
		}

		/// <summary>
		/// Gets the property name.
		/// </summary>
		public string PropertyName
		{
			get {return propertyName;}
		}
		
		/// <summary>
		/// Gets the message.
		/// </summary>
		public string Message
		{
			get {return message;}
		}

		/// <summary>
		/// Gets or sets the description of the broken rule, which the rule sets when it fails.
		/// </summary>
		public string Description { get; set; }
		
	}
}
