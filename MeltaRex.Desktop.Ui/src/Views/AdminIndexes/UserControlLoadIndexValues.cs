/*
 * Lets an administrator pick a CSV file, read it into a grid and add its first-column values to a
 * chosen user-defined property type. Browse only fills the path box. Read parses the file into _dt
 * and builds DocumentList from it. Add values walks DocumentList and inserts each value the
 * manager does not already find for that type. Add values does nothing until Read has run, since
 * DocumentList starts out null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using ZendaRex.Helper.Csv;

namespace MeltaRex.Desktop.Ui.Views.AdminIndexes
{
    /// <summary>
    /// Pre-loads the values of a property type from a CSV file: the first column of each row is a
    /// value, and the values not stored yet are added.
    /// </summary>
    public partial class UserControlLoadIndexValues : UserControl
    {
        /// <summary>
        /// The rows read from the file.
        /// </summary>
        public DataTable _dt;

        /// <summary>
        /// The values read from the file's first column, each once.
        /// </summary>
        public List<string> DocumentList { get; set; }

        public UserControlLoadIndexValues()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        private void UserControlLoadIndexValues_Load(object sender, EventArgs e)
        {
            // Load also runs inside the designer, so the guard keeps it away from the session and
            // the data layer there.
            if (DesignMode) return;
            cmbType.DisplayMember = "Type_Display_Name";
            cmbType.DataSource = new BLDocumentManager(DesktopContextBase.CurrentSession).SelectPropTypesFromCache(null, PropType.Static_Type_Enum.ALL, null, null, PropType.EnumPropertyCategory.UserDefined, false, null);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (FormManager.OpenCommonDialogInCenterOfMainForm(openFileDialog1) == DialogResult.OK)
                txtPath.Text = openFileDialog1.FileName;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtPath.Text)) return;
            _dt = new CsvImportManager().ReadCsvFileToDataTable(txtPath.Text, chkFirstRowIsHeader.Checked);
            gridValues.DataSource = _dt;
            DocumentList = new List<string>();
            foreach (DataRow row in _dt.Rows)
            {
                // Convert.ToString turns a DBNull cell into an empty string, so blank and null
                // cells are both skipped. The duplicate check is case-sensitive: "Acme" and "ACME"
                // stay as two values, while " Acme " and "Acme" become one after Trim.
                var value = Convert.ToString(row[0]).Trim();
                if (value.Length > 0 && !DocumentList.Contains(value)) DocumentList.Add(value);
            }
        }

        private void btnAddValues_Click(object sender, EventArgs e)
        {
            var type = (PropType)cmbType.SelectedItem;
            if (type == null || DocumentList == null) return;
            var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var added = 0;
            try
            {
                Cursor = Cursors.WaitCursor;
                foreach (var value in DocumentList)
                {
                    // Values the manager already finds are skipped and not counted. For a list of
                    // 5 with 2 already stored, 3 are inserted and the message reports 3.
                    if (manager.Read_Document_Property_Value_ByDisplayName(type.Type_ID, value, true) != null) continue;
                    manager.InsertPropValue(type, value);
                    added++;
                }
            }
            finally
            {
                // The cursor is reset in finally, so a failing insert still restores it, but the
                // summary below is then not shown.
                Cursor = Cursors.Default;
            }
            MessageManager.Show_Information(added + " values added to " + type.Type_Display_Name + ".");
        }
    }
}
