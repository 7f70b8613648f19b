using MeltaRex.Domain.SecurityAccess.Entities;

namespace MeltaRex.Desktop.Ui.Views
{
    /// <summary>
    /// One permission bit changed for an owner, user, group or everyone, which
    /// PermissionOptionsView applies to the folder's documents.
    /// </summary>
    internal class Changed_Item
    {
        internal SecurityAccess.EnumBitAccessMaskNode Bit { get; set; }

        internal int Entity_ID { get; set; }

        internal SecurityAccess.Entity_Type_Enum Entity_Type { get; set; }

        internal SecurityAccess.Permission_Type_Enum Value { get; set; }
    }
}
