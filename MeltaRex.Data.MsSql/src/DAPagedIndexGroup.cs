/*
 * Holds a list of document property value entries together with a total count stored as SqlInt64.
 * The auto-properties, the internal X_ wrappers and the public properties all read the same two
 * backing values. A value set through any of them is visible through the others.
 */
using MeltaRex.DataInterface.Objects;
using System.Collections.Generic;
using System.Data.SqlTypes;
  
  namespace MeltaRex.Data.MsSql
{

  internal class DAPagedIndexGroup : IDAPagedIndexGroup
    {
         /// <summary>
         /// These are public auto-properties despite the underscore names, so any code in the
         /// assembly can reach the two values directly.
         /// </summary>
         public List<IDADocumentPropertyValueAndType> _IndexList { get; set; }
         public SqlInt64 _TotalNoOfIndexes { get; set; }
         
         internal List<IDADocumentPropertyValueAndType> X_IndexList
         {
             get
             {
                return this._IndexList;
             }
             set
             {
                 this._IndexList = value;
             }
         }
        
         internal SqlInt64 X_TotalNoOfIndexes
         {
             get
             {
                return this._TotalNoOfIndexes;
             }
             set
             {
                 this._TotalNoOfIndexes = value;
             }
         }
        
         public List<IDADocumentPropertyValueAndType> IndexList
         {
             get
             {
                return this._IndexList;
             }
             set
             {
                 this._IndexList = value;
                 base.IndexList = value; // the callers read the list through IDAPagedIndexGroup
             }
         }
        
         public long TotalNoOfIndexes
         {
             get
             {
                // Value throws SqlNullValueException until a count has been set, since a new
                // SqlInt64 is Null.
                return this._TotalNoOfIndexes.Value;
             }
             set
             {
                 // A long converts implicitly to a non-null SqlInt64, so after any set the getter
                 // above no longer throws.
                 this._TotalNoOfIndexes = value;
                 base.TotalNoOfIndexes = (int)value;
             }
         }
        
    }
}
