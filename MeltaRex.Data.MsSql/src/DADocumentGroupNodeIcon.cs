/*
 * Holds one icon record: a nullable node system name, a nullable 64-bit node id and a stream of
 * icon data. The internal X_ properties read and write the raw SqlTypes fields. The public
 * properties sit over the same three fields and convert to plain .NET types, so a value set
 * through either side is seen through the other.
 */
using MeltaRex.DataInterface.Objects;
using System.Data.SqlTypes;
using System.IO;
  
  namespace MeltaRex.Data.MsSql
{

public class DADocumentGroupNodeIcon : IDADocumentGroupNodeIcon
    {
         /// <summary>
         /// Kept as SqlString so a database null stays a null here until the public getter turns it
         /// into a C# null.
         /// </summary>
         private SqlString _Default_Node_System_Name;
         private SqlInt64 _Node_ID;
         /// <summary>
         /// Only a reference is stored, so Node_Icon_Data and X_Node_Icon_Data both hand back this
         /// same stream object, and reading it moves its position for both.
         /// </summary>
         private Stream _Node_Icon_Data;

         internal Stream X_Node_Icon_Data
         {
             get
             {
                return this._Node_Icon_Data;
             }
             set
             {
                 this._Node_Icon_Data = value;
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
        
         internal SqlInt64 X_Node_ID
         {
             get
             {
                return this._Node_ID;
             }
             set
             {
                 this._Node_ID = value;
             }
         }

         public Stream Node_Icon_Data
         {
             get
             {
                return this._Node_Icon_Data;
             }
             set
             {
                 this._Node_Icon_Data = value;
             }
         }
                 
         public string Default_Node_System_Name
         {
             get
             {
                  // SqlString.Null is mapped to null here instead of reading Value, which would
                  // throw SqlNullValueException.
                  if (this._Default_Node_System_Name.IsNull) {
                  return null;
                  } else
                     return this._Default_Node_System_Name.Value;
                  
             }
             set
             {
                 // A null string converts implicitly to SqlString.Null, so setting null gives null
                 // back from the getter.
                 this._Default_Node_System_Name = value;
             }
         }
         
         public long Node_ID
         {
             get
             {
                // Value throws SqlNullValueException while the id is SqlInt64.Null, which is the
                // default on a new object whose id was never set.
                return this._Node_ID.Value;
             }
             set
             {
                 this._Node_ID = value;
             }
         }	
        
    }
}
