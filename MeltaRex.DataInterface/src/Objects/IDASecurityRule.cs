namespace MeltaRex.DataInterface.Objects
{
    /// <summary>
    /// A security rule. Priority_Order gives its position among other rules.
    /// </summary>
    public interface IDASecurityRule
    {
        int Priority_Order { get; set; }
     
        /// <summary>
        /// This doesn't correspond to any database fields any more.
        /// At one time it did correspond to Entity_Type_ID,
        /// but now an entity can be assigned to multiple Entity_Type_ID's.
        /// Not sure where this is used, only a few places in client code.
        /// </summary>
        string Entity_Type { get; set; }     

        /// <summary>
        /// Access level as text, alongside the numeric Bit_Access_Mask.
        /// </summary>
        string Access_Level { get; set; }   
           
        /// <summary>
        /// This doesn't correspond to any database fields any more.
        /// At one time it did correspond to Group_ID,
        /// but now a Group_ID can be assigned to multiple Entity_Type_ID's.
        /// Not sure where this is used, only a few places in client code.
        /// </summary>
        string Object_Type { get; set; }
               

        /// <summary>
        /// A single yes or no alongside the full mask.
        /// </summary>
        bool Has_Access { get; set; }
    
        /// <summary>
        /// Same 64-bit width as IDASecurityAccess.Bit_Access_Mask.
        /// </summary>
        long Bit_Access_Mask { get; set; }
     
        /// <summary>
        /// Specifies whether this rule is a marked as active. 
        /// An inactive rule should be ignored.
        /// </summary>
        bool Active { get; set; }
    
    }
}
