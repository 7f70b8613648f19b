/*
 * Saves one category of a document's property values by comparing the document's in-memory list
 * with the rows stored for it: rows no longer present are unlinked, and new values, de-duplicated,
 * are inserted and linked, with each change added to the document's removed or added tracker.
 * Sub-properties, which are detail values linked under a parent value, skip that comparison and go
 * through SaveSubProperties, one transaction per value. The read helpers follow the detail-record
 * links in both directions, and one pads the result with empty entries for detail types that have
 * no value yet. When the session is Vers compliant, removing or inserting "VersClassification" and
 * "VersSentencing" values writes user log entries, and disposal status and disposal authorisation
 * sub-properties are checked against each other.
 */
using log4net;
using System;
using System.Data.SqlClient;
using System.Linq;


using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using MeltaRex.Domain.Context;
using ZendaRex.Helper;
using ZendaRex.Helper.Enums;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.Managers.Vers;
using System.Data;
using MeltaRex.Domain.Relational;
using MeltaRex.Domain.PropValues.Entities;
using System.Collections.Generic;
using MeltaRex.Domain.PropValues.UseCase;
using MeltaRex.NetTiers.Data.SqlClient;
using MeltaRex.Domain.Exceptions;
using MeltaRex.Domain.UserLog;

namespace MeltaRex.Domain.Managers
{  
    public partial class BLDocumentManager
    {
        //--------------------------------
        public bool SavePropValuesToDoc(Doc doc, PropType.EnumPropertyCategory category, List<PropValueAndType> propValuesToIgnore = null)
        {
            // Only a DocumentInfo save stamps the index-modified date and user; saves of other
            // categories leave both untouched.
            if (category == PropType.EnumPropertyCategory.DocumentInfo)
            {
                doc.Indexes_Modified_Date = DateTime.Now;
                doc.Indexes_Modified_By_User = _session.Current_User_Login_Name;
            }

            // Runs before the comparison, so any per-category tracking it resets is reset before
            // this save adds entries to PropValuesRemovedTracker and PropValuesAddedTracker.
            doc.ClearPropertiesChangedTrackedByCategory(category);

            // FindAll builds a new list, so the RemoveAll calls below shrink only this working
            // copy and not doc.PropValueAndTypes; the items are the same objects, though.
            List<PropValueAndType> existingDocProps =
                doc.PropValueAndTypes
                .FindAll(i => i.Property_Type_Category == category);

            foreach (PropValueAndType p in existingDocProps)
            {
                // Trimming writes back into the document's own entries, so a stored "Draft" and an
                // in-memory "Draft " compare as equal in the exact-match check below instead of
                // causing a delete and re-insert.
                if (p.Value_Display_Name != null)
                    p.Value_Display_Name = p.Value_Display_Name.Trim();
            }

            // SubProperty saves skip the database comparison entirely and always report true;
            // SaveSubProperties gets the document's full list and picks out the sub-properties
            // itself.
            if (category == PropType.EnumPropertyCategory.SubProperty)
            {
                SaveSubProperties(doc.PropValueAndTypes);
                return true;
            }
             // The rows currently stored for this document and category, across all static types,
             // form the baseline the in-memory list is compared with.
             var dbProps = Select_Document_Property_Value_And_Type_List_ByDocumentID(doc.Document_ID,
                 PropType.Static_Type_Enum.ALL,
                 category);

            //Check that prop list can be graded
            if (!DoesPropertyGradingPass(existingDocProps, dbProps))
                return false;

            // Ignored property types are dropped from both sides, so their stored rows are neither
            // deleted nor re-inserted; ignoring type 7 removes every type-7 entry from
            // existingDocProps and from dbProps.
            if(propValuesToIgnore != null)
            {
                foreach(var item in propValuesToIgnore)
                {
                    existingDocProps.RemoveAll(val => val.Property_Type_ID == item.Property_Type_ID);
                    dbProps.RemoveAll(val => val.Property_Type_ID == item.Property_Type_ID);

                }
            }

            // A stored row survives only when the document still has an entry with the same
            // Value_ID and a display name equal to it, case included; a survivor is then removed
            // from the working list, so only new values remain to insert. Example: stored (12,
            // "Draft") and in memory (12, "Final") deletes the stored link and leaves "Final" to
            // be added.
            foreach (PropValueAndType value in dbProps)
            {
                if (existingDocProps.ToList()
                    .Find(val => val.Value_ID == value.Value_ID && val.Value_Display_Name == value.Value_Display_Name) == null)
                {
                    // The removed value goes into the tracker before its link is deleted, and the
                    // removal logging then runs with the removed value.
                    doc.PropValuesRemovedTracker.Add(value);//for tracking purposes  
                    Delete_Document_Property_Record(doc.Document_ID, value.Value_ID, value.Value_Display_Name);
                   DoVersLogging(value, doc);
                }
                else
                {
                    //Remove the properties from docs list thats already been stored
                    existingDocProps.RemoveAll(
                        val => val.Value_ID == value.Value_ID && val.Value_Display_Name == value.Value_Display_Name);
                }
            }

            //List that contains props to add
            List<PropValueAndType> propsToAdd = new List<PropValueAndType>();

            //Remove all duplicate properties from existing doc props
            foreach (PropValueAndType item in existingDocProps)
            {
                // Duplicates are collapsed by property type plus upper-cased display name, keeping
                // the first one met; "Red" and "RED" of type 3 give one insert, and two null names
                // of one type also match, since both sides are null.
                if (propsToAdd
                    .Find(val => val.Value_Display_Name?.ToUpper() == item.Value_Display_Name?.ToUpper() 
                        && val.Property_Type_ID == item.Property_Type_ID) == null)
                     propsToAdd.Add(item);//just to be sure only one instance is added to the db

            }

            // Each new value becomes a PropValue, is inserted, linked to the document and logged;
            // the first link that fails returns false, and values handled earlier in the loop stay
            // saved.
            foreach (PropValueAndType value in propsToAdd)
            {
                
                // Blank display names are skipped only for ALL and SubProperty; SubProperty has
                // already returned above, so in practice this affects ALL saves, and other
                // categories save blank values.
                if ((category == PropType.EnumPropertyCategory.ALL || 
                    category == PropType.EnumPropertyCategory.SubProperty) &&
                    string.IsNullOrWhiteSpace(value.Value_Display_Name))
                        continue;

                // returnValue is simply v once the inserter has run, so the Value_ID read from it
                // below is whatever the insert left on v.
                PropValue returnValue = null;
                PropValue v = new PropValue(_session);


                v.Value_ID = value.Value_ID ;
                v.Value_Display_Name = value.Value_Display_Name;
                v.Property_Type_ID = value.Property_Type_ID;
                v.Value_DateTime = value.Value_DateTime;
                v.Value_File = value.Value_File;
                v.Value_File_Filename = value.Value_File_Filename;
                string errMsg = string.Empty;
                // Fills the typed field matching the property's data type from the display text;
                // if conversion fails, the exception ends the save after the deletions above have
                // already been made.
                if (!v.TrySetDatatypeFromDisplayValue(value.Property_Type_Data_Type, value.Value_Display_Name, out errMsg, false))
                    throw new Exception(errMsg);

                // A value with no type ID gets one from the session cache by category and system
                // name; when no type matches, the ID stays as it was and the insert goes ahead
                // with it.
                if (v.Property_Type_ID <= 0)
                {
                    var type = _session.SqlDataCache.GetPropTypeBySystemNameAndCategory(value.Property_Type_Category, value.Property_Type_System_Name);
                    if (type != null)
                        v.Property_Type_ID = type.Type_ID;
                }

                PropValueInserter uc = new PropValueInserter(_session, v, value.Property_Type_Data_Type);

                uc.Execute();
                returnValue = v;

                // The ID from the insert is written back onto the document's own entry, so the
                // next save matches this value against its stored row instead of inserting it
                // again.
                value.Value_ID = returnValue.Value_ID;

                doc.PropValuesAddedTracker.Add(value);//for tracking purposes


                 // The link row carries the value ID, its display name and the type's display
                 // name; a false result stops the save.
                 bool isSaved =
                    Save_Document_Property_Record(doc.Document_ID, returnValue.Value_ID, returnValue.Value_Display_Name,
                        value?.Property_Type_Display_Name);
                if (isSaved == false)
                return false;

                 // dbProps still holds the rows as loaded before this save, apart from ignored
                 // types, because the deletion loop never removes from it; the logging uses it to
                 // find the previous value of the same type.
                 DoVersLogging(value, returnValue, dbProps, doc);
            }

            // The list is read again from the document instead of reusing propsToAdd, so
            // RelationshipAdder sees the category's unchanged values as well as the new ones.
            if (category == PropType.EnumPropertyCategory.ALL 
                || category == PropType.EnumPropertyCategory.Workflow)
            {
                //Just in case other props got updated (Grading)
                var properties = doc.PropValueAndTypes.FindAll(i => i.Property_Type_Category == category);
                RelationalInputArgs inParams = new RelationalInputArgs(_session, null, properties, RelationalEventSourceEnum.SAVE_PROPERTIES);
                RelationshipAdder adder = new RelationshipAdder(_session, inParams);
                adder.Execute();
            }

            return true;
        }

