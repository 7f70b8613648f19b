/*
 * Holds one value icon record: a nullable node system name, a nullable 64-bit value id and a
 * stream of icon data. The internal X_ properties expose the raw SqlTypes fields for the data
 * layer. The public properties wrap the same fields and convert them to string, long and Stream,
 * so a change made through one side shows up through the other.
 */
using MeltaRex.DataInterface.Objects;
using System.Data.SqlTypes;
using System.IO;
  
  namespace MeltaRex.Data.MsSql
{

  public class DADocumentPropertyValueIcon : IDADocumentPropertyValueIcon
    {
         private SqlString _Default_Node_System_Name;
         private SqlInt64 _Value_ID;
         /// <summary>
         /// The stream is held by reference, so both icon properties return one shared object whose
         /// read position is common to every caller.
         /// </summary>
         private Stream _Value_Icon_Data;

         internal Stream X_Value_Icon_Data
         {
             get
             {
                return this._Value_Icon_Data;
             }
             set
             {
                 this._Value_Icon_Data = value;
             }
         }
                 
         internal SqlString X_Default_Node_System_Name
         {
             get
             {
                return this._Default_Node_System_Name;
             }
             set
             {
                 this._Default_Node_System_Name = value;
             }
         }
        
         internal SqlInt64 X_Value_ID
         {
             get
             {
                return this._Value_ID;
             }
             set
             {
                 this._Value_ID = value;
             }
         }

         public Stream Value_Icon_Data
         {
             get
             {
                return this._Value_Icon_Data;
             }
             set
             {
                 this._Value_Icon_Data = value;
             }
         }
                 
         public string Default_Node_System_Name
         {
             get
             {
                  // Returns null for SqlString.Null rather than reading Value, which throws on a
                  // null SqlString.
                  if (this._Default_Node_System_Name.IsNull) {
                  return null;
                  } else
                     return this._Default_Node_System_Name.Value;
                  
             }
             set
             {
                 // Assigning a null string converts to SqlString.Null, so the getter above then
                 // returns null again.
                 this._Default_Node_System_Name = value;
             }
         }
         
         public long Value_ID
         {
             get
             {
                // A new object's _Value_ID is SqlInt64.Null, so reading Value_ID before setting it
                // throws SqlNullValueException.
                return this._Value_ID.Value;
             }
             set
             {
                 this._Value_ID = value;
             }
         }	
        
    }
}
