using System;
using System.Windows.Forms;
using MeltaRex.Domain.Workflow.DateTimeHelper;

namespace MeltaRex.Desktop.Ui.Controls
{
    /// <summary>
    /// Edits a date offset as days, months and years. Its text form is the tail of a date formula,
    /// "+nD+nM+nY", as the workflow date converter reads it.
    /// </summary>
    public partial class UcDateTimeFormula : UserControl
    {
        public UcDateTimeFormula()
        {
            InitializeComponent();
        }

        internal string GetDateTimeFormulaGeneratedValue()
        {
            return string.Format("+{0}D+{1}M+{2}Y", GetDays(), GetMonths(), GetYears());
        }

        /// <summary>
        /// Reads a "+nD+nM+nY" tail; text the converter cannot read leaves the offsets as they are.
        /// </summary>
        internal void SetDateTimeFormula(string formula)
        {
            if (string.IsNullOrWhiteSpace(formula)) return;
            var offsets = Converter.DateOnPropertyFromFormula(formula);
            if (offsets == null) return;
            SetDays((short)offsets.Days);
            SetMonths((short)offsets.Months);
            SetYears((short)offsets.Years);
        }

        internal int GetDays()
        {
            return (int)numDays.Value;
        }

        internal int GetMonths()
        {
            return (int)numMonths.Value;
        }

        internal int GetYears()
        {
            return (int)numYears.Value;
        }

        internal void SetDays(short days)
        {
            numDays.Value = Math.Max(numDays.Minimum, Math.Min(numDays.Maximum, days));
        }

        internal void SetMonths(short months)
        {
            numMonths.Value = Math.Max(numMonths.Minimum, Math.Min(numMonths.Maximum, months));
        }

        internal void SetYears(short years)
        {
            numYears.Value = Math.Max(numYears.Minimum, Math.Min(numYears.Maximum, years));
        }
    }
}
