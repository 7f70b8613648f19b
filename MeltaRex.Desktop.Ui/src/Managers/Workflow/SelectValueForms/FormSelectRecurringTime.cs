namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms
{
    /// <summary>
    /// Sets the times at which a recurring workflow trigger fires.
    /// </summary>
    public partial class FormSelectRecurringTime : FormSelectValueBase
    {
        public FormSelectRecurringTime(string value)
        {
            InitializeComponent();
            Base.ThemeState.ThemeSettings.SetThemeForForm(this);
            ucRecurringTime1.SetValue(value);
        }

        public override string GetGeneratedValue()
        {
            return ucRecurringTime1.GetValue();
        }
    }
}
