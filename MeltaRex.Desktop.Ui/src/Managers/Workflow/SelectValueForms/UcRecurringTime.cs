using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Schedule;
using ZendaRex.Helper.Xml;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.SelectValueForms
{
    /// <summary>
    /// Lists the times at which a recurring trigger fires. Each time is a period (daily, weekly,
    /// ...) and an offset from the start of that period; the value stores one option per time, the
    /// period's name as the key and the offset as the value.
    /// </summary>
    public partial class UcRecurringTime : UserControl
    {
        private readonly List<KeyValuePair<string, string>> _times = new List<KeyValuePair<string, string>>();

        public UcRecurringTime()
        {
            InitializeComponent();
            foreach (var timeBase in Enum.GetValues(typeof(EventTimeBase)))
                cmbTimeBase.Items.Add(timeBase);
            cmbTimeBase.SelectedItem = EventTimeBase.Daily;
        }

        /// <summary>
        /// One schedule per option whose key is a period and whose value is an offset; other
        /// options are skipped.
        /// </summary>
        public static List<ScheduledTime> GetScheduleTimers(List<KeyValuePair<string, string>> options)
        {
            var schedules = new List<ScheduledTime>();
            foreach (var option in options)
            {
                EventTimeBase timeBase;
                TimeSpan offset;
                if (Enum.TryParse(option.Key, out timeBase) && TimeSpan.TryParse(option.Value, out offset))
                    schedules.Add(new ScheduledTime(timeBase, offset));
            }
            return schedules;
        }

        internal string GetValue()
        {
            return Utility.ConvertOptionsToXml(_times);
        }

        internal void SetValue(string value)
        {
            _times.Clear();
            if (!string.IsNullOrWhiteSpace(value) && value.StartsWith("<Options"))
                _times.AddRange(Utility.ConvertXmlToOptions(value));
            RefreshList();
        }

        private void RefreshList()
        {
            lstTimes.Items.Clear();
            foreach (var time in _times)
                lstTimes.Items.Add(time.Key + " at " + time.Value);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            TimeSpan offset;
            if (!TimeSpan.TryParse(txtOffset.Text, out offset))
            {
                MessageManager.Show_Warning("Enter the time as hh:mm, or d.hh:mm for a day of the week or month.");
                return;
            }
            _times.Add(new KeyValuePair<string, string>(cmbTimeBase.SelectedItem.ToString(), offset.ToString()));
            RefreshList();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstTimes.SelectedIndex < 0) return;
            _times.RemoveAt(lstTimes.SelectedIndex);
            RefreshList();
        }
    }
}
