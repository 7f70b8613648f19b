using System;
using System.Windows.Forms;
using ZendaRex.Helper.DateAndTime;

namespace MeltaRex.Desktop.Ui.Views.Search
{
    /// <summary>
    /// The expiry period and the date of an "EXPIRING ON/AFTER/BEFORE" or "ALL EXPIRED
    /// ON/AFTER/BEFORE" search condition. Its value is "+nD+nM+nY^date", the date written as an
    /// ISO 8601 date.
    /// </summary>
    public partial class UcSelectExpiryWithDate : UserControl
    {
        public UcSelectExpiryWithDate()
        {
            InitializeComponent();
        }

        internal string GetValue()
        {
            return ucDateTimeFormula1.GetDateTimeFormulaGeneratedValue() + "^" +
                   dtpDate.Value.ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601);
        }

        internal void SetValue(string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return;
            var parts = value.Split('^');
            ucDateTimeFormula1.SetDateTimeFormula(parts[0]);
            DateTime date;
            if (parts.Length == 2 && DateTime.TryParse(parts[1], out date))
                dtpDate.Value = date;
        }
    }
}
