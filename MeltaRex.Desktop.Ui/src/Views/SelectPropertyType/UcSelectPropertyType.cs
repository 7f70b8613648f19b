/*
 * Two linked drop-downs pick a document property type. The first lists categories as byte/string
 * pairs from BLDocumentManager. Choosing a category refills the second with that category's
 * non-static PropType entries from the manager's cache, requested with View access.
 * InitalizeControl must be called first. Programmatic selection picks the category before the type
 * and replaces sub-property types with their parent type. Changes in the type combo are re-raised
 * as CmbTypeSelectedIndexChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Desktop.Ui.Base;

namespace MeltaRex.Desktop.Ui.Views.SelectPropertyType
{
    public partial class UcSelectPropertyType : UserControl
    {
        public UcSelectPropertyType()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the child combos exist when the theme is applied.
            MeltaRex.Desktop.Ui.Base.ThemeState.ThemeSettings.SetThemeForUc(this);
        }
        internal void InitalizeControl()
        {
            var mgr = new MeltaRex.Domain.Managers.BLDocumentManager(MeltaRex.Desktop.Ui.Context.DesktopContextBase.CurrentSession);
            // Both bindings are reset so that calling this again starts from an empty type list.
            cmbCategory.DataSource = null;
            cmbType.DataSource = null;

            var dtCategoryAll = mgr.Select_Document_Property_Type_Category_List();
            // Category items are read elsewhere as KeyValuePair<byte, string>, so the string Value
            // is what the user sees.
            cmbCategory.DisplayMember = "Value";
            cmbCategory.DataSource = dtCategoryAll;
        }

        /// <summary>
        /// Retorna el tipo de propiedad seleccionado
        /// </summary>
        internal PropType GetSelectedType()
        {
            // The cast yields null when no type is selected.
            return (PropType)cmbType.SelectedItem;
        }

        internal short GetSelectedTypeId()
        {
            if (cmbType.SelectedItem != null)
            {
                return ((PropType)cmbType.SelectedItem).Type_ID;
            }
            else
            {
                // -1000 is returned when no type is selected.
                return -1000;
            }
        }
        internal short GetSelectedTypeIdOrDetailTypeId()
        {
            if (cmbType.SelectedItem != null)
            {
                // Returns the selected type's own Type_ID, the same result as GetSelectedTypeId.
                return ((PropType)cmbType.SelectedItem).Type_ID;
            }
            else
            {
                return -1000;
            }
        }


        internal string GetSelectedTypeSystemName()
        {
            // Requires a selected type. With none, prop is null and reading Type_System_Name
            // throws.
            var prop = GetSelectedType();
            return prop.Type_System_Name;
        }

        internal string GetSelectedCategoryText()
        {
            return cmbCategory.Text;
        }

        internal string GetSelectedText()
        {
            // For example, category text "General" and system name "Title" give
            // "[General].[Title]".
            return String.Format("[{0}].[{1}]",GetSelectedCategoryText(),GetSelectedTypeSystemName());
        }

        internal PropType.EnumPropertyCategory GetSelectedCategory()
        {
            // The pair's byte key is cast to the category enum, so a category must be selected.
            return (PropType.EnumPropertyCategory)((KeyValuePair<byte, string>)cmbCategory.SelectedItem).Key;
        }

        /// <summary>
        /// Selecciona como item el tipo indicado
        /// </summary>
        internal void SetSelectedType(PropType type)
        {
            SelectType(type);

        }

        internal void SetSelectedTypeById(short typeId)
        {
            var mgr = new MeltaRex.Domain.Managers.BLDocumentManager(MeltaRex.Desktop.Ui.Context.DesktopContextBase.CurrentSession);
            var type = mgr.Read_Document_Property_Type_ByID(typeId);
            SelectType(type);
        }

        internal void SetSelectedTypeBySystemName(string systemName)
        {
            // Uses the currently selected category, so that combo must already hold a selection.
            SetSelectedTypeBySystemName(systemName, GetSelectedCategory());
        }

        internal void SetSelectedTypeBySystemName(string systemName, PropType.EnumPropertyCategory category)
        {
            var mgr = new MeltaRex.Domain.Managers.BLDocumentManager(MeltaRex.Desktop.Ui.Context.DesktopContextBase.CurrentSession);
            // Only non-static types of the given category are looked up, and a null result leaves
            // the selection unchanged.
            var type = mgr.Read_Document_Property_Type_BySystemName_FromCache(systemName, PropType.Static_Type_Enum.NON_STATIC, category);
            SelectType(type);
        }


        private void cmbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            //llenamos el combo de tipos de acuerdo a la categoria
            if (cmbCategory.SelectedItem == null) return;

            var mgr = new MeltaRex.Domain.Managers.BLDocumentManager(MeltaRex.Desktop.Ui.Context.DesktopContextBase.CurrentSession);


            // The selected category's byte key is converted to the category enum to filter the
            // cached types.
            var types = mgr.SelectPropTypesFromCache
                (
                      SecurityAccess.EnumBitAccessMaskPropertyType.View,
                      PropType.Static_Type_Enum.NON_STATIC
                      , null
                      , null
                      , (PropType.EnumPropertyCategory)((KeyValuePair<byte, string>)cmbCategory.SelectedItem).Key
                      , false
                      , null
                );



            // The display and value members are set before DataSource, so the new binding uses
            // them from the start.
            cmbType.DisplayMember = "Type_Display_Name";
            cmbType.ValueMember = "Type_ID";
            cmbType.DataSource = types;

        }

        internal void SelectType(PropType type)
        {
            if (type == null) return;
            // Order matters: selecting the category rebinds cmbType, so searching types first
            // would scan the previous category's list.
            SelectCmbCategoryByType(type);
            SelectCmbTypeByType(type);
        }

        internal void SelectCmbTypeByType(PropType type)
        {
            // Sub-property types are not listed themselves, so their parent type is used instead.
            // ParentTypeIdForDetailTypes must have a value here.
            if (type.Type_Category == PropType.EnumPropertyCategory.SubProperty)
                type = GetTypeByTypeId(type.ParentTypeIdForDetailTypes.Value);

            // Matching is by Type_ID, so a PropType from a separate read still finds its list
            // entry. With no match, the selection is left as it was.
            foreach (PropType item in cmbType.Items)
                if (item.Type_ID == type.Type_ID)
                {
                    cmbType.SelectedItem = item;
                    return;
                }

        }

        internal void SelectCmbCategoryByType(PropType type)
        {
            if (type.Type_Category == PropType.EnumPropertyCategory.SubProperty)
                type = GetTypeByTypeId(type.ParentTypeIdForDetailTypes.Value);

            // The type's category enum is compared as a byte with the pair keys. Selecting a
            // category refills cmbType through the handler.
            foreach (KeyValuePair<byte, string> item in cmbCategory.Items)
                if (item.Key == (byte)type.Type_Category)
                {
                    cmbCategory.SelectedItem = item;
                    return;
                }
        }

        internal void SelectCmbCategoryByCategoryName(string name)
        {
            // Exact match on the displayed category name; an unknown name changes nothing.
            foreach (KeyValuePair<byte, string> item in cmbCategory.Items)
                if (item.Value == name)
                {
                    cmbCategory.SelectedItem = item;
                    return;
                }
        }

        private PropType GetTypeByTypeId(short p)
        {
            var mgr = new MeltaRex.Domain.Managers.BLDocumentManager(MeltaRex.Desktop.Ui.Context.DesktopContextBase.CurrentSession);
            return mgr.Read_Document_Property_Type_ByID(p);
        }

        public event EventHandler CmbTypeSelectedIndexChanged;

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event is re-raised with the user control as sender rather than the inner combo.
            if (CmbTypeSelectedIndexChanged != null)
                CmbTypeSelectedIndexChanged(this, e);
        }


        internal bool IsSelectedTypeADate()
        {
            var type = GetSelectedType();

            // True only when a type is selected and its data type is DATETIME.
            if (type != null && type.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                return true;

            return false;

        }


        internal void SetSelectedCategory(string p)
        {
            SelectCmbCategoryByCategoryName(p);
        }
    }
}