        /// <summary>
        /// Reuses an existing value of the sub-property type that has this display name, inserting
        /// a new one only if none is found, then links it under the parent value through the
        /// caller's transaction; errorMessage is only ever set to empty.
        /// </summary>
        void SavePropertyDetailAndRecord(TransactionManager transaction, PropType subPropType, string subPropValue, int parentValueId, out string errorMessage)
        {
            errorMessage = string.Empty;
            //Look for retrieve existing or save new property value
            PropValueAndType subValue = Read_Document_Property_Value_And_Type_ByDisplayName(subPropType.Type_ID, subPropValue);
            if (subValue == null)
            {
                subValue = new PropValueAndType(_session);
                subValue.Property_Type_Category = PropType.EnumPropertyCategory.SubProperty;
                subValue.Property_Type_Data_Type = PropType.PropertyDataTypeEnum.TEXT;
                subValue.Property_Type_ID = subPropType.Type_ID;
                subValue.Property_Type_System_Name = subPropType.Type_System_Name;
                subValue.Property_Type_Data_Type = subPropType.Type_Data_Type;
                subValue.Property_Type_Display_Name = subPropType.Type_Display_Name;
                subValue.Value_Display_Name = subPropValue;

                PropValueInserter uc = new PropValueInserter(_session, subValue);
                uc.Execute();
            }

            //Esablish Link
            DataRepository.Provider.DocumentPropertyTypeDetailRecordProvider.Insert(transaction,
                DocumentPropertyTypeDetailRecord.CreateDocumentPropertyTypeDetailRecord(parentValueId, subValue.Value_ID));
        }

