/*
 * Edits the access rights of one or more documents, folders, property types, property values or
 * workflows in a grid and writes them back through the security savers. SetPermissionObjects turns
 * the given items into SecurityObjects, picks the rights enum from the first one, fills the user
 * and group combo box, then loads that first object's stored accesses as rows. Each column after
 * the first stands for one enum value used as a bit position, and each cell is decoded from two
 * masks: which bits are set at all, and which of those are granted. Add and Remove change rows in
 * memory only; Save encodes every row back into the two masks and passes the list to a saver for
 * all the objects, so several objects all receive the first one's rows. Save does nothing until
 * SetPermissionObjects has taken at least one object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.SecurityAccess.UseCases;
using MeltaRex.Domain.UserInfo;
using Entity_Type_Enum = MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess.Entity_Type_Enum;
using Object_Type_Enum = MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess.Object_Type_Enum;

namespace MeltaRex.Desktop.Ui.Views
{
    /// <summary>
    /// The permissions of documents, folders, property types and values and workflows: one row a
    /// user or group, one column an access right, each right granted, denied or not set. Saving
    /// replaces the permissions of every object given with those of the grid.
    /// </summary>
    public partial class PermissionsView : MeltaRexDockableView
    {
        /// <summary>
        /// The objects being edited; the first one decides the columns, the loaded rows and the
        /// Object_Type of every saved row.
        /// </summary>
        private readonly List<SecurityObject> _securityObjects = new List<SecurityObject>();
        /// <summary>
        /// The accesses as last loaded or saved; a single-object save compares the grid against
        /// this list to find the rows the user removed.
        /// </summary>
        private List<SecurityAccess> _loadedAccesses = new List<SecurityAccess>();
        /// <summary>
        /// The enum whose values become the rights columns, and whose integer values are bit
        /// positions in the access masks.
        /// </summary>
        private Type _bitEnum;

        public PermissionsView()
        {
            InitializeComponent();
            ThemeState.ThemeSettings.SetThemeForForm(this);
            Name = "PermissionsView";
            TabText = "Permissions";
        }

        /// <summary>
        /// Takes the objects (tree nodes stand for their tags) and shows the permissions of the
        /// first; the grid's columns are the rights of its kind.
        /// </summary>
        internal void SetPermissionObjects(List<object> objects)
        {
            _securityObjects.Clear();
            foreach (var item in objects.Select(o => o is TreeNode ? ((TreeNode) o).Tag : o))
            {
                var securityObject = ToSecurityObject(item);
                if (securityObject != null)
                    _securityObjects.Add(securityObject);
            }
            // Items of unknown kinds are skipped, so if none is left the label, combo box and grid
            // keep whatever they showed before.
            if (_securityObjects.Count == 0) return;
            lblObjects.Text = string.Join(", ", _securityObjects.Select(s => s.Name));
            _bitEnum = BitEnumOf(_securityObjects[0].Type);
            LoadEntities();
            LoadGrid(new BLSecurityManager(DesktopContextBase.CurrentSession).Select_Security_Access_List(_securityObjects[0].Id, _securityObjects[0].Type));
        }

        private static SecurityObject ToSecurityObject(object item)
        {
            if (item is Doc)
                return new SecurityObject {Id = ((Doc) item).Document_ID, Type = Object_Type_Enum.DOCUMENT, Name = ((Doc) item).File_Name, Tag = item};
            if (item is DocNode)
                return new SecurityObject {Id = ((DocNode) item).Node_ID, Type = Object_Type_Enum.NODE, Name = ((DocNode) item).Node_Display_Name, Tag = item};
            if (item is PropType)
                return new SecurityObject {Id = ((PropType) item).Type_ID, Type = Object_Type_Enum.PROPERTY_TYPE, Name = ((PropType) item).Type_Display_Name, Tag = item};
            if (item is PropValue)
                return new SecurityObject {Id = ((PropValue) item).Value_ID, Type = Object_Type_Enum.PROPERTY_VALUE, Name = ((PropValue) item).Value_Display_Name, Tag = item};
            if (item is MeltaRex.NetTiers.Entities.Workflow)
                return new SecurityObject {Id = ((MeltaRex.NetTiers.Entities.Workflow) item).WorkflowId, Type = Object_Type_Enum.WORKFLOW, Name = ((MeltaRex.NetTiers.Entities.Workflow) item).Name, Tag = item};
            // Any other kind yields null, which SetPermissionObjects skips.
            return null;
        }

        private static Type BitEnumOf(Object_Type_Enum type)
        {
            switch (type)
            {
                case Object_Type_Enum.NODE: return typeof(SecurityAccess.EnumBitAccessMaskNode);
                case Object_Type_Enum.PROPERTY_TYPE: return typeof(SecurityAccess.EnumBitAccessMaskPropertyType);
                case Object_Type_Enum.PROPERTY_VALUE: return typeof(SecurityAccess.EnumBitAccessMaskPropertyValue);
                case Object_Type_Enum.WORKFLOW: return typeof(SecurityAccess.EnumBitAccessMaskWorkflow);
                // DOCUMENT and any kind not listed above both use the document rights.
                default: return typeof(SecurityAccess.EnumBitAccessMaskDocument);
            }
        }

        /// <summary>
        /// The users and groups that can be added, each as its entity type and id.
        /// </summary>
        private void LoadEntities()
        {
            var manager = new BLUserManager(DesktopContextBase.CurrentSession);
            cmbEntity.Items.Clear();
            // Everyone goes in first with id -1, so it is selected by default and saved rows for
            // everyone carry that id.
            cmbEntity.Items.Add(new Entity(Entity_Type_Enum.EVERYONE, -1, "Everyone"));
            foreach (var group in manager.Select_User_Group_List(MeltaRex.Domain.UserGroup.Entities.UserGroup.IsActive_Enum.ACTIVE))
                cmbEntity.Items.Add(new Entity(Entity_Type_Enum.GROUP, group.Group_ID, group.Group_Display_Name));
            foreach (var user in manager.Select_User_Info_List(UserInfo.IsActive_Enum.ACTIVE))
                cmbEntity.Items.Add(new Entity(Entity_Type_Enum.USER, user.User_ID, user.User_Login_Name));
            if (cmbEntity.Items.Count > 0) cmbEntity.SelectedIndex = 0;
        }

        private void LoadGrid(List<SecurityAccess> accesses)
        {
            // Kept so a later single-object save can tell which loaded entities were removed from
            // the grid.
            _loadedAccesses = accesses;
            dataGridPermissions.Rows.Clear();
            dataGridPermissions.Columns.Clear();
            dataGridPermissions.Columns.Add("ColumnEntity", "User or group");
            dataGridPermissions.Columns[0].ReadOnly = true;
            foreach (var bit in Enum.GetValues(_bitEnum))
                dataGridPermissions.Columns.Add(new DataGridViewCheckBoxColumn {Name = bit.ToString(), HeaderText = bit.ToString(), ThreeState = true, Tag = Convert.ToInt32(bit)});
            foreach (var access in accesses)
                AddRow(FindEntity(access.Entity_Type, access.Entity_ID), access.Bit_Access_Mask, access.Bit_Is_Set_Access_Mask);
        }

        private Entity FindEntity(Entity_Type_Enum type, int id)
        {
            // A stored access whose user or group is not in the active lists still gets a row,
            // named from its type and id, for example "USER 42" for user id 42.
            return cmbEntity.Items.Cast<Entity>().FirstOrDefault(e => e.Type == type && e.Id == id)
                   ?? new Entity(type, id, type + " " + id);
        }

        /// <summary>
        /// A right shows ticked when granted, cleared when denied and grey when not set.
        /// </summary>
        private void AddRow(Entity entity, long mask, long isSetMask)
        {
            var row = dataGridPermissions.Rows[dataGridPermissions.Rows.Add()];
            row.Tag = entity;
            row.Cells[0].Value = entity.Name;
            for (int i = 1; i < dataGridPermissions.Columns.Count; i++)
            {
                long bit = 1L << (int) dataGridPermissions.Columns[i].Tag;
                // Example: for a column whose Tag is 2 the bit is 4; with isSetMask 4 and mask 0
                // the cell shows Unchecked (denied), with mask 4 Checked, and with isSetMask 0
                // Indeterminate whatever mask holds.
                row.Cells[i].Value = (isSetMask & bit) == 0 ? CheckState.Indeterminate : (mask & bit) != 0 ? CheckState.Checked : CheckState.Unchecked;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var entity = (Entity) cmbEntity.SelectedItem;
            // Duplicates are found through Entity.Equals, which compares type and id only, so a
            // fallback-named row still blocks adding the same user again.
            if (entity == null || dataGridPermissions.Rows.Cast<DataGridViewRow>().Any(r => ((Entity) r.Tag).Equals(entity))) return;
            // Zero for both masks makes every right of the new row Indeterminate, that is, not
            // set.
            AddRow(entity, 0, 0);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Removal only touches the grid; the stored permission goes away when Save runs.
            foreach (DataGridViewRow row in dataGridPermissions.SelectedRows)
                dataGridPermissions.Rows.Remove(row);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (_securityObjects.Count == 0) return;
            // Commits a checkbox still being edited, otherwise its cell Value would hold the state
            // from before the last click.
            dataGridPermissions.EndEdit();
            var session = DesktopContextBase.CurrentSession;
            var saveList = new List<SecurityAccess>();
            foreach (DataGridViewRow row in dataGridPermissions.Rows)
            {
                var entity = (Entity) row.Tag;
                long mask = 0, isSetMask = 0;
                for (int i = 1; i < dataGridPermissions.Columns.Count; i++)
                {
                    long bit = 1L << (int) dataGridPermissions.Columns[i].Tag;
                    var state = (CheckState) row.Cells[i].Value;
                    // An Indeterminate right leaves its bit clear in both masks, which AddRow
                    // reads back as not set.
                    if (state == CheckState.Indeterminate) continue;
                    isSetMask |= bit;
                    if (state == CheckState.Checked) mask |= bit;
                }
                saveList.Add(new SecurityAccess(session)
                {
                    Object_Type = _securityObjects[0].Type,
                    Entity_Type = entity.Type,
                    Entity_ID = entity.Id,
                    Bit_Access_Mask = mask,
                    Bit_Is_Set_Access_Mask = isSetMask
                });
            }
            try
            {
                // One object, as a folder always is, goes to the single saver: the rows removed from the
                // grid are deleted and the others saved. The multi saver replaces all rows of several
                // documents or property values, the only kinds whose full delete it logs.
                if (_securityObjects.Count == 1)
                    new SecurityAccessSaver(session, saveList, _securityObjects,
                        _loadedAccesses.FindAll(a => !saveList.Exists(s => s.Entity_Type == a.Entity_Type && s.Entity_ID == a.Entity_ID))).Execute();
                else
                    new SecurityAccessSaver_Multi(session, saveList, _securityObjects, null).Execute();
                // The saved rows become the new baseline, so removing more rows and saving again
                // deletes only those; after a failure the old baseline stays.
                _loadedAccesses = saveList;
                // Reloads the session's cached security accesses after the write.
                session.SqlDataCache.LoadSecurityAccess();
            }
            catch (Exception exception)
            {
                MessageManager.Show_Error(exception.Message);
                return;
            }
            MessageManager.Show_Information("Permissions saved.");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A user, a group or everyone, as the combo box and the rows show it.
        /// </summary>
        private class Entity
        {
            public Entity(Entity_Type_Enum type, int id, string name)
            {
                Type = type;
                Id = id;
                Name = name;
            }

            public Entity_Type_Enum Type { get; private set; }
            public int Id { get; private set; }
            public string Name { get; private set; }

            /// <summary>
            /// Equality ignores Name, so the same user or group found in the combo box and built by
            /// FindEntity counts as one.
            /// </summary>
            public override bool Equals(object obj)
            {
                var other = obj as Entity;
                return other != null && other.Type == Type && other.Id == Id;
            }

            public override int GetHashCode()
            {
                // Matches Equals by mixing only type and id; for example a type whose value is 2
                // with id 5 gives 131072 ^ 5 = 131077.
                return ((int) Type << 16) ^ Id;
            }

            public override string ToString()
            {
                // The combo box shows an item through ToString, so this is the text users pick
                // from.
                return Name;
            }
        }
    }
}
