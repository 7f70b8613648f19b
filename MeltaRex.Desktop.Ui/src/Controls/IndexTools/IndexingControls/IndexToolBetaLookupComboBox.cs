/*
 * Edits one property value of an index tool line through a rich text lookup box inherited from the
 * infinite lookup base. It keeps no item list: whenever a value is needed, the current text is
 * looked up in the database by display name, case-insensitively, for the line's property type.
 * Initalize must run before any of these lookups, because they read the line's _propType. Context
 * menu actions go through contextMenuStrip1_ItemClicked. Most of them first turn the text into an
 * IoItemIndexValue and report "Nothing selected" when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Relational;
using MeltaRex.Desktop.Ui.Controls.IndexTools.Base;
using MeltaRex.Desktop.Ui.Controls.IndexTools.Relational;
using MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Views;

namespace MeltaRex.Desktop.Ui.Controls.IndexTools.IndexingControls
{
	public class IndexToolBetaLookupComboBox : UcInfiniteLookUpView, IIndexToolControl, IIndexToolComboBoxControl
	{
		/// <summary>
		/// SetToolTip replaces this tooltip on each refresh; Hide and Show switch its Active flag
		/// so it stays quiet while the control is hidden.
		/// </summary>
		internal ToolTip _toolTip = new ToolTip();
		/// <summary>
		/// A picture box outside this control that gets the same tooltip text, so hovering over
		/// either one shows the value's tooltip.
		/// </summary>
		private PictureBox _imgToolTip;
		/// <summary>
		/// Set by Initalize. Every text lookup reads its _propType.Type_ID, so calling one before
		/// Initalize fails on this null field.
		/// </summary>
		internal UcIndexToolLine _userControlIndexToolLine;
		public List<string> _list = new List<string>();

		public IndexToolBetaLookupComboBox(PictureBox imgToolTip, InfiniteLookUpData infiniteLookUpData) : base(infiniteLookUpData)
		{
			InitializeComponent();
			_imgToolTip = imgToolTip;
		}

		public bool HasFocus()
		{
			return base.HasFocus();
		}

		/// <summary>
		/// Enter and Resize are hooked on the control itself, but KeyUp is hooked on the inner rich
		/// text box, where typing happens. A read-only control is disabled and keeps its default
		/// back colour. Leave is hooked only when a handler is passed in.
		/// </summary>
		public void Initalize(UcIndexToolLine userControlIndexToolLine, bool readOnly, EventHandler viewControl_Enter,
			KeyEventHandler control_KeyUp, EventHandler control_Resize, EventHandler control_Leave, System.Drawing.Color color)
		{
			_userControlIndexToolLine = userControlIndexToolLine;

			Dock = DockStyle.Fill;
			Enabled = !readOnly;

			Enter += viewControl_Enter;
			richTextBox1.KeyUp += control_KeyUp;

			if (!readOnly)
				SetBackColour(color);

			Resize += control_Resize;

			if (control_Leave != null)
				Leave += control_Leave;

			// Right-clicks land on the inner text box, so it needs the same menu to show it there.
			richTextBox1.ContextMenuStrip = contextMenuStrip1;
		}

		public IoItemIndexValue GetVisibleItem()
		{
			List<IoItemIndexValue> valueList = GetItems();
			if (valueList != null && valueList.Count > 0)
				return valueList.Find(val => val.DisplayName == Text);

			return null;
		}

		public void SetItems(List<IoItemIndexValue> cacheIndexValueList, bool populateAll, int totalNumberOfProperties)
		{

		}

		/// <summary>
		/// A null item clears the text and sets the fore colour to the default Color, which is
		/// Color.Empty, so the text box uses its inherited colour again. Otherwise the colour comes
		/// from the item's sub property values.
		/// </summary>
		public void Set_Selected_Item(IoItemIndexValue item)
		{
			System.Drawing.Color foreColour = new System.Drawing.Color();
			if (item == null)
			{
				SetText(null);
			}
			else
			{
				var propValueList = item.PropValue.SubPropValues;
				foreColour = CommonFunction.GetStylingColourForListViewItem(propValueList);
				SetText(item.DisplayName);
			}
			richTextBox1.ForeColor = foreColour;
		}

		/// <summary>
		/// Blank or whitespace text gives an empty string. Other text is matched without regard to
		/// case, so typing "red" for a stored "Red" returns "Red". Text with no match comes back
		/// unchanged.
		/// </summary>
		public string GetText()
		{
			if (String.IsNullOrWhiteSpace(richTextBox1.Text))
				return String.Empty;

			PropValue propValue = GetPropertyValueByTextIgnoringCase(_userControlIndexToolLine._propType.Type_ID, richTextBox1.Text);

			if (propValue != null)
				return propValue.Value_Display_Name;

			return richTextBox1.Text;
		}

		/// <summary>
		/// Each call makes a new document manager on the current session. Callers rely on the
		/// display name matching without regard to case.
		/// </summary>
		PropValue GetPropertyValueByTextIgnoringCase(int typeId, String text) //case insensitive
		{
			var man = new BLDocumentManager(DesktopContextBase.CurrentSession);
			return man.Read_Document_Property_Value_ByDisplayName(typeId, text, false);
		}

		/// <summary>
		/// Runs the text through GetText first and then looks it up again. The result is wrapped
		/// with this line's property type, or null when the lookup finds nothing.
		/// </summary>
		public IoItemIndexValue GetCacheIndexValueByText()
		{
			PropValue propValue = GetPropertyValueByTextIgnoringCase(_userControlIndexToolLine._propType.Type_ID, GetText()); //case in sensitive

			if (propValue != null)
			{
				return new IoItemIndexValue(DesktopContextBase.CurrentSession, propValue,
					_userControlIndexToolLine._propType);
			}

			return null;
		}

		/// <summary>
		/// Uses the same text lookup as GetCacheIndexValueByText. SetToolTip and GetFirstItem both
		/// go through it.
		/// </summary>
		public IoItemIndexValue GetCacheIndexValueByItem()
		{
			return GetCacheIndexValueByText();
		}

		public void UnHookOnEnterEvent(EventHandler ev)
		{
			Enter -= ev;
		}

		public void HookOnEnterEvent(EventHandler ev)
		{
			Enter += ev;
		}

		/// <summary>
		/// Typing changes the inner rich text box, so TextChanged handlers are attached there and
		/// not to the control.
		/// </summary>
		public void UnHookOnTextChangedEvent(EventHandler ev)
		{
			richTextBox1.TextChanged -= ev;
		}

		public void HookOnTextChangedEvent(EventHandler ev)
		{
			richTextBox1.TextChanged += ev;
		}

		/// <summary>
		/// Because this method is declared with new and is not an override, a call through a
		/// base-class reference runs base.Hide and leaves the tooltip active.
		/// </summary>
		public new void Hide()
		{
			base.Hide();
			if (_toolTip != null)
				_toolTip.Active = false;
		}

		public void SetSelectedItemToFirstInList()
		{
			// Throws whenever it is called, so callers must not select by list position on this
			// control.
			throw new Exception("this should never be called");
		}

		/// <summary>
		/// An unknown id leaves the text as it is. The text is set directly, so the fore colour is
		/// not restyled the way Set_Selected_Item restyles it.
		/// </summary>
		public void SetSelectedItemById(long valueId)
		{
			var man = new BLDocumentManager(DesktopContextBase.CurrentSession);
			PropValue val = man.Read_Document_Property_Value_ByID(valueId);
			if (val == null)
				return;

			richTextBox1.Text = val.Value_Display_Name;
		}

		public void AddAndSelectValue(IoItemIndexValue newItem)
		{
			// Nothing is stored; the value is only shown and coloured.
			Set_Selected_Item(newItem);
		}

		public bool DoesDisplayNameExistNoCase(string p)
		{
			// Uses the same case-insensitive lookup as GetText, scoped to this line's property
			// type.
			if (GetPropertyValueByTextIgnoringCase(_userControlIndexToolLine._propType.Type_ID, p) == null)
				return false;

			return true;
		}

		public IoItemIndexValue GetItemByDisplayName(string displayName)
		{
			var man = new BLDocumentManager(DesktopContextBase.CurrentSession);
			// The name is used exactly as given, without the GetText normalisation.
			PropValue propValue = man.Read_Document_Property_Value_ByDisplayName(_userControlIndexToolLine._propType.Type_ID, displayName, false);

			if (propValue == null)
				return null;

			return new IoItemIndexValue(DesktopContextBase.CurrentSession, propValue, _userControlIndexToolLine._propType);
		}

		public IoItemIndexValue GetItemByValueId(int valueId)
		{
			var man = new BLDocumentManager(DesktopContextBase.CurrentSession);
			// The value is read by id alone, and the wrapper takes this line's property type.
			PropValue propValue = man.Read_Document_Property_Value_ByID(valueId);

			if (propValue == null)
				return null;

			return new IoItemIndexValue(DesktopContextBase.CurrentSession, propValue, _userControlIndexToolLine._propType);
		}

		public void ClearItems()
		{
			// Only the text is cleared; the fore colour stays as it was.
			SetText(String.Empty);
		}

		public IoItemIndexValue GetFirstItem()
		{
			return GetCacheIndexValueByItem();
		}

		public IoItemIndexValue GetFirstNonBlankItem()
		{
			return null;
		}

		public void ResetItems()
		{
		}

		public void SetText(string selectedText)
		{
			richTextBox1.Text = selectedText;
		}

		public void SetCursorToEndOfText()
		{
			richTextBox1.SelectionStart = Text.Length;
		}

		public new void SetFocus()
		{
			base.SetFocus();
		}

		public List<IoItemIndexValue> GetItems()
		{
			return new List<IoItemIndexValue>();
		}

		public void UpdateSettings(IndexToolSettingsBase settings)
		{
			// Copies only the two filter flags into the lookup data and writes the data back; no
			// other setting is applied here.
			InfiniteLookUpData data = GetLookUpData();
			data.IsFilteredByOnlyPropertiesThatAreUsed = settings.IsFilteredByOnlyPropertiesThatAreUsed;
			data.IsStartsWith = settings.IsStartsWith;
			SetLookUpData(data);
		}

		public void SelectAllText()
		{
			// Focus comes first so the selection can be seen.
			richTextBox1.Focus();
			richTextBox1.SelectAll();
		}

		#region Context Menu

		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemAddNewProperty = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemDeleteIndexFromDatabase = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemDeleteRelationship = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemPermissions = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemSetIndexGrade = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemAddToolTip = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemAddNewProperty,
            this.menuItemDeleteIndexFromDatabase,
            this.toolStripSeparator1,
            this.menuItemDeleteRelationship,
            this.menuItemPermissions,
            this.menuItemSetIndexGrade,
            this.menuItemAddToolTip});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(250, 142);
			this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
			// 
			// menuItemAddNewProperty
			// 
			this.menuItemAddNewProperty.Name = "menuItemAddNewProperty";
			this.menuItemAddNewProperty.Size = new System.Drawing.Size(249, 22);
			this.menuItemAddNewProperty.Text = "Pre-load properties";
			// 
			// menuItemDeleteIndexFromDatabase
			// 
			this.menuItemDeleteIndexFromDatabase.Name = "menuItemDeleteIndexFromDatabase";
			this.menuItemDeleteIndexFromDatabase.Size = new System.Drawing.Size(249, 22);
			this.menuItemDeleteIndexFromDatabase.Text = "Delete property";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(246, 6);
			// 
			// menuItemDeleteRelationship
			// 
			this.menuItemDeleteRelationship.Name = "menuItemDeleteRelationship";
			this.menuItemDeleteRelationship.Size = new System.Drawing.Size(249, 22);
			this.menuItemDeleteRelationship.Text = "Delete property from relationship";
			// 
			// menuItemPermissions
			// 
			this.menuItemPermissions.Name = "menuItemPermissions";
			this.menuItemPermissions.Size = new System.Drawing.Size(249, 22);
			this.menuItemPermissions.Text = "Property permissions";
			// 
			// menuItemSetIndexGrade
			// 
			this.menuItemSetIndexGrade.Name = "menuItemSetIndexGrade";
			this.menuItemSetIndexGrade.Size = new System.Drawing.Size(249, 22);
			this.menuItemSetIndexGrade.Text = "Set property rank";
			// 
			// menuItemAddToolTip
			// 
			this.menuItemAddToolTip.Name = "menuItemAddToolTip";
			this.menuItemAddToolTip.Size = new System.Drawing.Size(249, 22);
			this.menuItemAddToolTip.Text = "Add tool tip";
			// 
			// IndexToolBetaLookupComboBox
			// 
			this.ContextMenuStrip = this.contextMenuStrip1;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.IndexToolComboBox_KeyDown);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem menuItemAddNewProperty;
		private System.Windows.Forms.ToolStripMenuItem menuItemAddToolTip;
		private System.Windows.Forms.ToolStripMenuItem menuItemDeleteIndexFromDatabase;
		private System.Windows.Forms.ToolStripMenuItem menuItemDeleteRelationship;
		private System.Windows.Forms.ToolStripMenuItem menuItemPermissions;
		private System.Windows.Forms.ToolStripMenuItem menuItemSetIndexGrade;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		#endregion

		private void IndexToolComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetToolTip();
		}

		/// <summary>
		/// Each refresh clears the old tooltip's links and creates a new balloon tooltip. Text is
		/// attached only when the current text resolves to a value, using its display name as the
		/// title and an empty body when it has no tooltip. Otherwise the new tooltip has no text on
		/// either control.
		/// </summary>
		private void SetToolTip()
		{
			this._toolTip.RemoveAll();
			this._toolTip = new System.Windows.Forms.ToolTip();
			this._toolTip.ShowAlways = true;
			this._toolTip.IsBalloon = true;
			string toolTipText = String.Empty;
			string displayName = String.Empty;

			IoItemIndexValue cachedIndexValue = GetCacheIndexValueByItem();
			if (cachedIndexValue != null)
			{
				displayName = cachedIndexValue.DisplayName;
				if (!String.IsNullOrEmpty(cachedIndexValue.ToolTip))
					toolTipText = cachedIndexValue.ToolTip;

				_toolTip.ToolTipTitle = displayName;
				_toolTip.SetToolTip(this, toolTipText);
				_toolTip.SetToolTip(_imgToolTip, toolTipText);
			}
		
		}

		internal void OpenAddToolTipWindow()
		{
			IoItemIndexValue v = null;

			// Each lookup builds a new IoItemIndexValue. The edited text is therefore copied onto
			// this object and onto a second copy fetched by id, and the tooltip is then rebuilt.
			v = GetCacheIndexValueByText();
			if (v == null)
			{
				MessageManager.Show_Information("Nothing selected");
				return;
			}

			var indexValueToolTipView = new IndexValueToolTipView(new IndexValueToolTipArgs() { indexId = v.ValueId });
			// The dialog is modal, so its ToolTip is read only after it closes.
			FormManager.OpenFormDialogInCenterOfMainForm(indexValueToolTipView);
			v.ToolTip = indexValueToolTipView.ToolTip;

			IoItemIndexValue valueInItems = null;
			valueInItems = GetItemByValueId(v.ValueId);
			if (valueInItems != null)
				valueInItems.ToolTip = indexValueToolTipView.ToolTip;

			SetToolTip();
		}

		internal void OpenSetIndexGradeWindow()
		{
			// Follows the tooltip flow, with an access check before the modal grade dialog. The
			// chosen Grade is copied onto both copies of the value, and the tooltip is not
			// refreshed afterwards.
			IoItemIndexValue v = GetCacheIndexValueByText();
			if (v == null)
			{
				MessageManager.Show_Information("Nothing selected");
				return;
			}

			var blSecurity = new BLSecurityManager(DesktopContextBase.CurrentSession);
			// Rank changes are refused only when security is enabled and the user lacks ChangeIndexGrade
			// access on this value.
			if (DesktopContextBase.CurrentSession.IsSecurityEnabled && (!blSecurity.User_Has_Access_To_Property_Value(
				DesktopContextBase.CurrentSession.Current_User_ID, v.ValueId, Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyValue.ChangeIndexGrade)))
			{
				// The denial message is filled in with the value id.
				string accessDeniedMessage = String.Format(Domain.MessageStrings.Message_Access_Denied_Cannot_View_ChangeIndexGrade_On_PropertyValue, v.ValueId);
				MessageManager.Show_Information(accessDeniedMessage);
				return;
			}

			var gradeView = new SetIndexValueGradeView(new SetIndexValueGradeArgs() { indexId = v.ValueId });
			FormManager.OpenFormDialogInCenterOfMainForm(gradeView);
			v.IndexGrade = gradeView.Grade;


			IoItemIndexValue valueInItems = null;
			valueInItems = GetItemByValueId(v.ValueId);
			if (valueInItems != null)
				valueInItems.IndexGrade = gradeView.Grade;
		}

		private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			ToolStripItem menuItem = e.ClickedItem;
			// The cases match the Name strings set in InitializeComponent. Renaming a menu item
			// there needs the matching case renamed too. Unmatched names, such as the separator's,
			// do nothing.
			switch (menuItem.Name)
			{
				case "menuItemPermissions":
					OpenIndexValuePermissions();
					break;
				case "menuItemAddToolTip":
					OpenAddToolTipWindow();
					break;
				case "menuItemSetIndexGrade":
					OpenSetIndexGradeWindow();
					break;
				case "menuItemAddNewProperty":
					OpenAddNewValueWindow();
					break;
				case "menuItemDeleteRelationship":
					DeleteRelationship();
					break;
				case "menuItemDeleteIndexFromDatabase":
					DeleteFromDatabase();
					break;
			}
		}

		private void DeleteFromDatabase()
		{
			IoItemIndexValue value = GetCacheIndexValueByText();

			if (value == null)
			{
				MessageManager.Show_Information("Nothing selected");
				return;
			}

			// Only a reported success reloads the line's values and clears the text; a declined or
			// failed delete leaves everything as it was.
			if (CommonFunction.DeleteIndexValueFromDatabase(value))
			{
				_userControlIndexToolLine.PopulateAddIndexValuesForLine();
				Set_Selected_Item(null);
			}
		}

		private void DeleteRelationship()
		{
			IoItemIndexValue valueToDelete = GetCacheIndexValueByText();

			if (valueToDelete == null)
			{
				MessageManager.Show_Information("Nothing selected");
				return;
			}

			// This check comes after the value lookup, so empty text reports "Nothing selected"
			// first.
			if (!DesktopContextBase.CurrentSession.IsRelationalPropTypesEnabled)
			{
				MessageManager.Show_Information("Relational indexes are not enabled");
				return;
			}

			// Walks the parent tool's lines from last to first and collects the resolved value of
			// each relational line. This control's own line also supplies the provenance value. If
			// that line is not relational or resolves nothing, provenance stays null. Lines that
			// resolve nothing add nothing.
			List<IoItemIndexValue> indexValuesInRelationship = new List<IoItemIndexValue>();
			IoItemIndexValue indexValueToProvenance = null;
			/*get values in relationship for provenance indexvalues */

			for (int i = _userControlIndexToolLine.ParentTool.GetPresenter().GetIndexToolLines().Count - 1; i >= 0; i--)
			{
				UcIndexToolLine indexToolLine = _userControlIndexToolLine.ParentTool.GetPresenter().GetIndexToolLines()[i];
				if (!(indexToolLine is UserControlRelationalIndexToolLine))
					continue;

				IoItemIndexValue val = indexToolLine._activeToolControl.GetCacheIndexValueByText();
				if (val != null)

					if (_userControlIndexToolLine == indexToolLine)
					{
						indexValueToProvenance = val;
						indexValuesInRelationship.Add(val);
					}
					else
					{
						indexValuesInRelationship.Add(val);
					}
			}

			var deleter = new Domain.Relational.RelationshipDeleter(DesktopContextBase.CurrentSession,
				indexValueToProvenance, indexValuesInRelationship);
			deleter.Execute();

			// On success the line removes itself through ProcessRemoveClick(false).
			if (deleter.IsSuccessful)
				_userControlIndexToolLine.ProcessRemoveClick(false);
		}

		private void OpenAddNewValueWindow()
		{
			// The dialog gets this line and opens modally; nothing on this control is refreshed
			// afterwards.
			AddValueArgs args = new AddValueArgs();
			args.line = _userControlIndexToolLine;
			var addValueView = new AddValueView(args);
			FormManager.OpenFormDialogInCenterOfMainForm(addValueView);
		}

		private void OpenIndexValuePermissions()
		{
			List<object> listOfDocsOrValuesToGetPermissionsFor = new List<object>();
			IoItemIndexValue v = null;

			v = GetCacheIndexValueByText();
			if (v == null)
			{
				MessageManager.Show_Information("Nothing selected");
				return;
			}

			// The resolved value is converted to a PropValue and sent to the permissions form as
			// the only entry in an object list.
			Domain.PropValues.Entities.PropValue propValue = v.ConvertToBLDocumentPropertyValue(DesktopContextBase.CurrentSession, v.PropertyTypeId);
			listOfDocsOrValuesToGetPermissionsFor.Add(propValue);

			FormManager.OpenPermissionsForm(listOfDocsOrValuesToGetPermissionsFor, false);
		}

		internal void RemoveDeleteRelationsipMenuItem()
		{
			// Once an item is removed it can no longer be clicked, so its switch case no longer
			// runs.
			this.contextMenuStrip1.Items.Remove(menuItemDeleteRelationship);
		}

		internal void RemoveDeleteIndexFromDatabaseMenuItem()
		{
			this.contextMenuStrip1.Items.Remove(menuItemDeleteIndexFromDatabase);
		}

		#endregion

		#region Events

		private void IndexToolComboBox_KeyDown(object sender, KeyEventArgs e)
		{
			// SuppressKeyPress also marks the event handled and stops this control from raising
			// KeyPress and KeyUp for Return.
			if (e.KeyCode == Keys.Return)
				e.SuppressKeyPress = true;
		}

		#endregion

		/// <summary>
		/// These explicit interface members forward to the internal methods, so callers can reach
		/// them through IIndexToolComboBoxControl.
		/// </summary>
		void IIndexToolComboBoxControl.RemoveDeleteRelationsipMenuItem()
		{
			RemoveDeleteRelationsipMenuItem();
		}

		void IIndexToolComboBoxControl.RemoveDeleteIndexFromDatabaseMenuItem()
		{
			RemoveDeleteIndexFromDatabaseMenuItem();
		}

		void IIndexToolComboBoxControl.OpenAddToolTipWindow()
		{
			this.OpenAddToolTipWindow();
		}

		/// <summary>
		/// Mirrors Hide: a call through a base-class reference runs base.Show and does not
		/// reactivate the tooltip.
		/// </summary>
		public new void Show()
		{
			base.Show();
			if (_toolTip != null)
				_toolTip.Active = true;
		}

		public void LoadAllBetaProperties()
		{
		}
	}
}