        /// <summary>
        /// Deletes, within the given transaction, the detail links under a parent value whose
        /// linked value has the given type, leaving links of other sub-property types; DeepLoad
        /// fills PropertyValueIdSource so the filter can read each linked value's type.
        /// </summary>
        public void RemoveExistingPropertyDetails(TransactionManager transaction, int valueId, int typeId)
        {
            var subInfoProvider = DataRepository.Provider.DocumentPropertyTypeDetailRecordProvider;
            TList<DocumentPropertyTypeDetailRecord> existing = subInfoProvider.GetByParentPropertyValueId(transaction, valueId);
            subInfoProvider.DeepLoad(transaction, existing, true, DeepLoadType.IncludeChildren, typeof(DocumentPropertyType), typeof(DocumentPropertyValue));
            existing = existing.FindAll(val => val.PropertyValueIdSource.PropertyTypeId  == typeId);
            subInfoProvider.Delete(transaction, existing);
        }

        /// <summary>
        /// Each sub-property entry is saved with its own Value_ID passed as the parent value ID;
        /// entries whose parent type also appears in the same list are skipped.
        /// </summary>
        public void SaveSubProperties(List<PropValueAndType> properties)
        {
            foreach (PropValueAndType prop in properties)
            {
                if (prop.Property_Type_Category != PropType.EnumPropertyCategory.SubProperty)
                    continue;

                PropType detailType = _session.DbConnSettings.SqlDataCache.GetPropTypeById(prop.Property_Type_ID);

                if (properties.Exists(val => val.Property_Type_ID == detailType.ParentTypeIdForDetailTypes))
                    continue;

                SaveSubProperty(prop.Value_ID, detailType, prop.Value_Display_Name);
            }
        }

