/*
 * Joins several selected property types into one new property type. RunJoin reads the chosen types
 * from the view. It then has the user define the output type in a dialog, and hands both to
 * PropTypesJoiner along with the view's separator and all-must-exist flag, using the current
 * session. The join stops quietly if no types are chosen or the dialog is cancelled. The lifecycle
 * overrides do nothing.
 */
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.NetTiers.Entities;
using System;

namespace MeltaRex.Desktop.Ui.Views.AdminIndexes.JoinPropType
{
    internal class JoinPropTypePresenter : MeltaRexAbstractPresenter
    {
        private readonly UcJoinPropTypeView _ucJoinPropType;

        public JoinPropTypePresenter(UcJoinPropTypeView ucJoinPropType)
        {
            _ucJoinPropType = ucJoinPropType;
        }

        public override void InitalizeControl()
        {
        }

        public override void RefreshControl()
        {
        }

        public override void ReInitalizeControl()
        {
        }

        public void RunJoin()
        {
            var ptList = _ucJoinPropType.GetPropTypes();

            //Canceling.

            if (ptList.Count == 0)
                return;

            // A null result means the dialog was not confirmed. A failed insert throws instead, so
            // the joiner never runs without a stored output type.
            var outputPt = CreatePropType();

            //Canceling.

            if (outputPt == null)
                return;

            var seperator = _ucJoinPropType.GetSeperator();
            var isOnlyCreateWhenAllExist = _ucJoinPropType.GetIsOnlyCreateWhenAllExist();

            // The session's date format is passed along with the other settings.
            var joiner = new PropTypesJoiner(DesktopContextBase.CurrentSession, outputPt, ptList, seperator, isOnlyCreateWhenAllExist,
                DesktopContextBase.CurrentSession.DateTime_Format);

            joiner.Execute();
        }

        private static PropType CreatePropType()
        {
            var propTypeHolder = new FormAddEditIndex(null, false);

            if (FormManager.OpenFormDialogInCenterOfMainForm(propTypeHolder) != DialogResult.OK)
                return null;

            // Spaces are removed from both ends because this one value fills both name arguments
            // below.
            var displayName = propTypeHolder.DisplayName.TrimEnd().TrimStart();
            var toolTip = propTypeHolder.ToolTip;
            var dataType = propTypeHolder.IndexDataType;

            var docMan = new BLDocumentManager(DesktopContextBase.CurrentSession);

            string errMess;

            // A null result comes with errMess filled in, and is rethrown as an exception below.
            var output = docMan.ReadOrInsertDocumentPropertyType(displayName, displayName, toolTip, dataType, null, null,
                default(PropType.Static_Type_Enum), default(PropType.EnumPropertyCategory), propTypeHolder.TextColour,
                TextCasingEnumList.None, out errMess);

            if (output == null)
                throw new Exception(errMess);

            return output;
        }
    }
}
