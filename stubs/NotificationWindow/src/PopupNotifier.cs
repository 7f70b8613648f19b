// Stand-in for NotificationWindow's PopupNotifier (the library is not served): a small window with
// a title and a text that shows at the bottom right of the screen and closes by itself.
using System.Drawing;
using System.Windows.Forms;

namespace NotificationWindow
{
    public class PopupNotifier
    {
        private const int SHOW_MILLISECONDS = 3000;

        public string TitleText { get; set; }

        public string ContentText { get; set; }

        public void Popup()
        {
            var form = new Form
            {
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.Manual,
                Size = new Size(300, 100),
                Text = TitleText
            };
            form.Controls.Add(new Label { Text = ContentText, Dock = DockStyle.Fill, Padding = new Padding(8) });
            var area = Screen.PrimaryScreen.WorkingArea;
            form.Location = new Point(area.Right - form.Width - 8, area.Bottom - form.Height - 8);
            var timer = new Timer { Interval = SHOW_MILLISECONDS };
            timer.Tick += (sender, e) =>
            {
                timer.Dispose();
                form.Close();
            };
            form.Show();
            timer.Start();
        }
    }
}
