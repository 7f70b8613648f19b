/*
 * One row of a search builder. It holds category, property, condition and value inputs on a main
 * line, plus an optional end-date line and an optional "Details" sub-property line. The
 * constructor swaps the designer's value lookups for ones built from the search settings and wires
 * the combos. Their selection changes are re-raised as public events. The internal methods then
 * pick which input is visible and grow or shrink Height by hand as the extra lines appear. Because
 * Height is kept in step with panel visibility, each show or hide first checks the current Visible
 * state, so repeated calls do not add or subtract the same height twice. The value lookups ask the
 * owning search view's presenter for the current criteria whenever the user changes lookup data.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.Windows.Forms;
using ZendaRex.Helper.DateAndTime;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Controls;
using MeltaRex.Desktop.Ui.Controls.IndexTools;
using MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.PropCategory;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Domain;
using MeltaRex.Domain.Relational;
using MeltaRex.Domain.SearchCriteria;
using WeifenLuo.WinFormsUI.Docking;
using Point = System.Drawing.Point;


namespace MeltaRex.Desktop.Ui.Views.Search.SearchCriteria
{
    public partial class UcSearchCriteria : UserControl
    {
        /// <summary>
        /// Starting height of the row: the 14-pixel join-operation strip plus the 23-pixel main
        /// criteria line (14 + 23 = 37). Each extra 23-pixel line adds to this, so with the
        /// sub-property line shown the row is 60, and with both extra lines shown it is 83.
        /// </summary>
        private readonly int originalHeight = 37;

        DateTime GetThisWeekEndDate;
        public DateTime GetThisMonthEndDate { get; set; }
        public DateTime GetThisYearEndDate { get; set; }

        /// <summary>
        /// Join operation passed to the constructor. The label shows its name, or nothing for NONE.
        /// </summary>
        internal MeltaRex.Domain.SearchCriteria.SearchCriteria.EnumJoinOperation JoinOperation;

        /// <summary>
        /// Owning search view. GetUserChangesInfiniteLookUpData goes through it to reach the search
        /// presenter.
        /// </summary>
        internal UcSearchView _view;

        /// <summary>
        /// Builds the row in its collapsed state, with only the join strip and main line visible,
        /// and wires the value lookups to the given settings. The caller must pass a non-null view
        /// and settings; settings is read straight away.
        /// </summary>
        public UcSearchCriteria(MeltaRex.Domain.SearchCriteria.SearchCriteria.EnumJoinOperation joinOperation, UcSearchView view, IndexToolSearchSettings settings)
        {
            // Must run first, because every following line reads or replaces controls that the
            // designer code creates.
            InitializeComponent();

            ((ThemeSettingsV001)ThemeState.ThemeSettings).SetThemeForUc(this);

            _view = view;

            JoinOperation = joinOperation;

            // Shrinks the 83-pixel designer size to 37, hiding the space of the initially hidden
            // end-date and sub-property lines. ShowSubPropertyPanel and ChangeDateVisibility later
            // add their heights back.
            Height = originalHeight;

            if (joinOperation == MeltaRex.Domain.SearchCriteria.SearchCriteria.EnumJoinOperation.NONE)
                lblJoinOperation.Text = "";
            else
                lblJoinOperation.Text = joinOperation.ToString();

            // The designer's cmbValue is removed from the panel and replaced by a lookup
            // constructed with valueData, because the lookup takes its data in the constructor.
            // The replacement gets the same dock, margin, name and tab index by hand.
            pnlSearchCrtieria.Controls.Remove(cmbValue);
            InfiniteLookUpData valueData = new InfiniteLookUpData();
            valueData.IsStartsWith = settings.IsStartsWith;
            valueData.IsFilteredByOnlyPropertiesThatAreUsed = true;
            valueData.AddDefinedAndNotDefined = true;
            // Only the main value lookup is marked auto-relational. The sub-property lookup below
            // leaves this unset.
            valueData.IsAutoRelational = true;
            // Both lookups share one handler. The handler tells them apart by the sender.
            valueData.GetUserChangesInfiniteLookUpData += new EventHandler(GetUserChangesInfiniteLookUpData);
            cmbValue = new Controls.InfiniteLookUp.Base.UcInfiniteLookUpView(valueData);
            cmbValue.BackColor = System.Drawing.SystemColors.Window;
            cmbValue.Dock = DockStyle.Fill;
            cmbValue.Margin = new Padding(3, 9, 3, 3);
            cmbValue.Name = "cmbValue";
            cmbValue.TabIndex = 5;
            // The three main-line combos are subscribed here rather than in the designer code.
            // Their handlers forward to the public events declared further down.
            cmbCondition.SelectedIndexChanged += new EventHandler(cmbCondition_SelectedIndexChanged);
            cmbPropertyType.SelectedIndexChanged += new EventHandler(cmbPropertyType_SelectedIndexChanged);
            cmbPropertyCategory.SelectedIndexChanged += new EventHandler(cmbPropertyCategory_SelectedIndexChanged);
            pnlSearchCrtieria.Controls.Add(cmbValue);
            // Docking lays out controls from the back of the z-order forward. Bringing the
            // Fill-docked lookup to the front makes it take only the space left after the
            // Left-docked remove button and combos.
            cmbValue.BringToFront();

            // Same replacement for the sub-property value lookup, without the auto-relational
            // flag. It is added back to pnlSubProperty and brought to front for the same docking
            // reason.
            pnlSubProperty.Controls.Remove(cmbSubPropertyValue);
            InfiniteLookUpData subPropertyValueData = new InfiniteLookUpData();
            subPropertyValueData.IsStartsWith = settings.IsStartsWith;
            subPropertyValueData.IsFilteredByOnlyPropertiesThatAreUsed = true;
            subPropertyValueData.AddDefinedAndNotDefined = true;
            subPropertyValueData.GetUserChangesInfiniteLookUpData += new EventHandler(GetUserChangesInfiniteLookUpData);
            cmbSubPropertyValue = new Controls.InfiniteLookUp.Base.UcInfiniteLookUpView(subPropertyValueData);
            cmbSubPropertyValue.BackColor = System.Drawing.SystemColors.Window;
            cmbSubPropertyValue.Dock = DockStyle.Fill;
            cmbSubPropertyValue.Margin = new Padding(3, 9, 3, 3);
            cmbSubPropertyValue.Name = "cmbSubPropertyValue";
            cmbSubPropertyValue.TabIndex = 11;
            cmbSubPropertyCondition.SelectedIndexChanged += new EventHandler(cmbSubPropertyCondition_SelectedIndexChanged);
            cmbSubPropertyType.SelectedIndexChanged += new EventHandler(cmbSubPropertyType_SelectedIndexChanged);
            pnlSubProperty.Controls.Add(cmbSubPropertyValue);
            cmbSubPropertyValue.BringToFront();
        }

        /// <summary>
        /// Raised by either value lookup when the user changes its lookup data. The sender must be
        /// a UcInfiniteLookUpView, because it is cast without a check. The presenter is asked for
        /// the search criteria built from just that lookup and this row. The result is pushed back
        /// into the same lookup, so its suggestions reflect the other criteria in the search.
        /// </summary>
        private void GetUserChangesInfiniteLookUpData(object sender, EventArgs e)
        {
            ((Controls.InfiniteLookUp.Base.UcInfiniteLookUpView)sender).UpdateUserChangesInfiniteLookUpData(_view.GetSearchPresenter().GetSearchCriterias(new List<Controls.InfiniteLookUp.Base.UcInfiniteLookUpView>() { (Controls.InfiniteLookUp.Base.UcInfiniteLookUpView)sender }, this));
        }

        /// <summary>
        /// Raised when the remove button is clicked, with the button as sender. The row does not
        /// remove itself.
        /// </summary>
        public event EventHandler BtnRemove_Clicked;
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (BtnRemove_Clicked != null)
            {
                BtnRemove_Clicked(sender, e);
            }
        }

        /// <summary>
        /// Each SelectedIndexChanged wrapper below re-raises the inner combo's event, keeping the
        /// combo as sender. Nothing happens when no handler is attached.
        /// </summary>
        public event EventHandler CmbPropertyCategory_SelectedIndexChanged;
        private void cmbPropertyCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbPropertyCategory_SelectedIndexChanged != null)
            {
                CmbPropertyCategory_SelectedIndexChanged(sender, e);
            }
        }
        public event EventHandler CmbPropertyType_DropDown;
        public event EventHandler CmbPropertyType_TextChanged;

        public event EventHandler CmbPropertyType_SelectedIndexChanged;
        private void cmbPropertyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbPropertyType_SelectedIndexChanged != null)
            {
                CmbPropertyType_SelectedIndexChanged(sender, e);
            }
        }

        public event EventHandler CmbSubPropertyType_SelectedIndexChanged;
        private void cmbSubPropertyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbSubPropertyType_SelectedIndexChanged != null)
            {
                CmbSubPropertyType_SelectedIndexChanged(sender, e);
            }
        }

        public event EventHandler CmbCondition_SelectedIndexChanged;
        private void cmbCondition_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (CmbCondition_SelectedIndexChanged != null)
            {
                CmbCondition_SelectedIndexChanged(sender, e);
            }
        }

        public event EventHandler CmbSubPropertyCondition_SelectedIndexChanged;
        private void cmbSubPropertyCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbSubPropertyCondition_SelectedIndexChanged != null)
            {
                CmbSubPropertyCondition_SelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// Fills the category combo on Load. The session's categories come first, then Notes, then
        /// the full-text entries when the server supports them, then the two saved-search entries.
        /// The LicenseKey entry is removed last, so it is dropped even if the session list contains
        /// it. The list is bound as an array whose Key is the byte category value and whose Value
        /// is the displayed text.
        /// </summary>
        private void UserControl_SearchCriteria_Load(object sender, EventArgs e)
        {
            cmbPropertyCategory.DisplayMember = "Value";
            cmbPropertyCategory.ValueMember = "Key";

            var cmbPropertyCategoryData = new List<KeyValuePair<byte, string>>();
            cmbPropertyCategoryData.AddRange(DesktopContextBase.CurrentSession.Document_Property_Type_Category_List);
            cmbPropertyCategoryData.Add(new KeyValuePair<byte, string>((byte)PropCategoryEnums.EnumSearchPropertyCategory.Notes, "Notes"));
            // Only AdvancedServerWithFullTextInstalled adds the All Indexes, File Contents and
            // Everywhere entries. ServerWithFullTextInstalled, and any other value, adds nothing.
            if ((DesktopContextBase.CurrentSession.SqlFullTextInstalled == ZendaRex.Helper.Sql.SqlEnums.EnumSqlInstalled.ServerWithFullTextInstalled))
            {
                //nothing, as its default.
            }
            else if ((DesktopContextBase.CurrentSession.SqlFullTextInstalled == ZendaRex.Helper.Sql.SqlEnums.EnumSqlInstalled.AdvancedServerWithFullTextInstalled))
            {
                //can search all, file and everywhere
                cmbPropertyCategoryData.Add(new KeyValuePair<byte, string>((byte)PropCategoryEnums.EnumSearchPropertyCategory.AllIndexes, "All Indexes"));
                cmbPropertyCategoryData.Add(new KeyValuePair<byte, string>((byte)PropCategoryEnums.EnumSearchPropertyCategory.FileContents, "File Contents"));
                cmbPropertyCategoryData.Add(new KeyValuePair<byte, string>((byte)PropCategoryEnums.EnumSearchPropertyCategory.Everywhere, "Everywhere"));
            }
            cmbPropertyCategoryData.Add(new KeyValuePair<byte, string>((byte)PropCategoryEnums.EnumSearchPropertyCategory.MySavedSearches, "My Searches"));
            cmbPropertyCategoryData.Add(new KeyValuePair<byte, string>((byte)PropCategoryEnums.EnumSearchPropertyCategory.SharedSavedSearches, "Shared Searches"));
            //remove license key
            cmbPropertyCategoryData.RemoveAll(val => val.Key == (byte)PropCategoryEnums.EnumSearchPropertyCategory.LicenseKey);
            cmbPropertyCategory.DataSource = cmbPropertyCategoryData.ToArray();

            // The three date pickers use the session's date format and start at midnight today.
            // For example, at 14:30 the value is today at 00:00:00.
            dtpDate.CustomFormat = DesktopContextBase.CurrentSession.DateTime_Format;
            dtpDate.Format = DateTimePickerFormat.Custom;
            dtpDate.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

            dtpBetweenEnd.CustomFormat = DesktopContextBase.CurrentSession.DateTime_Format;
            dtpBetweenEnd.Format = DateTimePickerFormat.Custom;
            dtpBetweenEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

            dtpDetailsDate.CustomFormat = DesktopContextBase.CurrentSession.DateTime_Format;
            dtpDetailsDate.Format = DateTimePickerFormat.Custom;
            dtpDetailsDate.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
        }

        /// <summary>
        /// Applies the date logic to both lines. The sub-property line passes no end picker,
        /// end-date panel or expiry controls. It therefore only swaps its value lookup and date
        /// picker, and it never changes Height.
        /// </summary>
        internal void ChangeDateVisibility()
        {
            ChangeDateVisibility(cmbCondition, cmbPropertyType, cmbValue, dtpDate, dtpBetweenEnd, pnlSearchCriterianDateBetween, userControlSelectExpiry1, userControlSelectExpiryWithDate1);
            ChangeDateVisibility(cmbSubPropertyCondition, cmbSubPropertyType, cmbSubPropertyValue, dtpDetailsDate, null, null, null, null);
        }

        /// <summary>
        /// Grows the row by the sub-property line's height only when the line is hidden, so a
        /// second call leaves Height unchanged.
        /// </summary>
        internal void ShowSubPropertyPanel()
        {
            if (!(pnlSubProperty.Visible))
            {
                Height += pnlSubProperty.Height;
                pnlSubProperty.Show();
            }
        }

        internal bool IsSubPropertyPanelVisible()
        {
            return pnlSubProperty.Visible;
        }

        /// <summary>
        /// Always hides the details date picker, even when the line is already hidden. The height
        /// is taken back only if the line was visible.
        /// </summary>
        internal void HideSubPropertyPanel()
        {
            dtpDetailsDate.Visible = false;
            if (pnlSubProperty.Visible)
            {
                Height -= pnlSubProperty.Height;
                pnlSubProperty.Hide();
            }
        }

        /// <summary>
        /// Binds the sub-property type combo to the given list, showing each item's
        /// Type_Display_Name. DisplayMember is set before DataSource so the items display by that
        /// name from the start.
        /// </summary>
        internal void PopulateSubPropTypeCombo(List<MeltaRex.Domain.PropTypes.PropType> propertyList)
        {
            cmbSubPropertyType.DisplayMember = "Type_Display_Name";
            cmbSubPropertyType.DataSource = propertyList;
        }

        /// <summary>
        /// Chooses between the value lookup and the date inputs for one line. A date input is used
        /// when the selected property is a DATETIME PropType, when it is the notes "Date created"
        /// entry, or when the condition text is one of the date or EXPIRED conditions listed below.
        /// For example, a DATETIME property with "BETWEEN" hides the lookup and sets the pickers to
        /// today's start and end. It then shows the end-date panel and adds its 23 pixels to
        /// Height.
        /// </summary>
        private void ChangeDateVisibility(ComboBox conditionCombo, ComboBox propertyTypeCombo, Controls.InfiniteLookUp.Base.UcInfiniteLookUpView valueCombo, DateTimePicker dateTimePicker, DateTimePicker dateTimePickerBetweenEnd, Panel dateBetweenPanel, UcSelectExpiry expiryControl, UcSelectExpiryWithDate expiryControlWithDate)
        {
            // Both expiry controls are reset to hidden on every call, and a later branch shows the
            // one the current condition still needs.
            if (expiryControl != null)
                expiryControl.Visible = false;
            if (expiryControlWithDate != null)
                expiryControlWithDate.Visible = false;

            bool usesDateControl = false;

            if ((propertyTypeCombo.SelectedItem) is MeltaRex.Domain.PropTypes.PropType)
            {
                if (((MeltaRex.Domain.PropTypes.PropType)(propertyTypeCombo.SelectedItem)).Type_Data_Type == MeltaRex.Domain.PropTypes.PropType.PropertyDataTypeEnum.DATETIME)
                {
                    usesDateControl = true;
                }
            }
            else if ((propertyTypeCombo.SelectedItem) is Ui.Managers.NotesSearchPropType)
            {
                if (((Ui.Managers.NotesSearchPropType)(propertyTypeCombo.SelectedItem)).Name == "Date created")
                {
                    usesDateControl = true;
                }
            }

            // The condition strings tested in the branches below, such as "TODAY", "EXPIRING ON"
            // or "ALL EXPIRED TODAY", are not in this list. Those branches are reached only when
            // the property type has already set usesDateControl.
            if (("DATE>" == conditionCombo.Text) || ("DATE=" == conditionCombo.Text) 
                || ("DATE<" == conditionCombo.Text) || ("DATE<" == conditionCombo.Text) || ("DATE>=" == conditionCombo.Text) 
                || ("DATE<=" == conditionCombo.Text) || ("BETWEEN" == conditionCombo.Text) 
                || ("EXPIRED ON" == conditionCombo.Text) 
                || ("EXPIRED AFTER" == conditionCombo.Text) 
                || ("EXPIRED BEFORE" == conditionCombo.Text)
                || ("EXPIRED TODAY" == conditionCombo.Text)
                || ("EXPIRED THIS WEEK" == conditionCombo.Text)
                || ("EXPIRED THIS MONTH" == conditionCombo.Text)
                || ("EXPIRED THIS YEAR" == conditionCombo.Text))
                usesDateControl = true;

            bool isDateBetween = false;
            bool isExpiryDateNonSelectionDate = false;
            bool isExpiryDateSelectionDate = false;
            
            // In a date case the picker is shown first. Branches for conditions that need no typed
            // date then hide it again. The expiry branches also record which expiry control to
            // show once the panel checks below have run.
            if (usesDateControl) {
                    valueCombo.Visible = false;
                dateTimePicker.Visible = true;

                if ("BETWEEN" == conditionCombo.Text)
                {
                    isDateBetween = true;
                    dateTimePicker.Value = DateTimeHelper.GetTodayStartDate(null);
                    dateTimePickerBetweenEnd.Value = DateTimeHelper.GetTodayEndDate(null);
                }
                else if ("TODAY" == conditionCombo.Text)
                {
                    dateTimePicker.Visible = false;
                }
                    else if ("THIS WEEK" == conditionCombo.Text)
                {
                    dateTimePicker.Visible = false;
                }
                    else if ("THIS MONTH" == conditionCombo.Text)
                {
                    dateTimePicker.Visible = false;
                }
                    else if ("THIS YEAR" == conditionCombo.Text)
                {
                    dateTimePicker.Visible = false;
                }
                else if ("EXPIRING ON" == conditionCombo.Text) //BEGIN:  Expiry
                {
                    dateTimePicker.Visible = false;

                    isExpiryDateSelectionDate = true;
                }
                else if ("EXPIRING AFTER" == conditionCombo.Text)
                {
                    dateTimePicker.Visible = false;

                    isExpiryDateSelectionDate = true;
                }
                else if ("EXPIRING BEFORE" == conditionCombo.Text)
                {
                    dateTimePicker.Visible = false;

                    isExpiryDateSelectionDate = true;
                }
                else if ("ALL EXPIRED ON" == conditionCombo.Text)
                {
                    dateTimePicker.Visible = false;

                    isExpiryDateSelectionDate = true;
                }
                else if ("ALL EXPIRED AFTER" == conditionCombo.Text)
                {
                    dateTimePicker.Visible = false;

                    isExpiryDateSelectionDate = true;
                }
                else if ("ALL EXPIRED BEFORE" == conditionCombo.Text)
                {
                    dateTimePicker.Visible = false;

                    isExpiryDateSelectionDate = true;
                }
                else if ("EXPIRING TODAY" == conditionCombo.Text)
                {
                    dateTimePicker.Visible = false;

                    isExpiryDateNonSelectionDate = true;
                }
                else if ("EXPIRING THIS WEEK" == conditionCombo.Text)
                {
                    dateTimePicker.Visible = false;

                    isExpiryDateNonSelectionDate = true;
                }
                else if ("EXPIRING THIS MONTH" == conditionCombo.Text)
                {
                    dateTimePicker.Visible = false;

                    isExpiryDateNonSelectionDate = true;
                }
                else if ("EXPIRING THIS YEAR" == conditionCombo.Text)
                {
                    dateTimePicker.Visible = false;

                    isExpiryDateNonSelectionDate = true;
                }
                else if ("ALL EXPIRED TODAY" == conditionCombo.Text)
                {
                    dateTimePicker.Visible = false;

                    isExpiryDateNonSelectionDate = true;
                }
                else if ("ALL EXPIRED THIS WEEK" == conditionCombo.Text)
                {
                    dateTimePicker.Visible = false;

                    isExpiryDateNonSelectionDate = true;
                }
                else if ("ALL EXPIRED THIS MONTH" == conditionCombo.Text)
                {
                    dateTimePicker.Visible = false;

                    isExpiryDateNonSelectionDate = true;
                }
                else if ("ALL EXPIRED THIS YEAR" == conditionCombo.Text)//END: Expiry
                {
                    dateTimePicker.Visible = false;

                    isExpiryDateNonSelectionDate = true;
                }
            }
            else
            {
                // A non-date case shows the value lookup and hides the picker. It also drops the
                // end-date panel further down, if that panel was visible.
                valueCombo.Visible = true;
                dateTimePicker.Visible = false;

            }
            // The sub-property call passes a null panel. It stops here, after toggling only its
            // lookup and picker.
            if (dateBetweenPanel == null)
                return;

            if (isDateBetween)
            {
                // The end picker sits inside the end-date panel, and a child reports not visible
                // while its parent is hidden. This check therefore tracks the panel, so its height
                // is added at most once.
                if(!dateTimePickerBetweenEnd.Visible)
                {
                    Height += dateBetweenPanel.Height;
                    dateBetweenPanel.Visible = true;
                }
            }
            else if (isExpiryDateNonSelectionDate)
            {
                // Expiry conditions with a fixed period, such as "EXPIRING THIS WEEK", hide the
                // end-date panel and show the expiry control without a date.
                if (dateBetweenPanel.Visible)
                {
                    Height -= dateBetweenPanel.Height;
                    dateBetweenPanel.Visible = false;
                }

                if (expiryControl != null)
                {
                    expiryControl.Visible = true;
                    pnlSearchCrtieria.Height = 500;
                }

            }
            else if (isExpiryDateSelectionDate)
            {
                // Expiry conditions relative to a chosen date, such as "EXPIRING BEFORE", show the
                // expiry control that includes a date instead.
                if (dateBetweenPanel.Visible)
                {
                    Height -= dateBetweenPanel.Height;
                    dateBetweenPanel.Visible = false;
                }

                if (expiryControlWithDate != null)
                {
                    expiryControlWithDate.Visible = true;
                    pnlSearchCrtieria.Height = 500;
                }
            }
            else
            {
                if (dateBetweenPanel.Visible)
                {
                    Height -= dateBetweenPanel.Height;
                    dateBetweenPanel.Visible = false;
                }
            }
        }

        /// <summary>
        /// This method only ever hides the value lookups. A later ChangeDateVisibility call with a
        /// non-date condition makes them visible again, so this has to run after it.
        /// </summary>
        internal void ChangeDuplicateVisiblity()
        {
            if ("DUPLICATES" == cmbCondition.Text)
                cmbValue.Visible = false;
            if ("DUPLICATES" == cmbSubPropertyCondition.Text)
                cmbSubPropertyValue.Visible = false;
        }

        /// <summary>
        /// In CSV mode the file button takes the value lookup's place. Nothing here hides the
        /// button again when the condition changes.
        /// </summary>
        public void ChangeCSVFilterVisiblity()
        {
            if ("CSV Filter" == cmbCondition.Text)
            {
                cmbValue.Visible = false;
                loadCSVFile.Visible = true;
            }
        }

        /// <summary>
        /// Copies the starts-with and used-properties-only flags into both lookups through a get,
        /// modify and set round trip. The other flags set in the constructor are left as they are.
        /// </summary>
        public void UpdateSettings(IndexToolSearchSettings settings)
        {
            InfiniteLookUpData tempData = cmbValue.GetLookUpData();
            tempData.IsFilteredByOnlyPropertiesThatAreUsed = settings.IsFilteredByOnlyPropertiesThatAreUsed;
            tempData.IsStartsWith = settings.IsStartsWith;
            cmbValue.SetLookUpData(tempData);

            InfiniteLookUpData tempData2 = cmbSubPropertyValue.GetLookUpData();
            tempData2.IsFilteredByOnlyPropertiesThatAreUsed = settings.IsFilteredByOnlyPropertiesThatAreUsed;
            tempData2.IsStartsWith = settings.IsStartsWith;
            cmbSubPropertyValue.SetLookUpData(tempData2);
        }

        /// <summary>
        /// Lets the user pick a .csv file, centred on the main form. The chosen path is written
        /// into the hidden value lookup's Text, so the path is what the criterion carries. If the
        /// file is locked, an information message is shown and the previous value is kept.
        /// Cancelling the dialog changes nothing.
        /// </summary>
        private void loadCSVFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog csvDialog = new OpenFileDialog();
            csvDialog.FileName = string.Empty;
            csvDialog.Filter = "Comma Delimited Files (*.csv)|*.csv";

            if (FormManager.OpenCommonDialogInCenterOfMainForm(csvDialog) == DialogResult.OK)
            {
                if (CommonFunction.IsFileLocked(csvDialog.FileName))
                {
                    MessageManager.Show_Information("CSV File is currently in use. Please close the csv and reload into the search.");
                }
                else
                    this.cmbValue.Text = csvDialog.FileName;
            }
        }
    }
}
