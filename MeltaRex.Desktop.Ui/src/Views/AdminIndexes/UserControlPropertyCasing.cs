/*
 * Sets the text casing stored on a user-defined text property type and rewrites that type's
 * existing values to match. The type list is filled only by InitalizeControl. Picking a type shows
 * its current casing. Apply saves the casing on the type, recases each stored value through
 * ApplyCasing and ReplaceIndexValue, reloads the session's property-type data and then raises
 * RefreshParentRequest.
 */
using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.NetTiers.Entities;
using ZendaRex.Helper.Text;

namespace MeltaRex.Desktop.Ui.Views.AdminIndexes
{
    /// <summary>
    /// Sets the text casing of a text property type: new values take it as they are saved, and
    /// Apply recases the values already stored, merging any that then read the same.
    /// </summary>
    public partial class UserControlPropertyCasing : UserControl
    {
        /// <summary>
        /// Raised after values were recased, so that the admin view reloads its lists.
        /// </summary>
        public event EventHandler RefreshParentRequest;

        public UserControlPropertyCasing()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
            // The four casing options are fixed here once, and cmbType_SelectedIndexChanged
            // selects among them by enum value.
            cmbCasing.Items.AddRange(new object[] { TextCasingEnumList.None, TextCasingEnumList.TitleCase, TextCasingEnumList.Uppercase, TextCasingEnumList.Lowercase });
        }

        internal void InitalizeControl()
        {
            var types = new BLDocumentManager(DesktopContextBase.CurrentSession).SelectPropTypesFromCache(null, PropType.Static_Type_Enum.ALL, null, null, PropType.EnumPropertyCategory.UserDefined, false, null);
            // Only types whose data type is TEXT are offered.
            types.RemoveAll(val => val.Type_Data_Type != PropType.PropertyDataTypeEnum.TEXT);
            cmbType.DisplayMember = "Type_Display_Name";
            cmbType.DataSource = types;
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            var type = (PropType)cmbType.SelectedItem;
            if (type != null) cmbCasing.SelectedItem = type.TextCasingEnum;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            var type = (PropType)cmbType.SelectedItem;
            if (type == null || cmbCasing.SelectedItem == null) return;
            var casing = (TextCasingEnumList)cmbCasing.SelectedItem;
            if (MessageManager.Show_Question_YesNo("Change the casing of every value of " + type.Type_Display_Name + "?") == DialogResult.No) return;

            var session = DesktopContextBase.CurrentSession;
            var manager = new BLDocumentManager(session);
            try
            {
                Cursor = Cursors.WaitCursor;
                // The casing is stored on the type before any value is rewritten. Under Uppercase
                // a value that already matches, such as "ACME", is left alone, while "acme"
                // becomes "ACME" and is replaced.
                type.TextCasingEnum = casing;
                new PropTypeUpdater(session, type).Execute();
                foreach (var value in manager.Select_Document_Property_Value_List_ByTypeID(type.Type_ID))
                {
                    var cased = ApplyCasing(value.Value_Display_Name, casing);
                    if (cased != value.Value_Display_Name)
                        manager.ReplaceIndexValue(type, value, cased, null);
                }
                // The session's property-type data is reloaded after both the type and its values
                // have changed.
                session.SqlDataCache.LoadPropTypes();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // The event is raised only when the whole run finished without an exception, and it is
            // skipped when nothing is subscribed.
            if (RefreshParentRequest != null) RefreshParentRequest(this, EventArgs.Empty);
        }

        private static string ApplyCasing(string text, TextCasingEnumList casing)
        {
            // Null or empty text is returned unchanged. None, like any unlisted casing, falls
            // through to the default and leaves the text as it is. ToUpper and ToLower use the
            // current culture.
            if (string.IsNullOrEmpty(text)) return text;
            switch (casing)
            {
                case TextCasingEnumList.TitleCase:
                    return TextHelper.ConvertTextToTitleCase(text);
                case TextCasingEnumList.Uppercase:
                    return text.ToUpper();
                case TextCasingEnumList.Lowercase:
                    return text.ToLower();
                default:
                    return text;
            }
        }
    }
}
