/*
 * Reads a comma- or tab-delimited file into a DataTable, lists each of its columns in a grid with
 * a drop-down of property types, and writes the mapped values onto matching documents in
 * DocumentList. btnBrowse_Click fills _dt and builds the grid, and btnLoadValues_Click reads the
 * choices back, so browsing must come first and the caller must set DocumentList. One column has
 * to be mapped to <Filename>; its cell picks the document by name, with or without extension
 * depending on the check box. Every other mapped, non-empty cell becomes a property value, or sets
 * the document's title or summary.
 */
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SecurityAccess.Entities;
using ZendaRex.Helper.Csv;
using ZendaRex.Helper.DateAndTime;
using ikvm.extensions;

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Views
{

	public partial class LoadIndexesFromFileView : MeltaRexDialogBox
	{
		/// <summary>
		/// Documents supplied by the caller; each data row is matched to one of these by file name.
		/// </summary>
		public List<Doc> DocumentList { get; set; }

		/// <summary>
		/// Table read from the chosen file; its column order is the grid's row order.
		/// </summary>
		public DataTable _dt { get; set; }

		public LoadIndexesFromFileView()
		{
			InitializeComponent();
			ThemeState.ThemeSettings.SetThemeForForm(this);
			// The form's binding context is made here, as .NET has made it before a drop-down cell is
			// edited: Mono makes it at the first edit, and the grid's rebinding then ends that edit.
			BindingContext = new BindingContext();
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			openFileDialog1.FileName = string.Empty;
			openFileDialog1.Filter = "Comma Delimited Files (*.csv)|*.csv|Tab Delimited Files (*.txt)|*.txt";

			if (FormManager.OpenCommonDialogInCenterOfMainForm(openFileDialog1) == DialogResult.OK)
			{
				txtFilePath.Text = openFileDialog1.FileName;

				CsvImportManager c = new CsvImportManager();

				// The extension is compared in upper case, so ".Csv" matches too; _dt is set only
				// for .csv or .txt.
				if (Path.GetExtension(openFileDialog1.FileName).ToUpper() == ".CSV")
					_dt = c.ReadCsvFileToDataTable(openFileDialog1.FileName, true);
				else if (Path.GetExtension(openFileDialog1.FileName).ToUpper() == ".TXT")
					_dt = c.ReadTabDelimitedFileToDataTable(openFileDialog1.FileName);

				BLDocumentManager m = new BLDocumentManager(DesktopContextBase.CurrentSession);
				// User-defined types fill the drop-down; from the static document-info types only
				// Document_Summary and Document_Title are taken.
				List<PropType> filterPropTypeList = m.SelectPropTypesFromCache(SecurityAccess.EnumBitAccessMaskPropertyType.View, PropType.Static_Type_Enum.ALL, null, null, PropType.EnumPropertyCategory.UserDefined);
				List<PropType> filterPropTypeSystemList = m.SelectPropTypesFromCache(SecurityAccess.EnumBitAccessMaskPropertyType.View, PropType.Static_Type_Enum.STATIC, null, null, PropType.EnumPropertyCategory.DocumentInfo);

				// Each Insert(0) goes ahead of the one before, so the final order is <Ignore>,
				// <Filename>, Document_Title, Document_Summary, then the user-defined types.
				var l = filterPropTypeSystemList.Find(val => val.Type_System_Name == "Document_Summary");
				if (l != null)
					filterPropTypeList.Insert(0, filterPropTypeSystemList.Find(val => val.Type_System_Name == "Document_Summary"));

				var t = filterPropTypeSystemList.Find(val => val.Type_System_Name == "Document_Title");
				if (t != null)
					filterPropTypeList.Insert(0, filterPropTypeSystemList.Find(val => val.Type_System_Name == "Document_Title"));

				// Ids 0 and -1 are markers read back by btnLoadValues_Click: 0 marks the file name
				// column and -1 a column to skip.
				PropType p = new PropType(DesktopContextBase.CurrentSession);
				p.Type_ID = 0;
				p.Type_Display_Name = "<Filename>";
				filterPropTypeList.Insert(0, p);
				
				p = new PropType(DesktopContextBase.CurrentSession);
				p.Type_ID = -1;
				p.Type_Display_Name = "<Ignore>";
				filterPropTypeList.Insert(0, p);


				// Both are cleared so that a second browse rebuilds the grid from scratch.
				dataGridView1.Columns.Clear();
				dataGridView1.Rows.Clear();

				DataGridViewTextBoxColumn c1 = new DataGridViewTextBoxColumn();
				c1.ReadOnly = true;
				dataGridView1.Columns.Add(c1);

				DataGridViewComboBoxColumn c2 = new DataGridViewComboBoxColumn();
				c2.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
				c2.DisplayMember = nameof(PropType.Type_Display_Name);
				c2.ValueMember = nameof(PropType.Type_ID);
				c2.DataSource = filterPropTypeList;
				dataGridView1.Columns.Add(c2);
				// Row i stands for data column i, which is why btnLoadValues_Click can use a grid
				// row index as a column index into _dt.
				foreach (DataColumn column in _dt.Columns)
				{
					int i = dataGridView1.Rows.Add();
					dataGridView1.Rows[i].Cells[0].Value = column.ColumnName;

					// A type is preselected when its display name equals the column name, ignoring
					// case; a column headed "<filename>" preselects the <Filename> entry.
					var propType = filterPropTypeList.Find(val => val != null && val.Type_Display_Name.ToUpper() == column.ColumnName.ToUpper());
					// .NET's drop-down cell holds the type's id (ValueMember); Mono's holds text (its
					// ValueType is string), the display name.
					if (propType != null)
						dataGridView1.Rows[i].Cells[1].Value = dataGridView1.Rows[i].Cells[1].ValueType == typeof(string) ? (object) propType.Type_Display_Name : propType.Type_ID;
				}
			}
		}

		private void btnLoadValues_Click(object sender, EventArgs e)
		{
			// .NET has committed the cell being edited when the grid lost the focus to this button;
			// Mono has not.
			dataGridView1.EndEdit();
			BLDocumentManager m = new BLDocumentManager(DesktopContextBase.CurrentSession);

			// Pairs of grid row index and target type; the file name entry goes first with a null
			// type, the others follow in grid order.
			List<KeyValuePair<int, PropType>> keyList = new List<KeyValuePair<int, PropType>>();
			foreach (DataGridViewRow row in dataGridView1.Rows)
			{
				object value = row.Cells[1].Value;
				// .NET's drop-down cell holds the chosen type's id, Mono's its display name: the name
				// is taken back to the id.
				PropType chosen = value is string ? ((List<PropType>)((DataGridViewComboBoxColumn)row.Cells[1].OwningColumn).DataSource).Find(val => val.Type_Display_Name == (string)value) : null;
				if (chosen != null)
					value = chosen.Type_ID;
				// A null value means no type was chosen for that column.
				if (value == null)
					continue;
				if (value.ToString() == "-1")
					continue;
				// If several rows choose <Filename>, the last one ends up at index 0 and is used
				// for matching.
				if (value.toString() == "0")
				{
					keyList.Insert(0, new KeyValuePair<int, PropType>(dataGridView1.Rows.IndexOf(row), null));
				}
				else
				{
					string propType_ID = value.toString();
					// The type is read again by its id, parsed as a short.
					PropType propType = m.Read_Document_Property_Type_ByID(short.Parse(propType_ID));
					keyList.Add(new KeyValuePair<int, PropType>(dataGridView1.Rows.IndexOf(row), propType));
				}
			}

			if (!keyList.Exists(val => val.Value == null))
			{
				MessageBox.Show("You must set a column to <filename> so it can match properties to a particular file in the add document list.");
				return;
			}
			
			// A count under two means that only the file name column is mapped.
			if(keyList.Count<2)
			{
				MessageBox.Show("Nothing to process.");
				return;
			}

			int totalRows = 0;
			// The comparison is exact and case-sensitive: with the box unchecked, a cell "report"
			// matches a document named "report.pdf".
			foreach (DataRow row in _dt.Rows)
			{
				Doc doc = null;
				if (chkMatchFilenameWithExtension.Checked)
					doc = DocumentList.Find(val => val.File_Name == row[keyList[0].Key].ToString());
				else
					doc = DocumentList.Find(val => Path.GetFileNameWithoutExtension(val.File_Name) == row[keyList[0].Key].ToString());

				if (doc == null)
					continue;


					foreach (var k in keyList)
					{
						// Index 0 is the file name column, already used for matching.
						if (keyList.IndexOf(k) == 0)
							continue;

						PropType propType = k.Value;
						string s = row[k.Key].ToString().Trim();

						// Empty or blank cells leave the document unchanged for that type.
						if (string.IsNullOrEmpty(s))
							continue;

					DateTime temp = new DateTime();

					PropValueAndType val = new PropValueAndType(DesktopContextBase.CurrentSession);
						
						// if DateTime than convert
						if (propType.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
						{
							string t = s;

							// A date of six or more characters with no '-', '/' or '\' separator
							// is read as yyyyMMdd and becomes yyyy-MM-dd before parsing. A shorter
							// one is parsed as it is.
							if(s.Length >= 6 && !s.Contains("-") && !s.Contains("/") && !s.Contains(@"\"))
							{
								// The second insert is at 7, not 6, because the first one shifted
								// the month and day by one character.
								t = t.Insert(4, "-");
								t = t.Insert(7, "-");
							}

							try
							{
								temp = DateTime.Parse(t);
							}
							catch(Exception ex)
							{
							// The continue skips only this column's value; the other columns of
							// the same row are still processed.
							MessageManager.Show_Information("Cannot load indexes for: " + doc.Original_File_Name + " error:" + ex.Message);
							continue;
							}
							
							// An existing value of this type is looked up by date; the text lookup
							// below does the same by display name.
							val = m.Read_Document_Property_Value_And_Type_ByDateTime(propType.Type_ID, temp, false, DesktopContextBase.CurrentSession.DateTime_Format);
						}
						else
						{
							val = m.Read_Document_Property_Value_And_Type_ByDisplayName(propType.Type_ID, s, false);
						}

						// When no stored value exists, a new one is built from the type, with the
						// date written in ISO 8601 form.
						if (val == null)
						{
							val = new PropValueAndType(DesktopContextBase.CurrentSession);
							val.Property_Type_Category = propType.Type_Category;
							val.Property_Type_Data_Type = propType.Type_Data_Type;
							val.Property_Type_ID = propType.Type_ID;
							val.Property_Type_Static = propType.Type_Static;
							val.Property_Type_System_Name = propType.Type_System_Name;

						if (val.Property_Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
						{
							val.Value_Display_Name = temp.ToString(DateTimeHelper.Universal_DateTime_Format_ISO8601);
							val.Value_DateTime = temp;
						}
						else
							val.Value_Display_Name = s;
					}


						// Summary and title are set on the document itself; any other value is
						// added unless the document already has the same type and display name.
						if (val.Property_Type_Category == PropType.EnumPropertyCategory.DocumentInfo && val.Property_Type_System_Name == "Document_Summary")
							doc.Document_Summary = val.Value_Display_Name;
						else if (val.Property_Type_Category == PropType.EnumPropertyCategory.DocumentInfo && val.Property_Type_System_Name == "Document_Title")
							doc.Document_Title = val.Value_Display_Name;
						else if (!doc.PropValueAndTypes.Exists(val2 => val2.Property_Type_ID == val.Property_Type_ID && val2.Value_Display_Name == val.Value_Display_Name))
							doc.AddProperty(val, true);

						// Counts each applied non-empty value, including those already present,
						// rather than data rows.
						totalRows++;
					}

			}

			MessageManager.Show_Information((totalRows) + " indexes processed.");
			// Yes tells the caller that values were loaded.
			DialogResult = DialogResult.Yes;
			Close();
		}
	}

}
