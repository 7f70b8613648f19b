/*
 * Holds data-layer records for document group nodes, group trees, document information and
 * document locks. Most values sit in System.Data.SqlTypes fields, so SQL NULL can be kept apart
 * from real values. The internal X_ properties pass those SqlTypes values in and out unchanged.
 * The public interface properties convert them to and from CLR types through the SqlTypes implicit
 * conversions and their Value members. Each class's IsValid_Read, IsValid_Insert and
 * IsValid_Update report whether the fields that operation needs are non-NULL. No class checks
 * value ranges or string contents.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using MeltaRex.DataInterface.Objects;


namespace MeltaRex.Data.MsSql {
  #region DADocumentGroupNode

  /// <summary>
  /// Every SqlTypes field starts as SQL NULL, because a default SqlTypes struct is null, so a new
  /// instance fails all three IsValid checks until the needed fields are assigned.
  /// </summary>
  public class DADocumentGroupNode : IDADocumentGroupNode {
    private SqlBoolean _Has_Children;
    private SqlBoolean _Node_Active;
    private SqlString _Node_Display_Name;
    private SqlInt32 _Node_ID;
    private SqlInt32 _Node_Level;
    private SqlInt32 _Node_Order;
    private SqlBoolean _Node_Static;
    private SqlString _Node_System_Name;
    private SqlInt32 _Parent_Node_ID;
    private SqlByte _Tree_ID;
    private SqlInt16 _User_ID_Creator;
    /// <summary>
    /// Assigned through X_NodeIcon and read back through NodeIcon as the interface type.
    /// </summary>
    private DADocumentGroupNodeIcon _NodeIcon;

    /// <summary>
    /// The X_ accessors return the stored SqlTypes value as is, so code working on this side can
    /// test IsNull without the exception the public getters raise.
    /// </summary>
    internal DADocumentGroupNodeIcon X_NodeIcon { get { return _NodeIcon; } set { _NodeIcon = value; } }

    internal SqlInt32 X_Node_ID { get { return _Node_ID; } set { _Node_ID = value; } }

    internal SqlString X_Node_System_Name { get { return _Node_System_Name; } set { _Node_System_Name = value; } }

    internal SqlString X_Node_Display_Name { get { return _Node_Display_Name; } set { _Node_Display_Name = value; } }

    internal SqlByte X_Tree_ID { get { return _Tree_ID; } set { _Tree_ID = value; } }

    internal SqlInt32 X_Parent_Node_ID { get { return _Parent_Node_ID; } set { _Parent_Node_ID = value; } }

    internal SqlInt32 X_Node_Level { get { return _Node_Level; } set { _Node_Level = value; } }

    internal SqlInt32 X_Node_Order { get { return _Node_Order; } set { _Node_Order = value; } }

    /// <summary>
    /// The flag is returned as stored, so a flag that was never set reads as SQL NULL; none of the
    /// IsValid checks look at it.
    /// </summary>
    internal SqlBoolean X_Has_Children { get { return _Has_Children; } set { _Has_Children = value; } }

    internal SqlBoolean X_Node_Static { get { return _Node_Static; } set { _Node_Static = value; } }

    internal SqlBoolean X_Node_Active { get { return _Node_Active; } set { _Node_Active = value; } }

    internal SqlInt16 X_User_ID_Creator { get { return _User_ID_Creator; } set { _User_ID_Creator = value; } }

    /// <summary>
    /// Parent_Node_ID, Node_Static and Node_Active are not required here, so a node with no parent
    /// passes the read check.
    /// </summary>
    internal bool IsValid_Read {
      get {
        if (this._Node_ID.IsNull) return false;
        else if (this._Node_System_Name.IsNull) return false;
        else if (this._Node_Display_Name.IsNull) return false;
        else if (this._Tree_ID.IsNull) return false;
        else if (this._Node_Level.IsNull) return false;
        else if (this._Node_Order.IsNull) return false;
        else if (this._User_ID_Creator.IsNull) return false;
        else
          return true;

      }
    }

    /// <summary>
    /// Node_ID is not required, but Parent_Node_ID is. A node with every field set except
    /// Parent_Node_ID is valid for reading and invalid for inserting.
    /// </summary>
    internal bool IsValid_Insert {
      get {
        if (this._Node_System_Name.IsNull) return false;
        else if (this._Node_Display_Name.IsNull) return false;
        else if (this._Tree_ID.IsNull) return false;
        else if (this._Parent_Node_ID.IsNull) return false;
        else if (this._Node_Level.IsNull) return false;
        else if (this._Node_Order.IsNull) return false;
        else if (_User_ID_Creator.IsNull) return false;
        else return true;
      }
    }

    /// <summary>
    /// Differs from IsValid_Read by requiring Parent_Node_ID and not requiring User_ID_Creator, so
    /// changing only the creator is not enough to pass this check.
    /// </summary>
    internal bool IsValid_Update {
      get {
        if (this._Node_ID.IsNull) return false;
        else if (this._Node_System_Name.IsNull) return false;
        else if (this._Node_Display_Name.IsNull) return false;
        else if (this._Tree_ID.IsNull) return false;
        else if (_Parent_Node_ID.IsNull) return false;
        else if (this._Node_Level.IsNull) return false;
        else if (this._Node_Order.IsNull) return false;
        else
          return true;
      }
    }


    /// <summary>
    /// Getters that read Value throw SqlNullValueException when the field is SQL NULL, so they are
    /// only safe after the matching X_ field has been filled or IsValid_Read has returned true.
    /// </summary>
    public int Node_ID { get { return _Node_ID.Value; } set { _Node_ID = value; } }

    /// <summary>
    /// A null string assigned here converts to SqlString.Null, which later makes this getter and
    /// the validity checks treat the name as missing.
    /// </summary>
    public string Node_System_Name { get { return _Node_System_Name.Value; } set { _Node_System_Name = value; } }

    public string Node_Display_Name { get { return _Node_Display_Name.Value; } set { _Node_Display_Name = value; } }

    public byte Tree_ID { get { return _Tree_ID.Value; } set { _Tree_ID = value; } }

    /// <summary>
    /// Maps SQL NULL to a C# null in both directions, so a node without a parent reads as null
    /// instead of throwing like the other getters.
    /// </summary>
    public int? Parent_Node_ID {
      get {
        if (_Parent_Node_ID.IsNull)
          return null;
        else
          return (int?)_Parent_Node_ID.Value;
      }
      set {
        if (value == null)
          _Parent_Node_ID = SqlInt32.Null;
        else
          _Parent_Node_ID = value.Value;
      }
    }

    public int Node_Level { get { return _Node_Level.Value; } set { _Node_Level = value; } }

    public int Node_Order { get { return _Node_Order.Value; } set { _Node_Order = value; } }

    /// <summary>
    /// Unlike the nullable Parent_Node_ID, this getter throws SqlNullValueException while the flag
    /// is still NULL.
    /// </summary>
    public bool Has_Children { get { return _Has_Children.Value; } set { _Has_Children = value; } }

    public bool Node_Static { get { return _Node_Static.Value; } set { _Node_Static = value; } }

    public short User_ID_Creator { get { return _User_ID_Creator.Value; } set { _User_ID_Creator = value; } }

    public bool Node_Active { get { return _Node_Active.Value; } set { _Node_Active = value; } }

    /// <summary>
    /// Returns the stored icon through its interface. The setter body is empty, so a value assigned
    /// through this property is not stored.
    /// </summary>
    public IDADocumentGroupNodeIcon NodeIcon { get { return _NodeIcon; } set { } }
  }
  #endregion


  #region DADocumentGroupTree

  /// <summary>
  /// Tree record whose Tree_ID is a SqlByte, the same width as the Tree_ID kept on
  /// DADocumentGroupNode.
  /// </summary>
  public class DADocumentGroupTree : IDADocumentGroupTree {
    private SqlString _Tree_Display_Name;
    private SqlByte _Tree_ID;
    private SqlString _Tree_System_Name;

    internal SqlByte X_Tree_ID { get { return _Tree_ID; } set { _Tree_ID = value; } }

    internal SqlString X_Tree_System_Name { get { return _Tree_System_Name; } set { _Tree_System_Name = value; } }

    internal SqlString X_Tree_Display_Name { get { return _Tree_Display_Name; } set { _Tree_Display_Name = value; } }

    /// <summary>
    /// All three fields must be non-NULL for a tree row to count as read.
    /// </summary>
    internal bool IsValid_Read {
      get {
        if (this._Tree_ID.IsNull) return false;
        else if (this._Tree_System_Name.IsNull) return false;
        else if (this._Tree_Display_Name.IsNull) return false;
        else return true;
      }
    }

    /// <summary>
    /// Tree_ID is not checked, so an insert only needs both names.
    /// </summary>
    internal bool IsValid_Insert {
      get {
        if (this._Tree_System_Name.IsNull) return false;
        else if (this._Tree_Display_Name.IsNull) return false;
        else
          return true;
      }
    }

    /// <summary>
    /// Requires the same three fields as IsValid_Read.
    /// </summary>
    internal bool IsValid_Update {
      get {
        if (this._Tree_ID.IsNull) return false;
        else if (this._Tree_System_Name.IsNull) return false;
        else if (this._Tree_Display_Name.IsNull) return false;
        else
          return true;
      }
    }


    /// <summary>
    /// Tree_ID holds a byte, so only 0 to 255 can be stored. The getter throws
    /// SqlNullValueException if the ID was never set.
    /// </summary>
    public byte Tree_ID { get { return _Tree_ID.Value; } set { _Tree_ID = value; } }

    public string Tree_System_Name { get { return _Tree_System_Name.Value; } set { _Tree_System_Name = value; } }

    public string Tree_Display_Name { get { return _Tree_Display_Name.Value; } set { _Tree_Display_Name = value; } }
  }
  #endregion


  #region DADocumentInfo

  /// <summary>
  /// Document record whose string, nullable date and nullable user ID getters turn SQL NULL into
  /// null. Document_ID, Document_Size_Bytes, Document_Active and User_ID_Owner throw on NULL
  /// instead.
  /// </summary>
  public class DADocumentInfo : IDADocumentInfo {
    private SqlDateTime _Date_Archived;
    private SqlDateTime _Date_Last_Downloaded;
    private SqlDateTime _Date_Last_Write_Time;
    private SqlString _Display_File_Name;
    private SqlBoolean _Document_Active;
    private SqlInt32 _Document_ID;
    private SqlString _Document_Locked_By_DisplayName;
    private SqlInt16 _Document_Locked_By_UserID;
    private SqlInt64 _Document_Size_Bytes;
    private SqlString _Document_Summary;
    private SqlString _Document_Title;
    private SqlString _Document_Version;
    private SqlString _File_Extension;
    /// <summary>
    /// Created on first read by PropValueAndTypeFromDataLayer, so callers of that property never
    /// receive null.
    /// </summary>
    private List<IDADocumentPropertyValueAndType> _propValueAndTypesFromDataLayer;
    private SqlString _Original_File_Name;
    private SqlString _Output_File_Name;
    private SqlInt16 _User_ID_Creator;
    private SqlInt16 _User_ID_Last_Downloaded;



    /// <summary>
    /// Uses List.Find, which returns the first entry whose system name and category both match, or
    /// null when none does. A missing entry gives an empty string. A DATETIME entry without a value
    /// also gives an empty string. Any other type returns Value_Display_Name as stored.
    /// </summary>
    public string GetPropValueDisplayValueBySystemNameAndCategory(string name, int categoryId) {
      string s = string.Empty;
      // Goes through the property rather than the field, so a list that was never set is replaced
      // by an empty one and the search simply finds nothing.
      IDADocumentPropertyValueAndType p = PropValueAndTypeFromDataLayer.Find(i => i.Type_System_Name == name && i.Type_Category_ID == categoryId);
      if (p == null) return string.Empty;
      // An ordinal, case-sensitive comparison: a type named "datetime" takes the else branch and
      // returns its display name.
      if (p.Type_Data_Type == "DATETIME") {
        // Formats the value with the helper's shared ISO 8601 format constant instead of the
        // current culture.
        if (p.Value_DateTime.HasValue) s = p.Value_DateTime.Value.ToString(ZendaRex.Helper.DateAndTime.DateTimeHelper.Universal_DateTime_Format_ISO8601);
      }
      else {
        s = p.Value_Display_Name;
      }
      return s;
    }



    internal SqlInt32 X_Document_ID { get { return _Document_ID; } set { _Document_ID = value; } }

    internal SqlString X_Document_Title { get { return _Document_Title; } set { _Document_Title = value; } }

    internal SqlString X_Original_File_Name { get { return _Original_File_Name; } set { _Original_File_Name = value; } }

    internal SqlString X_Display_File_Name { get { return _Display_File_Name; } set { _Display_File_Name = value; } }

    internal SqlString X_Output_File_Name { get { return _Output_File_Name; } set { _Output_File_Name = value; } }

    internal SqlString X_File_Extension { get { return _File_Extension; } set { _File_Extension = value; } }

    internal SqlString X_Document_Summary { get { return _Document_Summary; } set { _Document_Summary = value; } }

    internal SqlInt64 X_Document_Size_Bytes { get { return _Document_Size_Bytes; } set { _Document_Size_Bytes = value; } }

    internal SqlDateTime X_Date_Archived { get { return _Date_Archived; } set { _Date_Archived = value; } }

    internal SqlDateTime X_Date_Last_Downloaded { get { return _Date_Last_Downloaded; } set { _Date_Last_Downloaded = value; } }

    internal SqlInt16 X_User_ID_Creator { get { return _User_ID_Creator; } set { _User_ID_Creator = value; } }

    internal SqlInt16 X_User_ID_Last_Downloaded { get { return _User_ID_Last_Downloaded; } set { _User_ID_Last_Downloaded = value; } }

    internal SqlBoolean X_Document_Active { get { return _Document_Active; } set { _Document_Active = value; } }

    internal SqlDateTime X_Date_Last_Write_Time { get { return _Date_Last_Write_Time; } set { _Date_Last_Write_Time = value; } }

    internal SqlString X_Document_Version { get { return _Document_Version; } set { _Document_Version = value; } }

    internal SqlInt16 X_Document_Locked_By_UserID { get { return _Document_Locked_By_UserID; } set { _Document_Locked_By_UserID = value; } }

    internal SqlString X_Document_Locked_By_DisplayName { get { return _Document_Locked_By_DisplayName; } set { _Document_Locked_By_DisplayName = value; } }

    /// <summary>
    /// Document_Title, Display_File_Name, File_Extension and Document_Summary may be NULL on read,
    /// and their getters return null for them.
    /// </summary>
    internal bool IsValid_Read {
      get {
        if (this._Document_ID.IsNull) return false;
        else if (this._Original_File_Name.IsNull) return false;
        else if (this._Output_File_Name.IsNull) return false;
        else if (this._Document_Size_Bytes.IsNull) return false;
        else if (this._Date_Archived.IsNull) return false;
        else if (this._User_ID_Creator.IsNull) return false;
        else if (this._Document_Active.IsNull) return false;
        else return true;
      }
    }

    /// <summary>
    /// Document_ID is not required, but File_Extension is, although the read check does not require
    /// it.
    /// </summary>
    internal bool IsValid_Insert {
      get {
        if (this._Original_File_Name.IsNull) return false;
        else if (this._Output_File_Name.IsNull) return false;
        else if (this._File_Extension.IsNull) return false;
        else if (this._Document_Size_Bytes.IsNull) return false;
        else if (this._Date_Archived.IsNull) return false;
        else if (this._User_ID_Creator.IsNull) return false;
        else if (this._Document_Active.IsNull) return false;
        else
          return true;
      }
    }

    /// <summary>
    /// Only the ID and the active flag are required, so the other fields may still be NULL when
    /// this check returns true.
    /// </summary>
    internal bool IsValid_Update {
      get {
        if (this._Document_ID.IsNull) return false;
        else if (this._Document_Active.IsNull) return false;
        else
          return true;
      }
    }


    /// <summary>
    /// Throws SqlNullValueException until an ID is assigned, which matters for a record built for
    /// an insert, where IsValid_Insert does not check the ID.
    /// </summary>
    public int Document_ID { get { return _Document_ID.Value; } set { _Document_ID = value; } }

    /// <summary>
    /// A null assignment converts to SqlString.Null, and this getter returns null again, so null
    /// survives a round trip through the field.
    /// </summary>
    public string Original_File_Name {
      get {
        if (_Original_File_Name.IsNull)
          return null;
        else
          return _Original_File_Name.Value;
      }
      set { _Original_File_Name = value; }
    }

    public string Display_File_Name {
      get {
        if (_Display_File_Name.IsNull)
          return null;
        else
          return _Display_File_Name.Value;
      }
      set { _Display_File_Name = value; }
    }

    public string Output_File_Name {
      get {
        if (_Output_File_Name.IsNull)
          return null;
        else
          return _Output_File_Name.Value;
      }
      set { _Output_File_Name = value; }
    }

    public string File_Extension {
      get {
        if (_File_Extension.IsNull)
          return null;
        else
          return _File_Extension.Value;
      }
      set { _File_Extension = value; }
    }

    public string Document_Summary {
      get {
        if (_Document_Summary.IsNull)
          return null;
        else
          return _Document_Summary.Value;
      }
      set { _Document_Summary = value; }
    }

    public string Document_Title {
      get {
        if (_Document_Title.IsNull)
          return null;
        else
          return _Document_Title.Value;
      }
      set { _Document_Title = value; }
    }

    /// <summary>
    /// Throws SqlNullValueException while NULL. The read and insert checks both require this field,
    /// so it is only unset before validation.
    /// </summary>
    public long Document_Size_Bytes { get { return _Document_Size_Bytes.Value; } set { _Document_Size_Bytes = value; } }

    /// <summary>
    /// Returns DateTime.MinValue for NULL. The setter stores NULL for any value outside the
    /// SqlDateTime range, which starts later than DateTime.MinValue. Assigning DateTime.MinValue
    /// therefore reads back as DateTime.MinValue, but IsValid_Read and IsValid_Insert now return
    /// false.
    /// </summary>
    public DateTime Date_Archived {
      get {
        if (_Date_Archived.IsNull)
          return DateTime.MinValue;
        else
          return _Date_Archived.Value;
      }
      set {
        // The range check comes before the conversion because SqlDateTime's implicit conversion
        // throws on out-of-range values. In-range values are rounded to SqlDateTime precision of
        // about 3 milliseconds.
        if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
          _Date_Archived = SqlDateTime.Null;
        else
          _Date_Archived = value;
      }
    }

    /// <summary>
    /// Null and out-of-range assignments both store NULL, so reading null back cannot show which of
    /// the two happened.
    /// </summary>
    public DateTime? Date_Last_Downloaded {
      get {
        if (_Date_Last_Downloaded.IsNull)
          return null;
        else
          return _Date_Last_Downloaded.Value;
      }
      set {
        if (value == null)
          _Date_Last_Downloaded = SqlDateTime.Null;
        else if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
          _Date_Last_Downloaded = SqlDateTime.Null;
        else
          _Date_Last_Downloaded = value.Value;
      }
    }

    /// <summary>
    /// Reads and writes _User_ID_Creator, the same field as X_User_ID_Creator, which all three
    /// creator-related checks use.
    /// </summary>
    public short User_ID_Owner { get { return _User_ID_Creator.Value; } set { _User_ID_Creator = value; } }

    /// <summary>
    /// Maps SQL NULL to a C# null in both directions.
    /// </summary>
    public short? User_ID_Last_Downloaded {
      get {
        if (_User_ID_Last_Downloaded.IsNull)
          return null;
        else
          return _User_ID_Last_Downloaded.Value;
      }
      set {
        if (value == null)
          _User_ID_Last_Downloaded = SqlInt16.Null;
        else
          _User_ID_Last_Downloaded = value.Value;
      }
    }

    public bool Document_Active { get { return _Document_Active.Value; } set { _Document_Active = value; } }

    /// <summary>
    /// Follows the same range rule as Date_Last_Downloaded: a null or out-of-range value is stored
    /// as NULL.
    /// </summary>
    public DateTime? Date_Last_Write_Time {
      get {
        if (_Date_Last_Write_Time.IsNull)
          return null;
        else
          return _Date_Last_Write_Time.Value;
      }

      set {
        if (value == null)
          _Date_Last_Write_Time = SqlDateTime.Null;
        else if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
          _Date_Last_Write_Time = SqlDateTime.Null;
        else
          _Date_Last_Write_Time = value.Value;
      }
    }

    /// <summary>
    /// A null assigned through the setter is kept only until the next get, which replaces it with a
    /// new empty list. Entries added to a list obtained before that point do not reach the new
    /// list.
    /// </summary>
    public List<IDADocumentPropertyValueAndType> PropValueAndTypeFromDataLayer {
      get {
        if (_propValueAndTypesFromDataLayer == null) _propValueAndTypesFromDataLayer = new List<IDADocumentPropertyValueAndType>();
        return _propValueAndTypesFromDataLayer;
      }
      set { _propValueAndTypesFromDataLayer = value; }
    }

    public string Document_Version {
      get {
        if (_Document_Version.IsNull)
          return null;
        else
          return _Document_Version.Value;
      }
      set { _Document_Version = value; }
    }

    /// <summary>
    /// A null value maps to SqlInt16.Null and back to null, so a document without a lock holder
    /// reads as null.
    /// </summary>
    public short? Document_Locked_By_UserID {
      get {
        if (_Document_Locked_By_UserID.IsNull)
          return null;
        else
          return _Document_Locked_By_UserID.Value;
      }
      set {
        if (value == null)
          _Document_Locked_By_UserID = SqlInt16.Null;
        else
          _Document_Locked_By_UserID = value.Value;
      }
    }

    public string Document_Locked_By_DisplayName {
      get {
        if (_Document_Locked_By_DisplayName.IsNull)
          return null;
        else
          return _Document_Locked_By_DisplayName.Value;
      }
      set { _Document_Locked_By_DisplayName = value; }
    }


  }
  #endregion


  #region DADocumentLock

  /// <summary>
  /// Lock record whose public getters all read Value, so each throws SqlNullValueException for a
  /// field that is still NULL.
  /// </summary>
  public class DADocumentLock : IDADocumentLock {
    private SqlInt32 _Document_ID;
    private SqlString _Lock_Type;
    private SqlInt16 _Locking_User_ID;
    private SqlDateTime _Time_Last_Activity;
    private SqlInt32 _Time_Out_Second;
    private SqlDateTime _Time_Start;

    internal SqlInt32 X_Document_ID { get { return _Document_ID; } set { _Document_ID = value; } }

    internal SqlString X_Lock_Type { get { return _Lock_Type; } set { _Lock_Type = value; } }

    internal SqlInt16 X_Locking_User_ID { get { return _Locking_User_ID; } set { _Locking_User_ID = value; } }

    internal SqlDateTime X_Time_Start { get { return _Time_Start; } set { _Time_Start = value; } }

    internal SqlInt32 X_Time_Out_Second { get { return _Time_Out_Second; } set { _Time_Out_Second = value; } }

    internal SqlDateTime X_Time_Last_Activity { get { return _Time_Last_Activity; } set { _Time_Last_Activity = value; } }

    /// <summary>
    /// Time_Last_Activity is not required, so a lock can pass this check and still throw when
    /// Time_Last_Activity is read.
    /// </summary>
    internal bool IsValid_Read {
      get {
        if (this._Document_ID.IsNull) return false;
        else if (this._Lock_Type.IsNull) return false;
        else if (this._Locking_User_ID.IsNull) return false;
        else if (this._Time_Start.IsNull) return false;
        else if (this._Time_Out_Second.IsNull) return false;
        else
          return true;
      }
    }

    /// <summary>
    /// Same five fields as IsValid_Read. Document_ID must be set before an insert, unlike the node,
    /// tree and document inserts.
    /// </summary>
    internal bool IsValid_Insert {
      get {
        if (this._Document_ID.IsNull) return false;
        else if (this._Lock_Type.IsNull) return false;
        else if (this._Locking_User_ID.IsNull) return false;
        else if (this._Time_Start.IsNull) return false;
        else if (this._Time_Out_Second.IsNull) return false;
        else
          return true;
      }
    }

    /// <summary>
    /// Checks the same five fields as reading and inserting, and none of the three checks looks at
    /// Time_Last_Activity.
    /// </summary>
    internal bool IsValid_Update {
      get {
        if (this._Document_ID.IsNull) return false;
        else if (this._Lock_Type.IsNull) return false;
        else if (this._Locking_User_ID.IsNull) return false;
        else if (this._Time_Start.IsNull) return false;
        else if (this._Time_Out_Second.IsNull) return false;
        else
          return true;
      }
    }


    public int Document_ID { get { return _Document_ID.Value; } set { _Document_ID = value; } }

    public string Lock_Type { get { return _Lock_Type.Value; } set { _Lock_Type = value; } }

    public short Locking_User_ID { get { return _Locking_User_ID.Value; } set { _Locking_User_ID = value; } }

    /// <summary>
    /// The conversion to SqlDateTime throws for values before the SqlDateTime minimum. This setter
    /// has no range guard like the date setters on DADocumentInfo.
    /// </summary>
    public DateTime Time_Start { get { return _Time_Start.Value; } set { _Time_Start = value; } }

    public int Time_Out_Second { get { return _Time_Out_Second.Value; } set { _Time_Out_Second = value; } }

    /// <summary>
    /// Throws SqlNullValueException while no activity time is stored, even after IsValid_Read has
    /// returned true.
    /// </summary>
    public DateTime Time_Last_Activity { get { return _Time_Last_Activity.Value; } set { _Time_Last_Activity = value; } }
  }
  #endregion
}
