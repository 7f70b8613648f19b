// Stand-in for the CompleteDateTimePicker control (the library is not served): a text box that
// shows the date in DateFormat, or nothing for no date, beside a button that drops down a calendar.
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace CompleteDateTimePicker
{
    public class CompleteDateTimePickerControl : UserControl
    {
        protected TextBox txtDate;
        protected Button btnCalendar;
        private DateTime _value;
        private DateTime _minDate = DateTimePicker.MinimumDateTime;
        private string _dateFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

        public CompleteDateTimePickerControl()
        {
            txtDate = new TextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };
            btnCalendar = new Button { Dock = DockStyle.Right, Width = 20, Text = "\u25be", FlatStyle = FlatStyle.Flat };
            txtDate.Leave += (s, e) => ReadText();
            btnCalendar.Click += (s, e) => DropDownCalendar();
            Controls.Add(txtDate);
            Controls.Add(btnCalendar);
            Height = txtDate.PreferredHeight;
            MaxDate = DateTimePicker.MaximumDateTime;
            _value = _minDate;
        }

        public event EventHandler ValueChanged;

        /// <summary>
        /// MinDate stands for no date and shows as an empty box.
        /// </summary>
        public DateTime Value
        {
            get { return _value; }
            set
            {
                var changed = value != _value;
                _value = value;
                ShowValue();
                if (changed && ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

        public DateTime MinDate
        {
            get { return _minDate; }
            set
            {
                var wasEmpty = _value == _minDate;
                _minDate = value;
                if (wasEmpty || _value < value) Value = value;
            }
        }

        public DateTime MaxDate { get; set; }

        /// <summary>
        /// The format with what a custom date and time pattern can't hold stripped (braces, argument
        /// numbers, other text); the short date pattern when nothing is left.
        /// </summary>
        protected static string StripFormatToMakeValid(string format)
        {
            var valid = new string((format ?? "").Where(c => "dMyHhmsft/-:. ".IndexOf(c) >= 0).ToArray()).Trim(" /-:.".ToCharArray());
            return valid.Length > 0 ? valid : CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        }

        public string DateFormat
        {
            get { return _dateFormat; }
            set { _dateFormat = value; ShowValue(); }
        }

        /// <summary>
        /// A new picker starts on today's date rather than empty.
        /// </summary>
        public bool UseDefaultDateTimeControlsToToday
        {
            set { if (value && _value == _minDate) Value = DateTime.Today; }
        }

        public bool UserCanEdit
        {
            get { return !txtDate.ReadOnly; }
            set { txtDate.ReadOnly = !value; btnCalendar.Enabled = value; }
        }

        private void ShowValue()
        {
            txtDate.Text = _value == _minDate || _value == DateTime.MinValue ? string.Empty : _value.ToString(_dateFormat);
        }

        private void ReadText()
        {
            DateTime parsed;
            var text = txtDate.Text.Trim();
            if (text.Length == 0)
                Value = _minDate;
            else if ((DateTime.TryParseExact(text, _dateFormat, CultureInfo.CurrentCulture, DateTimeStyles.None, out parsed)
                      || DateTime.TryParse(text, out parsed)) && parsed >= _minDate && parsed <= MaxDate)
                Value = parsed;
            else
                ShowValue();
        }

        private void DropDownCalendar()
        {
            var calendar = new MonthCalendar { MaxSelectionCount = 1, MinDate = _minDate, MaxDate = MaxDate };
            if (_value != _minDate) calendar.SetDate(_value);
            var dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            dropDown.Items.Add(new ToolStripControlHost(calendar) { Margin = Padding.Empty, Padding = Padding.Empty });
            calendar.DateSelected += (s, e) =>
            {
                Value = e.Start.Date + _value.TimeOfDay;
                dropDown.Close();
            };
            dropDown.Show(this, new Point(0, Height));
        }
    }
}
