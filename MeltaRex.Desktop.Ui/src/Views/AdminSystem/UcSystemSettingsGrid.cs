/*
 * Shows system information keys in a two-column grid and writes back only the values that were
 * changed. LoadSettings reads each key from the database, adds one row per key tagged with that
 * key, and records the shown value in _loadedValues. SaveSettings compares each row with that
 * record, saves the rows that differ, then reloads the session's cached system information.
 * LoadSettings must run first, since every row's key has to be in _loadedValues.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SystemInfo;

namespace MeltaRex.Desktop.Ui.Views.AdminSystem
{
    /// <summary>
    /// Edits a set of system-wide settings, one row each: flags as check boxes, the others as text.
    /// Save writes only the settings that were changed, so a setting that was never stored stays
    /// unset.
    /// </summary>
    public partial class UcSystemSettingsGrid : UserControl
    {
        /// <summary>
        /// The value each row showed when loaded or last saved, in the same string form
        /// SaveSettings produces, keyed by setting; matching it is what lets unchanged rows skip
        /// the write.
        /// </summary>
        private readonly Dictionary<EnumSystemInformationKey, string> _loadedValues = new Dictionary<EnumSystemInformationKey, string>();

        public UcSystemSettingsGrid()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        /// <summary>
        /// Shows the settings as stored in the database.
        /// </summary>
        internal void LoadSettings(IEnumerable<EnumSystemInformationKey> flags, IEnumerable<EnumSystemInformationKey> texts)
        {
            var manager = new BLSystemInformationManager(DesktopContextBase.CurrentSession);
            gridSettings.Rows.Clear();
            _loadedValues.Clear();
            foreach (var key in flags)
            {
                bool isSet;
                // A missing record or an unparsable value leaves isSet false, so the box shows
                // unticked and "False" is recorded; a stored "yes" therefore stays as it is unless
                // the box is changed.
                bool.TryParse(manager.Read_System_Information_ByKey_FromDb(key)?.Information_Value, out isSet);
                AddRow(key, new DataGridViewCheckBoxCell { Value = isSet }, isSet.ToString());
            }
            foreach (var key in texts)
            {
                // A missing record shows as an empty string, which is also recorded, so leaving
                // the cell empty writes nothing.
                var value = manager.Read_System_Information_ByKey_FromDb(key)?.Information_Value ?? string.Empty;
                AddRow(key, new DataGridViewTextBoxCell { Value = value }, value);
            }
        }

        private void AddRow(EnumSystemInformationKey key, DataGridViewCell valueCell, string loadedValue)
        {
            // The key rides in the row's Tag, so SaveSettings gets it back without parsing the
            // name in the first column.
            var row = new DataGridViewRow { Tag = key };
            row.Cells.Add(new DataGridViewTextBoxCell { Value = key.ToString() });
            row.Cells.Add(valueCell);
            gridSettings.Rows.Add(row);
            _loadedValues[key] = loadedValue;
        }

        internal void SaveSettings()
        {
            // Commits a cell still being edited, so a value just typed or ticked is read below
            // instead of the old one.
            gridSettings.EndEdit();
            var manager = new BLSystemInformationManager(DesktopContextBase.CurrentSession);
            foreach (DataGridViewRow row in gridSettings.Rows)
            {
                var key = (EnumSystemInformationKey)row.Tag;
                // Check boxes become "True" or "False", the same form bool.ToString gave at load;
                // text cells go through Convert.ToString, which turns a null cell value into an
                // empty string.
                var value = row.Cells[1] is DataGridViewCheckBoxCell
                                ? Convert.ToBoolean(row.Cells[1].Value).ToString()
                                : Convert.ToString(row.Cells[1].Value);
                if (value == _loadedValues[key]) continue;
                manager.Save_System_Information(key, value);
                // Updating the record means a second Save with no edits in between writes nothing.
                _loadedValues[key] = value;
            }
            // Reloads the session's cached system information so later reads see the new values;
            // this runs even when no row changed.
            DesktopContextBase.CurrentSession.SqlDataCache.LoadSystemInformation();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveSettings();
            MessageManager.Show_Information("Settings saved.");
        }
    }
}
