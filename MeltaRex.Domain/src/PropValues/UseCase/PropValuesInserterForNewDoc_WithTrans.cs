/*
 * Inserts every property entry of a newly created document inside one transaction. For each entry
 * it resolves the property type from the cache by system name and category, and creates missing
 * types unless they are user-defined or workflow types. It then converts the display text to the
 * type's data type, inserts a fresh value row and links it to the document. Each entry's
 * Property_Type_ID and Value_ID are written back onto the document's own list. A deadlock or
 * timeout reruns the whole method from the start.
 */
using MeltaRex.DataInterface.Helpers;
using System;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Transactions;


namespace MeltaRex.Domain.PropValues.UseCase
{
    /// <summary>
    /// This is used to insert new properites to a NEW document. Therefore we really don't need to delete any old records,
    /// because there should be no records to delete.
    /// </summary>
    internal class PropValuesInserterForNewDoc_WithTrans
    {
        private readonly SessionBase _conn;
        private readonly Doc _doc;
        private readonly bool _isIo7Import;

        public PropValuesInserterForNewDoc_WithTrans(SessionBase _conn, Doc doc, bool isIo7Import)
        {
            this._conn = _conn;
            _doc = doc;
            _isIo7Import = isIo7Import;

        }

        public void Execute()
        {
            var blDocumentManager = new BLDocumentManager(_conn);
            var trans = new Transaction(_conn);
            blDocumentManager.RegisterTransaction(trans);
            try
            {
                trans.Start_Transaction();
                foreach (PropValueAndType propValue in _doc.PropValueAndTypes)
                {
                    PropType propType = blDocumentManager.Read_Document_Property_Type_BySystemName_FromCache(
                        propValue.Property_Type_System_Name, PropType.Static_Type_Enum.ALL, propValue.Property_Type_Category);
                    // Missing user-defined and workflow types are not created here, and such
                    // entries get no value row, although they stay in the document's list.
                    if (propType == null && (propValue.Property_Type_Category == PropType.EnumPropertyCategory.UserDefined ||  propValue.Property_Type_Category==PropType.EnumPropertyCategory.Workflow))
                    {                        
                            continue; //Its a temp UD PT so skip
                    }
                    if (propType == null)
                    {
                        // Placeholder ID that is replaced by the new type's ID once the type is
                        // inserted.
                        propValue.Property_Type_ID = InvalidValue.InvalidValueConsts.InvalidValueInt16;
                        var propToInsert = new PropType(_conn);
                        propToInsert.Type_Category = propValue.Property_Type_Category;
                        propToInsert.Type_Data_Type = propValue.Property_Type_Data_Type;
                        propToInsert.Type_Description = propValue.Property_Type_System_Name;
                        propToInsert.Type_Display_Name = propValue.Property_Type_Display_Name;
                        propToInsert.Type_System_Name = propValue.Property_Type_System_Name;
                        propToInsert.Type_Ordering = 0;
                        propToInsert.Type_Static = propValue.Property_Type_Static;                        
                        var ptInserter = new PropTypeInserter(_conn, propToInsert);
                        ptInserter.Execute();
                        // GetPropType returns the type as inserted, which supplies the Type_ID
                        // used next.
                        propType = ptInserter.GetPropType();
                    }

                    
                    propValue.Property_Type_ID = propType.Type_ID;
                    var error = string.Empty;
                    // Conversion uses the resolved type's data type rather than the entry's own,
                    // so an entry is parsed by the rules of the type it matched.
                    if(!propValue.TrySetDatatypeFromDisplayValue(propType.Type_Data_Type, propValue.Value_Display_Name,out error, false))
                        throw new Exception(error);
                    // Null display text leaves nothing to store; the entry keeps its resolved type
                    // ID but gets no value row or document record.
                    if (propValue.Value_Display_Name == null)
                        continue;
                    PropValue propertyValue = null;
                    propValue.Value_ID = InvalidValue.InvalidValueConsts.InvalidValueInt64; //This so we don't get true from "IsValid_ID(Value_ID)"

                    // A fresh PropValue is built instead of inserting the entry itself, so only
                    // the display name, type ID and date are carried over.
                    var newPropValue = new PropValue(_conn)
                    {
                        Value_Display_Name = propValue.Value_Display_Name,
                        Property_Type_ID = propValue.Property_Type_ID,
                        Value_DateTime = propValue.Value_DateTime               // must set after Value_Display_Name else logic may overwrite it!
                    };
                    var PropValueInserter = new PropValueInserter(_conn, newPropValue, propValue.Property_Type_Data_Type);                                    
                       
                    PropValueInserter.Execute(); propertyValue = newPropValue;
                    // Copies the new row's ID back so a caller holding the document sees the
                    // stored IDs.
                    propValue.Value_ID = propertyValue.Value_ID;
                    if (!blDocumentManager.Insert_Document_Property_Record(_doc.Document_ID,
                                                                 propertyValue.Value_ID,
                                                                 propertyValue.Value_Display_Name,
                                                                 propValue?.Property_Type_System_Name))
                {

                    }
                }
                trans.Commit_Transaction();

            }
            catch (Exception ex)
            {
                // Each deadlock or timeout calls Execute again with a new transaction and
                // processes every entry from the first one, including any type creation.
                if (SqlDeadLockHandler.IsDeadLockOrTimeout(ex))
                {
                    this.Execute();
                    return;
                }
                throw;
            }
        }
    }
}
