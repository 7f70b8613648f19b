/*
 * Pairs an embedded category-and-type picker with a second drop-down of detail types for the
 * chosen type. When the picker reports a type change, the detail list is reloaded from the cached
 * property types and the change is re-raised to this control's subscribers; detail changes are
 * re-raised as well. The detail getters fall back to the picker's type when the detail list has
 * nothing chosen or its chosen item has Type_ID -10000.
 */
using System;
using System.Collections.Generic;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Views.SelectPropertyType;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using static MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess;
using MeltaRex.NetTiers.Entities;
using MeltaRex.Desktop.Ui.Context;
using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Views.SelectPropertyAndDetailType
{
    public partial class UcSelectPropertyAndDetailType : UserControl
    {
        public UcSelectPropertyAndDetailType()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForUc(this);
        }

        /// <summary>
        /// Prepares the inner picker first. The display and value members set here are set again
        /// each time the detail list is rebound.
        /// </summary>
        internal void InitalizeControl()
        {
            userControlSelectPropertyType1.InitalizeControl();
            cmbPropertyDetail.DisplayMember = "Type_Display_Name";
            cmbPropertyDetail.ValueMember = "Type_ID";
        }

        internal PropType GetSelectedType()
        {
            return userControlSelectPropertyType1.GetSelectedType();
        }

        internal int GetSelectedTypeId()
        {
            return userControlSelectPropertyType1.GetSelectedTypeId();
        }

        internal int GetSelectedTypeIdOrDetailTypeId()
        {
            return userControlSelectPropertyType1.GetSelectedTypeIdOrDetailTypeId();
        }

        /// <summary>
        /// Returns the same name as GetSelectedDetailTypeSystemName: the detail type's name, or the
        /// picker type's name when no detail is chosen. If both are null, the property access
        /// throws.
        /// </summary>
        internal string GetSelectedTypeSystemName()
        {
            PropType selectedDetailType = GetSelectedDetailType();
            return selectedDetailType.Type_System_Name;
        }

        internal string GetSelectedCategoryText()
        {
            return userControlSelectPropertyType1.GetSelectedCategoryText();
        }

        /// <summary>
        /// The picker is set first because the handler below fills the detail list when the picker
        /// raises its type-change event. The type is then looked up among the details only if it
        /// has a parent id.
        /// </summary>
        internal void SetSelectedType(PropType type)
        {
            userControlSelectPropertyType1.SelectType(type);

            if (type.ParentTypeIdForDetailTypes != null)
                SetSelectedDetailType(type);
        }

        internal void SetSelectedDetailType(PropType detailType)
        {
            SelectDetailType(detailType);
        }

        private void SelectDetailType(PropType detailType)
        {
            if (detailType == null) return;

            userControlSelectPropertyType1.SetSelectedType(detailType);
            SelectCmbDetailTypeByDetailType(detailType);
        }

        /// <summary>
        /// Matches by Type_ID and stops at the first hit; with no match, the current detail
        /// selection is left as it was.
        /// </summary>
        private void SelectCmbDetailTypeByDetailType(PropType detailType)
        {
            foreach (PropType type in cmbPropertyDetail.Items)
                if (type.Type_ID == detailType.Type_ID)
                {
                    cmbPropertyDetail.SelectedItem = type;
                    break;
                }
        }

        /// <summary>
        /// A type without a parent id is left alone; otherwise the picker moves to the parent type.
        /// </summary>
        private void SelectCmbTypeByDetailType(PropType detailType)
        {
            if (detailType.ParentTypeIdForDetailTypes == null)
                return;

            userControlSelectPropertyType1.SetSelectedTypeById(detailType.ParentTypeIdForDetailTypes.Value);
        }

        private void SelectCmbCategoryByDetailType(PropType detailType)
        {
            userControlSelectPropertyType1.SelectCmbCategoryByType(detailType);
        }

        /// <summary>
        /// Reads the type through a manager bound to the current session and selects it in the
        /// picker only, without touching the detail list directly.
        /// </summary>
        internal void SetSelectedTypeById(short typeId)
        {
            BLDocumentManager mngr = new BLDocumentManager(DesktopContextBase.CurrentSession);
            PropType type = mngr.Read_Document_Property_Type_ByID(typeId);
            userControlSelectPropertyType1.SelectType(type);
        }

        internal void SetSelectedTypeBySystemName(string systemName)
        {
            SetSelectedTypeBySystemName(systemName, userControlSelectPropertyType1.GetSelectedCategory());
        }

        /// <summary>
        /// The lookup is limited to non-static types in the given category; the one-argument
        /// overload passes the picker's current category.
        /// </summary>
        internal void SetSelectedTypeBySystemName(string systemName, PropType.EnumPropertyCategory category)
        {
            BLDocumentManager mngr = new BLDocumentManager(DesktopContextBase.CurrentSession);
            PropType type =
                mngr.Read_Document_Property_Type_BySystemName_FromCache(systemName, PropType.Static_Type_Enum.NON_STATIC,
                                                                        category);
            userControlSelectPropertyType1.SelectType(type);
        }

        public event EventHandler CmbTypeSelectedIndexChanged;

        private void userControlSelectPropertyType1_CmbTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            short typeId = userControlSelectPropertyType1.GetSelectedTypeId();

            BLDocumentManager mngr = new BLDocumentManager(DesktopContextBase.CurrentSession);

            // Detail types for the picked type come from the cache, limited to the DocumentInfo
            // category, non-static types and view access.
            List<PropType> list =
                mngr.SelectPropTypesFromCache(EnumBitAccessMaskPropertyType.View,
                                              PropType.Static_Type_Enum.NON_STATIC, null, null,
                                              PropType.EnumPropertyCategory.DocumentInfo, true, typeId);
            // A blank PropType built from the current session goes at index 0, ahead of the cached
            // entries; rebinding DataSource replaces the previous items.
            list.Insert(0, new PropType(DesktopContextBase.CurrentSession));
            cmbPropertyDetail.DisplayMember = "Type_Display_Name";
            cmbPropertyDetail.ValueMember = "Type_ID";
            cmbPropertyDetail.DataSource = list;

            // Raised with this control as the sender, after the detail list has been rebound, so
            // subscribers see the new details.
            if (CmbTypeSelectedIndexChanged != null)
                CmbTypeSelectedIndexChanged(this, e);
        }

        public event EventHandler CmbDetailTypeSelectedIndexChanged;

        private void cmbPropertyDetail_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbDetailTypeSelectedIndexChanged != null)
                CmbDetailTypeSelectedIndexChanged(this, e);
        }

        /// <summary>
        /// Checks the picker's type, not the detail type; a null type counts as not a date.
        /// </summary>
        internal bool IsSelectedTypeADate()
        {
            PropType selectedType = GetSelectedType();
            if (selectedType != null && selectedType.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                return true;

            return false;
        }

        internal string GetSelectedDetailTypeSystemName()
        {
            PropType selectedDetailType = GetSelectedDetailType();
            return selectedDetailType.Type_System_Name;
        }

        /// <summary>
        /// For example, with picker type T and the detail entry whose Type_ID is -10000 chosen, T
        /// is returned; choosing detail D returns D.
        /// </summary>
        internal PropType GetSelectedDetailType()
        {
            PropType selectedType = null;
            if (cmbPropertyDetail.SelectedItem == null ||
                ((PropType) cmbPropertyDetail.SelectedItem).Type_ID == -10000)
            {
                selectedType = GetSelectedType();
            }
            else
                selectedType = (PropType) cmbPropertyDetail.SelectedItem;


            return selectedType;
        }

        /// <summary>
        /// Unlike GetSelectedDetailType, this does not fall back to the picker: an empty selection
        /// or a -10000 selection gives -10000.
        /// </summary>
        internal int GetSelectedDetailTypeId()
        {
            PropType selectedType = null;
            if (cmbPropertyDetail.SelectedItem == null ||
                ((PropType) cmbPropertyDetail.SelectedItem).Type_ID == -10000)
                return -10000;

            selectedType = (PropType) cmbPropertyDetail.SelectedItem;

            return selectedType.Type_ID;
        }

        /// <summary>
        /// When the chosen detail is a property detail type, the result is "[Property
        /// Details].[&lt;detail system name&gt;]", so a detail named Street gives "[Property
        /// Details].[Street]". Otherwise the category text and the picker type's system name are
        /// joined, for example "[Info].[Author]".
        /// </summary>
        internal string GetGeneratedValue()
        {
            PropType selectedType = GetSelectedDetailType();

            if (selectedType.IsPropertyDetailType())
                return string.Format("[Property Details].[{2}]", GetSelectedCategoryText(),
                                     userControlSelectPropertyType1.GetSelectedType().Type_System_Name,
                                     GetSelectedDetailType().Type_System_Name);

            return string.Format("[{0}].[{1}]", GetSelectedCategoryText(),
                                 userControlSelectPropertyType1.GetSelectedType().Type_System_Name);
        }

        internal void SetCategoryByCategoryName(string name)
        {
            userControlSelectPropertyType1.SelectCmbCategoryByCategoryName(name);
        }
    }
}
