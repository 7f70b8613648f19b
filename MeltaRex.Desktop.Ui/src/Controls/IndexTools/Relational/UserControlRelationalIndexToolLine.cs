/*
 * Provides the index-tool line used for relational property types, passing text changes, chain ids
 * and relational group stepping to a RelationaIndexTooLineClass helper built for each line with
 * its relationship id. Values are committed through ProcessControlLeave or ProcessAddClick. Both
 * branch on RowMode and the property's data type, call the base add helpers, move Add mode to
 * View, and reload the combo cell. Keystrokes map to line navigation, add, remove and deleting a
 * cached value from the database. When the session enables relational prop types, they also delete
 * relationships and step through matched relational groups. AddNewPropertyValue and
 * GetExistingPropertyValue create or look up property values in the current session: DATETIME
 * types by date, others by display name.
 */
using MeltaRex.Domain.Managers;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.UseCase;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValueState;
using System.Diagnostics;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Controls.IndexTools.Base;
using MeltaRex.Desktop.Ui.Controls.IndexTools.IndexingControls;
using MeltaRex.Domain;
using MeltaRex.Domain.Relational;

namespace MeltaRex.Desktop.Ui.Controls.IndexTools.Relational
{
    public class UserControlRelationalIndexToolLine : UcIndexToolLine
    {
        /// <summary>
        /// Per-line relational state; text changes and GetChainId are passed through to it.
        /// </summary>
        internal RelationaIndexTooLineClass _relationalIndexToolLineData;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The base constructor receives true for its relation flag, marking this line as
        /// relational regardless of the other flags.
        /// </summary>
        public UserControlRelationalIndexToolLine(PropType propertyType, bool isReadOnly, bool isLocked, bool isRequired, int relationshipId, IndexToolSettingsBase settings)
            : base(propertyType, isReadOnly, isLocked, isRequired, true/*this is a relation prop type*/, settings)
        {
            // Writes the name of the running method (stack frame 0) to debug output; the same
            // pattern opens several methods below.
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            _relationalIndexToolLineData = new RelationaIndexTooLineClass(this, relationshipId);

            switch (propertyType.Type_Data_Type)
            {
                case PropType.PropertyDataTypeEnum.TEXT:
                    break;
                case PropType.PropertyDataTypeEnum.DATETIME:
                    break;
            }
        }

        internal override void DoOnTextChangedEvent()
        {
            _relationalIndexToolLineData.DoTextChangedEvent();
        }

        internal override void ProcessKeyUp(KeyEventArgs e)
        {
            ProcessSpecialKeyStrokes(e);
        }

        /// <summary>
        /// In Add mode the active control's content is committed and the row switches to View. In
        /// View mode TEXT lines are left alone, while other types are re-added from the control.
        /// </summary>
        internal override bool ProcessControlLeave()
        {
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);

            // Stays true unless the TEXT add path in Add mode reports failure; the other paths
            // never change it.
            bool success = true;
            string workflowText = null;
            if (RowMode == PropValueState.RowMode.Add)
            {
                if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.TEXT)
                {
                    workflowText = _activeToolControl.GetText();
                    success = Add_Combo_Item(_activeToolControl.GetText(), true);
                }
                else if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                {
                    workflowText = _activeToolControl.GetText();
                    // The active control is cast to IndexToolDateTimePicker here, so a DATETIME
                    // line must host that control type.
                    Add_Item(((IndexToolDateTimePicker)_activeToolControl).Get_DateTime_Value(), true);
                }
                else
                {
                    workflowText = _activeToolControl.GetText();
                    Add_Item(_activeToolControl.GetText(), true);
                }

                RowMode = PropValueState.RowMode.View;
            }
            else if (RowMode == PropValueState.RowMode.View)
            {
                if (_propType.Type_Data_Type != PropType.PropertyDataTypeEnum.TEXT)
                    if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                        Add_Item(((IndexToolDateTimePicker)_activeToolControl).Get_DateTime_Value(), true);
                    else if (!(_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME))
                        Add_Item(_activeToolControl.GetText(), true);
            }

