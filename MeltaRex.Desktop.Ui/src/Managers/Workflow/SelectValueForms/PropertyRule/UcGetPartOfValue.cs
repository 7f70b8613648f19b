/*
 * Holds the options for taking part of a value. Four radio buttons choose the mode (word after a
 * word, word before a word, word after text, word before text), and each has a text box beside it.
 * Two check boxes set numbers-only and case sensitivity. Getters return text boxes as raw text and
 * check states as "True" or "False" from bool.ToString(); setters take bools. The four radios
 * share tableLayoutPanel1, so WinForms keeps at most one checked, and "word after word" starts
 * checked.
 */
using System;
using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms.PropertyRule
{
    public partial class UcGetPartOfValue : UserControl
    {
        public UcGetPartOfValue()
        {
            InitializeComponent();
        }

        internal string GetPartOfCopyFromValueWordBeforeWord()
        {
            return txtGetWordBeforeWord.Text.ToString();
        }

        internal string GetPartOfCopyFromValueWordAfterWord()
        {
            return txtGetWordAfterWord.Text.ToString();
        }


        /// <summary>
        /// The result is "True" or "False" with that casing; callers comparing the string must
        /// match it exactly.
        /// </summary>
        internal string IsGetPartOfCopyFromValueWordAfterWord()
        {
            return radGetWordAfterWord.Checked.ToString();
        }

        internal string IsGetPartOfCopyFromValueWordAfterText()
        {
            return radGetWordAfterText.Checked.ToString();
        }

        internal string IsGetPartOfCopyFromValueWordBeforeText()
        {
            return radGetWordBeforeText.Checked.ToString();
        }

        internal string IsGetPartOfCopyFromValueWordBeforeWord()
        {
            return radGetWordBeforeWord.Checked.ToString();
        }




        /// <summary>
        /// Setting a radio to true unchecks the others in the panel. Setting it to false can leave
        /// no mode checked.
        /// </summary>
        internal void SetIsGetPartOfCopyFromValueWordAfterWord(bool p)
        {
            radGetWordAfterWord.Checked = p;
        }

        internal void SetIsGetPartOfCopyFromValueWordBeforeWord(bool p)
        {
            radGetWordBeforeWord.Checked = p;
        }


        internal void SetGetPartOfCopyFromValueWordAfterWord(string p)
        {
            txtGetWordAfterWord.Text = p;
        }

        internal void SetGetPartOfCopyFromValueWordBeforeWord(string p)
        {
            txtGetWordBeforeWord.Text = p;
        }

        internal void SetGetPartOfCopyFromValueWordAfterText(string p)
        {
            txtGetWordAfterText.Text = p;
        }
        
        internal void SetGetPartOfCopyFromValueWordBeforeText(string p)
        {
            txtGetWordBeforeText.Text = p;
        }


        internal string GetPartOfCopyFromValueWordAfterText()
        {
            return txtGetWordAfterText.Text;
        }

        internal string GetPartOfCopyFromValueWordBeforeText()
        {
            return txtGetWordBeforeText.Text;
        }

        internal void SetIsGetPartOfCopyFromValueWordAfterText(bool p)
        {
            radGetWordAfterText.Checked = p;
        }

        internal void SetIsGetPartOfCopyFromValueWordBeforeText(bool p)
        {
            radGetWordBeforeText.Checked = p;
        }

        /// <summary>
        /// Returns "True" or "False" like the radio getters, not a bool.
        /// </summary>
        internal string IsGetNumbersOnly()
        {
            return chkIsGetNumbersOnly.Checked.ToString();
        }

        internal void SetIsGetNumbersOnly(bool p)
        {
            chkIsGetNumbersOnly.Checked = p;
        }

        internal string GetIsCaseSensitive()
        {
            return chkIsCaseSensitive.Checked.ToString();
        }

        internal void  SetIsCaseSensitive(bool p)
        {
            chkIsCaseSensitive.Checked = p;
        }

        /// <summary>
        /// Subscribed in InitializeComponent; ticking the box has no other effect in this control.
        /// </summary>
        private void chkIsGetNumbersOnly_CheckedChanged(object sender, EventArgs e)
        {

        }

    }
}
