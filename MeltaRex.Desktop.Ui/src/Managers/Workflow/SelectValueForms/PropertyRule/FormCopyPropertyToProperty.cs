/*
 * Hosts a single UcCopyPropertyToProperty editor and converts between a stored copy-rule string
 * and that editor's state. The constructor builds the form, prepares the editor, loads the
 * incoming string into it, and then refreshes it. SetValue accepts two formats: an options XML
 * string beginning with "<Options>", whose keys are matched to
 * FormCopyPropertyToPropertyOptionEnum names and sent to the editor's setters, or an older
 * "To=From+formula" text handled by DoOldSetValue. GetGeneratedValue reads each setting back from
 * the editor, pairs it with the matching enum name, and serialises the list to options XML. The
 * private helpers only forward to the editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MeltaRex.Domain;
using MeltaRex.Domain.PropTypes;
using ZendaRex.Helper.Xml;
using MeltaRex.Domain.Workflow.SelectValueForms.PropertyRule;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms.PropertyRule
{
    /// <summary>
    /// Rule editor whose settings all live in the child control; the form itself keeps no rule
    /// state apart from that control.
    /// </summary>
    public class FormCopyPropertyToProperty : FormSelectValueBase
    {
        /// <summary>
        /// The only child control; every getter and setter below reads from or writes to it, so it
        /// must exist before any of them run.
        /// </summary>
        private UcCopyPropertyToProperty ucCopyPropertyToProperty1;
        private System.ComponentModel.IContainer components = null;

        public FormCopyPropertyToProperty(string value)
        {
            // Must run first, because it creates ucCopyPropertyToProperty1; every later call in
            // this constructor would otherwise hit a null field.
            InitializeComponent();

            // The editor's own setup runs before SetValue, so the stored values are applied to a
            // control that has already been through InitalizeControl.
            this.ucCopyPropertyToProperty1.InitalizeControl();

            // A null value throws here, because SetValue calls value.StartsWith before anything
            // else.
            SetValue(value);

            // Runs only after all stored settings have been applied, so the refresh sees the
            // loaded values rather than the defaults.
            this.ucCopyPropertyToProperty1.RefreshComponent();
        }

        /// <summary>
        /// Builds an ordered list of key/value pairs in which each key is an enum member name and
        /// each value is text, then turns it into XML. Every key written here has a matching case
        /// in SetValue, so output read back through SetValue restores the same settings; a new
        /// option needs an entry in both places.
        /// </summary>
        public override string GetGeneratedValue()
        {
            List<KeyValuePair<string, string>> options = new List<KeyValuePair<string, string>>();

            // SetValue reads these three offsets back with short.Parse, so they must be integers
            // from -32768 to 32767 or loading throws. For example, a day value of 30 is stored as
            // "30" and restored through SetDays(30).
            options.Add(new KeyValuePair<string, string>(FormCopyPropertyToPropertyOptionEnum.AddDays.ToString(), ucCopyPropertyToProperty1.GetDays().ToString()));
            options.Add(new KeyValuePair<string, string>(FormCopyPropertyToPropertyOptionEnum.AddMonths.ToString(), ucCopyPropertyToProperty1.GetMonths().ToString()));
            options.Add(new KeyValuePair<string, string>(FormCopyPropertyToPropertyOptionEnum.AddYears.ToString(), ucCopyPropertyToProperty1.GetYears().ToString()));

            // Category and type are stored as their display text, not as ids, so SetValue restores
            // them by name through the SetCopyFrom and SetCopyTo setters.
            options.Add(new KeyValuePair<string, string>(FormCopyPropertyToPropertyOptionEnum.CopyFromCategoryName.ToString(), this.GetSelectedCategoryTextFromCopyFrom().ToString()));
            options.Add(new KeyValuePair<string, string>(FormCopyPropertyToPropertyOptionEnum.CopyFromTypeSystemName.ToString(), GetSelectedTypeTextFromCopyFrom().ToString()));

            options.Add(new KeyValuePair<string, string>(FormCopyPropertyToPropertyOptionEnum.CopyToCategoryName.ToString(), GetSelectedCategoryTextFromCopyTo().ToString()));
            options.Add(new KeyValuePair<string, string>(FormCopyPropertyToPropertyOptionEnum.CopyToTypeSystemName.ToString(), GetSelectedTypeTextFromCopyTo().ToString()));

            // Flag values come back from the editor as strings, and SetValue reads them with
            // bool.Parse, which accepts only "true" or "false" in any letter case.
            options.Add(new KeyValuePair<string, string>(FormCopyPropertyToPropertyOptionEnum.IsGetPartOfCopyFromValue.ToString(), IsGetPartOfCopyFromValue()));

            options.Add(new KeyValuePair<string, string>(FormCopyPropertyToPropertyOptionEnum.GetPartOfCopyFromValueWordAfterText.ToString(), GetPartOfCopyFromValueWordAfterText()));
            options.Add(new KeyValuePair<string, string>(FormCopyPropertyToPropertyOptionEnum.GetPartOfCopyFromValueWordBeforeText.ToString(), GetPartOfCopyFromValueWordBeforeText()));

            options.Add(new KeyValuePair<string, string>(FormCopyPropertyToPropertyOptionEnum.GetPartOfCopyFromValueWordAfterWord.ToString(), GetPartOfCopyFromValueWordAfterWord()));
            options.Add(new KeyValuePair<string, string>(FormCopyPropertyToPropertyOptionEnum.GetPartOfCopyFromValueWordBeforeWord.ToString(), GetPartOfCopyFromValueWordBeforeWord()));

            options.Add(new KeyValuePair<string, string>(FormCopyPropertyToPropertyOptionEnum.IsGetPartOfCopyFromValueWordAfterWord.ToString(), IsGetPartOfCopyFromValueWordAfterWord()));
            options.Add(new KeyValuePair<string, string>(FormCopyPropertyToPropertyOptionEnum.IsGetPartOfCopyFromValueWordBeforeWord.ToString(), IsGetPartOfCopyFromValueWordBeforeWord()));
            options.Add(new KeyValuePair<string, string>(FormCopyPropertyToPropertyOptionEnum.IsGetPartOfCopyFromValueWordAfterText.ToString(), IsGetPartOfCopyFromValueWordAfterText()));
            options.Add(new KeyValuePair<string, string>(FormCopyPropertyToPropertyOptionEnum.IsGetPartOfCopyFromValueWordBeforeText.ToString(), IsGetPartOfCopyFromValueWordBeforeText()));

            options.Add(new KeyValuePair<string, string>(FormCopyPropertyToPropertyOptionEnum.IsCopyFromFileContents.ToString(), IsCopyFileContents()));

            options.Add(new KeyValuePair<string, string>(FormCopyPropertyToPropertyOptionEnum.IsCopyFromGetNumbersOnly.ToString(), GetIsNumbersOnly()));

            options.Add(new KeyValuePair<string, string>(FormCopyPropertyToPropertyOptionEnum.IsCopyFromDataSource.ToString(), GetIsCopyDataSource()));
            options.Add(new KeyValuePair<string, string>(FormCopyPropertyToPropertyOptionEnum.CopyFromDataSourceName.ToString(), GetCopyDataSourceName()));

            // The prefix text is stored as entered, and SetValue passes it back unchanged through
            // SetPrefixTextWith.
            options.Add(new KeyValuePair<string, string>(FormCopyPropertyToPropertyOptionEnum.PrefixTextWith.ToString(), ucCopyPropertyToProperty1.GetPrefixTextWith()));
            options.Add(new KeyValuePair<string, string>(FormCopyPropertyToPropertyOptionEnum.IsPrefixTextWith.ToString(), ucCopyPropertyToProperty1.GetIsPrefixTextWith().ToString()));
            options.Add(new KeyValuePair<string, string>(FormCopyPropertyToPropertyOptionEnum.IsRemoveExistingProperties.ToString(), ucCopyPropertyToProperty1.GetIsRemoveExistingProperties().ToString()));

            options.Add(new KeyValuePair<string, string>(FormCopyPropertyToPropertyOptionEnum.IsCopyFromIsCaseSensitive.ToString(), GetIsCaseSensitive()));


            // SetValue takes the XML route only when the string starts with "<Options>", so
            // reading this output back depends on the serialiser producing that root element.
            return ZendaRex.Helper.Xml.Utility.ConvertOptionsToXml(options);
        }

        /// <summary>
        /// These private helpers add no logic: each returns or sets the matching editor value, and
        /// the values stay as strings for direct use in the option list.
        /// </summary>
        private string GetCopyDataSourceName()
        {
            return ucCopyPropertyToProperty1.GetCopyDataSourceName();
        }

        private string GetIsCopyDataSource()
        {
            return ucCopyPropertyToProperty1.GetIsCopyDataSource();
        }

        private void SetCopyDataSource(bool p)
        {
            ucCopyPropertyToProperty1.SetIsCopyDataSource(p);
        }

        private string GetIsNumbersOnly()
        {
            return ucCopyPropertyToProperty1.GetIsNumbersOnly();
        }

        private string GetIsCaseSensitive()
        {
            return ucCopyPropertyToProperty1.GetIsCaseSensitive();
        }

        private string GetPartOfCopyFromValueWordBeforeText()
        {
            return ucCopyPropertyToProperty1.GetPartOfCopyFromValueWordBeforeText();
        }

        private string GetPartOfCopyFromValueWordAfterText()
        {
            return ucCopyPropertyToProperty1.GetPartOfCopyFromValueWordAfterText();
        }

        private string GetPartOfCopyFromValueWordAfterWord()
        {
            return ucCopyPropertyToProperty1.GetPartOfCopyFromValueWordAfterWord();
        }

        private string GetPartOfCopyFromValueWordBeforeWord()
        {
            return ucCopyPropertyToProperty1.GetPartOfCopyFromValueWordBeforeWord();
        }

        private string IsGetPartOfCopyFromValueWordAfterText()
        {
            return ucCopyPropertyToProperty1.IsGetPartOfCopyFromValueWordAfterText();
        }

        private string IsGetPartOfCopyFromValueWordBeforeText()
        {
            return ucCopyPropertyToProperty1.IsGetPartOfCopyFromValueWordBeforeText();
        }

        private string IsGetPartOfCopyFromValue()
        {
            return ucCopyPropertyToProperty1.IsGetPartOfCopyFromValue();
        }

        private string IsGetPartOfCopyFromValueWordAfterWord()
        {
            return ucCopyPropertyToProperty1.IsGetPartOfCopyFromValueWordAfterWord();
        }

        private string IsCopyFileContents()
        {
            return ucCopyPropertyToProperty1.IsCopyFileContents();
        }

        private string IsGetPartOfCopyFromValueWordBeforeWord()
        {
            return ucCopyPropertyToProperty1.IsGetPartOfCopyFromValueWordBeforeWord();
        }

        private string GetSelectedCategoryTextFromCopyFrom()
        {
            return ucCopyPropertyToProperty1.GetSelectedCategoryTextFromCopyFrom();
        }

        private string GetSelectedTypeTextFromCopyFrom()
        {
            return ucCopyPropertyToProperty1.GetSelectedTypeTextFromCopyFrom();
        }

        /// <summary>
        /// The type ids are returned as short values from the editor, while GetGeneratedValue
        /// stores type names as text instead.
        /// </summary>
        private short GetSelectedTypeIdFromCopyFrom()
        {
            return ucCopyPropertyToProperty1.GetSelectedTypeIdFromCopyFrom();
        }

        private short GetSelectedTypeIdFromCopyTo()
        {
            return ucCopyPropertyToProperty1.GetSelectedTypeIdCopyTo();
        }

        private string GetSelectedCategoryTextFromCopyTo()
        {
            return ucCopyPropertyToProperty1.GetSelectedCategoryTextCopyTo();
        }

        private string GetSelectedTypeTextFromCopyTo()
        {
            return ucCopyPropertyToProperty1.GetSelectedTypeTextCopyTo();
        }

        /// <summary>
        /// Options are applied in the order they appear, so if a key occurs twice, the later value
        /// wins. A bool or short value that fails to parse throws, and any options after it are not
        /// applied.
        /// </summary>
        public void SetValue(string value)
        {
            //some property rules when doing copy properties would be copied in a certain format
            if (value.StartsWith("<Options>"))
            {
                List<KeyValuePair<string, string>> options = ZendaRex.Helper.Xml.Utility.ConvertXmlToOptions(value);

                foreach (KeyValuePair<string, string> option in options)
                {
                    FormCopyPropertyToPropertyOptionEnum optionType;

                    // Keys that are not enum names are skipped, so unknown or extra options in the
                    // XML are ignored. Enum.TryParse also accepts numeric text; a number with no
                    // matching case below has no effect.
                    if (!Enum.TryParse(option.Key, out optionType))
                        continue;

                    // There is no default branch, so a parsed key without a case is ignored.
                    switch (optionType)
                    {
                        case FormCopyPropertyToPropertyOptionEnum.IsPrefixTextWith:
                            ucCopyPropertyToProperty1.SetIsPrefixTextWith(bool.Parse(option.Value));
                            break;
                        case FormCopyPropertyToPropertyOptionEnum.IsRemoveExistingProperties:
                            ucCopyPropertyToProperty1.SetIsRemoveExistingProperties(bool.Parse(option.Value));
                            break;
                        case FormCopyPropertyToPropertyOptionEnum.PrefixTextWith:
                            ucCopyPropertyToProperty1.SetPrefixTextWith(option.Value);
                            break;
                        case FormCopyPropertyToPropertyOptionEnum.CopyFromCategoryName:
                            this.ucCopyPropertyToProperty1.SetCopyFromCategoryName(option.Value);
                            break;
                        case FormCopyPropertyToPropertyOptionEnum.CopyFromTypeSystemName:
                            this.ucCopyPropertyToProperty1.SetCopyFromTypeSystemName(option.Value);
                            break;
                        case FormCopyPropertyToPropertyOptionEnum.CopyToCategoryName:
                            this.ucCopyPropertyToProperty1.SetCopyToCategoryName(option.Value);
                            break;
                        case FormCopyPropertyToPropertyOptionEnum.CopyToTypeSystemName:
                            this.ucCopyPropertyToProperty1.SetCopyToTypeSystemName(option.Value);
                            break;
                        case FormCopyPropertyToPropertyOptionEnum.AddDays:
                            // short.Parse throws a FormatException on non-numeric text and an
                            // OverflowException on values outside the short range.
                            ucCopyPropertyToProperty1.SetDays(short.Parse(option.Value));
                            break;
                        case FormCopyPropertyToPropertyOptionEnum.AddMonths:
                            ucCopyPropertyToProperty1.SetMonths(short.Parse(option.Value));
                            break;
                        case FormCopyPropertyToPropertyOptionEnum.AddYears:
                            ucCopyPropertyToProperty1.SetYears(short.Parse(option.Value));
                            break;
                        case FormCopyPropertyToPropertyOptionEnum.IsGetPartOfCopyFromValue:
                            ucCopyPropertyToProperty1.SetIsGetPartOfCopyFromValue(bool.Parse(option.Value));
                            break;
                        case FormCopyPropertyToPropertyOptionEnum.IsGetPartOfCopyFromValueWordAfterWord:
                            ucCopyPropertyToProperty1.SetIsGetPartOfCopyFromValueWordAfterWord(bool.Parse(option.Value));
                            break;
                        case FormCopyPropertyToPropertyOptionEnum.IsGetPartOfCopyFromValueWordBeforeWord:
                            ucCopyPropertyToProperty1.SetIsGetPartOfCopyFromValueWordBeforeWord(bool.Parse(option.Value));
                            break;
                        case FormCopyPropertyToPropertyOptionEnum.IsGetPartOfCopyFromValueWordAfterText:
                            ucCopyPropertyToProperty1.SetIsGetPartOfCopyFromValueWordAfterText(bool.Parse(option.Value));
                            break;
                        case FormCopyPropertyToPropertyOptionEnum.IsGetPartOfCopyFromValueWordBeforeText:
                            ucCopyPropertyToProperty1.SetIsGetPartOfCopyFromValueWordBeforeText(bool.Parse(option.Value));
                            break;
                        case FormCopyPropertyToPropertyOptionEnum.GetPartOfCopyFromValueWordAfterWord:
                            ucCopyPropertyToProperty1.SetGetPartOfCopyFromValueWordAfterWord(option.Value);
                            break;
                        case FormCopyPropertyToPropertyOptionEnum.GetPartOfCopyFromValueWordBeforeWord:
                            ucCopyPropertyToProperty1.SetGetPartOfCopyFromValueWordBeforeWord(option.Value);
                            break;
                        case FormCopyPropertyToPropertyOptionEnum.GetPartOfCopyFromValueWordAfterText:
                            ucCopyPropertyToProperty1.SetGetPartOfCopyFromValueWordAfterText(option.Value);
                            break;
                        case FormCopyPropertyToPropertyOptionEnum.GetPartOfCopyFromValueWordBeforeText:
                            ucCopyPropertyToProperty1.SetGetPartOfCopyFromValueWordBeforeText(option.Value);
                            break;
                        case FormCopyPropertyToPropertyOptionEnum.IsCopyFromFileContents:
                            ucCopyPropertyToProperty1.SetIsCopyFileContents(bool.Parse(option.Value));
                            break;
                        case FormCopyPropertyToPropertyOptionEnum.IsCopyFromGetNumbersOnly:
                            ucCopyPropertyToProperty1.SetIsGetNumbersOnly(bool.Parse(option.Value));
                            break;
                        case FormCopyPropertyToPropertyOptionEnum.IsCopyFromDataSource:
                            ucCopyPropertyToProperty1.SetIsCopyDataSource(bool.Parse(option.Value));
                            break;
                        case FormCopyPropertyToPropertyOptionEnum.CopyFromDataSourceName:
                            ucCopyPropertyToProperty1.SetCopyDataSourceName(option.Value);
                            break;
                        case FormCopyPropertyToPropertyOptionEnum.IsCopyFromIsCaseSensitive:
                            ucCopyPropertyToProperty1.SetIsCaseSensitive(bool.Parse(option.Value));
                            break;
                    }
                }
            }
            else
            {
                // Any string that does not start with "<Options>" is read as the older plain-text
                // format.
                DoOldSetValue(value);
            }
        }

        /// <summary>
        /// Reads the older form "To=From" or "To=From+formula". For example, "Due=Start+30" splits
        /// on "=" into "Due" and "Start+30". The target type is resolved from "Due", and "Start+30"
        /// splits on '+' into "Start" and "30", so the source is resolved from "Start". The formula
        /// then becomes the text after "Start", which is "+30" with the leading plus kept.
        /// </summary>
        private void DoOldSetValue(string value)
        {
            string[] spiltedPropEqualsTo = value.Split(new string[] { "=" }, StringSplitOptions.None);

            // The text must contain exactly one "=". With none, or with more than one, the method
            // returns without changing the editor.
            if (spiltedPropEqualsTo.Length != 2)
                return;

            PropType PropCopyTo = CommonFunction.GetPropTypeFromText(spiltedPropEqualsTo[0]);

            // If the target name does not resolve to a type, the method stops before anything is
            // set.
            if (PropCopyTo == null)
                return;

            this.ucCopyPropertyToProperty1.SetTypeCopyTo(PropCopyTo);

            string[] spiltedPropPlus = spiltedPropEqualsTo[1].Split(new char[] { '+' });

            PropType PropCopyFrom = CommonFunction.GetPropTypeFromText(spiltedPropPlus[0]);

            // By this point the target type has already been set, so a source name that does not
            // resolve leaves the editor only partly loaded.
            if (PropCopyFrom == null)
                return;

            this.ucCopyPropertyToProperty1.SetTypeCopyFrom(PropCopyFrom);

            // With no '+', there is no date-time formula to apply.
            if (spiltedPropPlus.Length == 1)
                return;

            // Takes everything after the source name, including the first '+' and any later '+'
            // segments. For "A+1+2", the source is "A" and the formula is "+1+2".
            string formula = spiltedPropEqualsTo[1].Substring(spiltedPropPlus[0].Length, spiltedPropEqualsTo[1].Length - spiltedPropPlus[0].Length);

            this.ucCopyPropertyToProperty1.SetDateTimeFormula(formula);
        }

        private void FormCopyPropertyToProperty_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// components is only ever set to null in this class, so the null check keeps Dispose from
        /// calling into a container that does not exist.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the editor docked to fill the whole client area (826 by 568), sets the window
        /// title, and attaches the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucCopyPropertyToProperty1 = new MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms.PropertyRule.UcCopyPropertyToProperty();
            this.SuspendLayout();
            // 
            // ucCopyPropertyToProperty1
            // 
            this.ucCopyPropertyToProperty1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.ucCopyPropertyToProperty1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCopyPropertyToProperty1.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.ucCopyPropertyToProperty1.Location = new System.Drawing.Point(0, 0);
            this.ucCopyPropertyToProperty1.Name = "ucCopyPropertyToProperty1";
            this.ucCopyPropertyToProperty1.Size = new System.Drawing.Size(826, 568);
            this.ucCopyPropertyToProperty1.TabIndex = 0;
            // 
            // FormCopyPropertyToProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(826, 568);
            this.Controls.Add(this.ucCopyPropertyToProperty1);
            this.Name = "FormCopyPropertyToProperty";
            this.Text = "Copy Rule";
            this.Load += new System.EventHandler(this.FormCopyPropertyToProperty_Load);
            this.ResumeLayout(false);

        }
    }
}
