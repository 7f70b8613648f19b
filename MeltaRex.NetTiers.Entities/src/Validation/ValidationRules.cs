#region Using Directives

using System;
using System.Collections.Generic;
using System.Text;

#endregion

namespace MeltaRex.NetTiers.Entities.Validation
{
	/// <summary>
	/// The validation rules of one object, and the rules it broke when last validated.
	/// </summary>
	public class ValidationRules
	{
		private readonly object target;
		private readonly List<KeyValuePair<ValidationRuleHandler, ValidationRuleArgs>> rules = new List<KeyValuePair<ValidationRuleHandler, ValidationRuleArgs>>();
		private readonly List<ValidationRuleArgs> brokenRules = new List<ValidationRuleArgs>();

		/// <summary>
		/// Creates the rules of the given object.
		/// </summary>
		public ValidationRules(object target)
		{
			this.target = target;
		}

		/// <summary>
		/// Adds a rule that checks the property named in the arguments.
		/// </summary>
		public void AddRule(ValidationRuleHandler handler, ValidationRuleArgs args)
		{
			this.rules.Add(new KeyValuePair<ValidationRuleHandler, ValidationRuleArgs>(handler, args));
		}

		/// <summary>
		/// Adds a rule that checks the named property.
		/// </summary>
		public void AddRule(ValidationRuleHandler handler, string propertyName)
		{
			this.AddRule(handler, new ValidationRuleArgs(propertyName, propertyName));
		}

		/// <summary>
		/// Runs every rule, keeps those that fail, and returns true when none fails.
		/// </summary>
		public bool ValidateRules()
		{
			this.brokenRules.Clear();
			foreach (KeyValuePair<ValidationRuleHandler, ValidationRuleArgs> rule in this.rules)
			{
				rule.Value.Description = null;
				if (!rule.Key(this.target, rule.Value))
				{
					if (rule.Value.Description == null)
						rule.Value.Description = string.Format("{0}: rule {1} is broken.", rule.Value.Message, rule.Key.Method.Name);
					this.brokenRules.Add(rule.Value);
				}
			}
			return this.brokenRules.Count == 0;
		}

		/// <summary>
		/// Gets the rules that failed when last validated.
		/// </summary>
		public IList<ValidationRuleArgs> BrokenRules
		{
			get { return this.brokenRules.AsReadOnly(); }
		}

		/// <summary>
		/// Returns the descriptions of the rules that failed when last validated, one a line.
		/// </summary>
		public string GetBrokenRulesString()
		{
			StringBuilder text = new StringBuilder();
			foreach (ValidationRuleArgs broken in this.brokenRules)
				text.Append(broken.Description).Append(Environment.NewLine);
			return text.ToString();
		}
	}
}
