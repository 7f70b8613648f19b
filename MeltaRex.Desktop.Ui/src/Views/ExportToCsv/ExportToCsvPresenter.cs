/*
 * Lets the user pick a CSV path and rename or reorder columns, then exports the documents matching
 * an advanced search, one row per document. The constructor fills the form from a selection shared
 * by every instance and builds the column grid from the search's columns. Export reads that grid
 * back, queries the matching document IDs, loads each document and writes its property values
 * under the column header texts. CloseForm stores the form's choices so the next opening starts
 * from them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZendaRex.Helper.Csv;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Controls.DocList;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Managers.LoadingDialog;
using MeltaRex.Domain.AdvSearch;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SearchCriteria;

namespace MeltaRex.Desktop.Ui.Views.ExportToCsv
{
    class ExportToCsvPresenter : IExportToCsvPresenter
    {
        /// <summary>
        /// Static, so the path and header checkbox last across presenter instances for the life of
        /// the process.
        /// </summary>
        static ExportToCsvUserSelection _userSelection = new ExportToCsvUserSelection();
        private AdvSearchMaker _data;
        private UcExportToCsvView _view;
        private ExportToCsvPresenter() { }

        /// <summary>
        /// The selection is loaded before the grid is built; the grid build does nothing when data
        /// is null.
        /// </summary>
        public ExportToCsvPresenter(UcExportToCsvView view, AdvSearchMaker data)
        {
            _view = view;
            _data = data;
            LoadUserSelection();
            LoadColumnConfiguration();
        }

        public void LoadUserSelection()
        {
            _view.txtCsvPath.Text = _userSelection.txtCsvPath;
            _view.chkShowColumnHeaders.Checked = _userSelection.isChkShowColumnHeaders;
        }

        public void SaveUserSelection()
        {
            _userSelection.txtCsvPath = _view.txtCsvPath.Text;
            _userSelection.isChkShowColumnHeaders = _view.chkShowColumnHeaders.Checked;
        }

        public void Export()
        {
            // With no path the export stops silently, with no message and no progress dialog.
            if (string.IsNullOrEmpty(_view.txtCsvPath.Text)) return;
            string headerText = "";
            if (_view.chkFileHeaderText.Checked)
                headerText = _view.txtFileHeaderText.Text;

            UiProgressBar prog = new UiProgressBar();

            try
            {
                List<ColumnConfig> columnConfigs = new List<ColumnConfig>();

                int cnt = 0;
                // Each grid row gives the original name, the new name and the target position.
                // Every cell must hold a value and Column # must parse as a whole number, because
                // ToString and int.Parse run unchecked and would throw.
                foreach (DataGridViewRow row in _view.dataGridView1.Rows)
                {
                    ColumnConfig cc = new ColumnConfig();
                    cc.OriginalName = _view.dataGridView1.Rows[cnt].Cells[0].Value.ToString();
                    cc.NewName = _view.dataGridView1.Rows[cnt].Cells[1].Value.ToString();
                    cc.ColumnNumber = int.Parse(_view.dataGridView1.Rows[cnt].Cells[2].Value.ToString());
                    columnConfigs.Add(cc);
                    cnt++;
                }

                BLDocumentManager docMgr = new BLDocumentManager(DesktopContextBase.CurrentSession);
                // Both nullable flags must hold a value here, since .Value throws
                // InvalidOperationException on null.
                List<int> data = docMgr.SelectDocumentInfoIdListBySearchCriteria(this._data.criterias,
                     this._data.isAllVersions.Value, this._data.propTypeId, this._data.sortOrder,
                     this._data.isCaseSensitive.Value, false, true);
                // The return inside try still runs the finally block, so the progress bar is
                // closed even though it was never shown.
                if (data == null || data.Count == 0)
                {
                    MessageManager.Show_Information("No docs found to export");
                    return;
                }
                // The dialog's range equals the document count, and it advances once per document.
                prog.ShowLoadingDialog(data.Count, "Building csv...");

                CsvExport export = new CsvExport();
                foreach (int i in data)
                {
                    long id = i;
                    prog.Step(string.Empty);
                    Doc d = docMgr.Read_Document_Info_ByID(id, null);
                    export.AddRow();
                    foreach (ColumnHeader ch in this._data.columns)
                    {
                        ColumnTag tag = (ColumnTag) ch.Tag;
                        // A document can carry several values of the same property type, so every
                        // match is collected.
                        List<PropValueAndType> props = d.PropValueAndTypes.FindAll(val => val.Property_Type_ID == Convert.ToInt32(tag.PropType.Type_ID));
                        if (props.Count == 0)
                        {
                            // A document lacking the property still gets the column, left blank.
                            export[ch.Text] = string.Empty;
                        }
                        else
                        {
                            // Numeric, bit and date types export only the first match. Any other
                            // type joins the display names of every match with " | ".
                            switch (props[0].Property_Type_Data_Type)
                            {
                                case PropType.PropertyDataTypeEnum.BIGINT:
                                    export[ch.Text] = props[0].Value_BigInt;
                                    break;
                                case PropType.PropertyDataTypeEnum.BIT:
                                    export[ch.Text] = props[0].Value_Bit;
                                    break;
                                case PropType.PropertyDataTypeEnum.DATETIME:
                                    export[ch.Text] = props[0].Value_DateTime;
                                    break;
                                case PropType.PropertyDataTypeEnum.DECIMAL:
                                    export[ch.Text] = props[0].Value_Decimal;
                                    break;
                                case PropType.PropertyDataTypeEnum.FLOAT:
                                    export[ch.Text] = props[0].Value_Double;
                                    break;
                                case PropType.PropertyDataTypeEnum.INT:
                                    export[ch.Text] = props[0].Value_Int;
                                    break;
                                default:
                                    string values = string.Empty;
                                    props.ForEach(val => values = values + val.Value_Display_Name + " | ");
                                    // The slice drops the trailing separator: values A and B build
                                    // "A | B | ", which becomes "A | B".
                                    export[ch.Text] = values.Substring(0, values.Length - 3);
                                    break;
                            }
                        }
                    }
                    // Cancel is checked after each whole row. Returning here skips writing the
                    // file and the success message, while the finally block still closes the
                    // dialog.
                    if (prog.Cancelled) return;
                }
                // Cells are keyed by the original header text, and the grid's rename and position
                // settings go along in columnConfigs.
                export.ExportToFile(_view.chkShowColumnHeaders.Checked, _view.txtCsvPath.Text, columnConfigs, false, headerText, "");
            }
            finally 
            {
                prog.Close();
            }
            // Reached only when no exception or early return occurred.
            MessageManager.Show_Information("CSV file has been created at: " + _view.txtCsvPath.Text);
        }

        public void CloseForm()
        {
            // Saved first so the static selection holds the latest path and checkbox before the
            // form goes away.
            SaveUserSelection();
            _view.ParentForm.Close();
        }

        public void TemplateBrowse()
        {
            _view.openFileDialog1.AddExtension = true;
            _view.openFileDialog1.DefaultExt = ".csv";

            DialogResult result = FormManager.OpenCommonDialogInCenterOfMainForm(_view.openFileDialog1);
            if (result == DialogResult.OK)
            {
            }
        }

        public void Browse()
        {
            _view.saveFileDialog1.AddExtension = true;
            _view.saveFileDialog1.DefaultExt = ".csv";

            DialogResult result = FormManager.OpenCommonDialogInCenterOfMainForm(_view.saveFileDialog1);
            if (result == DialogResult.OK)
            {
                // On any result other than OK the current path is left unchanged.
                _view.txtCsvPath.Text = _view.saveFileDialog1.FileName;
            }
        }

        private void LoadColumnConfiguration()
        {
            if (_data == null) return;
            // The binding is cleared first because Rows.Clear throws while a DataGridView is
            // data-bound.
            _view.dataGridView1.DataSource = null;
            _view.dataGridView1.Rows.Clear();
            _view.dataGridView1.Columns.Clear();

            DataGridViewTextBoxColumn origColumn = new DataGridViewTextBoxColumn();
            origColumn.HeaderText = @"Original Name";
            origColumn.ReadOnly = true;
            _view.dataGridView1.Columns.Add(origColumn);

            DataGridViewTextBoxColumn newColumn = new DataGridViewTextBoxColumn();
            newColumn.HeaderText = @"New Name";
            newColumn.ReadOnly = false;
            _view.dataGridView1.Columns.Add(newColumn);

            DataGridViewTextBoxColumn columnNum = new DataGridViewTextBoxColumn();
            columnNum.HeaderText = @"Column #";
            columnNum.ReadOnly = false;
            _view.dataGridView1.Columns.Add(columnNum);

            // One row per export column, in header order. The new name starts equal to the
            // original, and Column # is the 1-based position, so the third header gets index 2 and
            // number 3.
            foreach (ColumnHeader ch in _data.columns)
            {
                int index = _view.dataGridView1.Rows.Add();
                _view.dataGridView1.Rows[index].Cells[0].Value = ch.Text;
                _view.dataGridView1.Rows[index].Cells[1].Value = ch.Text;
                _view.dataGridView1.Rows[index].Cells[2].Value = index + 1;
            }
        }
    }
}