        /// <summary>
        /// One transaction per sub-property: links of this type are removed, the Vers rules are
        /// checked, the new link is written, and the whole is committed together. A null or blank
        /// value name leaves the type cleared, with no new link.
        /// </summary>
        public void SaveSubProperty(int parentValueId, PropType detailType, string detailValueName)
        {
            using (TransactionManager transaction = DataRepository.Provider.CreateTransaction())
            {
                // ReadUncommitted isolation means reads inside this transaction can see rows other
                // transactions have not yet committed.
                transaction.BeginTransaction(IsolationLevel.ReadUncommitted);

                // Deleting first means a rejected Vers change below rolls this deletion back as
                // well, leaving the old links in place.
                RemoveExistingPropertyDetails(transaction, parentValueId, detailType.Type_ID);
                //Do Vers Stuff
                if (_session.IsVersCompliant)
                    if (VersHelper.IsPropertyDisposalStatus(_session, detailType.Type_ID) && detailValueName.ToString().ToUpper() != VersHelper.DisposalStatusEnum.Unknown.ToString().ToUpper())
                    {
                         // A disposal status other than Unknown is refused when the parent's
                         // disposal authorisation is no disposal coverage. The else belongs to the
                         // status check, so it runs for any other type, or when the status is
                         // Unknown; there, setting the authorisation to the NoDisposalCoverage
                         // description also resets the disposal status to "Unknown" in this
                         // transaction. Both comparisons are upper-cased.
                         if (VersHelper.IsPropertyDisposalAuthorisationSetToNoDisposalCoverage(_session, parentValueId))
                         {
                             transaction.Rollback();
                                throw new Exception("Cannot change disposal status from 'unknown' when disposal authorisation is set to 'no disposal coverage'");
                         }
                    }
                    else
                        if (VersHelper.IsPropertyDisposalAuthorisation(_session, detailType.Type_ID) &&
                            detailValueName.ToString().ToUpper() == ZendaRex.Helper.Enums.Helper.GetEnumDescriptionAttributeValue(VersHelper.DisposalAuthorisationEnum.NoDisposalCoverage).ToUpper())
                                AddUnknownToDisposalStatus(transaction, parentValueId);

                if (detailValueName != null && !string.IsNullOrWhiteSpace(detailValueName.ToString()))
                {
                    var retString = string.Empty;

                    SavePropertyDetailAndRecord(transaction, detailType, detailValueName.ToString(), parentValueId,
                        out retString);

                }
                // Commit follows both the removal and the new link, so both take effect together;
                // the rejection path rolls back before throwing.
                transaction.Commit();
            }
        }

        /// <summary>
        /// Follows links from a sub value back to every parent value it hangs under; a sub value
        /// with no parent throws LogError instead of returning an empty list.
        /// </summary>
        public List<PropValue> GetParentPropertyValuesFromSubPropertyValueId(int valueId)
        {
            DocumentPropertyTypeDetailRecordService svc = new DocumentPropertyTypeDetailRecordService();
            TList<DocumentPropertyTypeDetailRecord> parentRecs = svc.GetByPropertyValueId(valueId);

            if (parentRecs.Count == 0)
                throw new LogError("No parent for property detail value");

            List<PropValue> result = new List<PropValue>();
            
            parentRecs.ForEach(val => result.Add(Read_Document_Property_Value_ByID(val.ParentPropertyValueId)));

            return result;
        }

        /// <summary>
        /// Follows links from a parent value down to its sub-property values, giving an empty list
        /// when there are no links.
        /// </summary>
        public List<PropValueAndType> GetSubPropertiesFromParentValueId(int valueId)
        {
            DocumentPropertyTypeDetailRecordService svc = new DocumentPropertyTypeDetailRecordService();
            TList<DocumentPropertyTypeDetailRecord> parentRecs = svc.GetByParentPropertyValueId(valueId);

            List<PropValueAndType> result = new List<PropValueAndType>();

            parentRecs.ForEach( val => result.Add(Read_Document_Property_Value_And_Type_ById(val.PropertyValueId)));

            return result;

        }

        /// <summary>
        /// Same lookup as GetSubPropertiesFromParentValueId, then padded so each detail type of
        /// propTypeId appears at least once.
        /// </summary>
        public List<PropValueAndType> GetSubPropertiesFromParentValueId_WithEmptyValues(int propValueId, int propTypeId)
        {
            DocumentPropertyTypeDetailRecordService svc = new DocumentPropertyTypeDetailRecordService();
            TList<DocumentPropertyTypeDetailRecord> parentRecs = svc.GetByParentPropertyValueId(propValueId);

            List<PropValueAndType> results = new List<PropValueAndType>();

            parentRecs.ForEach(val => results.Add(Read_Document_Property_Value_And_Type_ById(val.PropertyValueId)));

            FillEmptySubPropValues(propTypeId, results);

            return results;
        }

