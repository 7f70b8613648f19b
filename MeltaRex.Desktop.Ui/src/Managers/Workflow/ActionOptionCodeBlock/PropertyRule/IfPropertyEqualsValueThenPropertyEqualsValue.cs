/*
 * Applies a conditional rule: if a document property of one type meets a condition against a
 * value, a property of another type is set to a given value. Rule text comes in two forms. Text
 * starting with "<Options>" is read as XML options by ApplyIfRule, and any other text goes through
 * IfParter in DoOldApply. Both fill an IfParter and pass it to Apply, which runs the test and then
 * the assignment. New values are written into the document and also returned as the list of
 * changes.
 */
using System.Collections.Generic;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.NetTiers.Entities;
using System;
using MeltaRex.Domain.Workflow.SelectValueForms;
using ZendaRex.Helper.Xml;
using MeltaRex.Domain.Workflow.SelectValueForms.UcWorkflowValueCondition;
using FormSelectPropertyTypeAndValue = MeltaRex.Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionOptionCodeBlock.PropertyRule
{
    internal class IfPropertyEqualsValueThenPropertyEqualsValue : ActionOptionClass
    {
        internal IfPropertyEqualsValueThenPropertyEqualsValue(string value, WorkflowActionOptionEnumList optionEnum)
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
                // The "<Options>" prefix chooses the XML form, and any other text is taken as the
                // older "IF ... THEN ..." text form.
                if (this.Value.StartsWith("<Options>"))
                    changes.AddRange(ApplyIfRule(this.Value, documentInfo));
                else changes.AddRange(DoOldApply(this.Value, documentInfo));
            }
            return changes;
        }

        private IEnumerable<PropValueAndType> ApplyIfRule(string value, MeltaRex.Domain.Docs.Entities.Doc doc)
        {
            var options = Utility.ConvertXmlToOptions(value);

            // Each option is looked up by the enum member's name, and a missing key falls back to
            // the given default: empty text, false, or "EQUALS" for the condition.
            var ifCategoryName = Utility.GetStringOption(options, FormSelectPropertyTypeAndValue.FormIfPropertyEqualsValueThenPropertyEqualsValueEnum.IfCategoryName.ToString(), string.Empty);
            var ifTypeSystemName = Utility.GetStringOption(options, FormSelectPropertyTypeAndValue.FormIfPropertyEqualsValueThenPropertyEqualsValueEnum.IfTypeSystemName.ToString(), string.Empty);
            var isRemoveExistingProperties = Utility.GetBoolOption(options, FormSelectPropertyTypeAndValue.FormIfPropertyEqualsValueThenPropertyEqualsValueEnum.IsRemoveExistingProperties.ToString(), false);
            var ifCondition = Utility.GetStringOption(options, FormSelectPropertyTypeAndValue.FormIfPropertyEqualsValueThenPropertyEqualsValueEnum.IfCondition.ToString(), "EQUALS");
            var ifValue = Utility.GetStringOption(options, FormSelectPropertyTypeAndValue.FormIfPropertyEqualsValueThenPropertyEqualsValueEnum.IfValue.ToString(), string.Empty);
            var thenCategoryName = Utility.GetStringOption(options, FormSelectPropertyTypeAndValue.FormIfPropertyEqualsValueThenPropertyEqualsValueEnum.ThenCategoryName.ToString(), string.Empty);
            var thenTypeSystemName = Utility.GetStringOption(options, FormSelectPropertyTypeAndValue.FormIfPropertyEqualsValueThenPropertyEqualsValueEnum.ThenTypeSystemName.ToString(), string.Empty);
            var thenValue = Utility.GetStringOption(options, FormSelectPropertyTypeAndValue.FormIfPropertyEqualsValueThenPropertyEqualsValueEnum.ThenValue.ToString(), string.Empty);

            var changes = new List<PropValueAndType>();

            // Category and type system names are joined as "[Category].[Type]", the text form the
            // type lookups take, so "System" and "PersonnelID" give "[System].[PersonnelID]".
            var parter = new IfParter()
                {
                    ifTypePart= string.Format("[{0}].[{1}]", ifCategoryName, ifTypeSystemName),
                    ifCondition = ifCondition,
                    ifValue = ifValue,
                    thenType = string.Format("[{0}].[{1}]", thenCategoryName, thenTypeSystemName),
                    thenValue = thenValue,
                    isRemoveExistingProperties = isRemoveExistingProperties
                };

            // The empty changes list is filled by Apply only when the condition matches and a
            // value is set.
            return Apply(doc, parter, changes);
        }

        private List<PropValueAndType> DoOldApply(string value, MeltaRex.Domain.Docs.Entities.Doc doc)
        {
            var changes = new List<PropValueAndType>();
            // The split is case-sensitive on "THEN", and exactly two pieces are required, so text
            // with no THEN or with more than one yields no changes.
            var split = value.Split(new[] { "THEN" }, StringSplitOptions.None);
            if (split.Length != 2)
                return new List<PropValueAndType>();
            var parter = new IfParter();
            parter.Run(split);
            return Apply(doc, parter, changes);
        }

        private List<PropValueAndType> Apply(MeltaRex.Domain.Docs.Entities.Doc doc, IfParter parter, List<PropValueAndType> changes)
        {
            //-------
            // IF PART
            //-------
            var properties = CommonFunction.GetPropertyValuesFromText(doc.PropValueAndTypes, parter.ifTypePart);
            // If the document has no property of the IF type, the rule does not apply.
            if (properties.Count == 0) return new List<PropValueAndType>();

            // The condition text is compared upper-cased, so "contains" also works, and any text
            // not recognised below keeps the Equals default.
            SelectSearchTextTypeEnum selection = SelectSearchTextTypeEnum.Equals;
            if (parter.ifCondition.ToUpper()=="EQUALS" ||parter.ifCondition=="=")
            {
                selection = SelectSearchTextTypeEnum.Equals;
            }
            else if (parter.ifCondition.ToUpper() == "CONTAINS")
            {
                selection = SelectSearchTextTypeEnum.Contains;
            }
            else if (parter.ifCondition.ToUpper() == "STARTSWITH")
            {
                selection = SelectSearchTextTypeEnum.StartsWith;
            }

            // The type ID is taken from the first matching property, and the condition is passed
            // as the enum's numeric value written as text.
            var isMatched = ucWorkflowValueCondition.FilterByValueAndType(DesktopContextBase.CurrentSession, properties, ((PropValue)properties[0]).Property_Type_ID, ((short)selection).ToString(), false, parter.ifValue, new short?(), DesktopContextBase.CurrentUserId);
            if (!isMatched)
            {
                return new List<PropValueAndType>();
            }

            //-------
            // THEN PART
            //-------
            var thenValue = parter.thenValue;
            // An empty THEN value sets nothing, even when the condition matched.
            if (thenValue == string.Empty)
            {
                return new List<PropValueAndType>();
            }
            var thenType = parter.thenType;

            var targetType = CommonFunction.GetPropTypeFromText(thenType);
            // A THEN type text that does not resolve leaves the document unchanged.
            if (targetType == null) return new List<PropValueAndType>();

            if (parter.isRemoveExistingProperties)
            {
                // When asked, existing values of the target type are cleared first, so the new
                // value replaces them instead of being added beside them.
                doc.ClearPropValuesByTypeId(targetType.Type_ID);
            }

            // the new property will be an uncollection text property, a text will be saved as a collection property
            var updateProperty = doc.AddPropertyToDocumentInfo(DesktopContextBase.CurrentSession, thenValue, targetType.Type_ID, true, false);
            // A null result from the add is not recorded as a change.
            if (updateProperty != null) changes.Add(updateProperty);

            return changes;
        }

        /// <summary>
        /// Splits a "type = value" statement and returns the document's properties of that type
        /// whose display name equals the value. For example, [System].[Status] = "Open" splits into
        /// the type text and "Open" once spaces and quotes are trimmed.
        /// </summary>
        private List<PropValueAndType> TranslateEqualStatementToValues(string part, MeltaRex.Domain.Docs.Entities.Doc docInfo)
        {
            var result = new List<PropValueAndType>();
            part = part.Trim();
            // The separators are case-sensitive and empty pieces are dropped, so text that has
            // none of them gives one piece and an empty result.
            var propParts = part.Split(new[] { "=", "EQUALS", "CONTAINS", "STARTS WITH" }, StringSplitOptions.RemoveEmptyEntries);
            if (propParts.Length != 2)
                return result;

            result = CommonFunction.GetPropertyValuesFromText(docInfo.PropValueAndTypes, propParts[0]);
            var valueToMatch = propParts[1].Trim().Trim(new[] { '"' });

            // The match is exact and case-sensitive on the display name.
            return result.FindAll(val => val.Value_Display_Name == valueToMatch);
        }
    }
}
