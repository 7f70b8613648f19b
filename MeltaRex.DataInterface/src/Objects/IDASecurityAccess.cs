namespace MeltaRex.DataInterface.Objects
{
    /// <summary>
    /// Access of one entity to one object, stored as 64-bit masks.
    /// </summary>
    public interface IDASecurityAccess
    {
        int Object_ID { get; set; }
        byte Object_Type { get; set; }
        int Entity_ID { get; set; }
        byte Entity_Type { get; set; }
        long Bit_Access_Mask { get; set; }

        /// <summary>
        /// Informs which bits are being set, ie which ones in the Bit_Access_Mask have a definite value, and which haven't.     
        /// A bit set to 1 in the Bit_Is_Set_Access_Mask means that the respective bit in the Bit_Access_Mask means something.     
        /// A bit set to 0 in the Bit_Is_Set_Access_Mask means that the respective bit in the Bit_Access_Mask must be ignored.     
        /// This enables bit values in the Bit_Access_Mask to be overwritten without affecting other entities, ie 
        /// an entity can be set that doens't have access, have its access granted by the security rule.     
        /// </summary>
        long Bit_Is_Set_Access_Mask { get; set; }

    }
}
