using System;
using System.Collections.Generic;
using System.Drawing;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Domain.ConsoleDisplay;

namespace MeltaRex.Desktop.Ui.Views.Console
{
    /// <summary>
    /// The log window: lines written by the program's log, each in the colour of its category,
    /// beside the list of categories.
    /// </summary>
    public partial class UcConsoleView : MeltaRexUserControl
    {
        public UcConsoleView()
            : this(new ConsolePresenter())
        {
        }

        public UcConsoleView(ConsolePresenter presenter)
            : base(presenter)
        {
            InitializeComponent();
        }

        internal void AddFilters(List<string> categories)
        {
            lstCategories.Items.Clear();
            foreach (var category in categories) lstCategories.Items.Add(category);
        }

        internal bool IsLogDisplayInvokeRequired()
        {
            return txtConsole.InvokeRequired;
        }

        /// <summary>
        /// A line written from another thread is handed to the window's thread, which writes it.
        /// </summary>
        internal void AppendConsoleLineWithInvoke(string entry, ConsoleTypeEnum typeEnum)
        {
            txtConsole.BeginInvoke(new Action(() => ((ConsolePresenter)GetPresenter()).AddConsoleLine(entry, typeEnum)));
        }

        internal void AppendConsoleLine(string line, Color color)
        {
            txtConsole.SelectionStart = txtConsole.TextLength;
            txtConsole.SelectionLength = 0;
            txtConsole.SelectionColor = color;
            txtConsole.AppendText(line + Environment.NewLine);
            txtConsole.ScrollToCaret();
        }

        internal void ClearConsole()
        {
            txtConsole.Clear();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ((ConsolePresenter)GetPresenter()).ClearConsole();
        }
    }
}