        /// <summary>
        /// Appends an empty-named entry for each sub-property type under propTypeId that has no
        /// value in results. Example: types A, B and C under parent 5, with only B present, gives B
        /// followed by empty A and C.
        /// </summary>
        void FillEmptySubPropValues(int propTypeId, List<PropValueAndType> results)
        {
            List<PropType> detailTypes = _session.DbConnSettings.SqlDataCache.GetPropTypesByCategory(PropType.EnumPropertyCategory.SubProperty);
            detailTypes = detailTypes.FindAll(val => val.ParentTypeIdForDetailTypes == propTypeId);

            foreach (PropType subPropType in detailTypes)
            {
                if (results.Exists(val => val.Property_Type_ID == subPropType.Type_ID))
                    continue;

                PropValueAndType p = new PropValueAndType(_session, subPropType);
                p.Value_Display_Name = string.Empty;
                results.Add(p);
            }
        }

        #region "Vers stuff"

        /// <summary>
        /// Replaces the disposal status under the parent with a value named "Unknown" in the
        /// caller's transaction, and does nothing if the type lookup returns null.
        /// </summary>
        void AddUnknownToDisposalStatus(TransactionManager transaction, int parentValueId)
        {
            var subPropType =
                Read_Document_Property_Type_BySystemName_FromCache(VersHelper.DisposalStatusIndexSystemName, PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.SubProperty);

            if (subPropType == null)
                return;

            RemoveExistingPropertyDetails(transaction, parentValueId, subPropType.Type_ID);
            var retString = string.Empty;
            SavePropertyDetailAndRecord(transaction, subPropType, "Unknown", parentValueId, out retString);
        }

        #endregion

        #region "Manage classification change"

        /// <summary>
        /// Logging on removal, only in Vers-compliant sessions: a removed "VersClassification"
        /// value with a grade logs Classification_Confirmed, and a removed "VersSentencing" value
        /// logs Sentence_Changed with its name as the old value. The two checks are independent of
        /// each other.
        /// </summary>
        void DoVersLogging(PropValueAndType value, Doc docInfo)
        {
            if(_session.IsVersCompliant)
                if(value.Property_Type_System_Name == "VersClassification")
                    if (value.Value_Grade != null)
                    {
                        UserLogInserter uli = new UserLogInserter(_session, docInfo.Document_ID,
                            uLogObjType: UserLogObjectTypeEnumList.Document,
                            uLogOpType: UserLogOperationTypeEnumList.Classification_Confirmed,
                            uLogUserId: _session.Current_User_ID );
                        uli.Execute();

                    }
             if (_session.IsVersCompliant)
                if (value.Property_Type_System_Name == "VersSentencing")
                {
                    UserLogInserter uli = new UserLogInserter(_session, docInfo.Document_ID,
                        uLogObjType: UserLogObjectTypeEnumList.Document,
                        uLogOpType: UserLogOperationTypeEnumList.Sentence_Changed,
                        uLogText: "Sentence changed to: " + value.Value_Display_Name,
                        uLogUserId: _session.Current_User_ID,
                        uLogOldStringValue: value.Value_Display_Name);
                    uli.Execute();
                }
        }

