/*
 * One row of a property editor. The left half of a split panel shows the property's name, and the
 * right half holds an input control chosen from the property's data type. For TEXT, USER_LIST,
 * GROUP_LIST, BIT and DATETIME the row builds two stacked controls: an "add" control for typing a
 * new value and a "view" control showing the values already on the documents. RowMode (Add, View,
 * Various) decides which control is in front and what leaving, adding and removing do. Entered
 * values are looked up or inserted through BLDocumentManager and PropValueInserter, attached to
 * every document held by ParentTool's presenter, optionally passed to workflow triggers, and
 * auto-saved; Load_ComboCell then re-reads the first document and rebuilds the row's state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZendaRex.Helper.List;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Controls.IndexTools.Base;
using MeltaRex.Desktop.Ui.Controls.IndexTools.IndexingControls;
using MeltaRex.Desktop.Ui.Controls.IndexTools.Relational;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock;
using MeltaRex.Desktop.Ui.Managers.Workflow.Engine;
using MeltaRex.Desktop.Ui.Managers.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.Desktop.Ui.Views;
using MeltaRex.Desktop.Ui.Views.DocProps;
using MeltaRex.Domain;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValueState;
using MeltaRex.Domain.PropValues;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.UseCase;
using MeltaRex.Domain.Relational;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Desktop.Ui.Controls.IndexTools;
using MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base;
using ZendaRex.Helper.DateAndTime;
using ikvm.extensions;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Properties;

namespace MeltaRex.Desktop.Ui.Controls.IndexTools
{
    public partial class UcIndexToolLine : UserControl
    {
        /// <summary>
        /// Balloon tooltip on the name label. SetToolTip clears and refills it, so the same
        /// instance is reused when the description is edited.
        /// </summary>
        private readonly ToolTip _toolTipPropType = new ToolTip();
        /// <summary>
        /// Input control used while RowMode is Add. It is only assigned for TEXT, USER_LIST,
        /// GROUP_LIST, BIT and DATETIME; the other types have a single text box reached through
        /// _activeToolControl, and this stays null.
        /// </summary>
        internal readonly IIndexToolControl _addIndexToolControl;
        /// <summary>
        /// Control listing the values already on the documents. It is assigned for the same five
        /// data types as the add control and stays null for the rest.
        /// </summary>
        internal readonly IIndexToolControl _viewIndexToolControl;
        /// <summary>
        /// The control in front that receives input and back colour. SetRowToFilledMode and
        /// SetRowToEmptyMode swap it between the view and add controls for the two-control types.
        /// For single-control types it always stays the one text box.
        /// </summary>
        internal IIndexToolControl _activeToolControl;

        /// <summary>
        /// Back colour applied by SetRowToFilledMode once the row shows values (View mode).
        /// </summary>
        private Color _filledBackColour = Color.White;
        /// <summary>
        /// Back colour for Add (empty) mode. The constructor replaces this initial value with the
        /// result of GetBackColorForEmptyMode.
        /// </summary>
        private Color _emptyBackColour = Color.FromArgb(255, 173, 206, 249);
        
        internal bool IsReadOnly { get; set; }
        /// <summary>
        /// The constructor only sets this for TEXT, USER_LIST and GROUP_LIST. For every other type
        /// it keeps its default false, so Add_Item and Add_Combo_Item skip the locked-value check
        /// for them.
        /// </summary>
        internal bool IsLocked { get; set; }
        internal bool IsRequired { get; set; }
        /// <summary>
        /// The attribute only attaches metadata and does not initialise the field. The row's
        /// behaviour is driven by the public RowMode field below.
        /// </summary>
        [DefaultValue(PropValueState.RowMode.Add)]
        private PropValueState.RowMode _rowMode;
        /// <summary>
        /// Owning tool. Almost every handler reaches the document list through
        /// ParentTool.GetPresenter(), so this must be assigned before the row receives user input
        /// or is refreshed.
        /// </summary>
        internal UcIndexTool ParentTool { get; set; }
        /// <summary>
        /// Row state. Add puts the add control in front for a new value. View shows the values
        /// already on the documents. Various hides the inputs behind the "Mixed" label.
        /// ProcessAddClick, ProcessControlLeave, ProcessRemoveClick and Load_ComboCell move the row
        /// between these states.
        /// </summary>
        public PropValueState.RowMode RowMode;
        /// <summary>
        /// Property type edited by this row. OpenAddToolTipWindow replaces it with a fresh read
        /// from the database.
        /// </summary>
        public PropType _propType { get; set; }
        /// <summary>
        /// Set to true when a Various row has all of its values removed and is switched to View.
        /// </summary>
        public bool HasRemoveIndexBeenClicked { get; set; }

        #region Begin and End points

        /// <summary>
        /// Builds the row for one property type. It sets up the common label, colours and flags,
        /// then creates the data-type-specific controls in the switch, and finally puts the row
        /// into empty (Add) mode.
        /// </summary>
        public UcIndexToolLine(PropType propType, bool isReadOnly, bool isLocked, bool isRequired, bool isRelational, IndexToolSettingsBase settings)
        {
            // Removes the user control's own padding so the docked children fill the full row
            // height.
            Padding = new Padding(0,0,0,0);
            // Writes the current method's name to debug output, the same as the identical call at
            // the top of the other methods.
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            // Must run before any designer control (buttons, panels, labels) is touched below.
            InitializeComponent();
            ((ThemeSettingsV001)ThemeState.ThemeSettings).SetFont(txtPropertyName);

            // MakeTransparent changes the bitmap in place so its white pixels become transparent.
            // The image is then assigned back so the button picks up the change against the row's
            // background.
            var imageBtnAdd = (Bitmap)btnAdd.Image;
            imageBtnAdd.MakeTransparent(Color.White); 
            btnAdd.Image = imageBtnAdd;

            var imageBtnRemove = (Bitmap)btnRemove.Image;
            imageBtnRemove.MakeTransparent(Color.White);
            btnRemove.Image = imageBtnRemove;

            var imageImgMultipleIndexes = (Bitmap)imgMultipleIndexes.Image;
            imageImgMultipleIndexes.MakeTransparent(Color.White);
            imgMultipleIndexes.Image = imageImgMultipleIndexes;

            // The flags are stored before the switch because the controls created there read
            // isReadOnly and _emptyBackColour.
            _propType = propType;
            IsReadOnly = isReadOnly;
            IsRequired = isRequired;
            // Only the three text-like types honour isLocked, because
            // CheckIfValueIsAllowedInLockedIndex only restricts values for those types.
            if (propType.Type_Data_Type == PropType.PropertyDataTypeEnum.TEXT || propType.Type_Data_Type == PropType.PropertyDataTypeEnum.GROUP_LIST || propType.Type_Data_Type == PropType.PropertyDataTypeEnum.USER_LIST)
                IsLocked = isLocked;
            // The row starts in Add mode; SetRowToEmptyMode at the end of the constructor sets
            // this again and brings the add control forward.
            RowMode = PropValueState.RowMode.Add;

            txtPropertyName.Text = propType.Type_Display_Name;
            // The tooltip title is the display name and its body is the type's description.
            // OpenAddToolTipWindow can later edit that description.
            SetToolTip(txtPropertyName, propType.Type_Display_Name, propType.Type_Description);
            // Applies an optional custom text colour to the name label.
            ApplyCustomForecolorToTypeLabel(propType);
            // The priority is required, then relational, then locked. For example, a row that is
            // both required and relational gets PeachPuff.
            _emptyBackColour = GetBackColorForEmptyMode(isLocked, isRelational, isRequired);
            // The context menu is attached only to the name label, so "Add tool tip" is reached by
            // right-clicking the property name.
            txtPropertyName.ContextMenuStrip = contextMenuStrip1; //On Label only
            
            // depending on data type, set the mode (add or view)...
            switch (propType.Type_Data_Type)
            {
                #region 7 - GroupOwner
                // Group owners cannot be edited here. A single disabled text box is used, both
                // buttons are disabled, and ProcessControlLeave does nothing for this type.
                case PropType.PropertyDataTypeEnum.GROUP_OWNER:
                    {
                        btnAdd.Enabled = false;
                        btnRemove.Enabled = false;
                        IndexToolTextBox indexToolTextBox = new IndexToolTextBox
                        {
                            Dock = DockStyle.Fill, 
                            Enabled = false,
                        };
                        indexToolTextBox.Leave += Control_Leave; // set index on lost focus
                        indexToolTextBox.KeyUp += control_KeyUp;
                        indexToolTextBox.Resize += control_Resize;
                        pnlIndex.Controls.Add(indexToolTextBox);
                        _activeToolControl = indexToolTextBox;
                    }
                    break;
                #endregion 7 - GroupOwner
                #region 0, 10 & 11

                // Text related data types
                case PropType.PropertyDataTypeEnum.TEXT: //0
                // The text-like types use two combo boxes: a view combo for the values on the
                // documents and a lookup combo that searches the stored values while typing.
                case PropType.PropertyDataTypeEnum.USER_LIST: //10
                case PropType.PropertyDataTypeEnum.GROUP_LIST: //11
                    btnAdd.Enabled = !isReadOnly;
                    btnRemove.Enabled = !isReadOnly;
                    IIndexToolComboBoxControl indexToolComboBoxViewControl = null;
                        // Both combos share imgToolTip, the information icon docked on the right
                        // of the row.
                        indexToolComboBoxViewControl = new IndexToolViewComboBox(imgToolTip);
                        // The view combo gets no leave handler, so leaving it never commits a
                        // value. Its back colour is white because it is only shown when filled.
                        indexToolComboBoxViewControl.Initalize(
                            this, 
                            isReadOnly, 
                            null, 
                            control_KeyUp, 
                            control_Resize, 
                            null,
                            Color.White);
                        ((IndexToolViewComboBox)indexToolComboBoxViewControl).Click += ViewControl_Click;
                        // The view control is kept as the plain control interface so the
                        // mode-switching code can treat every data type the same way.
                        _viewIndexToolControl = (IIndexToolControl)indexToolComboBoxViewControl;
                    
                    IIndexToolComboBoxControl indexAddToolComboBoxControl = null;
                    // Lookup configuration: no extra search criteria, the starts-with and
                    // only-used-properties options from settings, the relational flag, and
                    // GetUserChangesInfiniteLookUpData as a callback. A relational subclass uses
                    // that callback to supply extra data.
                    var cacheBetaData = new InfiniteLookUpData(
                        _propType, 
                        new ZendaRexList<SearchCriteria>(),                             
                        false,
                        false,
                        settings.IsStartsWith,
                        settings.IsFilteredByOnlyPropertiesThatAreUsed,                        
                        false,
                        isRelational,
                        null, 
                        GetUserChangesInfiniteLookUpData,
                        IndexToolSettingsAreaEnum.PropertyTool);
                    // The add combo is the lookup control. BetaLoadAllProperties and
                    // IsBetaLookupComboBox rely on this type.
                    indexAddToolComboBoxControl = new IndexToolBetaLookupComboBox(imgToolTip, cacheBetaData);
                    // Unlike the view combo, the add combo gets Control_Leave, so leaving it
                    // commits the typed text. It is painted with the empty-mode colour.
                    indexAddToolComboBoxControl.Initalize(
                        this, 
                        isReadOnly, 
                        null, 
                        control_KeyUp, 
                        control_Resize, 
                        Control_Leave,
                        _emptyBackColour);
                    ((IndexToolBetaLookupComboBox)indexAddToolComboBoxControl).richTextBox1.TextChanged += OnTextChanged;
                    // The add combo becomes the active control; SetRowToFilledMode swaps to the
                    // view combo when values exist.
                    _addIndexToolControl = (IIndexToolControl)indexAddToolComboBoxControl;
                    
                    _activeToolControl = _addIndexToolControl;

                    // Both controls fill pnlIndex and sit on top of each other. Z-order decides
                    // which one is visible, and SetRowToEmptyMode and SetRowToFilledMode change
                    // that order.
                    pnlIndex.Controls.Add((Control)_addIndexToolControl);
                    pnlIndex.Controls.Add((Control)_viewIndexToolControl);
                    // The "delete relationship" menu item only makes sense on relational rows, so
                    // it is removed from both combos otherwise.
                    if (!isRelational)
                    {
                        ((IIndexToolComboBoxControl)_addIndexToolControl).RemoveDeleteRelationsipMenuItem();
                        ((IIndexToolComboBoxControl)_viewIndexToolControl).RemoveDeleteRelationsipMenuItem();
                    }
                    // Only admin sessions keep the menu item that deletes a value from the
                    // database.
                    if (!DesktopContextBase.CurrentSession.Is_Login_User_Admin)
                    {
                        ((IIndexToolComboBoxControl)_addIndexToolControl).RemoveDeleteIndexFromDatabaseMenuItem();
                        ((IIndexToolComboBoxControl)_viewIndexToolControl).RemoveDeleteIndexFromDatabaseMenuItem();
                    }

                    break;
                #endregion 0, 10 & 11   
                #region 1

                //ComboBox (BIT)
                case PropType.PropertyDataTypeEnum.BIT:
                    // BIT rows use two combo boxes of the same class: one for the view and one for
                    // the add side.
                    btnAdd.Enabled = !isReadOnly;
                    btnRemove.Enabled = !isReadOnly;
                    // The view-side bit combo is white and has no click handler, so clicking it
                    // does not switch the row to edit mode.
                    var viewIndexToolComboBoxBit = new IndexToolComboBoxBit(this)
                    {
                        DisplayMember = "DisplayName", AutoCompleteMode = AutoCompleteMode.Append,
                        AutoCompleteSource = AutoCompleteSource.CustomSource, Enabled = !isReadOnly,
                        Dock = DockStyle.Fill,
                    };
                    viewIndexToolComboBoxBit.Leave += Control_Leave;
                    viewIndexToolComboBoxBit.KeyUp += control_KeyUp;
                    viewIndexToolComboBoxBit.BackColor = Color.White;
                    viewIndexToolComboBoxBit.Resize += control_Resize;
                    _viewIndexToolControl = viewIndexToolComboBoxBit;

                    // The add-side bit combo has leave and click handlers and uses the empty-mode
                    // colour.
                    var indexToolComboBoxBit = new IndexToolComboBoxBit(this)
                    {
                        DisplayMember = "DisplayName",
                        AutoCompleteMode = AutoCompleteMode.Append,
                        AutoCompleteSource = AutoCompleteSource.CustomSource,
                        Enabled = !isReadOnly,
                        Dock = DockStyle.Fill,
                    };
                    indexToolComboBoxBit.Leave += Control_Leave; // set index on lost focus
                    // ChangeToEditModeWhenFocused returns at once unless the row is in View mode,
                    // so this click only has an effect in that state.
                    indexToolComboBoxBit.Click += ViewControl_Click; // fire change to edit mode
                    indexToolComboBoxBit.KeyUp += control_KeyUp;
                    indexToolComboBoxBit.BackColor = _emptyBackColour;
                    indexToolComboBoxBit.Resize += control_Resize;
                    _addIndexToolControl = indexToolComboBoxBit;
                    _activeToolControl = _addIndexToolControl;

                    // Stacked in pnlIndex exactly like the text-like combos; z-order decides which
                    // one shows.
                    pnlIndex.Controls.Add((Control)_addIndexToolControl);
                    pnlIndex.Controls.Add((Control)_viewIndexToolControl);

                    break;
                #endregion
                #region 2

                //TextBox
                case PropType.PropertyDataTypeEnum.DECIMAL:
                    // DECIMAL, BIGINT, FLOAT and INT each use one text box and no separate view
                    // control. The same control shows and edits the value, and only its colour
                    // changes between modes.
                    var indexToolTextBoxDecimal = new IndexToolTextBox
                    {
                        Dock = DockStyle.Fill, 
                        Enabled = !isReadOnly,                        
                    };
                    // The resize handler only forces a repaint of the control.
                    indexToolTextBoxDecimal.Resize += control_Resize;
                    indexToolTextBoxDecimal.BackColor = _emptyBackColour;
                    // Leaving the box commits its text through ProcessControlLeave, which for
                    // these types replaces any existing value on the documents.
                    indexToolTextBoxDecimal.Leave += Control_Leave; // set index on lost focus
                    indexToolTextBoxDecimal.Click += ViewControl_Click; // fire change to edit mode
                    indexToolTextBoxDecimal.KeyUp += control_KeyUp;
                    btnAdd.Enabled = !isReadOnly;
                    btnRemove.Enabled = !isReadOnly;
                    pnlIndex.Controls.Add(indexToolTextBoxDecimal);
                    _activeToolControl = indexToolTextBoxDecimal;
                    break;
                #endregion
                #region 3

                //TextBox
                case PropType.PropertyDataTypeEnum.BIGINT:
                    // Same single text-box arrangement as DECIMAL.
                    var indexToolTextBoxBigInt = new IndexToolTextBox
                    {
                        Dock = DockStyle.Fill, 
                        Enabled = !isReadOnly,                        
                    };
                    indexToolTextBoxBigInt.Resize += control_Resize;
                    indexToolTextBoxBigInt.BackColor = _emptyBackColour;
                    indexToolTextBoxBigInt.Leave += Control_Leave; // set index on lost focus
                    indexToolTextBoxBigInt.Click += ViewControl_Click; // fire change to edit mode
                    indexToolTextBoxBigInt.KeyUp += control_KeyUp;
                    btnAdd.Enabled = !isReadOnly;
                    btnRemove.Enabled = !isReadOnly;
                    pnlIndex.Controls.Add(indexToolTextBoxBigInt);
                    _activeToolControl = indexToolTextBoxBigInt;
                    break;
                #endregion
                #region 4

                //TextBox
                case PropType.PropertyDataTypeEnum.FLOAT:
                    // Same single text-box arrangement as DECIMAL.
                    var indexToolTextBoxDouble = new IndexToolTextBox
                    {
                        Dock = DockStyle.Fill, 
                        Enabled = !isReadOnly,                        
                    };
                    indexToolTextBoxDouble.Resize += control_Resize;
                    indexToolTextBoxDouble.BackColor = _emptyBackColour;
                    indexToolTextBoxDouble.Leave += Control_Leave; // set index on lost focus
                    indexToolTextBoxDouble.Click += ViewControl_Click; // fire change to edit mode
                    indexToolTextBoxDouble.KeyUp += control_KeyUp;
                    btnAdd.Enabled = !isReadOnly;
                    btnRemove.Enabled = !isReadOnly;
                    pnlIndex.Controls.Add(indexToolTextBoxDouble);
                    _activeToolControl = indexToolTextBoxDouble;
                    break;
                #endregion
                #region 5

                //TextBox
                case PropType.PropertyDataTypeEnum.INT:
                    // Same single text-box arrangement as DECIMAL.
                    var indexToolTextBoxInt = new IndexToolTextBox
                    {
                        Dock = DockStyle.Fill, 
                        Enabled = !isReadOnly                        
                    };
                    indexToolTextBoxInt.Resize += control_Resize;
                    indexToolTextBoxInt.BackColor = _emptyBackColour;
                    indexToolTextBoxInt.Leave += Control_Leave; // set index on lost focus
                    indexToolTextBoxInt.Click += ViewControl_Click; // fire change to edit mode
                    indexToolTextBoxInt.KeyUp += control_KeyUp;
                    btnAdd.Enabled = !isReadOnly;
                    btnRemove.Enabled = !isReadOnly;
                    pnlIndex.Controls.Add(indexToolTextBoxInt);
                    _activeToolControl = indexToolTextBoxInt;
                    break;
                #endregion
                #region 6

                // DateTime
                case PropType.PropertyDataTypeEnum.DATETIME:
                    // DATETIME uses two date pickers formatted with the session's date format: one
                    // to show the current value and one to enter a new one.
                    btnAdd.Enabled = !isReadOnly;
                    btnRemove.Enabled = !isReadOnly;
                    var indexToolDateTimePickerView = new IndexToolDateTimePicker
                                                          {
                                                              DateFormat = DesktopContextBase.CurrentSession.DateTime_Format
                                                          };
                    indexToolDateTimePickerView.Leave += Control_Leave; // set index on lost focus

                    indexToolDateTimePickerView.KeyUp += control_KeyUp;
                    // Keys and clicks land on the picker's inner TxtDate text box, so the handlers
                    // are attached there as well as on the picker itself.
                    indexToolDateTimePickerView.TxtDate.KeyUp += control_KeyUp;
                    // Clicking the shown date switches the row to edit mode through
                    // ChangeToEditModeWhenFocused.
                    indexToolDateTimePickerView.TxtDate.Click += ViewControl_Click;

                    indexToolDateTimePickerView.Dock = DockStyle.Fill;
                    indexToolDateTimePickerView.Enabled = !isReadOnly;
                    indexToolDateTimePickerView.BackColor = Color.White;
                    indexToolDateTimePickerView.Resize += control_Resize;
                    indexToolDateTimePickerView.UserCanEdit = true;
                    // Gives the picker a reference back to this row.
                    indexToolDateTimePickerView._userControlIndexToolLine = this;
                    _viewIndexToolControl = indexToolDateTimePickerView;


                    var indexToolDateTimePickerAdd = new IndexToolDateTimePicker
                                                         {
                                                             DateFormat = DesktopContextBase.CurrentSession.DateTime_Format
                                                         };
                    indexToolDateTimePickerAdd.Leave += Control_Leave; // set index on lost focus

                    indexToolDateTimePickerAdd.KeyUp += control_KeyUp;
                    indexToolDateTimePickerAdd.TxtDate.KeyUp += control_KeyUp;
                    // Typing into the add picker raises OnTextChanged, which lets subclasses react
                    // to each edit.
                    indexToolDateTimePickerAdd.TxtDate.TextChanged += OnTextChanged;

                    indexToolDateTimePickerAdd.Dock = DockStyle.Fill;
                    indexToolDateTimePickerAdd.Enabled = !isReadOnly;
                    indexToolDateTimePickerAdd.BackColor = _emptyBackColour;
                    indexToolDateTimePickerAdd.Resize += control_Resize;
                    indexToolDateTimePickerAdd._userControlIndexToolLine = this;
                    _addIndexToolControl = indexToolDateTimePickerAdd;
                    _activeToolControl = _addIndexToolControl;
                    
                    pnlIndex.Controls.Add((Control)_addIndexToolControl);
                    pnlIndex.Controls.Add((Control)_viewIndexToolControl);
                    break;
                #endregion
                #region 8

                // FILE values are shown in a disabled text box, and both buttons are disabled.
                case PropType.PropertyDataTypeEnum.FILE:
                    {
                        btnAdd.Enabled = false;
                        btnRemove.Enabled = false;
                        var indexToolTextBox = new IndexToolTextBox
                        {
                            Dock = DockStyle.Fill,
                            Enabled = false,
                        };
                        indexToolTextBox.Leave += Control_Leave; // set index on lost focus
                        indexToolTextBox.Click += ViewControl_Click; // fire change to edit mode
                        indexToolTextBox.KeyUp += control_KeyUp;
                        indexToolTextBox.Resize += control_Resize;
                        indexToolTextBox.BackColor = _emptyBackColour;
                        pnlIndex.Controls.Add(indexToolTextBox);
                        _activeToolControl = indexToolTextBox;
                    }
                    break;
                #endregion
                // Any data type without a case above stops construction, so a new data type needs
                // its own branch here.
                default:
                    throw new ArgumentOutOfRangeException();
            }
            
            // The indicators use the raw constructor arguments. imgLocked therefore follows
            // isLocked even for types where IsLocked stays false. The surrounding panels start
            // hidden until SetVisibilityOfPanels shows them.
            txtAsterix.Visible = isRequired;
            imgLocked.Visible = isLocked;
            imgRelational.Visible = isRelational;
            // The information icon follows a session-wide setting, not the property type.
            imgToolTip.Visible = DesktopContextBase.CurrentSession.ShowInformationIconForIndexToolTips;
            // Puts the add control in front (for two-control types) and applies _emptyBackColour
            // to it.
            SetRowToEmptyMode();
        }

        /// <summary>
        /// Picks the empty-mode colour by priority. Required beats relational, and relational beats
        /// locked. With none of them set, the colour is WhiteSmoke.
        /// </summary>
        private Color GetBackColorForEmptyMode(bool isLocked, bool isRelational, bool isRequired)
        {
            if (isRequired) return Color.PeachPuff;
            if (isRelational) return Color.LightCyan;
            if (isLocked) return Color.LightGoldenrodYellow;
            return Color.WhiteSmoke;
        }

        /// <summary>
        /// TextColour is read as a signed ARGB integer; for example "-65536" gives opaque red. If
        /// the text cannot be parsed, the exception is swallowed and the label keeps its colour.
        /// </summary>
        private void ApplyCustomForecolorToTypeLabel(PropType propertyType)
        {
            if (!string.IsNullOrWhiteSpace(propertyType.TextColour))
            {
                try
                {
                    txtPropertyName.ForeColor = System.Drawing.Color.FromArgb(int.Parse(propertyType.TextColour));
                }
                catch (Exception)
                {
                }
            }

        }
        #endregion

        #region Methods

        #region UI Methods

        /// <summary>
        /// Lookup callback. It only does something on the relational subclass, where it passes that
        /// line's relational data to the lookup view; on a plain row it returns immediately.
        /// </summary>
        private void GetUserChangesInfiniteLookUpData(object sender, EventArgs eventArgs)
        {
            if (!(this is UserControlRelationalIndexToolLine))
                return;

            ((UcInfiniteLookUpView)sender).UpdateUserChangesInfiniteLookUpData(null, ((UserControlRelationalIndexToolLine)this)._relationalIndexToolLineData.GetRelationalOperationData(_propType, RelationalEventSourceEnum.DROPDOWN));

        }

        /// <summary>
        /// While a combo's list is dropped down, the click belongs to choosing an item, so the row
        /// is not switched to edit mode.
        /// </summary>
        private void ViewControl_Click(object sender, EventArgs e)
        {
            if (sender is ComboBox)
                if (((ComboBox)sender).DroppedDown)
                    return;

            ChangeToEditModeWhenFocused();
        }

        /// <summary>
        /// Text-changed handling is unhooked on every line while the subclass hook runs, so text it
        /// sets on other lines does not fire this handler again. The handlers are hooked back
        /// afterwards.
        /// </summary>
        private void OnTextChanged(object sender, EventArgs eventArgs)
        {
            ParentTool.GetPresenter().UnHookEventOnTextChangedAllLines();
            DoOnTextChangedEvent();
            ParentTool.GetPresenter().HookEventOnTextChangedAllLines();
        }

        /// <summary>
        /// Hook for subclasses; the base row does nothing when its text changes.
        /// </summary>
        internal virtual void DoOnTextChangedEvent()
        {
            // do nothing
        }

        /// <summary>
        /// Forwards to the virtual DoOnMouseClickDropdownEvent.
        /// </summary>
        private void MouseClickDropdownEvent(object sender, EventArgs eventArgs)
        {
            DoOnMouseClickDropdownEvent();
        }

        /// <summary>
        /// Hook for subclasses; the base row does nothing.
        /// </summary>
        internal virtual void DoOnMouseClickDropdownEvent()
        {
            // do nothing
        }

        //
        // Summary:
        //     Occurs when the control is resized.
        private void control_Resize(object sender, EventArgs e)
        {
            ((Control) sender).Resize -= (control_Resize);
            ((Control) sender).Refresh();
            ((Control) sender).Resize += (control_Resize);
        }

        /// <summary>
        /// RemoveAll drops any earlier text for the label before the new title and description are
        /// set, so repeated calls do not stack. ShowAlways lets the balloon appear even when the
        /// form is not active.
        /// </summary>
        private void SetToolTip(Control txtPropertyName, string propertyName, string propertyDescription)
        {
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            _toolTipPropType.RemoveAll();
            _toolTipPropType.ShowAlways = true;
            _toolTipPropType.IsBalloon = true;
            _toolTipPropType.ToolTipTitle = propertyName;
            _toolTipPropType.SetToolTip(txtPropertyName, propertyDescription);
        }

        /// <summary>
        /// Only the indicator panels are toggled here. The images inside them were already made
        /// visible in the constructor according to its flags.
        /// </summary>
        internal void SetVisibilityOfPanels(bool isPnlLockedVisible, bool isPnlRequiredVisible, bool isPnlRelationalVisible)
        {
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            pnlLocked.Visible = isPnlLockedVisible;
            pnlRequired.Visible = isPnlRequiredVisible;
            pnlRelational.Visible = isPnlRelationalVisible;
        }


        /// <summary>
        /// Keyboard map for the row: Shift+Enter moves up, Ctrl+Enter adds and keeps focus, Enter
        /// moves down, Ctrl+Delete removes, Ctrl+D deletes the typed value from the database, and
        /// Ctrl+T edits the tool tip. The modified Enter cases are tested before plain Enter,
        /// because the plain Enter test ignores modifier keys.
        /// </summary>
        internal virtual void ProcessKeyUp(KeyEventArgs e)
        {
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            if (e.Shift && e.KeyCode == Keys.Return)
            {
                // on Up is OK
                // get previous
                ParentTool.GetPresenter().FocusOnNextUpIndexToolLine();
            }
            else if (e.Control && e.KeyCode == Keys.Return)
            {
                // lock & add row
                btnAdd_Click(this, null);
                ((Control)_activeToolControl).Focus();
            }
            else if (e.KeyCode == Keys.Return)
            {
                // on Next is OK
                // get next
                ParentTool.GetPresenter().FocusOnNextDownIndexToolLine();
            }
            else if (e.Control && e.KeyCode == Keys.Delete)
            {
                // hit remove button
                btnRemove_Click(this, null);
                ((Control)_activeToolControl).Focus();
            }
            else if (e.Control && e.KeyCode == Keys.D)
            {
                // Deleting from the database is only offered while entering a value, not while
                // viewing existing ones.
                if (RowMode == PropValueState.RowMode.Add)
                {
                    // The stored value is found by matching the control's current text against its
                    // cached items.
                    var indexValue = _activeToolControl.GetCacheIndexValueByText();
                    // After a successful delete, TEXT rows reload their lookup list so the deleted
                    // value no longer appears, and the selection is cleared.
                    if (CommonFunction.DeleteIndexValueFromDatabase(indexValue))
                    {
                        if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.TEXT)
                            PopulateAddIndexValuesForLine();
                        _activeToolControl.Set_Selected_Item(null);
                    }
                }

            }
            else if (e.Control && e.KeyCode == Keys.T)
            {
                // Open add tool tip window
                if (_activeToolControl is IIndexToolComboBoxControl)
                    ((IIndexToolComboBoxControl)_activeToolControl).OpenAddToolTipWindow();
            }
        }

        /// <summary>
        /// Selects the active control's item whose value id matches.
        /// </summary>
        internal void SetSelectedValueById(long valueId)
        {
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            _activeToolControl.SetSelectedItemById(valueId);
        }

        //
        // Summary:
        //     Populates the available add indexes for the line.
        internal void PopulateAddIndexValuesForLine()
        {
            // Returns when the presenter has no document list yet.
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            if (ParentTool.GetPresenter().Docs == null)
                return;

            // Casts the add control to the lookup combo, so this is only valid for TEXT, USER_LIST
            // and GROUP_LIST rows.
            BetaLoadAllProperties();
        }

        /// <summary>
        /// Key handler shared by every input control on the row; the work is in the overridable
        /// ProcessKeyUp.
        /// </summary>
        private void control_KeyUp(object sender, KeyEventArgs e)
        {
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            ProcessKeyUp(e);
        }

        /// <summary>
        /// This overload does not read its list argument and does not check for documents; it
        /// reloads the lookup list the same way as the parameterless version.
        /// </summary>
        internal void PopulateAddIndexValuesForLine(List<PropValueAndType> indexesOnDocumentList)
        {
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            BetaLoadAllProperties();
        }

        /// <summary>
        /// Add Value to index or create and add new single index
        /// Inserts new index or appends to end of index list
        /// </summary>
        internal void btnAdd_Click(object sender, EventArgs e)
        {
            // Called by the button and by Ctrl+Enter. It reads the value to add and passes it to
            // ProcessAddClick with workflow triggers enabled.
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            object enteredValue = null;
            // Dates are read as a DateTime? from the picker; every other type is read as the
            // control's text.
            if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
            {
                enteredValue = ((IndexToolDateTimePicker)_activeToolControl).Get_DateTime_Value();
                if (enteredValue == null)
                    enteredValue = ((IndexToolDateTimePicker)_activeToolControl).Get_DateTime_Value();
            }
            else
            {
                enteredValue = _activeToolControl.GetText();
            }

            // A null value (for example, no date entered) means nothing is added.
            if (enteredValue == null) return;
            ProcessAddClick(enteredValue, true);
        }

        /// <summary>
        /// Commits a value in Add mode, or reopens entry in View/Various mode, and then refreshes
        /// the row. It returns false only when Add_Combo_Item rejects a text-like value; the result
        /// of Add_Item is not passed on.
        /// </summary>
        public virtual bool ProcessAddClick(object valueToAdd, bool allowWorkflowTriggers)
        {
            var isItemAdded = true;
            // A full property value may be passed in, for example by callers outside the button
            // path. Its typed value is extracted so the branches below can work with plain text or
            // dates.
            if (valueToAdd is PropValueAndType) valueToAdd = PropValueAndType.GetValueByDataType((PropValueAndType)valueToAdd);

            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            string previousSelectedText = null;
            if (RowMode == PropValueState.RowMode.Add)
            {
                // Text-like values go through Add_Combo_Item, which adds to the existing list of
                // values. The text is kept so Load_ComboCell can reselect it afterwards.
                if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.TEXT || _propType.Type_Data_Type == PropType.PropertyDataTypeEnum.USER_LIST || _propType.Type_Data_Type == PropType.PropertyDataTypeEnum.GROUP_LIST)
                {
                    // existing value on a non-indexed row, so add to table and list and show the text
                    previousSelectedText = valueToAdd.ToString();
                    isItemAdded = Add_Combo_Item(valueToAdd.ToString(), allowWorkflowTriggers);
                }
                else if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                {
                    // Dates are passed on as DateTime?. Add_Item replaces any date already on the
                    // documents.
                    Add_Item((DateTime?)valueToAdd, allowWorkflowTriggers);
                }
                else
                {
                    // Numeric and other types replace the existing value through Add_Item.
                    previousSelectedText = valueToAdd.ToString();
                    Add_Item(valueToAdd.ToString(), allowWorkflowTriggers);
                }


                // After a commit the row is treated as filled. Load_ComboCell switches back to Add
                // if the first document ends up with no value of this type.
                RowMode = PropValueState.RowMode.View;
            }
            else if (RowMode == PropValueState.RowMode.View || RowMode == PropValueState.RowMode.Various)
            {
                // On a filled row, only the multi-value text-like types go back to Add so another
                // value can be entered; other types stay in their mode.
                if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.TEXT || _propType.Type_Data_Type == PropType.PropertyDataTypeEnum.USER_LIST || _propType.Type_Data_Type == PropType.PropertyDataTypeEnum.GROUP_LIST)
                    RowMode = PropValueState.RowMode.Add;
            }

            // Rebuilds the row from the first document and reselects the text just added, if it is
            // now in the list.
            Load_ComboCell(previousSelectedText, false);

            return isItemAdded;
        }

        /// <summary>
        /// Called by the button and by Ctrl+Delete; removes only the shown value, not every value
        /// of the type.
        /// </summary>
        internal void btnRemove_Click(object sender, EventArgs e)
        {
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            ProcessRemoveClick(false);
        }

        /// <summary>
        /// Removes values of this property type from the loaded documents according to RowMode,
        /// then refreshes the row and auto-saves if enabled. In View mode a date row always loses
        /// all its dates, while text rows lose either the shown value or all values when
        /// isRemoveAll is true.
        /// </summary>
        internal virtual void ProcessRemoveClick(bool isRemoveAll)
        {
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            // With no documents there is nothing to remove from, and the refresh and auto-save
            // below are skipped too.
            if (ParentTool.GetPresenter().Docs == null || ParentTool.GetPresenter().Docs.Count == 0)
                return;

            

            if (_activeToolControl == null)
                return;

            // FindAll returns a new list, so removing its entries from the document's own list
            // inside the loop does not disturb the iteration.
            if (RowMode == PropValueState.RowMode.View)
            {
                foreach (var doc in ParentTool.GetPresenter().Docs)
                {
                    List<PropValueAndType> propValsAndTypeToRemove = null;
                    if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                    {
                        // A date property is single-valued, so every value of the type is removed
                        // regardless of the shown text.
                        propValsAndTypeToRemove = doc.PropValueAndTypes.FindAll(
                                      i => i.Property_Type_ID == _propType.Type_ID);
                    }
                    else
                    {
                        if (isRemoveAll)
                            propValsAndTypeToRemove = doc.PropValueAndTypes.FindAll(
                                    i => i.Property_Type_ID == _propType.Type_ID);
                        else
                            propValsAndTypeToRemove = doc.PropValueAndTypes.FindAll(
                                    i => i.Value_Display_Name == _activeToolControl.GetText() && i.Property_Type_ID == _propType.Type_ID);
                    }

                    foreach (var propValueAndType in propValsAndTypeToRemove)
                        doc.PropValueAndTypes.Remove(propValueAndType);
                }
            }
            else if (RowMode == PropValueState.RowMode.Add)
            {
                // In Add mode nothing is removed. If the first document already holds values of
                // this type, the row switches to filled mode so they are shown instead of the
                // empty entry.
                List<PropValueAndType> oldPropVals = new List<PropValueAndType>(ParentTool.GetPresenter().Docs[0].PropValueAndTypes.ToArray());
                var oldItems = oldPropVals.FindAll(val => val.Property_Type_ID == _propType.Type_ID);
                if (oldItems.Count > 0)
                    SetRowToFilledMode();
            }
            else if (RowMode == PropValueState.RowMode.Various)
            {
                // A Various row represents differing values across documents, so removal clears
                // every value of this type from all documents and marks the row as cleared.
                foreach (var doc in ParentTool.GetPresenter().Docs)
                    doc.PropValueAndTypes.RemoveAll(val => val.Property_Type_ID == _propType.Type_ID);

                RowMode = PropValueState.RowMode.View;
                HasRemoveIndexBeenClicked = true;
            }

            // Refreshes the row with no text to reselect.
            Load_ComboCell(null, false);
            // Auto-save only applies when the setting is on and the row sits on a DocPropsView
            // form.
            if (Convert.ToBoolean(DesktopContextBase.CurrentSession.UserProfileSettings.IndexAutoSave))
                if (ParentTool.ParentForm is DocPropsView)
                    DesktopContext.PropsUiGateway.BtnSaveClick(true, null);
        }

        /// <summary>
        /// When focus moves to the add or remove button, the commit is skipped. This keeps a button
        /// click from committing once through the leave handler and again through the button.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            if (btnRemove.Focused || btnAdd.Focused) return;

            ProcessControlLeave();
        }

        /// <summary>
        /// Commits the control's current content when focus leaves it. It returns false only when
        /// Add_Combo_Item rejects a text-like value.
        /// </summary>
        internal virtual bool ProcessControlLeave()
        {
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);            
            bool isValidItem = true;
            var previousSelectedText = (string)null;

            // Group owners are never written from this row.
            if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.GROUP_OWNER)
            {
                // do not allow user to add property group... should get here
            }
            else if (RowMode == PropValueState.RowMode.Add)
            {
                
                // In Add mode, text-like values are added to the documents' list and the text is
                // remembered for reselection.
                if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.TEXT || _propType.Type_Data_Type == PropType.PropertyDataTypeEnum.USER_LIST || _propType.Type_Data_Type == PropType.PropertyDataTypeEnum.GROUP_LIST)
                {
                    previousSelectedText = _activeToolControl.GetText();
                    isValidItem = Add_Combo_Item(_activeToolControl.GetText(), true);
                }
                else if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                {
                    // Dates are committed as DateTime?. A null date makes Add_Item clear the
                    // existing value.
                    Add_Item(((IndexToolDateTimePicker) _activeToolControl).Get_DateTime_Value(), true);
                }
                else
                {
                    // Other types are committed as text; empty text makes Add_Item clear the
                    // existing value.
                    previousSelectedText = _activeToolControl.GetText();
                    Add_Item(_activeToolControl.GetText(), true);
                }

                // Set even when the add failed; Load_ComboCell then returns the row to Add if no
                // value of this type is on the first document.
                RowMode = PropValueState.RowMode.View;
            }
            else if (RowMode == PropValueState.RowMode.View)
            {
                // In View mode, text-like rows are left alone. Single-value types re-commit what
                // is in the control, because their single control may have been edited in place
                // and Add_Item replaces the old value.
                if (_propType.Type_Data_Type != PropType.PropertyDataTypeEnum.TEXT && _propType.Type_Data_Type != PropType.PropertyDataTypeEnum.USER_LIST && _propType.Type_Data_Type != PropType.PropertyDataTypeEnum.GROUP_LIST)
                    if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                        Add_Item(((IndexToolDateTimePicker)_activeToolControl).Get_DateTime_Value(), true);
                    else if (_propType.Type_Data_Type != PropType.PropertyDataTypeEnum.DATETIME)
                        Add_Item(_activeToolControl.GetText(), true);
            }
            // Refreshes the row and reselects the text that was just entered.
            Load_ComboCell(previousSelectedText, false);
            return isValidItem;
        }

        //
        // Summary:
        //     Initialises the comboCell.
        public void SetRowToFilledMode()
        {
            // Puts the row into View mode. For two-control types the view control is raised and
            // becomes the active control.
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            // Set first so later checks in Load_ComboCell see View.
            RowMode = PropValueState.RowMode.View;
            // Bring the dropDonw box to the front
            if (_activeToolControl is IIndexToolComboBoxControl || 
                _activeToolControl is IndexToolComboBoxBit ||
                _activeToolControl is IndexToolDateTimePicker)
            {
                ((Control)_addIndexToolControl).SendToBack();
                ((Control)_viewIndexToolControl).BringToFront();
                // For single-control types the active control does not change; only its colour
                // does.
                _activeToolControl = _viewIndexToolControl;
            }
            // Applied after the swap, so the filled colour lands on the control now in front.
            Set_BackColor(_filledBackColour);
        }

        //
        // Summary:
        //     Initialises the comboCell.
        public void SetRowToEmptyMode()
        {
            // Mirror of SetRowToFilledMode: the row enters Add mode and, for two-control types,
            // the add control is raised and made active.
            RowMode = PropValueState.RowMode.Add;
            if (_activeToolControl is IIndexToolComboBoxControl || 
                _activeToolControl is IndexToolComboBoxBit ||
                _activeToolControl is IndexToolDateTimePicker)
            {
                ((Control)_addIndexToolControl).BringToFront();
                ((Control)_viewIndexToolControl).SendToBack();
                _activeToolControl = _addIndexToolControl;

            }

            // Applied after the swap, so the empty-mode colour lands on the add control.
            Set_BackColor(_emptyBackColour);
        }

        /// <summary>
        /// Shows the "Mixed" label in place of the inputs. Two-control types hide both controls;
        /// single-control types hide their one box and grey the panel.
        /// </summary>
        private void ShowVariousCaption()
        {
            if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.TEXT ||
                _propType.Type_Data_Type == PropType.PropertyDataTypeEnum.USER_LIST ||
                _propType.Type_Data_Type == PropType.PropertyDataTypeEnum.GROUP_LIST ||
                _propType.Type_Data_Type == PropType.PropertyDataTypeEnum.BIT ||
                _propType.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
            {
                _addIndexToolControl.Hide();
                _viewIndexToolControl.Hide();
            }
            else
            {
                pnlIndex.BackColor = SystemColors.Control;
                _activeToolControl.Hide();
            }
            // The label fills pnlIndex, so it shows once the inputs are hidden.
            lblVarious.Visible = true;
        }

        /// <summary>
        /// Undoes ShowVariousCaption by showing the inputs again and hiding the label;
        /// Load_ComboCell calls one of the two on every refresh.
        /// </summary>
        private void HideVariousCaption()
        {
            if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.TEXT ||
                _propType.Type_Data_Type == PropType.PropertyDataTypeEnum.USER_LIST ||
                _propType.Type_Data_Type == PropType.PropertyDataTypeEnum.GROUP_LIST ||
                _propType.Type_Data_Type == PropType.PropertyDataTypeEnum.BIT ||
                _propType.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
            {
                _addIndexToolControl.Show();
                _viewIndexToolControl.Show();
            }
            else
            {
                _activeToolControl.Show();
            }
            lblVarious.Visible = false;
        }

        /// <summary>
        /// Called for a value of text. Full stop. Bool, dates, group owners?
        /// </summary>
        /// <returns>success = true, failure = false!</returns>
        public bool Add_Item(object enteredValue, bool allowWorkflowTriggers)
        {
            // Writes one value of this type to every loaded document. It looks the value up in the
            // database, or inserts it, and for non-text types replaces the existing value. It
            // returns false when there are no documents, the value is refused, the value is
            // cleared, it is already present, or it could not be stored.
            if (!ParentTool.GetPresenter().HasDocs())
                return false;

            // A locked row only accepts values the control already knows; anything else is refused
            // with a warning.
            if (IsLocked)
                if (!CheckIfValueIsAllowedInLockedIndex(enteredValue))
                {
                    MessageManager.Show_Warning(String.Format(MessageStrings.Message_Index_Locked, _propType.Type_Display_Name, enteredValue.ToString()));
                    return false;
                }

            // Empty text for a non-date type means "no value": the existing value is removed and
            // nothing is added.
            if ((_propType.Type_Data_Type != PropType.PropertyDataTypeEnum.DATETIME && string.IsNullOrEmpty(enteredValue.ToString())))
            {
                ClearAllValuesFromList();
                return false;
            }

            // A null date likewise removes the existing date.
            if ((_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME && enteredValue == null))
            {
                ClearAllValuesFromList();
                return false;
            }

            PropValueAndType propValueAndType = null;
            // Reuses a stored value with the same display name (or date) before creating a new
            // one.
            propValueAndType = GetExistingPropertyValue(_propType.Type_ID, enteredValue);

            // If the first document already carries that exact stored value, nothing is added
            // again.
            if (propValueAndType != null)
                if (ParentTool.GetPresenter().Docs[0].PropValueAndTypes != null)
                {
                    var existingPropertyValue = ParentTool.GetPresenter().Docs[0].PropValueAndTypes.Find(
                            i => i.Value_ID == propValueAndType.Value_ID);

                    if (existingPropertyValue != null)
                    {
                        return false;
                    }
                }

            // No stored value exists yet, so a new one is built from the property type and
            // inserted.
            if (propValueAndType == null)
            {
                propValueAndType = new PropValueAndType(DesktopContextBase.CurrentSession);

                propValueAndType.Property_Type_Category = _propType.Type_Category;
                propValueAndType.Property_Type_Data_Type = _propType.Type_Data_Type;
                propValueAndType.Property_Type_ID = _propType.Type_ID;
                propValueAndType.Property_Type_Static = _propType.Type_Static;
                propValueAndType.Property_Type_System_Name = _propType.Type_System_Name;

                if (propValueAndType.Property_Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                {
                    // Dates are named with the ISO 8601 format from DateTimeHelper; a DateTime?
                    // without a value leaves the name unset.
                    if (((DateTime?)enteredValue).HasValue)
                        propValueAndType.Value_Display_Name = ((DateTime?)enteredValue).Value.ToString(DateTimeHelper.Universal_DateTime_Format_ISO8601);
                }
                else
                {
                    propValueAndType.Value_Display_Name = enteredValue.ToString();
                }

                // Returns null when the text cannot be converted to the type, after a warning has
                // been shown, and the add is abandoned.
                var logic =AddNewPropertyValue(propValueAndType, enteredValue);

                if (logic == null)
                    return false;
                // Copies the id and typed fields of the stored value onto the object that is
                // attached to the documents.
                propValueAndType.Value_ID = logic.Value_ID;
                propValueAndType.Value_BigInt = logic.Value_BigInt;
                propValueAndType.Value_Bit = logic.Value_Bit;
                propValueAndType.Value_DateTime = logic.Value_DateTime;
                propValueAndType.Value_Decimal = logic.Value_Decimal;
                propValueAndType.Value_Display_Name = logic.Value_Display_Name;
                propValueAndType.Value_Double = logic.Value_Double;
                propValueAndType.Value_Int = logic.Value_Int;


            }

            foreach (var doc in ParentTool.GetPresenter().Docs)
            {
                // Text-like types hold several values, so the new one is appended. Every other
                // type holds one value, so existing values of the type are removed first.
                if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.TEXT || _propType.Type_Data_Type == PropType.PropertyDataTypeEnum.USER_LIST || _propType.Type_Data_Type == PropType.PropertyDataTypeEnum.GROUP_LIST)
                    doc.AddProperty(propValueAndType, true, 0);
                else
                {
                    doc.RemoveProperties(doc.PropValueAndTypes.FindAll(i => i.Property_Type_ID == _propType.Type_ID), false);
                    doc.AddProperty(propValueAndType, true, 0);
                }
            }

            // Workflow triggers run after the value is on the documents; their result is not
            // checked here, unlike in Add_Combo_Item.
            if (allowWorkflowTriggers)
            {
                var wm = new WorkflowEngineManagerUiCore();

                var evnt = new AfterIndexChangedTriggerClass(
                    ParentTool,
                    propValueAndType,
                    ParentTool.GetPresenter().Docs,
                    DesktopContextBase.CurrentSession);

                wm.RunWorkflowByTrigger(evnt);
            }
            // Auto-save follows the same rule as in ProcessRemoveClick.
            if (Convert.ToBoolean(DesktopContextBase.CurrentSession.UserProfileSettings.IndexAutoSave))
                if (ParentTool.ParentForm is DocPropsView)
                    DesktopContext.PropsUiGateway.BtnSaveClick(true, null);
            return true;
        }

        /// <summary>
        /// Looks up an existing stored value by date for DATETIME and by display name otherwise.
        /// Subclasses can override it.
        /// </summary>
        internal virtual PropValueAndType GetExistingPropertyValue(short typeid, object enteredValue)
        {
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);            
            if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                return manager.Read_Document_Property_Value_And_Type_ByDateTime(typeid, (DateTime?)enteredValue, false, DesktopContextBase.CurrentSession.DateTime_Format);

            return manager.Read_Document_Property_Value_And_Type_ByDisplayName(typeid, enteredValue.ToString());
        }

        /// <summary>
        /// Converts the display text into the typed value for the property's data type and inserts
        /// it with PropValueInserter. If the conversion fails, the message it reports is shown as a
        /// warning and null is returned.
        /// </summary>
        internal virtual PropValue AddNewPropertyValue(PropValueAndType value, object enteredValue)
        {
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            var item = new PropValue(DesktopContextBase.CurrentSession);
            item.Property_Type_ID = value.Property_Type_ID;
            item.Value_Display_Name = value.Value_Display_Name;

            var result = string.Empty;
            if (value.Property_Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
            {
                // Dates are stored directly from the DateTime? and skip the text conversion.
                item.Value_DateTime = (DateTime?)enteredValue;
            }
            else if (!item.TrySetDatatypeFromDisplayValue(value.Property_Type_Data_Type, value.Value_Display_Name, out result, false))
            {
                MessageManager.Show_Warning(String.Format(result));
                return null;
            }
            // Add_Item copies the returned item's id and typed fields back onto its own object.
            var inserter = new PropValueInserter(DesktopContextBase.CurrentSession, item, value.Property_Type_Data_Type);
            inserter.Execute();
            return item;
        }

        /// <summary>
        /// It is always valid to have an empty value in the combo box (dont care value)
        /// </summary>
        internal bool CheckIfValueIsAllowedInLockedIndex(object enteredValue)
        {
            // Only the text-like types are restricted. Null or empty text is always allowed; any
            // other text must be found by the active control's DoesDisplayNameExistNoCase.
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.TEXT || _propType.Type_Data_Type == PropType.PropertyDataTypeEnum.USER_LIST || _propType.Type_Data_Type == PropType.PropertyDataTypeEnum.GROUP_LIST)
            {
                enteredValue = enteredValue ?? string.Empty;

                if (!string.IsNullOrEmpty(enteredValue.toString()))
                    if (!_activeToolControl.DoesDisplayNameExistNoCase(enteredValue.ToString()))
                        return false;
            }

            return true;
        }

        /// <summary>
        /// Removes the existing value of this type when the user empties a single-value row. The
        /// first value of this type found on the first document is looked up, and that same object
        /// is removed from every document's list.
        /// </summary>
        internal void ClearAllValuesFromList()
        {
            if (ParentTool.GetPresenter().Docs == null || ParentTool.GetPresenter().Docs.Count == 0)
                return;

            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            if (ParentTool.GetPresenter().Docs[0].PropValueAndTypes != null)
            {
                var old = ParentTool.GetPresenter().Docs[0].PropValueAndTypes.Find(
                        i => i.Property_Type_ID == _propType.Type_ID);

                if (old != null)
                {
                    foreach (var doc in ParentTool.GetPresenter().Docs)
                        doc.PropValueAndTypes.Remove(old);
                }
            }
        }

        /// <summary>
        /// Same as ClearAllValuesFromList, but only acts when the row's property type id equals
        /// typeId.
        /// </summary>
        internal void ClearAllViewIndexesFromListByTypeId(int typeId)
        {
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            if (ParentTool.GetPresenter().Docs[0].PropValueAndTypes != null)
            {
                var old = ParentTool.GetPresenter().Docs[0].PropValueAndTypes.Find(
                        i => i.Property_Type_ID == _propType.Type_ID);

                if (old != null && old.Property_Type_ID == typeId)
                {
                    foreach (var doc in ParentTool.GetPresenter().Docs)
                        doc.PropValueAndTypes.Remove(old);
                }
            }
        }

        /// <summary>
        /// Puts a blank entry at the top of a non-empty list so the user can choose "no value". For
        /// example, [A, B] becomes ["", A, B]; an empty or null list is left as it is.
        /// </summary>
        internal void Add_Dummy_Row(List<IoItemIndexValue> list)
        {
            if (list != null && list.Count > 0)
            {
                IoItemIndexValue item = new IoItemIndexValue();
                item.PropertyTypeId = null;
                item.DisplayName = "";
                list.Insert(0, item);
            }
        }

        /// <summary>
        /// Colours only the control currently in front. Call it after any swap of the active
        /// control.
        /// </summary>
        internal void Set_BackColor(Color color)
        {
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            if (_activeToolControl != null)
                ((Control)_activeToolControl).BackColor = color;
        }

        //
        // Summary:
        //     Set the tabstop for a control.
        internal void Set_Tab_Stop(int i)
        {
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            // Controls[0] is the top of pnlIndex's z-order, which BringToFront and SendToBack
            // rearrange. The tab index therefore goes to whichever input was last brought to the
            // front.
            pnlIndex.Controls[0].TabIndex = i;
        }

        /// <summary>
        /// The lookup combo has its own focus method; other controls are focused directly.
        /// </summary>
        internal void SetFocus()
        {
            if (_activeToolControl is IndexToolBetaLookupComboBox)
                ((IndexToolBetaLookupComboBox)_activeToolControl).SetFocus();
            else
                ((Control)_activeToolControl).Focus();
        }

        /// <summary>
        /// Adds one text-like value to every document while the row is in Add mode, then runs
        /// workflow validation and auto-saves. It returns false when there are no documents, the
        /// value is refused because the row is locked, or validation rejects it. Empty text and
        /// values already present count as success with nothing added.
        /// </summary>
        internal bool Add_Combo_Item(string enteredValue, bool allowWorkflowTriggers)
        {
            #region checks
            // ParentTool is null-checked here, unlike in the other methods, so calling this before
            // the row is attached returns false instead of throwing.
            if (ParentTool?.GetPresenter().Docs == null || ParentTool.GetPresenter().Docs.Count == 0)
                return false;

            // Surrounding spaces are dropped, so " Invoice " and "Invoice" resolve to the same
            // stored value.
            enteredValue = enteredValue?.trim();

            if (IsLocked)
                if (!CheckIfValueIsAllowedInLockedIndex(enteredValue))
                {
                    MessageManager.Show_Warning(String.Format(MessageStrings.Message_Index_Locked, _propType.Type_Display_Name, enteredValue));
                    return false;
                }
            #endregion
            // In View mode nothing is added here; the method only falls through to auto-save and
            // returns true.
            if (RowMode == PropValueState.RowMode.Add)
            {
                // it was previously blank so insert to separate doc
                if (String.IsNullOrEmpty(enteredValue))
                    return true;
                var itemToAdd = GetIndexToAddToLine(enteredValue);
                if (itemToAdd == null)
                    return true;
                // The same value object is attached to every document.
                ParentTool.GetPresenter().Docs.ForEach(val => val.AddProperty(itemToAdd, true ));
                if (allowWorkflowTriggers)
                {
                    var wm = new WorkflowEngineManagerUiCore();
                    var evnt = new AfterIndexChangedTriggerClass(
                        ParentTool,
                        itemToAdd,
                        ParentTool.GetPresenter().Docs,
                        DesktopContextBase.CurrentSession);

                    List<object> resultList = wm.RunWorkflowByTrigger(evnt);
                    // A workflow can veto the change. The value is then taken off every document
                    // and the control's items are cleared.
                    if (!IsPropertyChangedValid(resultList))
                    {
                        ParentTool.GetPresenter().Docs.ForEach(val => val.PropValueAndTypes.Remove(itemToAdd));
                        _activeToolControl.ClearItems();
                        return false;
                    }
                }
            }

            // Auto-save follows the same rule as in ProcessRemoveClick.
            if (Convert.ToBoolean(DesktopContextBase.CurrentSession.UserProfileSettings.IndexAutoSave))
                if (ParentTool.ParentForm is DocPropsView)
                    DesktopContext.PropsUiGateway.BtnSaveClick(true, null);
            return true;
        }

        /// <summary>
        /// Enables the main menu's save-document button.
        /// </summary>
        private void EnableSaveButton()
        {
            Managers.MainMenuButton.ButtonClickHandler.EnableButton(UiMenuItemEnum.SaveDoc.ToString());
        }

        /// <summary>
        /// Disables the main menu's save-document button.
        /// </summary>
        private void DisableSaveButton()
        {
            Managers.MainMenuButton.ButtonClickHandler.DisableButton(UiMenuItemEnum.SaveDoc.ToString());
        }

        /// <summary>
        /// Only an explicit veto blocks the change: the first result must be a
        /// ValidatePropertyResult with IsLegal false. A null list, an empty list, or any other
        /// first result counts as valid.
        /// </summary>
        private bool IsPropertyChangedValid(List<object> resultList)
        {
            if (resultList == null) return true;
            if (resultList.Count == 0) return true;
            if (!(resultList[0] is ValidatePropertyResult)) return true;
            if (((ValidatePropertyResult) resultList[0]).IsLegal) return true;
            return false;
        }

        /// <summary>
        /// Finds or creates the stored value for the typed text. It returns null only when the
        /// first document already has a value of this type with the same display name.
        /// </summary>
        internal PropValueAndType GetIndexToAddToLine(string enteredValue)
        {
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            var manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            PropValueAndType propValueAndType = null;
            // A value already on the document is not added twice; for example, typing "A" when "A"
            // is shown returns null.
            if (ParentTool.GetPresenter().Docs[0].PropValueAndTypes != null)
            {
                propValueAndType = ParentTool.GetPresenter().Docs[0].PropValueAndTypes.Find
                    (
                    i =>
                    i.Value_Display_Name == enteredValue && i.Property_Type_ID == _propType.Type_ID);

                if (propValueAndType != null)
                {
                    return null;
                }
            }


            // For dates the value is read from the picker, not from enteredValue.
            if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
            {
                var dateTime = ((IndexToolDateTimePicker)_activeToolControl).Get_DateTime_Value();
                propValueAndType = manager.Read_Document_Property_Value_And_Type_ByDateTime(_propType.Type_ID,
                    dateTime, false, DesktopContextBase.CurrentSession.DateTime_Format);
            }
            else
            {
                // get item from database...
                propValueAndType = manager.Read_Document_Property_Value_And_Type_ByDisplayName(
                    _propType.Type_ID, enteredValue, false);
            }
            
            // When no stored value exists, a new one is inserted with the property type's text
            // casing rule.
            if (propValueAndType == null)
            {
                // no item exists, so add new item. use item and add to text
                propValueAndType = new PropValueAndType(DesktopContextBase.CurrentSession);
                propValueAndType.Property_Type_Category = _propType.Type_Category;
                propValueAndType.Property_Type_Data_Type = _propType.Type_Data_Type;
                propValueAndType.Property_Type_ID = _propType.Type_ID;
                propValueAndType.Property_Type_Static = _propType.Type_Static;
                propValueAndType.Property_Type_System_Name = _propType.Type_System_Name;
                propValueAndType.Property_Type_Display_Name = _propType.Type_Display_Name;
                propValueAndType.Value_Display_Name = enteredValue;

                var propValInsert = new PropValueInserter(DesktopContextBase.CurrentSession, propValueAndType,
                    _propType.TextCasingEnum);
                propValInsert.Execute();
            }
            return propValueAndType;
        }

        //
        // Summary:
        //     Populates the available add indexes for the line, which do not exist on the
        //     documents list given.
        public void Load_ComboCell(string previousSelectedText, bool initalLoad)
        {
            // Rebuilds the row from the first document: the Mixed caption, the mode and colour,
            // the view list, the selection, the multi-value icon, and (outside the initial load)
            // the property detail tab. Every add, remove and leave path ends here.
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            var list = new List<PropValueAndType>();

            // Various rows show the "Mixed" label; every other mode shows the inputs again.
            if (RowMode == PropValueState.RowMode.Various)
                ShowVariousCaption();
            else
                HideVariousCaption();

            // In View mode the row first switches to filled, then loads the first document's
            // values of this type, sorted by display name (for example ["b", "a"] becomes ["a",
            // "b"]). With no values, or no documents, it falls back to Add.
            if (RowMode == PropValueState.RowMode.View)
            {
                SetRowToFilledMode();
                if (ParentTool.GetPresenter().Docs != null && ParentTool.GetPresenter().Docs.Count > 0 && ParentTool.GetPresenter().Docs[0].PropValueAndTypes != null)
                {
                    list = ParentTool.GetPresenter().Docs[0].PropValueAndTypes.FindAll(i => i.Property_Type_ID == _propType.Type_ID);
                    list.Sort((first, second) => first.Value_Display_Name.CompareTo(second.Value_Display_Name));
                    if (list.Count == 0)
                        RowMode = PropValueState.RowMode.Add;
                }
                else
                {
                    RowMode = PropValueState.RowMode.Add;
                }
            }

            // Add mode puts the empty add control in front.
            if (RowMode == PropValueState.RowMode.Add)
            {
                SetRowToEmptyMode();
            }
            else if (RowMode == PropValueState.RowMode.View)
            {
                // The view control is filled with the sorted values. The true flag and the count
                // are passed to the control together with the list.
                _activeToolControl.SetItems(IoItemIndexValue.ConvertFromPropertyValueAndTypes(list), true, list.Count);

            }
            // The first item in the control is selected when values exist; otherwise the selection
            // is cleared.
            if (list.Count > 0)
            {
                IoItemIndexValue firstItem = _activeToolControl.GetFirstItem();
                if (firstItem != null)
                    _activeToolControl.Set_Selected_Item(firstItem);
            }
            else
            {
                // should be redundant.
                _activeToolControl.Set_Selected_Item(null);
            }

            // Must come after the mode is final, because IsMultiMode reads RowMode.
            SetVisibiltyOfMultipleIndexImage();

            //Reset to selected text index
            if (RowMode == PropValueState.RowMode.View)
                TryReselectPreviousItem(list, previousSelectedText);

            // The detail tab is refreshed for the first document on every call except the initial
            // load.
            if (!initalLoad)
            {
                var presenter = ParentTool.GetPresenter();
                if (presenter.Docs != null && presenter.Docs.Count > 0)
                    FormManager.LoadPropertyDetailTabByDocumentInfo(presenter.Docs[0], _propType);
            }
        }

        /// <summary>
        /// Selects the value whose display name equals the text entered before the refresh. If no
        /// value has that name, the first-item selection made earlier stays.
        /// </summary>
        private void TryReselectPreviousItem(List<PropValueAndType> list, string previousSelectedText)
        {
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            var item = list.Find(val => val.Value_Display_Name == previousSelectedText);
            if (item != null)
                _activeToolControl.SetSelectedItemById(item.Value_ID);
        }

        /// <summary>
        /// Hidden by default, and only shown when the first document has a value list to count.
        /// </summary>
        private void SetVisibiltyOfMultipleIndexImage()
        {
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            imgMultipleIndexes.Visible = false;
            if (ParentTool.GetPresenter().Docs != null && ParentTool.GetPresenter().Docs.Count > 0 && ParentTool.GetPresenter().Docs[0].PropValueAndTypes != null)
                imgMultipleIndexes.Visible = IsMultiMode();
        }

        /// <summary>
        /// True when the row has more values than it can show as one. In View mode that means more
        /// than one value; for example, 2 gives true and 1 gives false. In Add mode any existing
        /// value counts, because the add box hides the values already stored. Various and the
        /// no-document cases give false.
        /// </summary>
        public bool IsMultiMode()
        {
            if (ParentTool == null)
                return false;

            if (ParentTool.GetPresenter().Docs == null)
                return false;

            if (ParentTool.GetPresenter().Docs.Count == 0)//Guard for when we might not have created Relational Line yet 
                return false;

            var count = ParentTool.GetPresenter().Docs[0].PropValueAndTypes.FindAll(i => i.Property_Type_ID == _propType.Type_ID).Count;
            if (RowMode == PropValueState.RowMode.View)
            {
                return (count >1);
            }
            if (RowMode == PropValueState.RowMode.Add)
            {
                return count >= 1;
            }
            return false;
        }

        /// <summary>
        /// Assumes at least one document is loaded, as it indexes Docs[0] without a check.
        /// </summary>
        internal bool DoesLineHaveViewIndexes()
        {            
            var list = ParentTool.GetPresenter().Docs[0].PropValueAndTypes.FindAll(i => i.Property_Type_ID == _propType.Type_ID);
            return list.Count > 0;            
        }

        //
        // Summary:
        //     Loads all values out of memoryList into the cell
        internal void LoadAddCellValues()
        {
            // Fills the add control with every stored value of this property type. This only
            // happens for combo-type rows; the text boxes and date pickers are skipped.
            if (_activeToolControl is IIndexToolComboBoxControl || _activeToolControl is IndexToolComboBoxBit)
            {                
                BLDocumentManager wrapper = new BLDocumentManager(DesktopContextBase.CurrentSession);
                List<PropValue> listValues =wrapper .Select_Document_Property_Value_List_ByTypeID(_propType.Type_ID);                
                List<IoItemIndexValue> listItems = IoItemIndexValue.ConvertFromPropValues(DesktopContextBase.CurrentSession,listValues, _propType);                
                List<IoItemIndexValue> newList = new List<IoItemIndexValue>();
                if (listItems != null && listItems.Count > 0)
                    newList.AddRange(listItems);
                // TEXT and BIT lists get the blank "no value" entry at the top; USER_LIST and
                // GROUP_LIST do not.
                if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.TEXT || _propType.Type_Data_Type == PropType.PropertyDataTypeEnum.BIT)
                    Add_Dummy_Row(newList);
                _addIndexToolControl.SetItems(newList, false, 0);                
            }

        }

        #endregion

        /// <summary>
        /// Menu items are told apart by their Name.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            ToolStripItem item = e.ClickedItem;
            
            switch (item.Name)
            {
                case "menuItemAddToolTip":
                    OpenAddToolTipWindow();
                    break;
            }
        }

        /// <summary>
        /// Opens the tool tip dialog, then saves the edited text as the property type's description
        /// and shows it on the name label.
        /// </summary>
        internal void OpenAddToolTipWindow()
        {
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            var context = new IndexTypeToolTipArgs
                              {
                                  IndexTypeName = _propType.Type_Display_Name,
                                  ToolTip = _propType.Type_Description
                              };
            IndexTypeToolTipView view = new IndexTypeToolTipView(context);
            FormManager.OpenFormDialogInCenterOfMainForm(view);

            BLDocumentManager manager = new BLDocumentManager(DesktopContextBase.CurrentSession);
            // The type is read again from the database before it is updated, so the update starts
            // from the stored record, not from this row's copy.
            _propType = manager.Read_Document_Property_Type_ByID(_propType.Type_ID);
            // If the type is no longer found, nothing is saved.
            if (_propType == null)
                return;
            _propType.Type_Description = view.ToolTip;
            PropTypeUpdater updater = new PropTypeUpdater(DesktopContextBase.CurrentSession, _propType);
            updater.Execute();
            SetToolTip(txtPropertyName, _propType.Type_Display_Name, _propType.Type_Description);
            
        }

        /// <summary>
        /// Wraps the value in a list item and has the active control add and select it.
        /// </summary>
        internal void AddAndSelectValue(PropValueAndType item)
        {
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            var newItem = new IoItemIndexValue(item);
            _activeToolControl.AddAndSelectValue(newItem);
        }



        /// <summary>
        /// While one row's splitter is dragged, the presenter moves the splitters of the other rows
        /// to match and stores the new distance in the saved settings.
        /// </summary>
        private void splitContainer1_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            if (ParentTool == null || ParentTool.GetPresenter().GetIndexToolLines() == null)
                return;

            ParentTool.GetPresenter().SetIndexToolLineSplitterDistance(this, e.SplitX);
            ParentTool.GetPresenter()._settings.SplitterDistance = e.SplitX;
            ParentTool.GetPresenter()._settings.UpdateSettings();
        }

        /// <summary>
        /// Out-of-range values are ignored. For example, with a width of 227 and both minimum sizes
        /// at their default of 25, only values from 26 to 201 are applied.
        /// </summary>
        internal void SetSplitterDistance(int splitterDistance)
        {
            if (splitterDistance > splitContainer1.Panel1MinSize &&
                splitterDistance < splitContainer1.Width - splitContainer1.Panel2MinSize)
                splitContainer1.SplitterDistance = splitterDistance;
        }

        internal int GetSplitterDistance()
        {
            return splitContainer1.SplitterDistance;
        }

        /// <summary>
        /// Clears the add control's items and selection for the text-like and date types; BIT rows
        /// keep their items.
        /// </summary>
        public void ResetAddItems()
        {
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.TEXT || _propType.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME || _propType.Type_Data_Type == PropType.PropertyDataTypeEnum.USER_LIST || _propType.Type_Data_Type == PropType.PropertyDataTypeEnum.GROUP_LIST)
            {
                _addIndexToolControl.SetItems(null, false, 0);
                _addIndexToolControl.Set_Selected_Item(null);
            }
        }

        /// <summary>
        /// In Add mode the list holds the add control's first item, which may be null. In View mode
        /// it holds every item of the view control. In Various mode it is empty.
        /// </summary>
        internal List<IoItemIndexValue> GetSelectedItems()
        {
            var items = new ZendaRexList<IoItemIndexValue>();
            if (RowMode == PropValueState.RowMode.Add)
                items.Add(GetSelectedAddControlItem());
            else if (RowMode == PropValueState.RowMode.View)
                items.AddRange(GetSelectedViewControlItems());
            return items;
        }

        /// <summary>
        /// Text-like rows read the add control explicitly, because the active control may be the
        /// view combo; other rows read the active control.
        /// </summary>
        internal IoItemIndexValue GetSelectedAddControlItem()
        {
            if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.TEXT || _propType.Type_Data_Type == PropType.PropertyDataTypeEnum.USER_LIST || _propType.Type_Data_Type == PropType.PropertyDataTypeEnum.GROUP_LIST)
                return _addIndexToolControl.GetFirstItem();
            return _activeToolControl.GetFirstItem();
        }

        private List<IoItemIndexValue> GetSelectedViewControlItems()
        {
            return _viewIndexToolControl.GetItems();
        }

        /// <summary>
        /// Returns the RowMode field.
        /// </summary>
        internal PropValueState.RowMode GetRowMode()
        {
            return RowMode;
        }

        /// <summary>
        /// Mirror of GetSelectedAddControlItem for setting the selection.
        /// </summary>
        internal void SetAddSelectedItem(IoItemIndexValue item)
        {
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.TEXT || _propType.Type_Data_Type == PropType.PropertyDataTypeEnum.USER_LIST || _propType.Type_Data_Type == PropType.PropertyDataTypeEnum.GROUP_LIST)
                _addIndexToolControl.Set_Selected_Item(item);
            else
                _activeToolControl.Set_Selected_Item(item);
        }

        /// <summary>
        /// Casts the add control to the lookup combo, so it is only valid for TEXT, USER_LIST and
        /// GROUP_LIST rows.
        /// </summary>
        internal void BetaLoadAllProperties()
        {
            ((IndexToolBetaLookupComboBox)_addIndexToolControl).LoadAllBetaProperties();
        }

        /// <summary>
        /// True for the text-like rows, whose add control is the lookup combo.
        /// </summary>
        internal bool IsBetaLookupComboBox()
        {
            return (_addIndexToolControl is IndexToolBetaLookupComboBox);
        }

        /// <summary>
        /// Turns a single shown value into editable text. The value is removed from the documents,
        /// the row switches to Add, and the old text is put into the add control and selected.
        /// Leaving the control then commits the edited text as a new value. Rows holding several
        /// values are not switched.
        /// </summary>
        internal void ChangeToEditModeWhenFocused()
        {
            if (RowMode != PropValueState.RowMode.View) return;//Is already in Edit mode?
            if (_viewIndexToolControl == null) return;
            if (IsMultiMode()) return;//Is in Multi mode?

            var oldIndexText = _viewIndexToolControl.GetText();
            ProcessRemoveClick(false);
            SetRowToEmptyMode();
            _addIndexToolControl.SetText(oldIndexText);
            _addIndexToolControl.SetFocus();
            _addIndexToolControl.SelectAllText();
        }

        #endregion

        /// <summary>
        /// Asks the active control whether it has focus.
        /// </summary>
        internal bool HasFocus()
        {
            return _activeToolControl.HasFocus();
        }

        /// <summary>
        /// Detaches OnTextChanged from the add control.
        /// </summary>
        public void UnHookOnTextChangedEvent()
        {
            _addIndexToolControl.UnHookOnTextChangedEvent(OnTextChanged);
            
        }

        /// <summary>
        /// Attaches OnTextChanged to the add control again.
        /// </summary>
        public void HookOnTextChangedEvent()
        {
            _addIndexToolControl.HookOnTextChangedEvent(OnTextChanged);
        }

        /// <summary>
        /// Only the lookup combo and the date picker take index tool settings; other controls are
        /// left unchanged.
        /// </summary>
        public void UpdateSettings(IndexToolSettingsBase settings)
        {
            if (_addIndexToolControl is IndexToolBetaLookupComboBox || _addIndexToolControl is IndexToolDateTimePicker)
                _addIndexToolControl.UpdateSettings(settings);
        }

        /// <summary>
        /// True when the row's property type is GROUP_OWNER.
        /// </summary>
        public bool IsGroupOwner()
        {
            return (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.GROUP_OWNER);
        }
    }
}
