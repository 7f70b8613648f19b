using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Views.Search
{
    /// <summary>
    /// The expiry period of an "EXPIRING ..." or "ALL EXPIRED ..." search condition. Its value is
    /// the formula tail "+nD+nM+nY" that the search turns into a date range.
    /// </summary>
    public partial class UcSelectExpiry : UserControl
    {
        public UcSelectExpiry()
        {
            InitializeComponent();
        }

        internal string GetValue()
        {
            return ucDateTimeFormula1.GetDateTimeFormulaGeneratedValue();
        }

        internal void SetValue(string value)
        {
            ucDateTimeFormula1.SetDateTimeFormula(value);
        }
    }
}
