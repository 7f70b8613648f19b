/*
 * Casts args to SetIndexValueGradeArgs and reads the property value with id indexId. It shows that
 * value's grade, or 0 when there is none. The OK handler reads the value again, writes the chosen
 * grade through PropValueUpdater and exposes the number in Grade for the caller.
 */
using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropValues.UseCase;

namespace MeltaRex.Desktop.Ui.Views
{
    /// <summary>
    /// Sets and saves the grade of a property value; the caller reads Grade back.
    /// </summary>
    public partial class SetIndexValueGradeView : MeltaRexDialogBox
    {
        private readonly SetIndexValueGradeArgs _args;

        public SetIndexValueGradeView(object args)
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            Name = "SetIndexValueGradeView";
            _args = (SetIndexValueGradeArgs) args;
            // The upper limit becomes 32767; the lower limit keeps the NumericUpDown default of 0.
            numGrade.Maximum = short.MaxValue;
            var value = new BLDocumentManager(DesktopContextBase.CurrentSession).Read_Document_Property_Value_ByID(_args.indexId);
            // Grade stays null when the value or its grade is missing, even though the box shows
            // 0.
            Grade = value == null ? null : value.Value_Grade;
            numGrade.Value = Grade ?? 0;
        }

        public int? Grade { get; private set; }

        private void btnOk_Click(object sender, EventArgs e)
        {
            var session = DesktopContextBase.CurrentSession;
            // The value is read again at OK time, so the update starts from the currently stored
            // record.
            var value = new BLDocumentManager(session).Read_Document_Property_Value_ByID(_args.indexId);
            if (value != null)
            {
                value.Value_Grade = (int) numGrade.Value;
                new PropValueUpdater(session, value).Execute();
            }
            // Grade is set even when no value was found and nothing was saved.
            Grade = (int) numGrade.Value;
            DialogResult = DialogResult.OK;
        }
    }
}