        /// <summary>
        /// Logging on insertion: prev is the first baseline value of the same type with a different
        /// Value_ID, which is usually the value this save just replaced.
        /// </summary>
        void DoVersLogging(PropValueAndType value, PropValue returnValue, List<PropValueAndType> previousIndexList, Doc docInfo)
        {
            if (_session.IsVersCompliant)
                if (value.Property_Type_System_Name == "VersClassification")
                    if (returnValue.Value_Grade != null)
                    {
                        PropValueAndType prev =
                           previousIndexList.Find(val => val.Property_Type_ID == returnValue.Property_Type_ID && val.Value_ID != returnValue.Value_ID);


                        // A missing or ungraded previous value, or one graded 1, logs
                        // Reclassified. Otherwise a new grade of 1 logs Classification_Confirmed,
                        // a lower previous grade logs Classification_Upgraded, and anything else
                        // logs Classification_Downgraded. Example: 3 to 5 is upgraded, 5 to 3
                        // downgraded, and 4 to 4 also downgraded.
                        if (prev == null || prev.Value_Grade == null || prev.Value_Grade == 1)
                        {
                            UserLogInserter uli = new UserLogInserter(_session, docInfo.Document_ID,
                                uLogObjType: UserLogObjectTypeEnumList.Document,
                                uLogOpType: UserLogOperationTypeEnumList.Reclassified,
                                uLogText: "Re-classified to: " + returnValue.Value_Display_Name,
                                uLogUserId: _session.Current_User_ID,
                                uLogOldStringValue: null,
                                uLogNewStringValue: returnValue.Value_Display_Name);
                            uli.Execute();

                        }
                        else
                            if (returnValue.Value_Grade == 1)
                        {
                            UserLogInserter uli = new UserLogInserter(_session, docInfo.Document_ID,
                             uLogObjType: UserLogObjectTypeEnumList.Document,
                                uLogOpType: UserLogOperationTypeEnumList.Classification_Confirmed, 
                                uLogText: "Re-classified to: " + returnValue.Value_Display_Name,
                                uLogUserId: _session.Current_User_ID,
                                uLogOldStringValue: prev.Value_Display_Name,
                                uLogNewStringValue: null);
                            uli.Execute();
                        }
                        else
                            if (prev.Value_Grade < returnValue.Value_Grade)
                            {
                                UserLogInserter uli = new UserLogInserter(_session, docInfo.Document_ID,
                                    uLogObjType: UserLogObjectTypeEnumList.Document,
                                    uLogOpType: UserLogOperationTypeEnumList.Classification_Upgraded,
                                    uLogText: "Classification upgraded from: " + prev.Value_Display_Name + " -> " + returnValue.Value_Display_Name,
                                    uLogUserId: _session.Current_User_ID,
                                    uLogOldStringValue: prev.Value_Display_Name ?? string.Empty,
                                    uLogNewStringValue: returnValue.Value_Display_Name);
                                    uli.Execute();
                            }
                        else
                        {
                                UserLogInserter uli = new UserLogInserter(_session, docInfo.Document_ID,
                                    uLogObjType: UserLogObjectTypeEnumList.Document,
                                    uLogOpType: UserLogOperationTypeEnumList.Classification_Downgraded,
                                    uLogText: "Classification downgraded from: " + prev.Value_Display_Name + " -> " + returnValue.Value_Display_Name,
                                    uLogUserId: _session.Current_User_ID,
                                    uLogOldStringValue: prev.Value_Display_Name ?? string.Empty,
                                    uLogNewStringValue: returnValue.Value_Display_Name);
                                uli.Execute();
                            }
                    }
            if (_session.IsVersCompliant)
                if (value.Property_Type_System_Name == "VersSentencing")
                {
                    
                    // For sentencing, no previous value logs Sentenced with an empty old value;
                    // otherwise Sentence_Changed records the old and the new name.
                    PropValueAndType prev =
                        previousIndexList.Find(val => val.Property_Type_ID == returnValue.Property_Type_ID && val.Value_ID != returnValue.Value_ID);

                    if (prev == null)
                    {
                        UserLogInserter uli = new UserLogInserter(_session, docInfo.Document_ID,
                                    uLogObjType: UserLogObjectTypeEnumList.Document,
                                    uLogOpType: UserLogOperationTypeEnumList.Sentenced,
                                    uLogText: "Sentenced with: " + returnValue.Value_Display_Name,
                                    uLogUserId: _session.Current_User_ID,
                                    uLogOldStringValue: string.Empty,
                                    uLogNewStringValue: returnValue.Value_Display_Name);
                        uli.Execute();

                    }
                    else
                            {
                                UserLogInserter uli = new UserLogInserter(_session, docInfo.Document_ID,
                                uLogObjType: UserLogObjectTypeEnumList.Document,
                                    uLogOpType: UserLogOperationTypeEnumList.Sentence_Changed,
                                    uLogText: "Sentence changed from: " + prev.Value_Display_Name + " -> " + returnValue.Value_Display_Name,
                                    uLogUserId: _session.Current_User_ID,
                                    uLogOldStringValue: prev.Value_Display_Name,
                                    uLogNewStringValue: returnValue.Value_Display_Name);
                                uli.Execute();
                            }
                }
            }       
        #endregion



    }
}
