/*
 * Edits a conditional property rule (if one property meets a condition against a value, then set
 * another property to a value) by passing everything to and from the user control that fills the
 * form. The constructor fills the control's lists and then parses the saved rule string. Text
 * starting with "<Options>" is read as an XML option list, and any other text is read as the older
 * "... THEN ..." text format. GetGeneratedValue reads the control back and returns only the XML
 * option format, so a rule loaded from the old text is saved in the new one. Both reading and
 * writing name their keys from the same enum.
 */
using System.Collections.Generic;
using ZendaRex.Helper.Xml;
using MeltaRex.Desktop.Ui.Managers.Workflow.ActionOptionCodeBlock.PropertyRule;
using MeltaRex.Domain;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms.PropertyRule
{
    public partial class FormIfPropertyEqualsValueThenPropertyEqualsValue : FormSelectValueBase
    {
        /// <summary>
        /// LoadComboBoxes runs before SetValue so the control's lists are filled before saved types
        /// and values are applied to them; swapping the two calls would apply settings to empty
        /// lists.
        /// </summary>
        public FormIfPropertyEqualsValueThenPropertyEqualsValue(string value)
        {
            InitializeComponent();
            LoadComboBoxes();
            SetValue(value);
        }

        /// <summary>
        /// An empty string also goes to the legacy parser, which ignores it because it does not
        /// split into two parts on THEN. A null value throws at StartsWith.
        /// </summary>
        private void SetValue(string value)
        {
            if (value.StartsWith("<Options>")) LoadSettings(value);
            else
                DoOldLoadSettings(value);
        }

        /// <summary>
        /// Each setting is looked up by its enum name. Missing keys fall back to an empty string,
        /// false for the remove flag, and "EQUALS" for the condition.
        /// </summary>
        private void LoadSettings(string xml)
        {
            var options = Utility
                .ConvertXmlToOptions(xml);

            var ifCategoryName =
                Utility.GetStringOption(options,
                    Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.
                        FormIfPropertyEqualsValueThenPropertyEqualsValueEnum.IfCategoryName
                        .ToString(),
                    string.Empty);
            var ifTypeSystemName =
                Utility.GetStringOption(options,
                    Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.
                        FormIfPropertyEqualsValueThenPropertyEqualsValueEnum.IfTypeSystemName
                        .ToString(),
                    string.Empty);
            var isRemoveExistingProperties =
                Utility.GetBoolOption(options,
                    Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue
                        .FormIfPropertyEqualsValueThenPropertyEqualsValueEnum.IsRemoveExistingProperties
                        .ToString(), false);
            var ifCondition = Utility.GetStringOption(options,
                Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.
                    FormIfPropertyEqualsValueThenPropertyEqualsValueEnum.IfCondition
                    .ToString(),
                "EQUALS");
            var ifValue = Utility.GetStringOption(options,
                Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue
                    .FormIfPropertyEqualsValueThenPropertyEqualsValueEnum.IfValue.ToString(),
                string.Empty);
            // Category and type system name are joined as "[Category].[Type]"; for example
            // "General" and "Color" give "[General].[Color]", and two missing keys give "[].[]".
            var ifType =
                CommonFunction.GetPropTypeFromText(string.Format("[{0}].[{1}]",
                    ifCategoryName,
                    ifTypeSystemName));
            // An unresolved if type leaves the control's if type as it was, but the condition,
            // value and remove flag below are still applied.
            if (ifType != null) ifPropertyEqualsValueThenPropertyEqualsValue1.SetIfType(ifType);
            ifPropertyEqualsValueThenPropertyEqualsValue1.SetSelectedConditionFromIf(ifCondition);
            ifPropertyEqualsValueThenPropertyEqualsValue1.SetIfValue(ifValue);
            ifPropertyEqualsValueThenPropertyEqualsValue1.SetRemoveExistingProperties(
                isRemoveExistingProperties);


            var thenCatName = Utility.GetStringOption(options,
                Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue
                    .FormIfPropertyEqualsValueThenPropertyEqualsValueEnum.ThenCategoryName
                    .ToString(),
                string.Empty);
            var thenTypeSystemName = Utility.GetStringOption(options,
                Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.
                    FormIfPropertyEqualsValueThenPropertyEqualsValueEnum.ThenTypeSystemName
                    .ToString(),
                string.Empty);
            var thenValue = Utility.GetStringOption(options,
                Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.
                    FormIfPropertyEqualsValueThenPropertyEqualsValueEnum.ThenValue.ToString(),
                string.Empty);

            var thenType =
                CommonFunction.GetPropTypeFromText(string.Format("[{0}].[{1}]",
                    thenCatName,
                    thenTypeSystemName));
            // An unresolved then type ends loading here, so the then value is not applied either.
            if (thenType == null) return;
            ifPropertyEqualsValueThenPropertyEqualsValue1.SetThenType(thenType);
            ifPropertyEqualsValueThenPropertyEqualsValue1.SetThenValue(thenValue);
        }

        /// <summary>
        /// Builds the key/value list from the control's current state and serialises it with
        /// Utility.ConvertOptionsToXml. LoadSettings reads this output back with the same keys.
        /// </summary>
        public override string GetGeneratedValue()
        {
            var options = new List<KeyValuePair<string, string>>();
            options.Add(new KeyValuePair<string, string>(
                Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.
                    FormIfPropertyEqualsValueThenPropertyEqualsValueEnum.IfCategoryName
                    .ToString(),
                GetSelectedCategoryTextFromIf()));
            options.Add(new KeyValuePair<string, string>(
                Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue
                    .FormIfPropertyEqualsValueThenPropertyEqualsValueEnum.IfTypeSystemName
                    .ToString(),
                GetSelectedTypeTextFromIf()));
            options.Add(new KeyValuePair<string, string>(
                Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.
                    FormIfPropertyEqualsValueThenPropertyEqualsValueEnum.IfValue
                    .ToString(),
                GetSelectedvalueFromIf()));
            options.Add(new KeyValuePair<string, string>(
                Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.
                    FormIfPropertyEqualsValueThenPropertyEqualsValueEnum.ThenCategoryName
                    .ToString(),
                GetSelectedCategoryTextFromThen()));
            options.Add(new KeyValuePair<string, string>(
                Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.
                    FormIfPropertyEqualsValueThenPropertyEqualsValueEnum.ThenTypeSystemName
                    .ToString(),
                GetSelectedTypeTextFromThen()));
            options.Add(new KeyValuePair<string, string>(
                Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.
                    FormIfPropertyEqualsValueThenPropertyEqualsValueEnum.ThenValue
                    .ToString(),
                GetSelectedvalueFromThen()));
            options.Add(new KeyValuePair<string, string>(
                Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue.
                    FormIfPropertyEqualsValueThenPropertyEqualsValueEnum.IfCondition
                    .ToString(),
                GetSelectedConditionFromIf()));
            // The flag passes through the "REMOVE_EXISTING_PROPERTIES" marker from
            // GetRemoveExistingProperties and is stored as bool.ToString(), that is "True" or
            // "False". LoadSettings reads it back with GetBoolOption.
            var removeExisting = false;
            if (GetRemoveExistingProperties() == "REMOVE_EXISTING_PROPERTIES")
            {
                removeExisting = true;
            }
            options.Add(new KeyValuePair<string, string>(
                Domain.Workflow.SelectValueForms.FormSelectPropertyTypeAndValue
                    .FormIfPropertyEqualsValueThenPropertyEqualsValueEnum
                    .IsRemoveExistingProperties.ToString(),
                removeExisting.ToString()));
            return Utility.ConvertOptionsToXml(options);
        }

        /// <summary>
        /// Delegates list filling to the control; the constructor calls it before any value is set.
        /// </summary>
        private void LoadComboBoxes()
        {
            ifPropertyEqualsValueThenPropertyEqualsValue1.LoadComboBoxes();
        }


        private string GetSelectedConditionFromIf()
        {
            return ifPropertyEqualsValueThenPropertyEqualsValue1.GetSelectedConditionFromIf();
        }

        private string GetSelectedvalueFromIf()
        {
            return ifPropertyEqualsValueThenPropertyEqualsValue1.GetSelectedvalueFromIf();
        }

        private string GetSelectedvalueFromThen()
        {
            return
                ifPropertyEqualsValueThenPropertyEqualsValue1.GetSelectedvalueFromThen();
        }

        /// <summary>
        /// Maps the control's flag to the marker string or an empty string. GetGeneratedValue
        /// compares against the same literal, so the two must change together.
        /// </summary>
        private string GetRemoveExistingProperties()
        {
            return
                ifPropertyEqualsValueThenPropertyEqualsValue1.GetRemoveExistingProperties()
                    ? "REMOVE_EXISTING_PROPERTIES"
                    : string.Empty;
        }


        private string GetSelectedCategoryTextFromIf()
        {
            return
                ifPropertyEqualsValueThenPropertyEqualsValue1
                    .GetSelectedCategoryTextFromIf();
        }

        private string GetSelectedTypeTextFromIf()
        {
            return
                ifPropertyEqualsValueThenPropertyEqualsValue1
                    .GetSelectedTypeTextFromIf();
        }

        private string GetSelectedCategoryTextFromThen()
        {
            return
                ifPropertyEqualsValueThenPropertyEqualsValue1
                    .GetSelectedCategoryTextFromThen();
        }

        private string GetSelectedTypeTextFromThen()
        {
            return
                ifPropertyEqualsValueThenPropertyEqualsValue1
                    .GetSelectedTypeTextFromThen();
        }

        /// <summary>
        /// Callable after construction; it overwrites the flag that SetValue loaded.
        /// </summary>
        public void SetRemoveExistingProperties(bool isChecked)
        {
            ifPropertyEqualsValueThenPropertyEqualsValue1.SetRemoveExistingProperties(
                isChecked);
        }

        /// <summary>
        /// Legacy format: the whole text is split on the literal, case-sensitive "THEN". If "THEN"
        /// also appears inside a value, there are more than two parts and nothing at all is loaded.
        /// </summary>
        public void DoOldLoadSettings(string value)
        {
            var partsArray = value.Split(new[] { "THEN" }, System.StringSplitOptions.None);
            if (partsArray.Length != 2)
                return;

            // IfParter receives the whole split array and exposes the if-side fields read below.
            var ifPart = new IfParter();
            ifPart.Run(partsArray);

            // The remove flag is set before the if type is checked, so it is kept even when the if
            // type cannot be resolved. In that case the then side is left untouched.
            ifPropertyEqualsValueThenPropertyEqualsValue1.SetRemoveExistingProperties(
                ifPart.isRemoveExistingProperties);

            var typeOfIf = CommonFunction.GetPropTypeFromText(ifPart.ifTypePart);
            if (typeOfIf == null)
                return;
            ifPropertyEqualsValueThenPropertyEqualsValue1.SetIfType(typeOfIf);
            ifPropertyEqualsValueThenPropertyEqualsValue1.SetSelectedConditionFromIf(
                ifPart.ifCondition);
            ifPropertyEqualsValueThenPropertyEqualsValue1.SetIfValue(ifPart.ifValue);


            var thenPart = partsArray[1];
            // The then part is split on "=" or "EQUALS" with empty pieces dropped, and it must
            // give exactly two pieces. For example " [Cat].[Type] = Red" gives "[Cat].[Type]" and
            // "Red" after Trim, while "A = B = C" gives three pieces and is ignored.
            var thenPartsArray = thenPart.Split(new[] { "=", "EQUALS" },
                System.StringSplitOptions.RemoveEmptyEntries);
            if (thenPartsArray.Length != 2)
                return;
            var typeOfThen =
                CommonFunction.GetPropTypeFromText(thenPartsArray[0].Trim());
            if (typeOfThen == null)
                return;
            ifPropertyEqualsValueThenPropertyEqualsValue1.SetThenType(typeOfThen);
            ifPropertyEqualsValueThenPropertyEqualsValue1.SetThenValue(
                thenPartsArray[1].Trim());
        }


        /// <summary>
        /// Empty handler subscribed in InitializeComponent; removing it also means removing that
        /// subscription.
        /// </summary>
        private void ifPropertyEqualsValueThenPropertyEqualsValue1_Load(object sender,
            System.EventArgs e)
        {
        }
    }
}
