/*
 * Sets one property on each document to a value. Rule text starting with "<Options>" is read as
 * XML options by DoApply, and other text is read by DoOldApply as "[Category].[Type] = value".
 * Both paths resolve a property type and end in ReplaceValues, which writes the value onto the
 * document and returns the added entry. The XML form can also take the current time as the value
 * and can remove existing values of the type first.
 */
using System.Collections.Generic;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms.PropertyRule.SetRule;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.NetTiers.Entities;
using System;
using ZendaRex.Helper.DateAndTime;
using ZendaRex.Helper.Xml;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionOptionCodeBlock.PropertyRule
{
    #region

    internal class SetPropertyRule : ActionOptionClass
    {
        internal SetPropertyRule(string value, WorkflowActionOptionEnumList optionEnum)
            : base(value, optionEnum)
        { }
        /// <summary>
        /// Applies the rules to documents.
        /// </summary>
        internal List<PropValueAndType> ApplyRulesToDocuments(List<MeltaRex.Domain.Docs.Entities.Doc> documents)
        {
            var changes = new List<PropValueAndType>();
            foreach (var documentInfo in documents)
            {
                this.Value = this.Value.Trim();
                changes.AddRange(ApplySetRule(this.Value, documentInfo));
            }
            return changes;
        }
        /// <summary>
        /// Applies the set rule.
        /// </summary>
        /// <param name="value">The line of text containing the rule syntax. Example: [System].[PersonnelID] = xyz</param>
        /// <param name="docInfo"></param>
        private List<PropValueAndType> ApplySetRule(string value, MeltaRex.Domain.Docs.Entities.Doc docInfo)
        {
            if (value.StartsWith("<Options>"))
                return DoApply(value, docInfo);
            return DoOldApply(value, docInfo);
        }
        private List<PropValueAndType> DoOldApply(string value, MeltaRex.Domain.Docs.Entities.Doc docInfo)
        {
            // Exactly two pieces are required, so a value that itself contains "=" gives three
            // pieces and the rule does nothing. For example, "[System].[PersonnelID] = xyz" gives
            // the value "xyz" once trimmed.
            var split = value.Split(new[] { "=" }, StringSplitOptions.None);
            if (split.Length != 2)
                return new List<PropValueAndType>();

            var propertyType = CommonFunction.GetPropTypeFromText(split[0]);
            if (propertyType == null) return new List<PropValueAndType>();

            return ReplaceValues(propertyType, docInfo, split[1].Trim());
        }

        private List<PropValueAndType> DoApply(string xml, MeltaRex.Domain.Docs.Entities.Doc docInfo)
        {
            var options = Utility.ConvertXmlToOptions(xml);

            var ruleCategoryName = Utility.GetStringOption(options, FormSetRuleOptionEnum.CategoryName.ToString(), string.Empty);
            var ruleTypeSystemName = Utility.GetStringOption(options, FormSetRuleOptionEnum.TypeSystemName.ToString(), string.Empty);

            // The names are joined into the same "[Category].[Type]" text form that the older
            // syntax uses, so one lookup serves both forms.
            var propType = CommonFunction.GetPropTypeFromText(string.Format("[{0}].[{1}]", ruleCategoryName, ruleTypeSystemName));
            if (propType == null) return new List<PropValueAndType>();

            var isToDateTimeNow = Utility.GetBoolOption(options, FormSetRuleOptionEnum.IsToDateTimeNow.ToString(), false);
            var isToValue = Utility.GetBoolOption(options, FormSetRuleOptionEnum.IsToValue.ToString(), false);

            var ruleToValue = Utility.GetStringOption(options, FormSetRuleOptionEnum.ToValue.ToString(), string.Empty);

            // The current-time flag overrides any ToValue, using local time formatted with the
            // helper's ISO 8601 format.
            if (isToDateTimeNow)
                ruleToValue = DateTime.Now.ToString(DateTimeHelper.Universal_DateTime_Format_ISO8601);

            // Existing values are removed only when the flag is set and the type is user-defined,
            // so values of other categories are kept.
            if (Utility.GetBoolOption(options, FormSetRuleOptionEnum.IsRemoveExistingProperties.ToString(), false) && propType.Type_Category == PropType.EnumPropertyCategory.UserDefined)
            {
                // The removal acts directly on the document's list before the new value is added.
                docInfo.PropValueAndTypes.RemoveAll(val => val.Property_Type_ID == propType.Type_ID);
            }

            return ReplaceValues(propType, docInfo, ruleToValue);
        }

        List<PropValueAndType> ReplaceValues(PropType typeToReplace, MeltaRex.Domain.Docs.Entities.Doc docInfo, string newValue)
        {
            var changes = new List<PropValueAndType>();
            // The flag is false only for a non-static TEXT type, so a static TEXT type or any
            // other data type, such as a date, passes true.
            bool propertyIsText = typeToReplace.Type_Data_Type != PropType.PropertyDataTypeEnum.TEXT || typeToReplace.Type_Static;
            // the new property will be an uncollection text property, a text will be saved as a collection property
            var pvtUpdated = docInfo.AddPropertyToDocumentInfo(DesktopContextBase.CurrentSession, newValue, typeToReplace.Type_ID, propertyIsText, false);
            // A null result from the add leaves the returned list empty.
            if (pvtUpdated != null) changes.Add(pvtUpdated);
            return changes;
        }
    }

    #endregion
}
