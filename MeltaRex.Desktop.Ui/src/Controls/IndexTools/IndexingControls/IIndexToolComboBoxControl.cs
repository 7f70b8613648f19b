/*
 * Defines the combo-box control that an index tool line hosts, including menu-item removal and
 * tooltip entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Controls.IndexTools.IndexingControls
{
    public interface IIndexToolComboBoxControl
    {
        /// <summary>
        /// Passes in the owning line, the read-only flag, a colour, and the caller's enter, key-up,
        /// resize and leave handlers.
        /// </summary>
        void Initalize(UcIndexToolLine ucIndexToolLine, bool readOnly, EventHandler viewControl_Enter, KeyEventHandler control_KeyUp, EventHandler control_Resize, EventHandler control_Leave, Color color);

        void RemoveDeleteRelationsipMenuItem();

        void RemoveDeleteIndexFromDatabaseMenuItem();

        void OpenAddToolTipWindow();
    }
}