            // In View mode workflowText is still null when the combo cell is reloaded.
            Load_ComboCell(workflowText, false);
            return success;

        }

        public override bool ProcessAddClick(object valueToAdd, bool allowWorlkflowTriggers)
        {
            return AddPropertyButtonClicked(valueToAdd, allowWorlkflowTriggers);
        }

        /// <summary>
        /// In Add mode the value is added and the row moves to View. In View or Various mode a TEXT
        /// line only switches to Add without adding, so one click opens entry and a later click
        /// commits it. Only the TEXT path sets the result, so the other paths return false.
        /// </summary>
        private bool AddPropertyButtonClicked(object valueToAdd, bool allowWorlkflowTriggers)
        {
            bool isSuccess = false;
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            string workflowText = null;
            if (RowMode == PropValueState.RowMode.Add)
            {
                if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.TEXT)
                {
                    workflowText = valueToAdd.ToString();
                    // The TEXT path always passes true for workflow triggers; the other types pass
                    // allowWorlkflowTriggers through.
                    isSuccess = Add_Combo_Item(valueToAdd.ToString(), true);
                }
                else if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                {
                    // Casting to DateTime? accepts a DateTime or null; any other object throws
                    // InvalidCastException. workflowText stays null on this path.
                    Add_Item((DateTime?)valueToAdd, allowWorlkflowTriggers);

                }
                else
                {
                    workflowText = valueToAdd.ToString();
                    Add_Item(valueToAdd, allowWorlkflowTriggers);
                }
                RowMode = PropValueState.RowMode.View;
            }
            else if (RowMode == PropValueState.RowMode.View || RowMode == PropValueState.RowMode.Various)
            {
                if (_propType.Type_Data_Type == PropType.PropertyDataTypeEnum.TEXT)
                    RowMode = PropValueState.RowMode.Add;
            }

            Load_ComboCell(workflowText, false);
            return isSuccess;
        }

        /// <summary>
        /// Order of checks matters: Shift+Return and Ctrl+Return are tested before bare Return,
        /// otherwise the plain Return branch would catch them. For example, Shift+Return moves
        /// focus up, while Return alone moves it down.
        /// </summary>
        private void ProcessSpecialKeyStrokes(KeyEventArgs e)
        {
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            if (e.Shift && e.KeyCode == Keys.Return)
            {
                ParentTool.GetPresenter().FocusOnNextUpIndexToolLine();
            }
            else if (e.Control && e.KeyCode == Keys.Return)
            {
                // Ctrl+Return runs the add handler, then puts focus back on the active control so
                // typing can continue.
                btnAdd_Click(this, null);
                ((Control)_activeToolControl).Focus();
            }
            else if (e.KeyCode == Keys.Return)
            {
                ParentTool.GetPresenter().FocusOnNextDownIndexToolLine();
            }
            else if (e.Control && e.KeyCode == Keys.Delete)
            {
                ProcessRemoveClick(false);
                ((Control)_activeToolControl).Focus();
            }
            else if (e.Control && e.KeyCode == Keys.D)
            {
                // Ctrl+D works only in Add mode. It deletes the cached value that the control's
                // text resolves to, and clears the selection only if the database delete succeeds.
                if (RowMode == PropValueState.RowMode.Add)
                {
                    IoItemIndexValue indexValueToDelete = _activeToolControl.GetCacheIndexValueByText();
                    if (CommonFunction.DeleteIndexValueFromDatabase(indexValueToDelete))
                    {
                        _activeToolControl.Set_Selected_Item(null);
                    }
                }
            }
            else if (e.Control && e.KeyCode == Keys.T)
            {
                if (_activeToolControl is IIndexToolComboBoxControl)
                    ((IIndexToolComboBoxControl)_activeToolControl).OpenAddToolTipWindow();
            }
            else if (DesktopContextBase.CurrentSession.IsRelationalPropTypesEnabled)
            {
                if (e.Control && e.KeyCode == Keys.R)
                {
                    // Ctrl+R gathers the cached value of every relational line that has one. This
                    // line's value is kept apart from the others, and all of them go to
                    // RelationshipDeleter. If this line has no cached value, currentCacheValue
                    // stays null.
                    System.Collections.Generic.List<IoItemIndexValue> listOfOtherValuesInThisRelationship = new System.Collections.Generic.List<IoItemIndexValue>();
                    IoItemIndexValue currentCacheValue = null;
                    for (int indextoollineidx = ParentTool.GetPresenter().GetIndexToolLines().Count - 1; indextoollineidx >= 0; indextoollineidx--)
                    {
                        UcIndexToolLine indexToolLine = ParentTool.GetPresenter().GetIndexToolLines()[indextoollineidx];
                        if (!(indexToolLine is UserControlRelationalIndexToolLine))
                            continue;
                        IoItemIndexValue comboCachedValue = indexToolLine._activeToolControl.GetCacheIndexValueByText();
                        if (comboCachedValue == null)
                            continue;
                        if (this == indexToolLine)
                            currentCacheValue = comboCachedValue;
                        else
                            listOfOtherValuesInThisRelationship.Add(comboCachedValue);
                    }

                    RelationshipDeleter deleter = new RelationshipDeleter(DesktopContextBase.CurrentSession, currentCacheValue, listOfOtherValuesInThisRelationship);
                    deleter.Execute();
                    // The line's value is removed only after the deleter reports success.
                    if (deleter.IsSuccessful)
                        ProcessRemoveClick(false);
                }
                else if (e.Control && e.KeyCode == Keys.Up)
                {
                    // Text-changed hooks on all lines are removed while the group is shown and
                    // restored afterwards. The switch therefore runs without the text-changed
                    // handling that DoOnTextChangedEvent forwards to the helper.
                    ParentTool.GetPresenter().UnHookEventOnTextChangedAllLines();
                    _relationalIndexToolLineData.ShowPreviousBestMatchedRelationalGroup();
                    ParentTool.GetPresenter().HookEventOnTextChangedAllLines();
                }
                else if (e.Control && e.KeyCode == Keys.Down)
                {
                    ParentTool.GetPresenter().UnHookEventOnTextChangedAllLines();
                    _relationalIndexToolLineData.ShowNextBestMatchedRelationalGroup();
                    ParentTool.GetPresenter().HookEventOnTextChangedAllLines();
                }
            }
        }

        internal int GetChainId()
        {
            return _relationalIndexToolLineData.GetChainId();
        }

        /// <summary>
        /// Builds a new PropValue from the type id and display name of value, which must be a
        /// PropValue at runtime for the casts to succeed. DATETIME takes its date from
        /// enteredValue; other types parse the display name into the typed field. On a parse
        /// failure the message is shown and null is returned before any insert.
        /// </summary>
        internal override PropValue AddNewPropertyValue(PropValueAndType value, object enteredValue)
        {
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            PropValue propValue = new PropValue(DesktopContextBase.CurrentSession);
            propValue.Property_Type_ID = ((PropValue)value).Property_Type_ID;
            propValue.Value_Display_Name = ((PropValue)value).Value_Display_Name;
            String displayDatabase = String.Empty;

            if (value.Property_Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                propValue.Value_DateTime = (DateTime?)enteredValue;

            else if (!propValue.TrySetDatatypeFromDisplayValue(value.Property_Type_Data_Type, ((PropValue)value).Value_Display_Name, out displayDatabase, false))
            {
                MessageManager.Show_Warning(String.Format(displayDatabase));
                return null;
            }
            // The value is inserted only after typing succeeded, and the same object is returned
            // to the caller.
            PropValueInserter propValueInserter = new PropValueInserter(DesktopContextBase.CurrentSession, propValue, value.Property_Type_Data_Type);
            propValueInserter.Execute();
            return propValue;
        }

        /// <summary>
        /// The branch depends on this line's own property type, not on typeid. For non-DATETIME
        /// types enteredValue must be non-null because ToString is called on it.
        /// </summary>
        internal override PropValueAndType GetExistingPropertyValue(short typeid, object enteredValue)
        {
            MessageManager.WriteMethodNameToDebugOutput(new StackTrace().GetFrame(0).GetMethod().Name);
            BLDocumentManager _blPropValue = new BLDocumentManager(DesktopContextBase.CurrentSession);
            if (_propType.Type_Data_Type == MeltaRex.Domain.PropTypes.PropType.PropertyDataTypeEnum.DATETIME)
                return _blPropValue.Read_Document_Property_Value_And_Type_ByDateTime(typeid, (DateTime?)enteredValue, true, DesktopContextBase.CurrentSession.DateTime_Format);
            else
                return _blPropValue.Read_Document_Property_Value_And_Type_ByDisplayName(typeid, enteredValue.ToString());
        }

        /// <summary>
        /// The designer container is disposed only for explicit disposal, before the base class
        /// releases its resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the designer container that Dispose releases and sets font-based auto scaling.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
