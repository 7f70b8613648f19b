/*
 * Doc models one archived document as a single list of PropValueAndType entries, each keyed by a
 * property system name and a category such as DocumentInfo, UserDefined, FileMetaData,
 * EmailMetaData, Workflow, SubProperty or EForm. Most typed properties, such as Document_Title or
 * Date_Archived, are views over that list: getters read the first entry with a matching name and
 * category, and setters write that entry and usually the IDADocumentInfo held in _documentInfo as
 * well. A Doc built through the session constructors first gets a full set of default DocumentInfo
 * entries, so those setters have an entry to update. A Doc built by CreateDocFromDataLayer holds
 * only the entries the data layer supplied. Further helpers pull Windows file metadata, Outlook
 * .msg recipients and XML data into the list, build thumbnails, check required properties and hand
 * saving to a use case.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using ZendaRex.Helper;
using ZendaRex.Helper.Conversion;
using ZendaRex.Helper.DateAndTime;
using ZendaRex.Helper.Files;
using ZendaRex.Helper.List;
using ZendaRex.Helper.MappedDrive;
using ZendaRex.Helper.Xml;
using MeltaRex.DataInterface;
using MeltaRex.DataInterface.Helpers;
using MeltaRex.DataInterface.Objects;
using MeltaRex.Domain.Cache;
using MeltaRex.Domain.ComFileIn;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.CompositeObjects;
using MeltaRex.Domain.EFormMasters.Helpers;
using MeltaRex.Domain.EForms.Helper;
using MeltaRex.Domain.Exceptions;
using MeltaRex.Domain.InvalidValue;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Office;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.Utility;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.FileMetadata;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using Newtonsoft.Json;

namespace MeltaRex.Domain.Docs.Entities
{
    /// <summary>
    /// Instances come from the internal session constructors, the public file constructor,
    /// CreateDoc or CreateDocFromDataLayer. The parameterless constructor is private, so only the
    /// data-layer path can build a Doc without the default DocumentInfo entries.
    /// </summary>
    [DataContract]
    public class Doc
    {
        #region MemberVariables

        readonly BLFactory _factory;
        /// <summary>
        /// Data-layer counterpart of this document. Most typed setters copy their value here as
        /// well as into the property list. The two therefore stay in step only while values are
        /// changed through those setters and not directly on the list.
        /// </summary>
        IDADocumentInfo _documentInfo;
        /// <summary>
        /// Session passed to every new PropValueAndType built here and used to reach the data cache
        /// and the current login name. It must be set before any Add method runs, which is why each
        /// constructor assigns it first.
        /// </summary>
        internal SessionBase _session;
        public DocPropValueManager DocPropValueManager = new DocPropValueManager();

        internal IDADocumentInfo X_Document_Info
        {
            get { return _documentInfo; }
            set { _documentInfo = value; }
        }

        public bool IsMasterTemplateApprovedForOverwrite = false;

        /// <summary>
        /// Kept apart from _propValueAndTypes. It is only read and replaced through
        /// PropValueAndTypeAddedFromIndexView, and nothing here merges it into the main list.
        /// </summary>
        List<PropValueAndType> _propValueAndTypeAddedFromIndexView = new List<PropValueAndType>();

        /// <summary>
        /// Main store for every property of the document. Lookups take the first entry that matches
        /// system name and category, so the order of entries decides which duplicate is read. Null
        /// entries are purged on each display-value lookup.
        /// </summary>
        internal List<PropValueAndType> _propValueAndTypes = new List<PropValueAndType>();

        /// <summary>
        ///     Used to keep track of all the properties that have been added to this document.
        /// </summary>
        List<PropValueAndType> _propValuesAddedTracker = new List<PropValueAndType>();

        /// <summary>
        ///     Used to keep track of all the properties that have been removed from this document.
        /// </summary>
        List<PropValueAndType> _propValuesRemovedTracker = new List<PropValueAndType>();

        #endregion

        /// <summary>
        /// Leaves _documentInfo and _session unset and adds no default entries. Only
        /// CreateDocFromDataLayer uses it, and it assigns both fields itself.
        /// </summary>
        private Doc()
        {
        }

        /// <summary>
        /// Creates a fresh data-layer info object through the session's factory, then seeds the
        /// list with default entries. The order matters: the typed setters run at the end of the
        /// default set-up and write into _documentInfo, so that object must exist first.
        /// </summary>
        internal Doc(SessionBase session)
        {
            _session = session;
            _documentInfo = _session.DbConnSettings.Factory.CreateInstanceIDADocumentInfo();
            InitalizeDefaultPropValues();
        }

        /// <summary>
        /// Builds a Doc with its own defaults, then takes identity and state from docToClone.
        /// </summary>
        internal Doc(SessionBase session, Doc docToClone) :
            this(session)
        {
            // Setting Document_ID and Document_Active here updates the freshly created info object
            // and the default entries. Both of those are then replaced by the source's objects in
            // the next steps.
            Document_ID = docToClone.Document_ID;
            Document_Active = docToClone.Document_Active;
            // The info object and the property list are assigned by reference, so the clone and
            // the source share them. A change made through either Doc is visible in the other.
            X_Document_Info = docToClone.X_Document_Info;
            _propValueAndTypes = docToClone._propValueAndTypes;

            InsertFromPath = docToClone.InsertFromPath;
        }

        /// <summary>
        /// Builds a document for a file being added. tempPath is the copy that is measured and read
        /// for Outlook metadata. originalPath supplies the extension and both the original and
        /// output file names.
        /// </summary>
        public Doc(SessionBase session, string originalPath, string tempPath, string groupOwner, short userId,
            string[] ignoreList, string title, string summary,
            string userLoginName) : this(session)
        {
            // Size is measured only when a temp path is given; otherwise the size entry keeps the
            // value set by the defaults. FileInfo.Length throws FileNotFoundException when the
            // file does not exist.
            if (!string.IsNullOrWhiteSpace(tempPath))
            {
                var fileInfoTemp = new FileInfo(tempPath);
                Document_Size_Bytes = fileInfoTemp.Length;
            }

            // The extension keeps its dot, so the .MSG check below compares a dotted, upper-cased
            // value. For example, "mail.msg" gives ".msg", which upper-cases to ".MSG" and
            // matches.
            File_Extension = Get_File_Extension_With_Dot(originalPath);
            InsertFromPath = tempPath;
            Original_File_Name = originalPath;
            Output_File_Name = originalPath;
            User_ID_Creator = userId;
            User_Login_Name_Creator = userLoginName;
            Special_Group_Owner = groupOwner;
            // A null title or summary becomes an empty string, so both getters return "" rather
            // than null for documents built this way.
            Document_Title = title ?? string.Empty;
            Document_Summary = summary ?? string.Empty;

            if (!string.IsNullOrWhiteSpace(File_Extension))
                if (File_Extension.ToUpper() == ".MSG")
                    Fill_Outlook_MetaData_From_OutlookStorage(tempPath, ignoreList);

            // Sort
            _propValueAndTypes.Sort(CompareBySpecialTypeId);
        }

        /// <summary>
        /// Wraps an info object read from the data layer without running
        /// InitalizeDefaultPropValues, so only the entries the data layer supplies exist. A
        /// property absent from those entries reads null until its setter adds a default entry.
        /// </summary>
        internal static Doc CreateDocFromDataLayer(SessionBase session, IDADocumentInfo xDocumentInfo)
        {
            var doc = new Doc();
            doc._session = session;
            doc.X_Document_Info = xDocumentInfo;
            foreach (var pvat in xDocumentInfo.PropValueAndTypeFromDataLayer)
            {
                // Each data-layer entry is wrapped in a domain PropValueAndType and kept in the
                // data layer's order. That order decides which duplicate the first-match lookups
                // return.
                var propValueAndType = new PropValueAndType(pvat);
                doc._propValueAndTypes.Add(propValueAndType);
            }

            return doc;
        }

        /// <summary>
        /// Factory form of the public file constructor, with the same meaning for the shared
        /// arguments.
        /// </summary>
        public static Doc CreateDoc(SessionBase session, string originalPath, string tempPath, string groupOwner, short userId,
            string[] ignoreList, string title, string summary, ComDocumentIn comDoc,
            string userLoginName)
        {
            return new Doc(session, originalPath, tempPath, groupOwner, userId, ignoreList, title, summary, userLoginName);
        }

        #region Properties

        /// <summary>
        /// Exposes the backing list itself, so adding or removing through it changes the document
        /// directly. The setter swaps the whole list, including the default DocumentInfo entries
        /// the typed properties rely on.
        /// </summary>
        public List<PropValueAndType> PropValueAndTypes
        {
            get { return _propValueAndTypes; }
            set { _propValueAndTypes = value; }
        }

        public List<PropValueAndType> PropValueAndTypeAddedFromIndexView
        {
            get { return _propValueAndTypeAddedFromIndexView; }
            set { _propValueAndTypeAddedFromIndexView = value; }
        }

        /// <summary>
        /// Returns a new list built by FindAll, so editing the returned list does not touch the
        /// document. Changes must be assigned back through the setter.
        /// </summary>
        public List<PropValueAndType> PropValueAndTypesEForm
        {
            get
            {
                return
                    _propValueAndTypes.FindAll(
                        val => val.Property_Type_Category == PropType.EnumPropertyCategory.EForm);
            }
            // The setter replaces only the EForm entries, leaving the other categories in place.
            set
            {
                // The old EForm entries are removed first so the assigned list is not appended
                // beside them. Entries in the assigned list are appended at the end whatever their
                // own category is.
                _propValueAndTypes.RemoveAll(val => val.Property_Type_Category == PropType.EnumPropertyCategory.EForm);
                _propValueAndTypes.AddRange(value);
            }
        }

        /// <summary>
        /// Same replace-by-category pattern as PropValueAndTypesEForm, for FileMetaData entries:
        /// the getter returns a filtered copy, and the setter drops the existing FileMetaData
        /// entries before appending the given list.
        /// </summary>
        public List<PropValueAndType> PropValueAndTypesFileMetadata
        {
            get
            {
                return
                    _propValueAndTypes.FindAll(
                        val => val.Property_Type_Category == PropType.EnumPropertyCategory.FileMetaData);
            }
            set
            {
                _propValueAndTypes.RemoveAll(val => val.Property_Type_Category == PropType.EnumPropertyCategory.FileMetaData);
                _propValueAndTypes.AddRange(value);
            }
        }

        /// <summary>
        /// Read by HasAnyValueForPropTypeSyNameBeenAdded and HasAnyValueInPropTypeChanged, and
        /// emptied by ClearPropertiesChanged and ClearPropertiesChangedTrackedByCategory.
        /// </summary>
        public List<PropValueAndType> PropValuesAddedTracker
        {
            get { return _propValuesAddedTracker; }
            set { _propValuesAddedTracker = value; }
        }

        public List<PropValueAndType> PropValuesRemovedTracker
        {
            get { return _propValuesRemovedTracker; }
            set { _propValuesRemovedTracker = value; }
        }

        /// <summary>
        /// When the document has no entries at all, this returns the backing list instance instead
        /// of a filtered copy. When entries are present it returns a new filtered list. The
        /// DocInfo, Workflow, SubProperty and WithoutSubProperty views below follow the same rule.
        /// </summary>
        public List<PropValueAndType> PropValueAndTypeUserDefined
        {
            get
            {
                if (_propValueAndTypes.Count > 0)
                    return
                        _propValueAndTypes.FindAll(i => i.Property_Type_Category == PropType.EnumPropertyCategory.UserDefined);
                return _propValueAndTypes;
            }
        }

        public List<PropValueAndType> PropValueAndTypeDocInfo
        {
            get
            {
                if (_propValueAndTypes.Count > 0)
                    return
                        _propValueAndTypes.FindAll(
                            i => i.Property_Type_Category == PropType.EnumPropertyCategory.DocumentInfo);
                return _propValueAndTypes;
            }
        }

        public List<PropValueAndType> PropValueAndTypeWorkflow
        {
            get
            {
                if (_propValueAndTypes.Count > 0)
                    return _propValueAndTypes.FindAll(i => i.Property_Type_Category == PropType.EnumPropertyCategory.Workflow);
                return _propValueAndTypes;
            }
        }

        public List<PropValueAndType> PropValueAndTypeSubProperty
        {
            get
            {
                if (_propValueAndTypes.Count > 0)
                    return
                        _propValueAndTypes.FindAll(i => i.Property_Type_Category == PropType.EnumPropertyCategory.SubProperty);
                return _propValueAndTypes;
            }
        }

        public List<PropValueAndType> PropValueAndTypeWithoutSubProperty
        {
            get
            {
                if (_propValueAndTypes.Count > 0)
                    return
                        _propValueAndTypes.FindAll(i => i.Property_Type_Category != PropType.EnumPropertyCategory.SubProperty);
                return _propValueAndTypes;
            }
        }

        /// <summary>
        /// Unlike the views above, this always returns a filtered copy. The group owner entry is
        /// left out because it is stored in the UserDefined category alongside user properties.
        /// </summary>
        public List<PropValueAndType> PropValueAndTypeUserDefinedWithoutGroupOwner
        {
            get
            {
                return
                    _propValueAndTypes.FindAll(
                        i =>
                        i.Property_Type_Category == PropType.EnumPropertyCategory.UserDefined &&
                        i.Property_Type_System_Name != PropType.TYPE_GROUP_OWNER);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Appends without any duplicate check. Callers that must avoid a repeated name and display
        /// pair use AddProperties instead.
        /// </summary>
        public void AddProperty(PropValueAndType property, bool updateChangedList)
        {
            _propValueAndTypes.Add(property);
        }

        /// <summary>
        /// Inserts at the given index. List.Insert throws ArgumentOutOfRangeException when insertAt
        /// is negative or greater than the current count.
        /// </summary>
        public void AddProperty(PropValueAndType property, bool updateChangedList, int insertAt)
        {
            _propValueAndTypes.Insert(insertAt, property);
        }

        /// <summary>
        /// Delegates to the de-duplicating overload below.
        /// </summary>
        public void AddProperties(List<PropValueAndType> properties)
        {
            AddProperties(properties, false);
        }

        /// <summary>
        /// Works in two passes. First, every entry that shares a system name with any incoming
        /// value is removed, in all categories; only then are the incoming values added. For
        /// example, existing Colour=Red and Colour=Blue with incoming Colour=Green leave a single
        /// Colour=Green. An incoming value whose display name is null clears that name without
        /// adding anything.
        /// </summary>
        public void ReplacePropValues(List<PropValueAndType> propertiesToAdd)
        {
            foreach (PropValueAndType propValue in propertiesToAdd)
            {
                _propValueAndTypes.RemoveAll(val => val.Property_Type_System_Name == propValue.Property_Type_System_Name);
            }

            foreach (var propValueAndType in propertiesToAdd)
                ReplacePropValue(propValueAndType);
        }

        /// <summary>
        /// Adds only values that carry a display name. This is how ReplacePropValues treats a null
        /// display as a removal.
        /// </summary>
        private void ReplacePropValue(PropValueAndType propValue)
        {
            if (propValue.Value_Display_Name != null)
            {
                _propValueAndTypes.Add(propValue);
            }
        }

        /// <summary>
        /// Adds each value unless an entry already exists with the same system name and the same
        /// display name, ignoring case. Added values join the list at once, so duplicates inside
        /// the input are also dropped: input Tag=abc then Tag=ABC adds only the first. Values with
        /// a null name or display, and null values, never match, so they are always added.
        /// </summary>
        public void AddProperties(List<PropValueAndType> propValues, bool updateChangedList)
        {
            foreach (var value in propValues)
            {
                var isValuesTheSame = false;
                foreach (var item in _propValueAndTypes)
                    if (item != null && item.Value_Display_Name != null && item.Property_Type_System_Name != null
                        && value != null && value.Value_Display_Name != null && value.Property_Type_System_Name != null)
                        if (item.Value_Display_Name.ToUpper() == value.Value_Display_Name.ToUpper() &&
                            item.Property_Type_System_Name == value.Property_Type_System_Name)
                        {
                            isValuesTheSame = true;
                            break;
                        }
                if (isValuesTheSame)
                {
                    continue;
                }

                _propValueAndTypes.Add(value);
            }
        }

        /// <summary>
        /// Empties both change trackers; the property list itself is untouched.
        /// </summary>
        public void ClearPropertiesChanged()
        {
            PropValuesAddedTracker.Clear();
            PropValuesRemovedTracker.Clear();
        }

        /// <summary>
        /// Drops tracked changes of one category only and leaves tracked changes of other
        /// categories in place.
        /// </summary>
        public void ClearPropertiesChangedTrackedByCategory(PropType.EnumPropertyCategory category)
        {
            PropValuesAddedTracker.RemoveAll(val => val.Property_Type_Category == category);
            PropValuesRemovedTracker.RemoveAll(val => val.Property_Type_Category == category);
        }

        /// <summary>
        /// List.Remove uses the type's default equality and drops only the first matching
        /// occurrence. A value that is not present leaves the list unchanged.
        /// </summary>
        public void RemoveProperty(PropValueAndType property, bool updateChangedList)
        {
            _propValueAndTypes.Remove(property);
        }

        public void RemoveProperties(List<PropValueAndType> properties, bool updateChangedList)
        {
            foreach (var propValue in properties)
            {
                RemoveProperty(propValue, updateChangedList);
            }
        }

        /// <summary>
        /// Builds a typed entry whose display name equals its system name. DATETIME is refused
        /// because the typed value must come from a DateTime. A display value that cannot be
        /// converted to dataType throws with the conversion message before anything is added to the
        /// list.
        /// </summary>
        public void AddProperty(string value, string propertyTypeSystemName, PropType.PropertyDataTypeEnum dataType,
            bool isStatic, PropType.EnumPropertyCategory category, short typeID)
        {
            var propValue = new PropValueAndType(_session);
            propValue.Property_Type_Category = category;
            propValue.Property_Type_Data_Type = dataType;
            propValue.Property_Type_ID = typeID;
            propValue.Property_Type_System_Name = propertyTypeSystemName;
            propValue.Property_Type_Display_Name = propertyTypeSystemName;
            propValue.Value_Display_Name = value;

            if (dataType == PropType.PropertyDataTypeEnum.DATETIME)
                throw new Exception("use doc.AddPropertyDateTime()");

            string message;
            if (!propValue.TrySetDatatypeFromDisplayValue(dataType, value, out message))
                throw new Exception(message);

            propValue.Property_Type_Static = isStatic;

            _propValueAndTypes.Add(propValue);
        }

        /// <summary>
        /// Unlike the seven-argument overload, this one stores DateTime.MinValue as given instead
        /// of mapping it to SQL Server's smallest datetime.
        /// </summary>
        public void AddPropertyDateTime(DateTime? value, string propertyTypeSystemName,
            PropType.PropertyDataTypeEnum dataType, bool isStatic, PropType.EnumPropertyCategory category, short typeID)
        {
            var propValue = CreatePropertyDateTime(value, propertyTypeSystemName, dataType, isStatic, category, typeID);

            _propValueAndTypes.Add(propValue);
        }

        /// <summary>
        /// A null value leaves both the display name and Value_DateTime unset, giving an empty date
        /// entry. A set value is stored as a DateTime and as ISO 8601 text.
        /// </summary>
        private PropValueAndType CreatePropertyDateTime(DateTime? value, string propertyTypeSystemName,
            PropType.PropertyDataTypeEnum dataType,
            bool isStatic, PropType.EnumPropertyCategory category, short typeID)
        {
            var propValue = new PropValueAndType(_session);
            propValue.Property_Type_Category = category;
            propValue.Property_Type_Data_Type = dataType;
            propValue.Property_Type_ID = typeID;
            propValue.Property_Type_System_Name = propertyTypeSystemName;
            propValue.Property_Type_Display_Name = propertyTypeSystemName;
            if (value.HasValue)
            {
                propValue.Value_Display_Name = value.Value.ToString(DateTimeHelper.Universal_DateTime_Format_ISO8601);
                propValue.Value_DateTime = value.Value;
            }
            propValue.Property_Type_Static = isStatic;
            return propValue;
        }

        /// <summary>
        /// Same as the overload below, with the static type filter set to ALL.
        /// </summary>
        public void AddPropValue(SessionBase session, string value, string propTypeSystemName, string propTypeDisplayName, PropType.PropertyDataTypeEnum propTypeDataTypeEnum,
            MeltaRex.Domain.PropTypes.PropType.EnumPropertyCategory propCategoryEnum,
            bool isCreatePropValueIfDoesntExist, bool isCreatePropTypeIfDoesntExist)
        {
            AddPropValue(session, value, propTypeSystemName, propTypeDisplayName, propTypeDataTypeEnum, propCategoryEnum, PropType.Static_Type_Enum.ALL, isCreatePropValueIfDoesntExist, isCreatePropTypeIfDoesntExist);
        }

        /// <summary>
        /// Updates the first entry with the given system name and category, or creates one.
        /// Creation needs isCreatePropValueIfDoesntExist; the type then comes from the session
        /// cache, which may itself create the type when isCreatePropTypeIfDoesntExist is set. A
        /// missing entry that may not be created, or a type the cache cannot supply, raises
        /// WarningException.
        /// </summary>
        public void AddPropValue(SessionBase session, string value, string propTypeSystemName, string propTypeDisplayName, PropType.PropertyDataTypeEnum propTypeDataTypeEnum, MeltaRex.Domain.PropTypes.PropType.EnumPropertyCategory propCategoryEnum,
            PropType.Static_Type_Enum staticTypeEnum,
            bool isCreatePropValueIfDoesntExist, bool isCreatePropTypeIfDoesntExist)
        {
            var propValue = PropValueAndTypes.Find(val => val.Property_Type_System_Name == propTypeSystemName && val.Property_Type_Category == propCategoryEnum);
            if (propValue == null)
            {
                if (isCreatePropValueIfDoesntExist)
                {
                    var propType = session.SqlDataCache.GetPropType(
                        propTypeSystemName,
                        propTypeDisplayName,
                        propTypeDataTypeEnum,
                        propCategoryEnum,
                        staticTypeEnum,
                        isCreatePropTypeIfDoesntExist);

                    if (propType == null)
                        throw new WarningException("PropType doesnt exist");

                    PropValueAndTypes.Add(PropValueUtility.CreateNewPropValueAndType(session, propType, value, null));
                }
                else
                {
                    throw new WarningException("PropValue doesnt exist");
                }
            }
            else
            {
                // An existing entry only has its display name replaced. The parameterless
                // TrySetDatatypeFromDisplayValue then derives the typed value from that text.
                propValue.Value_Display_Name = value;
                propValue.TrySetDatatypeFromDisplayValue();
            }
        }

        /// <summary>
        ///     Finds an IndexValue that exactly matches the Content or creates one and then adds the IndexValue
        ///     to this.IndexValues. Once this document is executed the IndexValues will be saved into the database.
        ///     This will work when the Index Type is either a predefined list or a connect-able table such as a website or list of IPs etc.
        /// </summary>
        public PropValueAndType AddPropertyToDocumentInfo(SessionBase session, string content, int indexTypeId,
            bool isReplaceProperties, bool addPropertyOnlyWhenEmpty)
        {
            // The property type is read by ID through BLDocumentManager. An unknown ID returns
            // null and leaves the document unchanged.
            var mgr = new BLDocumentManager(session);
            var PropType = mgr.Read_Document_Property_Type_ByID(indexTypeId);
            if (PropType == null) return null;

            // With isReplaceProperties, every entry of this type (matched by system name and
            // category) is dropped before the new value is resolved. Title and summary are exempt
            // because they are single DocumentInfo entries that are overwritten through their
            // setters below.
            if (isReplaceProperties)
                if (!PropValueUtility.IsDocSummaryOrDocTitle(PropType))
                    PropValueAndTypes.RemoveAll(
                        val =>
                        val.Property_Type_System_Name == PropType.Type_System_Name &&
                        val.Property_Type_Category == PropType.Type_Category);

            // PropValueUtility resolves content into an entry for this type. A null result ends
            // the call with null, but any replacement above has already removed the old values.
            var propValue = PropValueUtility.GetPropertyValue(session, PropType, content, true);
            if (propValue == null)
            {
                return null;
            }

            // Title and summary go to their setters, which overwrite the existing default entry
            // instead of appending a second one.
            if (propValue.Property_Type_Category == Domain.PropTypes.PropType.EnumPropertyCategory.DocumentInfo &&
                propValue.Property_Type_System_Name == PropType.TYPE_DOCUMENT_SUMMARY)
            {
                Document_Summary = propValue.Value_Display_Name;
            }
            else if (propValue.Property_Type_Category == Domain.PropTypes.PropType.EnumPropertyCategory.DocumentInfo &&
                     propValue.Property_Type_System_Name == PropType.TYPE_DOCUMENT_TITLE)
            {
                Document_Title = propValue.Value_Display_Name;
            }
            else
            {
                // Other types are appended only if no entry has the same type ID and the exact
                // same display name. With addPropertyOnlyWhenEmpty, the type must also have no
                // value at all. Example: type 12 holds Red; content Red adds nothing, while
                // content Blue is added unless only-when-empty is set. The resolved value is
                // returned even when it was not added.
                if (
                    !PropValueAndTypes.Exists(
                        val =>
                        val.Property_Type_ID == propValue.Property_Type_ID &&
                        val.Value_Display_Name == propValue.Value_Display_Name))
                {
                    if (addPropertyOnlyWhenEmpty)
                    {
                        if (
                            !PropValueAndTypes.Exists(val => val.Property_Type_ID == propValue.Property_Type_ID))
                            AddProperty(propValue, true);
                    }
                    else
                    {
                        AddProperty(propValue, true);
                    }
                }
            }

            return propValue;
        }

        /// <summary>
        /// Finds the type by display name, ignoring case, through DocumentPropertyTypeService
        /// rather than the session cache. It does nothing unless exactly one type matches; zero or
        /// several matches return silently.
        /// </summary>
        public void AddPropertyToDocumentInfo(SessionBase session, string content, string indexTypeDisplayName, bool isReplaceProperties, bool addPropertyOnlyWhenEmpty)
        {
            var value = new DocumentPropertyTypeService();
            List<DocumentPropertyType> Document_Property_Types = value.GetAll()
                .Where(type => string.Equals(type.PropertyTypeDisplayName, indexTypeDisplayName, StringComparison.OrdinalIgnoreCase))
                .ToList();
            if (Document_Property_Types.Count != 1) return;

            AddPropertyToDocumentInfo(session, content, Document_Property_Types.First().PropertyTypeId, isReplaceProperties, addPropertyOnlyWhenEmpty);
        }

        /// <summary>
        ///     Finds an PropValue that exactly matches the Content or creates one and then adds the PropValue
        ///     to this.IndexValues. Once this document is executed the IndexValues will be saved into the database.
        ///     This will work when the Index Type is either a predefined list or a connect-able table such as a website or list of IPs etc.
        /// </summary>
        public PropValueAndType AddPropValue(SessionBase session, string content, int indexTypeId, bool isReplacePropValues,
            bool addPropValueOnlyWhenEmpty)
        {
            // Twin of AddPropertyToDocumentInfo with the same replace, routing and de-duplication
            // rules. The only difference is that content is resolved through
            // PropValueUtility.GetPropValueAndType.
            var mgr = new BLDocumentManager(session);
            var propType = mgr.Read_Document_Property_Type_ByID(indexTypeId);
            if (propType == null)
            {
                return null;
            }

            if (isReplacePropValues)
                if (!PropValueUtility.IsDocSummaryOrDocTitle(propType))
                    PropValueAndTypes.RemoveAll(val => val.Property_Type_System_Name == propType.Type_System_Name && val.Property_Type_Category == propType.Type_Category);

            var propValue = PropValueUtility.GetPropValueAndType(session, propType, content, true);
            if (propValue == null) return null;

            if (propValue.Property_Type_Category == Domain.PropTypes.PropType.EnumPropertyCategory.DocumentInfo &&
                propValue.Property_Type_System_Name == PropType.TYPE_DOCUMENT_SUMMARY)
            {
                Document_Summary = propValue.Value_Display_Name;
            }
            else if (propValue.Property_Type_Category == Domain.PropTypes.PropType.EnumPropertyCategory.DocumentInfo &&
                     propValue.Property_Type_System_Name == PropType.TYPE_DOCUMENT_TITLE)
            {
                Document_Title = propValue.Value_Display_Name;
            }
            else
            {
                if (
                    !PropValueAndTypes.Exists(
                        val =>
                        val.Property_Type_ID == propValue.Property_Type_ID &&
                        val.Value_Display_Name == propValue.Value_Display_Name))
                {
                    if (addPropValueOnlyWhenEmpty)
                    {
                        if (
                            !PropValueAndTypes.Exists(val => val.Property_Type_ID == propValue.Property_Type_ID))
                            AddProperty(propValue, true);
                    }
                    else
                    {
                        AddProperty(propValue, true);
                    }
                }
            }

            return propValue;
        }

        public void AddProperty(string value, string propertyTypeSystemName, string propertyTypeDisplayName, PropType.PropertyDataTypeEnum dataType,
            bool isStatic, PropType.EnumPropertyCategory category, short typeID)
        {
            // Same checks as the six-argument AddProperty, but the type gets a display name
            // separate from its system name.
            var prop = CreateProperty(value, propertyTypeSystemName, propertyTypeDisplayName, dataType, isStatic, category, typeID);
            _propValueAndTypes.Add(prop);
        }

        /// <summary>
        /// Throws before returning when dataType is DATETIME or when value cannot be converted, so
        /// no half-built entry reaches the list.
        /// </summary>
        private PropValueAndType CreateProperty(string value, string propertyTypeSystemName, string propertyTypeDisplayName,
            PropType.PropertyDataTypeEnum dataType,
            bool isStatic, PropType.EnumPropertyCategory category, short typeID)
        {
            var propValue = new PropValueAndType(_session);
            propValue.Property_Type_Category = category;
            propValue.Property_Type_Data_Type = dataType;
            propValue.Property_Type_ID = typeID;
            propValue.Property_Type_System_Name = propertyTypeSystemName;
            propValue.Property_Type_Display_Name = propertyTypeDisplayName;
            propValue.Value_Display_Name = value;

            if (dataType == PropType.PropertyDataTypeEnum.DATETIME)
                throw new Exception("use FillDocumentInfoPropertyTypeDateTime for datetime.");

            string message;
            if (!propValue.TrySetDatatypeFromDisplayValue(dataType, value, out message))
                throw new Exception(message);

            propValue.Property_Type_Static = isStatic;
            return propValue;
        }

        public void AddPropertyDateTime(DateTime? value, string propertyTypeSystemName, string propertyTypeDisplayName,
            PropType.PropertyDataTypeEnum dataType, bool isStatic, PropType.EnumPropertyCategory category, short typeID)
        {
            // DateTime.MinValue is replaced by SQL Server's smallest datetime,
            // SqlDateTime.MinValue. That is the same marker Date_Archived_Formatted and
            // IsValid_Insert compare against.
            if (value.HasValue)
            {
                if (value == DateTime.MinValue)
                {
                    SqlDateTime min = SqlDateTime.MinValue;
                    value = min.Value;
                }
            }
            var propValue = new PropValueAndType(_session);
            propValue.Property_Type_Category = category;
            propValue.Property_Type_Data_Type = dataType;
            propValue.Property_Type_ID = typeID;
            propValue.Property_Type_System_Name = propertyTypeSystemName;
            propValue.Property_Type_Display_Name = propertyTypeDisplayName;
            if (value.HasValue)
            {
                propValue.Value_Display_Name = value.Value.ToString(DateTimeHelper.Universal_DateTime_Format_ISO8601);
                propValue.Value_DateTime = value.Value;
            }

            propValue.Property_Type_Static = isStatic;
            _propValueAndTypes.Add(propValue);
        }

        /// <summary>
        /// Builds a static TEXT entry from a key/value pair, using the key as both system and
        /// display name. No type ID is assigned here.
        /// </summary>
        public void AddTextMetaDataToProperties(PropType.EnumPropertyCategory category,
            KeyValuePair<string, string> item)
        {
            var propValue = new PropValueAndType(_session);
            propValue.Property_Type_Category = category;
            propValue.Property_Type_Data_Type = PropType.PropertyDataTypeEnum.TEXT;
            propValue.Property_Type_System_Name = item.Key;
            propValue.Property_Type_Display_Name = item.Key;
            propValue.Value_Display_Name = item.Value;
            propValue.Property_Type_Static = true;
            _propValueAndTypes.Add(propValue);
        }

        /// <summary>
        /// This also removes the default DocumentInfo entries. Afterwards the typed properties read
        /// null until their setters add defaults back.
        /// </summary>
        public void ClearProperties()
        {
            _propValueAndTypes.Clear();
        }

        /// <summary>
        /// Matches are collected first and then removed one by one, because a List cannot be
        /// changed while it is being enumerated.
        /// </summary>
        public void RemovePropertiesByCategory(PropType.EnumPropertyCategory category)
        {
            var propToRemove =
                _propValueAndTypes.FindAll(val => val.Property_Type_Category == category);

            foreach (var val in propToRemove)
                _propValueAndTypes.Remove(val);
        }

        public void RemoveFileMetaData()
        {
            RemovePropertiesByCategory(PropType.EnumPropertyCategory.FileMetaData);
        }

        /// <summary>
        /// For UserDefined, the group owner entry survives; it is recognised by upper-casing the
        /// system name. Every other category is cleared completely.
        /// </summary>
        internal void ClearPropertiesByCategory(PropType.EnumPropertyCategory enumPropertyCategory)
        {
            if(enumPropertyCategory == PropType.EnumPropertyCategory.UserDefined)
                _propValueAndTypes.RemoveAll(val => val.Property_Type_Category == enumPropertyCategory
                                    && val.Property_Type_System_Name.ToUpper() != "GROUP_OWNER");
            else
                _propValueAndTypes.RemoveAll(val => val.Property_Type_Category == enumPropertyCategory);
        }

        /// <summary>
        /// Matches by type ID alone, across all categories.
        /// </summary>
        public void ClearPropValuesByTypeId(short typeId)
        {
            PropValueAndTypes.RemoveAll(val => val.Property_Type_ID == typeId);
        }

        /// <summary>
        /// Looks only at the added tracker; HasAnyValueInPropTypeChanged checks both trackers.
        /// </summary>
        public bool HasAnyValueForPropTypeSyNameBeenAdded(string propTypeName)
        {
            return _propValuesAddedTracker.Exists(val => val.Property_Type_System_Name == propTypeName);
        }

        public bool HasAnyValueInPropTypeChanged(string propTypeName)
        {
            if (
                _propValuesAddedTracker.Exists(
                    val => val.Property_Type_System_Name == propTypeName) ||
                _propValuesRemovedTracker.Exists(
                    val => val.Property_Type_System_Name ==
                           propTypeName)) return true;
            return false;
        }

        #endregion

        #region Database

        #region Special

        /// <summary>
        /// Incoming-document information, consulted by IsAutoTakeup.
        /// </summary>
        public ComDocumentIn ComDocumentInfo { get; set; }

        public bool Special_Is_Attachment { get; set; }

        public Doc Special_Attached_To { get; set; }

        /// <summary>
        /// Path of the file content to insert. The file constructor sets it to tempPath, and the
        /// cloning constructor copies it from the source.
        /// </summary>
        public string InsertFromPath { get; set; }

        /// <summary>
        /// Reads from _documentInfo, not from the Document_ID entry. The setter writes both, but
        /// SetDocIdPropValue only touches the entry for positive IDs.
        /// </summary>
        public int Document_ID
        {
            get { return _documentInfo.Document_ID; }
            set
            {
                // A default entry is added when the lookup returns null, because
                // SetDocInfoProperty only updates existing entries and silently does nothing
                // otherwise. A null display value counts as missing here. Most setters below
                // repeat this guard.
                if (GetPropValueDisplayValueBySystemNameAndCategory(Constants.Document_ID,
                    PropType.EnumPropertyCategory.DocumentInfo) == null)
                {
                    AddDefaultDocId();
                }

                _documentInfo.Document_ID = value;
                SetDocIdPropValue(value);
            }
        }

        /// <summary>
        /// Stored only in the property list and never mirrored to _documentInfo. An empty or
        /// missing value reads as InvalidValueConsts.InvalidValueInt64, and non-numeric text makes
        /// Convert.ToInt64 throw FormatException.
        /// </summary>
        public long Legacy_ID
        {
            get
            {
                var id = GetPropValueDisplayValueBySystemNameAndCategory(Constants.Legacy_ID,
                    PropType.EnumPropertyCategory.DocumentInfo);
                if (string.IsNullOrEmpty(id)) return InvalidValueConsts.InvalidValueInt64;
                return Convert.ToInt64(id);
            }
            set
            {
                if (GetPropValueDisplayValueBySystemNameAndCategory(Constants.Legacy_ID,
                    PropType.EnumPropertyCategory.DocumentInfo) == null)
                {
                    AddDefaultLegacyId();
                }

                SetDocInfoProperty("Legacy_ID", PropType.EnumPropertyCategory.DocumentInfo, value.ToString());
            }
        }

        /// <summary>
        ///     Use this as Active, always true unless turned false.
        /// </summary>
        public bool Document_Active
        {
            // Reading can change the document: a missing or blank value is written back as true
            // through the setter, which adds the entry if needed. Otherwise the stored True or
            // False text is parsed by Convert.ToBoolean.
            get
            {
                var active = GetPropValueDisplayValueBySystemNameAndCategory(PropType.TYPE_DOCUMENT_ACTIVE,
                    PropType.EnumPropertyCategory.DocumentInfo);
                if (string.IsNullOrWhiteSpace(active))
                {
                    Document_Active = true;
                    return true;
                }

                return Convert.ToBoolean(active);
            }
            set
            {
                if (GetPropValueDisplayValueBySystemNameAndCategory(PropType.TYPE_DOCUMENT_ACTIVE,
                    PropType.EnumPropertyCategory.DocumentInfo) == null)
                {
                    AddDefaultDocActive();
                }

                _documentInfo.Document_Active = value;
                SetDocInfoProperty(PropType.TYPE_DOCUMENT_ACTIVE, PropType.EnumPropertyCategory.DocumentInfo,
                    value.ToString());
            }
        }

        /// <summary>
        ///     Use this for documents with ED8 version management (document templates).
        ///     The version number for a particular document.
        /// </summary>
        public string Special_Document_Version
        {
            get
            {
                return GetPropValueDisplayValueBySystemNameAndCategory(Constants.Document_Version,
                    PropType.EnumPropertyCategory.DocumentInfo);
            }
            // value.ToString() needs a non-null value; assigning null throws
            // NullReferenceException before anything is written.
            set
            {
                if (GetPropValueDisplayValueBySystemNameAndCategory(Constants.Document_Version,
                    PropType.EnumPropertyCategory.DocumentInfo) == null)
                {
                    AddDefaultDocVerison();
                }

                _documentInfo.Document_Version = value.ToString();
                SetDocInfoProperty(Constants.Document_Version, PropType.EnumPropertyCategory.DocumentInfo,
                    value.ToString());
            }
        }

        /// <summary>
        ///     Non Null UserID who has Document Locked
        /// </summary>
        public short? Document_Locked_By_UserID
        {
            // short.TryParse fails on null, blank or out-of-range text, and all of these read as
            // null.
            get
            {
                short temp;
                if (short.TryParse(
                    GetPropValueDisplayValueBySystemNameAndCategory(Constants.Document_Locked_By_UserID,
                        PropType.EnumPropertyCategory.DocumentInfo), out temp))
                    return temp;
                return null;
            }
            // A null value becomes an empty string through Nullable<short>.ToString, so the
            // entry's display is set to "" rather than left alone.
            set
            {
                if (GetPropValueDisplayValueBySystemNameAndCategory(Constants.Document_Locked_By_UserID,
                    PropType.EnumPropertyCategory.DocumentInfo) == null)
                {
                    AddDefaulyDocLockedByUserId();
                }

                _documentInfo.Document_Locked_By_UserID = value;
                SetDocInfoProperty(Constants.Document_Locked_By_UserID, PropType.EnumPropertyCategory.DocumentInfo,
                    value.ToString());
            }
        }

        public string Document_Locked_By_DisplayName
        {
            get
            {
                return
                    GetPropValueDisplayValueBySystemNameAndCategory(Constants.Document_Locked_By_DisplayName,
                        PropType.EnumPropertyCategory.DocumentInfo);
            }
            set
            {
                if (GetPropValueDisplayValueBySystemNameAndCategory(Constants.Document_Locked_By_DisplayName,
                    PropType.EnumPropertyCategory.DocumentInfo) == null)
                {
                    AddDefaultDocLockedByDisplayName();
                }

                _documentInfo.Document_Locked_By_DisplayName = value;
                SetDocInfoProperty(Constants.Document_Locked_By_DisplayName,
                    PropType.EnumPropertyCategory.DocumentInfo, value);
            }
        }

        /// <summary>
        ///     Use this as Creator, will never be updated when modified.
        /// </summary>
        public string User_Login_Name_Creator
        {
            get
            {
                return GetPropValueDisplayValueBySystemNameAndCategory(Constants.User_Login_Name_Creator,
                    PropType.EnumPropertyCategory.DocumentInfo);
            }
            set
            {
                if (GetPropValueDisplayValueBySystemNameAndCategory(Constants.User_Login_Name_Creator,
                    PropType.EnumPropertyCategory.DocumentInfo) == null)
                {
                    AddDefautUserLoginNameCreator();
                }

                _documentInfo.Document_Locked_By_DisplayName = value;
                SetDocInfoProperty(Constants.User_Login_Name_Creator, PropType.EnumPropertyCategory.DocumentInfo,
                    value);
            }
        }

        public string FileDescription
        {
            // The getter adds the display file name entry when it is missing, so reading
            // FileDescription can grow the list. The setter has no such guard: on a document
            // without the entry, only _documentInfo changes.
            get
            {
                if (GetPropValueDisplayValueBySystemNameAndCategory(PropType.TYPE_DISPLAY_FILE_NAME,
                    PropType.EnumPropertyCategory.DocumentInfo) == null)
                {
                    AddDefauktDisplayFileName();
                }

                return GetPropValueDisplayValueBySystemNameAndCategory(PropType.TYPE_DISPLAY_FILE_NAME,
                    PropType.EnumPropertyCategory.DocumentInfo);
            }
            set
            {
                _documentInfo.Display_File_Name = value;
                SetDocInfoProperty(PropType.TYPE_DISPLAY_FILE_NAME, PropType.EnumPropertyCategory.DocumentInfo, value);
            }
        }

        public string Special_Group_Owner
        {
            // Group owner is stored as a UserDefined entry, unlike the DocumentInfo properties
            // around it. The getter adds a default entry when it is missing.
            get
            {
                if (GetPropValueDisplayValueBySystemNameAndCategory(PropType.TYPE_GROUP_OWNER,
                    PropType.EnumPropertyCategory.UserDefined) == null)
                {
                    AddDefaulyGroupOwner();
                }

                return GetPropValueDisplayValueBySystemNameAndCategory(PropType.TYPE_GROUP_OWNER,
                    PropType.EnumPropertyCategory.UserDefined);
            }
            set
            {
                // Each assignment also copies the value into the root folder name entry, so the
                // two stay equal when set through this property. Neither entry is mirrored to
                // _documentInfo.
                SetDocInfoProperty(PropType.TYPE_GROUP_OWNER, PropType.EnumPropertyCategory.UserDefined, value);
                SetDocInfoProperty(PropType.TYPE_ROOT_FOLDER_NAME, PropType.EnumPropertyCategory.DocumentInfo, value);
            }
        }

        public string Module
        {
            // Module defaults to ModuleTypeEnum.None as text. As with FileDescription, reading
            // adds the entry when it is missing.
            get
            {
                if (GetPropValueDisplayValueBySystemNameAndCategory(Constants.Module,
                    PropType.EnumPropertyCategory.DocumentInfo) == null)
                {
                    AddDefaulyModule();
                }

                return GetPropValueDisplayValueBySystemNameAndCategory(Constants.Module,
                    PropType.EnumPropertyCategory.DocumentInfo);
            }
            // There is no add-if-missing guard here, so on a document without a Module entry the
            // assignment is dropped.
            set { SetDocInfoProperty(Constants.Module, PropType.EnumPropertyCategory.DocumentInfo, value); }
        }

        /// <summary>
        ///     Title
        /// </summary>
        public string Document_Title
        {
            get
            {
                return
                    GetPropValueDisplayValueBySystemNameAndCategory(PropType.TYPE_DOCUMENT_TITLE,
                        PropType.EnumPropertyCategory.DocumentInfo);
            }
            set
            {
                if (GetPropValueDisplayValueBySystemNameAndCategory(PropType.TYPE_DOCUMENT_TITLE,
                    PropType.EnumPropertyCategory.DocumentInfo) == null)
                {
                    AddDefaultDocTitle();
                }

                _documentInfo.Document_Title = value;
                SetDocInfoProperty(PropType.TYPE_DOCUMENT_TITLE, PropType.EnumPropertyCategory.DocumentInfo, value);
            }
        }

        /// <summary>
        ///     Filename of original file when added to system even if it is an attachment.
        /// </summary>
        public string Original_File_Name
        {
            get
            {
                return GetPropValueDisplayValueBySystemNameAndCategory(Constants.Original_File_Name,
                    PropType.EnumPropertyCategory.DocumentInfo);
            }
            set
            {
                if (GetPropValueDisplayValueBySystemNameAndCategory(Constants.Original_File_Name,
                    PropType.EnumPropertyCategory.DocumentInfo) == null)
                {
                    AddDfeaultOriginalFileName();
                }

                _documentInfo.Original_File_Name = value;
                SetDocInfoProperty(Constants.Original_File_Name, PropType.EnumPropertyCategory.DocumentInfo, value);
            }
        }

        /// <summary>
        ///     The name of the file when it will be downloaded.
        /// </summary>
        public string Output_File_Name
        {
            get
            {
                // Only an empty string falls back to File_Name; a missing entry returns null. For
                // example, output name "" with original name C:\in\a.pdf reads as a.pdf.
                string name = GetPropValueDisplayValueBySystemNameAndCategory(Constants.Output_File_Name,
                    PropType.EnumPropertyCategory.DocumentInfo);

                if (name == string.Empty)
                    return File_Name;

                return name;
            }
            set
            {
                if (GetPropValueDisplayValueBySystemNameAndCategory(Constants.Output_File_Name,
                        PropType.EnumPropertyCategory.DocumentInfo) == null)
                {
                    AddDefaultOutputFilename();
                }

                _documentInfo.Output_File_Name = value;
                SetDocInfoProperty(Constants.Output_File_Name, PropType.EnumPropertyCategory.DocumentInfo, value);
            }
        }
        
        public string File_Extension
        {
            get
            {
                // A missing entry reads as an empty string, so this getter never returns null.
                var fileExtension = GetPropValueDisplayValueBySystemNameAndCategory(Constants.File_Extension,
                    PropType.EnumPropertyCategory.DocumentInfo);
                if (fileExtension == null) return string.Empty;
                return fileExtension;
            }
            set
            {
                if (GetPropValueDisplayValueBySystemNameAndCategory(Constants.File_Extension,
                    PropType.EnumPropertyCategory.DocumentInfo) == null)
                {
                    AddDefaultFileExtension();
                }

                _documentInfo.File_Extension = value;
                SetDocInfoProperty(Constants.File_Extension, PropType.EnumPropertyCategory.DocumentInfo, value);
            }
        }

        public string File_Extension_Without_Dot
        {
            // Trim removes dots at both ends: ".docx" gives "docx".
            get { return File_Extension.Trim('.'); }
        }

        public string DocumentBytesFromPropValue
        {
            get
            {
                // Raw display text of the size entry, null when the entry is absent or unset, with
                // no numeric conversion.
                return GetPropValueDisplayValueBySystemNameAndCategory(PropType.TYPE_DOCUMENT_SIZE_BYTES,
                    PropType.EnumPropertyCategory.DocumentInfo);
            }
        }

        public string Document_Summary
        {
            get
            {
                return
                    GetPropValueDisplayValueBySystemNameAndCategory(PropType.TYPE_DOCUMENT_SUMMARY,
                        PropType.EnumPropertyCategory.DocumentInfo);
            }
            set
            {
                if (GetPropValueDisplayValueBySystemNameAndCategory(PropType.TYPE_DOCUMENT_SUMMARY,
                    PropType.EnumPropertyCategory.DocumentInfo) == null)
                {
                    AddDefaultDocSummary();
                }

                _documentInfo.Document_Summary = value;
                SetDocInfoProperty(PropType.TYPE_DOCUMENT_SUMMARY, PropType.EnumPropertyCategory.DocumentInfo, value);
            }
        }

        /// <summary>
        ///     Filesize in Bytes
        /// </summary>
        public long Document_Size_Bytes
        {
            // Convert.ToInt64 turns a null display into 0 and throws FormatException on text that
            // is not a number.
            get
            {
                var docSize =
                    GetPropValueDisplayValueBySystemNameAndCategory(PropType.TYPE_DOCUMENT_SIZE_BYTES,
                        PropType.EnumPropertyCategory.DocumentInfo);
                return Convert.ToInt64(docSize);
            }
            set
            {
                if (GetPropValueDisplayValueBySystemNameAndCategory(PropType.TYPE_DOCUMENT_SIZE_BYTES,
                    PropType.EnumPropertyCategory.DocumentInfo) == null)
                {
                    AddDefaultDocSizeBytes();
                }

                _documentInfo.Document_Size_Bytes = value;
                SetDocInfoProperty(PropType.TYPE_DOCUMENT_SIZE_BYTES, PropType.EnumPropertyCategory.DocumentInfo,
                    value.ToString());
            }
        }

        /// <summary>
        ///     Date the document was created.
        /// </summary>
        public DateTime Date_Archived
        {
            // Date entries are read as their ISO 8601 display text and parsed back. A missing or
            // unset date gives null text, which Convert.ToDateTime turns into DateTime.MinValue,
            // not the SQL minimum used as the default.
            get
            {
                var dateArchived = GetPropValueDisplayValueBySystemNameAndCategory(PropType.TYPE_DATE_ARCHIVED,
                    PropType.EnumPropertyCategory.DocumentInfo);
                return Convert.ToDateTime(dateArchived);
            }
            // _documentInfo is set directly, while the list entry goes through
            // SetDocInfoDateProperty, which keeps both the DateTime and its ISO 8601 text.
            set
            {
                if (GetPropValueDisplayValueBySystemNameAndCategory(PropType.TYPE_DATE_ARCHIVED,
                    PropType.EnumPropertyCategory.DocumentInfo) == null)
                {
                    AddDefaultDateArchived();
                }

                _documentInfo.Date_Archived = value;
                SetDocInfoDateProperty(PropType.TYPE_DATE_ARCHIVED, PropType.EnumPropertyCategory.DocumentInfo, value);
            }
        }

        public DateTime? Date_Last_Downloaded
        {
            // Blank text means no date and reads as null.
            get
            {
                var val = GetPropValueDisplayValueBySystemNameAndCategory(PropType.TYPE_DATE_LAST_DOWNLOADED,
                    PropType.EnumPropertyCategory.DocumentInfo);
                if (String.IsNullOrWhiteSpace(val))
                    return null;
                return Convert.ToDateTime(val);
            }
            // Assigning null only reaches _documentInfo. SetDocInfoDateProperty ignores null, so
            // the list entry keeps its previous date.
            set
            {
                if (GetPropValueDisplayValueBySystemNameAndCategory(PropType.TYPE_DATE_LAST_DOWNLOADED,
                    PropType.EnumPropertyCategory.DocumentInfo) == null)
                {
                    AddDefaultDateLastDownloaded();
                }

                _documentInfo.Date_Last_Downloaded = value;
                if (value.HasValue)
                    SetDocInfoDateProperty(PropType.TYPE_DATE_LAST_DOWNLOADED, PropType.EnumPropertyCategory.DocumentInfo,
                        value);
                else
                    SetDocInfoDateProperty(PropType.TYPE_DATE_LAST_DOWNLOADED, PropType.EnumPropertyCategory.DocumentInfo,
                        null);
            }
        }

        public DateTime? Indexes_Modified_Date
        {
            get
            {
                var val = GetPropValueDisplayValueBySystemNameAndCategory(Constants.Indexes_Modified_Date,
                    PropType.EnumPropertyCategory.DocumentInfo);
                if (String.IsNullOrWhiteSpace(val))
                    return null;
                return Convert.ToDateTime(val);
            }
            // Stored only in the list. As with Date_Last_Downloaded, assigning null leaves the
            // previous date in place.
            set
            {
                if (GetPropValueDisplayValueBySystemNameAndCategory(Constants.Indexes_Modified_Date,
                    PropType.EnumPropertyCategory.DocumentInfo) == null)
                {
                    AddDfeaultIndexesModifiedDate();
                }

                if (value.HasValue)
                    SetDocInfoDateProperty(Constants.Indexes_Modified_Date, PropType.EnumPropertyCategory.DocumentInfo,
                        value);
                else
                    SetDocInfoDateProperty(Constants.Indexes_Modified_Date, PropType.EnumPropertyCategory.DocumentInfo,
                        null);
            }
        }

        public string Indexes_Modified_By_User
        {
            get
            {
                return GetPropValueDisplayValueBySystemNameAndCategory(Constants.Indexes_Modified_by_User,
                    PropType.EnumPropertyCategory.DocumentInfo);
            }
            set
            {
                if (GetPropValueDisplayValueBySystemNameAndCategory(Constants.Indexes_Modified_by_User,
                    PropType.EnumPropertyCategory.DocumentInfo) == null)
                {
                    AddDfeaultIndexesModifiedByUser();
                }

                SetDocInfoProperty(Constants.Indexes_Modified_by_User, PropType.EnumPropertyCategory.DocumentInfo, value);
            }
        }

        /// <summary>
        /// Convert.ToInt16 reads a null display as 0. The setter mirrors the value into
        /// _documentInfo.User_ID_Owner.
        /// </summary>
        public short User_ID_Creator
        {
            get
            {
                var value = GetPropValueDisplayValueBySystemNameAndCategory(Constants.User_ID_Creator,
                    PropType.EnumPropertyCategory.DocumentInfo);
                return Convert.ToInt16(value);
            }
            set
            {
                if (GetPropValueDisplayValueBySystemNameAndCategory(Constants.User_ID_Creator,
                    PropType.EnumPropertyCategory.DocumentInfo) == null)
                {
                    AddDfeaultUserIdCreator();
                }

                _documentInfo.User_ID_Owner = value;
                SetDocInfoProperty(Constants.User_ID_Creator, PropType.EnumPropertyCategory.DocumentInfo,
                    value.ToString());
            }
        }

        /// <summary>
        ///     The last User who downloaded this document.
        /// </summary>
        public short? User_ID_Last_Downloaded
        {
            // Blank text reads as null. Otherwise Convert.ToInt16 parses it and throws on
            // non-numeric or out-of-range text.
            get
            {
                var value = GetPropValueDisplayValueBySystemNameAndCategory(Constants.User_ID_Last_Downloaded,
                    PropType.EnumPropertyCategory.DocumentInfo);
                if (String.IsNullOrWhiteSpace(value))
                    return null;
                return Convert.ToInt16(value);
            }
            set
            {
                if (GetPropValueDisplayValueBySystemNameAndCategory(Constants.User_ID_Last_Downloaded,
                    PropType.EnumPropertyCategory.DocumentInfo) == null)
                {
                    AdddfeaultUserIdLastDownloaded();
                }

                _documentInfo.User_ID_Last_Downloaded = value;
                SetDocInfoProperty(Constants.User_ID_Last_Downloaded, PropType.EnumPropertyCategory.DocumentInfo,
                    value.ToString());
            }
        }

        public bool Is_Paper_Document
        {
            // ConversionHelper.ConvertStringToBool turns the text into a bool; the default entry
            // holds false.ToString().
            get
            {
                var isPaper =
                    GetPropValueDisplayValueBySystemNameAndCategory(PropType.TYPE_PAPER_DOCUMENT,
                        PropType.EnumPropertyCategory.DocumentInfo);
                return ConversionHelper.ConvertStringToBool(isPaper);
            }
            set
            {
                if (GetPropValueDisplayValueBySystemNameAndCategory(PropType.TYPE_PAPER_DOCUMENT,
                    PropType.EnumPropertyCategory.DocumentInfo) == null)
                {
                    AddDfeaultPaperDocument();
                }

                SetDocInfoProperty(PropType.TYPE_PAPER_DOCUMENT, PropType.EnumPropertyCategory.DocumentInfo,
                    value.ToString());
            }
        }

        /// <summary>
        /// Same null rules as Date_Last_Downloaded: blank text reads as no date, and assigning null
        /// changes _documentInfo only.
        /// </summary>
        public DateTime? Date_Last_Write_Time
        {
            get
            {
                var value =
                    GetPropValueDisplayValueBySystemNameAndCategory(PropType.TYPE_DATE_LAST_WRITE_TIME,
                        PropType.EnumPropertyCategory.DocumentInfo);
                if (String.IsNullOrWhiteSpace(value))
                    return null;
                return Convert.ToDateTime(value);
            }
            set
            {
                if (GetPropValueDisplayValueBySystemNameAndCategory(
                    PropType.TYPE_DATE_LAST_WRITE_TIME,
                    PropType.EnumPropertyCategory.DocumentInfo) == null)
                {
                    AddDefaultDateLastWriteTime();
                }

                _documentInfo.Date_Last_Write_Time = value;
                SetDocInfoDateProperty(PropType.TYPE_DATE_LAST_WRITE_TIME, PropType.EnumPropertyCategory.DocumentInfo,
                    value);
            }
        }

        public string File_Name
        {
            // Path.GetFileName keeps only the part after the last directory separator, so
            // "in\a.pdf" gives "a.pdf"; a null original name gives null.
            get { return (Path.GetFileName(Original_File_Name)); }
        }

        public List<SecurityAccess.Entities.SecurityAccess> Special_Temp_Security_Permissions { get; set; }

        /// <summary>
        ///     Used by Form Storm to hold the XML representation of a generated form. 
        /// </summary>
        public string Special_FormStormXML { get; set; }
       
        /// <summary>
        /// Used by FormStorm to tell us that the FormStorm gui tool has automatically copied this file to the local inbox.
        /// </summary>
        public bool FileCopiedFromNetworkLocation { get; set; }

        public object SpecialOutlookItem { get; set; }
        public int SpecialOutlookItemEmailType { get; set; }
        public string ContentsAsText { get; set; }
        public string SpecialOutlookItemEntryId { get; set; }
        public OfficeDocInfo OfficeDocInfo { get; set; }

        #endregion

        #region IDB

        /// <summary>
        /// Checks only the ID range through InvalidValueConsts.IsValid_ID_Int64; no property values
        /// are consulted.
        /// </summary>
        public bool IsValid_Read
        {
            get
            {
                if (!InvalidValueConsts.IsValid_ID_Int64(Document_ID))
                    return false;
                return true;
            }
        }

        public bool IsValid_Insert
        {
            // This is not a pure check. Before validating, it fills a null output name with "",
            // sets a negative size to 0, and replaces an archive date still at the SQL minimum
            // with the current time. It then forces Document_Active to true. It returns false only
            // when the creator ID, or a set last-downloaded user ID, fails IsValid_ID_Int32.
            get
            {
                if (Output_File_Name == null) Output_File_Name = string.Empty;
                if (File_Extension == null)
                    File_Extension = Get_File_Extension_With_Dot(Original_File_Name);

                if (Document_Size_Bytes < 0)
                    Document_Size_Bytes = 0;

                SqlDateTime sqlDateTime_Min = SqlDateTime.MinValue;
                if (Date_Archived == sqlDateTime_Min.Value)
                    Date_Archived = DateTime.Now;

                if (!InvalidValueConsts.IsValid_ID_Int32(User_ID_Creator))
                    return false;

                if (User_ID_Last_Downloaded.HasValue)
                {
                    if (!InvalidValueConsts.IsValid_ID_Int32(User_ID_Last_Downloaded.Value))
                        return false;
                }
                Document_Active = true;

                return true;
            }
        }

        public bool IsValid_Update
        {
            get
            {
                if (!InvalidValueConsts.IsValid_ID_Int64(Document_ID))
                    return false;
                return true;
            }
        }

        #endregion

        /// <summary>
        /// Document_ID widened to long for callers that expect a 64-bit key.
        /// </summary>
        public long Id
        {
            get { return Document_ID; }
        }

        #endregion

        /// <summary>
        /// Zero and negative IDs are not written, so the entry keeps whatever it held, such as the
        /// value from AddDefaultDocId.
        /// </summary>
        public void SetDocIdPropValue(int value)
        {
            if (value > 0)
                SetDocInfoProperty("Document_ID", PropType.EnumPropertyCategory.DocumentInfo, value.ToString());
        }

        /// <summary>
        /// Collects the cached IDs of the built-in DocumentInfo property types in a fixed order.
        /// Any name the cache cannot resolve comes back as -1 and is dropped before returning, so
        /// the list can be shorter than the number of lookups.
        /// </summary>
        internal static List<int> GetSystemPropTypeIds(SessionBase session)
        {
            var list = new ZendaRexList<int>();

            list.Add(session.SqlDataCache.GetSystemPropTypeId(PropType.EnumPropertyCategory.DocumentInfo, Constants.Document_ID));
            list.Add(session.SqlDataCache.GetSystemPropTypeId(PropType.EnumPropertyCategory.DocumentInfo, Constants.Original_File_Name));
            list.Add(session.SqlDataCache.GetSystemPropTypeId(PropType.EnumPropertyCategory.DocumentInfo, Constants.Document_Title));
            list.Add(session.SqlDataCache.GetSystemPropTypeId(PropType.EnumPropertyCategory.DocumentInfo, Constants.Document_Summary));
            list.Add(session.SqlDataCache.GetSystemPropTypeId(PropType.EnumPropertyCategory.DocumentInfo, Constants.Paper_Document));
            list.Add(session.SqlDataCache.GetSystemPropTypeId(PropType.EnumPropertyCategory.DocumentInfo, Constants.File_Extension));
            list.Add(session.SqlDataCache.GetSystemPropTypeId(PropType.EnumPropertyCategory.DocumentInfo, Constants.Module));
            list.Add(session.SqlDataCache.GetSystemPropTypeId(PropType.EnumPropertyCategory.DocumentInfo, Constants.Highlight_Colour));
            list.Add(session.SqlDataCache.GetSystemPropTypeId(PropType.EnumPropertyCategory.DocumentInfo,
                Constants.Date_Last_Downloaded));
            list.Add(session.SqlDataCache.GetSystemPropTypeId(PropType.EnumPropertyCategory.DocumentInfo,
                Constants.User_ID_Last_Downloaded));
            list.Add(session.SqlDataCache.GetSystemPropTypeId(PropType.EnumPropertyCategory.DocumentInfo,
                Constants.Document_Active));
            list.Add(session.SqlDataCache.GetSystemPropTypeId(PropType.EnumPropertyCategory.DocumentInfo,
                Constants.Date_Last_Write_Time));
            list.Add(session.SqlDataCache.GetSystemPropTypeId(PropType.EnumPropertyCategory.DocumentInfo,
                Constants.Date_Archived));
            list.Add(session.SqlDataCache.GetSystemPropTypeId(PropType.EnumPropertyCategory.DocumentInfo,
                Constants.Document_Locked_By_UserID));
            list.Add(session.SqlDataCache.GetSystemPropTypeId(PropType.EnumPropertyCategory.DocumentInfo,
                Constants.Document_Locked_By_DisplayName));
            list.Add(session.SqlDataCache.GetSystemPropTypeId(PropType.EnumPropertyCategory.DocumentInfo,
                Constants.User_Login_Name_Creator));
            list.Add(session.SqlDataCache.GetSystemPropTypeId(PropType.EnumPropertyCategory.DocumentInfo,
                Constants.Legacy_ID));
            list.Add(session.SqlDataCache.GetSystemPropTypeId(PropType.EnumPropertyCategory.DocumentInfo,
                Constants.Output_File_Name));

            list.Add(session.SqlDataCache.GetSystemPropTypeId(PropType.EnumPropertyCategory.DocumentInfo,
                Constants.Document_Size_Bytes));
            list.Add(session.SqlDataCache.GetSystemPropTypeId(PropType.EnumPropertyCategory.DocumentInfo,
                Constants.User_ID_Creator));
            list.Add(session.SqlDataCache.GetSystemPropTypeId(PropType.EnumPropertyCategory.DocumentInfo,
                Constants.User_ID_Last_Downloaded));

            list.RemoveAll(val => val == -1);

            return list;
        }

        /// <summary>
        /// Removes the currently stored FileMetaData, and gets the current new FileMetaData.
        /// </summary>
        public void PopulateFileMetaDataFromWindows(string tempPath, string originalPath, List<string> ignoreList, bool isNetworkFile)
        {
            // Existing FileMetaData entries are removed only after the new metadata has been read,
            // so an exception while reading leaves the old entries in place.
            var items = new List<KeyValuePair<string, string>>();

            items = GetMetaDataForFileV6(tempPath, originalPath, ignoreList, isNetworkFile);
            _propValueAndTypes.RemoveAll(
                val => val.Property_Type_Category == PropType.EnumPropertyCategory.FileMetaData);

            // The ignore list is applied again here, not only inside the reader, because the
            // folder, path and computer entries are added after the reader's own filtering. Empty
            // values are skipped in both branches.
            foreach (var item in items)
                if (ignoreList == null)
                {
                    if (item.Value != "")
                        AddTextMetaDataToProperties(PropType.EnumPropertyCategory.FileMetaData,
                            item);
                }
                else if (item.Value != "" && !ignoreList.Contains(item.Key))
                {
                    AddTextMetaDataToProperties(PropType.EnumPropertyCategory.FileMetaData,
                        item);
                }
        }

        /// <summary>
        /// Starts from the metadata read for tempPath, then overwrites the location entries from
        /// originalPath. Example: originalPath C:\in\sub\a.pdf gives Folder name "sub", Folder path
        /// "C:\in\sub", Folder "sub (C:\in)" and Path set to the full original path.
        /// </summary>
        private List<KeyValuePair<string, string>> GetMetaDataForFileV6(string tempPath, string originalPath, List<string> ignoreList, bool isNetworkFile)
        {
            var retList = FileMetaDataFunctions.GetMetaDataForFileV2(tempPath, ignoreList);

            // Without an original path, the reader's values are returned unchanged.
            if (string.IsNullOrWhiteSpace(originalPath)) return retList;

            var info = new DirectoryInfo(Path.GetDirectoryName(originalPath));
            string folderName = info.Name;
            string folderPath = info.FullName;

            // For network files, Computer is replaced with the machine name that
            // MappedDriveResolverManager derives from the original path.
            if (isNetworkFile)
            {
                var resolver = new MappedDriveResolverManager();
                string computerName = resolver.GetComputerNameFromPath(originalPath);
                // Each replacement finds the old pair, removes it and appends the new one, so
                // replaced entries move to the end of the list. When the key is absent, Find
                // returns a default pair, which Remove drops only if an identical pair exists.
                var currentComputer = retList.Find(val => val.Key == "Computer");
                retList.Remove(currentComputer);
                retList.Add(new KeyValuePair<string, string>("Computer", computerName));
            }

            var currentValue1 = retList.Find(val => val.Key == "Folder name");
            retList.Remove(currentValue1);
            retList.Add(new KeyValuePair<string, string>("Folder name", folderName));

            var currentValue2 = retList.Find(val => val.Key == "Folder path");
            retList.Remove(currentValue2);
            retList.Add(new KeyValuePair<string, string>("Folder path", folderPath));

            var currentValue3 = retList.Find(val => val.Key == "Folder");
            retList.Remove(currentValue3);
            // A directory with no parent gets an empty pair of brackets, so its Folder value ends
            // in " ()".
            retList.Add(new KeyValuePair<string, string>("Folder", folderName + " (" + (info.Parent == null ? string.Empty : info.Parent.FullName) + ")"));

            var currentValue4 = retList.Find(val => val.Key == "Path");
            retList.Remove(currentValue4);
            retList.Add(new KeyValuePair<string, string>("Path", originalPath));

            return retList;
        }

        /// <summary>
        /// Returns "" while Date_Archived still equals the SQL minimum set as its default. Any
        /// other date is formatted with the given pattern.
        /// </summary>
        public string Date_Archived_Formatted(string dateTime_Format)
        {
            var value = string.Empty;
            SqlDateTime min_SQL_DateTime = SqlDateTime.MinValue;
            if (Date_Archived != min_SQL_DateTime.Value)
                return Date_Archived.ToString(dateTime_Format);
            return value;
        }

        /// <summary>
        /// Returns "" when no date is stored; otherwise the date is formatted with the given
        /// pattern.
        /// </summary>
        public string Date_Last_Write_Time_Formatted(string dateTime_Format)
        {
            var value = string.Empty;
            if (Date_Last_Write_Time.HasValue)
                value = Date_Last_Write_Time.Value.ToString(dateTime_Format);
            return value;
        }

        public string Date_Last_Downloaded_Formatted(string dateTime_Format)
        {
            var value = string.Empty;
            if (Date_Last_Downloaded.HasValue)
                value = Date_Last_Downloaded.Value.ToString(dateTime_Format);
            return value;
        }

        /// <summary>
        /// Every default entry is appended first and the typed setters run afterwards, because
        /// SetDocInfoProperty can only update entries that already exist. The creation time and the
        /// current user are captured into the Indexes Modified entries at this point.
        /// </summary>
        internal void InitalizeDefaultPropValues()
        {
            AddDefaultLegacyId();
            AddDefaulyModule();
            AddDefaulyGroupOwner();
            AddDefaultRootFolderName();
            AddDefaultDocId();
            AddDefaultDocVerison();
            AddDefaulyDocLockedByUserId();
            AddDefautUserLoginNameCreator();
            AddDefaultDocLockedByDisplayName();
            AddDefauktDisplayFileName();
            AddDefaultDocActive();
            AddDefaultDateArchived();
            AddDefaultDateLastDownloaded();
            AddDefaultDateLastWriteTime();
            AddDefaultDocSizeBytes();
            AddDefaultDocSummary();
            AddDefaultDocTitle();
            AddDefaultFileExtension();
            AddDfeaultOriginalFileName();
            AddDefaultOutputFilename();
            AddDfeaultUserIdCreator();
            AdddfeaultUserIdLastDownloaded();
            AddDfeaultPaperDocument();
            AddDfeaultIndexesModifiedByUser();
            AddDfeaultIndexesModifiedDate();
            
            // These assignments overwrite some of the defaults and also push the values into
            // _documentInfo, which the Add methods above never touch.
            Document_Active = true;
            SqlDateTime min = SqlDateTime.MinValue;
            Date_Archived = min.Value;
            Document_ID = InvalidValueConsts.InvalidValueInt64;
            Document_Size_Bytes = 0;
            Document_Title = "";
            Document_Summary = "";
            User_ID_Last_Downloaded = null;
            Is_Paper_Document = false;
        }

        void AddDfeaultIndexesModifiedDate()
        {
            // Stamped with DateTime.Now when the Doc object is built, not when it is saved.
            this.AddPropertyDateTime(DateTime.Now, Constants.Indexes_Modified_Date, "Indexes Modified Date", Domain.PropTypes.PropType.PropertyDataTypeEnum.DATETIME, true, Domain.PropTypes.PropType.EnumPropertyCategory.DocumentInfo, InvalidValueConsts.InvalidValueInt16);
        }

        void AddDfeaultIndexesModifiedByUser()
        {
            // Uses the session's current login name, so _session must already be set.
            this.AddProperty(_session.Current_User_Login_Name, Constants.Indexes_Modified_by_User, "Indexes Modified by User", Domain.PropTypes.PropType.PropertyDataTypeEnum.TEXT, true, Domain.PropTypes.PropType.EnumPropertyCategory.DocumentInfo, InvalidValueConsts.InvalidValueInt16);
        }

        internal void AddDefaultDateLastDownloaded()
        {
            // A null date gives an entry with no value, so Date_Last_Downloaded reads null until a
            // date is assigned.
            this.AddPropertyDateTime(null, "Date_Last_Downloaded", "Date Last Opened", Domain.PropTypes.PropType.PropertyDataTypeEnum.DATETIME, true, Domain.PropTypes.PropType.EnumPropertyCategory.DocumentInfo, InvalidValueConsts.InvalidValueInt16);
        }

        void AddDfeaultPaperDocument()
        {
            AddProperty(false.ToString(), PropType.TYPE_PAPER_DOCUMENT, "Paper Document",
                PropType.PropertyDataTypeEnum.BIT, true, PropType.EnumPropertyCategory.DocumentInfo,
                InvalidValueConsts.InvalidValueInt16);
        }

        void AdddfeaultUserIdLastDownloaded()
        {
            // Created with a null display value, so the setters' null-lookup guard treats this
            // entry as missing.
            AddProperty(null, Constants.User_ID_Last_Downloaded, "User ID Last Downloaded", PropType.PropertyDataTypeEnum.INT, true, PropType.EnumPropertyCategory.DocumentInfo,
                InvalidValueConsts.InvalidValueInt16);
        }

        void AddDfeaultUserIdCreator()
        {
            AddProperty("", Constants.User_ID_Creator, "User ID", PropType.PropertyDataTypeEnum.INT, true, PropType.EnumPropertyCategory.DocumentInfo,
                InvalidValueConsts.InvalidValueInt16);
        }

        void AddDefaultOutputFilename()
        {
            AddProperty("", Constants.Output_File_Name, "Output File Name",
                PropType.PropertyDataTypeEnum.TEXT, true, PropType.EnumPropertyCategory.DocumentInfo,
                InvalidValueConsts.InvalidValueInt16);
        }

        void AddDfeaultOriginalFileName()
        {
            AddProperty("", Constants.Original_File_Name, "Original Path",
                PropType.PropertyDataTypeEnum.TEXT, true, PropType.EnumPropertyCategory.DocumentInfo,
                InvalidValueConsts.InvalidValueInt16);
        }

        void AddDefaultFileExtension()
        {
            AddProperty("", Constants.File_Extension, "File Extension",
                PropType.PropertyDataTypeEnum.TEXT, true, PropType.EnumPropertyCategory.DocumentInfo,
                InvalidValueConsts.InvalidValueInt16);
        }

        /// <summary>
        /// Title and summary are the only defaults created with the static flag off.
        /// </summary>
        void AddDefaultDocTitle()
        {
            AddProperty("", PropType.TYPE_DOCUMENT_TITLE, "Document Title",
                PropType.PropertyDataTypeEnum.TEXT, false, PropType.EnumPropertyCategory.DocumentInfo,
                InvalidValueConsts.InvalidValueInt16);
        }

        void AddDefaultDocSummary()
        {
            AddProperty("", PropType.TYPE_DOCUMENT_SUMMARY, "Document Summary",
                PropType.PropertyDataTypeEnum.TEXT, false, PropType.EnumPropertyCategory.DocumentInfo,
                InvalidValueConsts.InvalidValueInt16);
        }

        void AddDefaultDocSizeBytes()
        {
            AddProperty(null, PropType.TYPE_DOCUMENT_SIZE_BYTES, "Document Size Bytes",
                PropType.PropertyDataTypeEnum.BIGINT, true, PropType.EnumPropertyCategory.DocumentInfo,
                InvalidValueConsts.InvalidValueInt16);
        }

        void AddDefaultDateLastWriteTime()
        {
            AddPropertyDateTime(null,
                PropType.TYPE_DATE_LAST_WRITE_TIME, "Date Last Write Time",
                PropType.PropertyDataTypeEnum.DATETIME, true, PropType.EnumPropertyCategory.DocumentInfo,
                InvalidValueConsts.InvalidValueInt16);
        }

        void AddDefaultDateArchived()
        {
            SqlDateTime min = SqlDateTime.MinValue;
            // The SQL minimum acts as the not-yet-archived marker that IsValid_Insert and
            // Date_Archived_Formatted check for.
            AddPropertyDateTime(min.Value, PropType.TYPE_DATE_ARCHIVED, "Date Archived",
                PropType.PropertyDataTypeEnum.DATETIME, true, PropType.EnumPropertyCategory.DocumentInfo,
                InvalidValueConsts.InvalidValueInt16);
        }

        void AddDefaultDocActive()
        {
            AddProperty(true.ToString(), PropType.TYPE_DOCUMENT_ACTIVE, "Active",
                PropType.PropertyDataTypeEnum.BIT, true, PropType.EnumPropertyCategory.DocumentInfo,
                InvalidValueConsts.InvalidValueInt16);
        }

        void AddDefauktDisplayFileName()
        {
            AddProperty("", PropType.TYPE_DISPLAY_FILE_NAME, "File Description",
                PropType.PropertyDataTypeEnum.TEXT, true, PropType.EnumPropertyCategory.DocumentInfo,
                InvalidValueConsts.InvalidValueInt16);
        }

        void AddDefaultDocLockedByDisplayName()
        {
            AddProperty("", Constants.Document_Locked_By_DisplayName, "Locked By Username",
                PropType.PropertyDataTypeEnum.TEXT, true, PropType.EnumPropertyCategory.DocumentInfo,
                InvalidValueConsts.InvalidValueInt16);
        }

        void AddDefautUserLoginNameCreator()
        {
            AddProperty("", Constants.User_Login_Name_Creator, "Username",
                PropType.PropertyDataTypeEnum.TEXT, true, PropType.EnumPropertyCategory.DocumentInfo,
                InvalidValueConsts.InvalidValueInt16);
        }

        void AddDefaulyDocLockedByUserId()
        {
            AddProperty("", Constants.Document_Locked_By_UserID, "Locked By User ID",
                PropType.PropertyDataTypeEnum.INT, true, PropType.EnumPropertyCategory.DocumentInfo,
                InvalidValueConsts.InvalidValueInt16);
        }

        void AddDefaultDocVerison()
        {
            AddProperty("", Constants.Document_Version, "Document Version",
                PropType.PropertyDataTypeEnum.TEXT, true, PropType.EnumPropertyCategory.DocumentInfo,
                InvalidValueConsts.InvalidValueInt16);
        }

        void AddDefaultDocId()
        {
            // Stores InvalidValueInt64 as text in a BIGINT entry. Document_ID itself reads from
            // _documentInfo, not from this entry.
            AddProperty(InvalidValueConsts.InvalidValueInt64.ToString(), Constants.Document_ID, "Document ID",
                PropType.PropertyDataTypeEnum.BIGINT, true, PropType.EnumPropertyCategory.DocumentInfo,
                InvalidValueConsts.InvalidValueInt16);
        }

        void AddDefaultRootFolderName()
        {
            AddProperty("", PropType.TYPE_ROOT_FOLDER_NAME, "Root Folder Name",
                PropType.PropertyDataTypeEnum.TEXT, true, PropType.EnumPropertyCategory.DocumentInfo,
                InvalidValueConsts.InvalidValueInt16);
        }

        void AddDefaulyGroupOwner()
        {
            // The group owner is the only default placed in the UserDefined category, with its own
            // GROUP_OWNER data type.
            AddProperty("", PropType.TYPE_GROUP_OWNER, "Group Owner",
                PropType.PropertyDataTypeEnum.GROUP_OWNER, true, PropType.EnumPropertyCategory.UserDefined,
                InvalidValueConsts.InvalidValueInt16);
        }

        void AddDefaulyModule()
        {
            AddProperty(ModuleTypeEnum.None.ToString(), Constants.Module, "Module",
                PropType.PropertyDataTypeEnum.TEXT, true, PropType.EnumPropertyCategory.DocumentInfo,
                InvalidValueConsts.InvalidValueInt16);
        }

        void AddDefaultLegacyId()
        {
            // Uses the six-argument AddProperty, so the display name is the system name itself.
            AddProperty(InvalidValueConsts.InvalidValueInt64.ToString(), Constants.Legacy_ID, PropType.PropertyDataTypeEnum.BIGINT, true,
                PropType.EnumPropertyCategory.DocumentInfo, InvalidValueConsts.InvalidValueInt16);
        }

        /// <summary>
        /// Adds one static TEXT EmailMetaData entry for each non-empty, non-ignored item read from
        /// the .msg file. Any exception is caught and discarded, so a failed read keeps the entries
        /// added before the failure and the caller continues.
        /// </summary>
        public void Fill_Outlook_MetaData_From_OutlookStorage(string path, string[] ignoreList)
        {
            try
            {
                // A null ignore list is treated as empty so Contains can be called on it.
                if (ignoreList == null) ignoreList = new string[] { };
                var items =
                    GetEmailMetadataFromMsg(path);
                foreach (var item in items)
                    if (!string.IsNullOrEmpty(item.Value) && !ignoreList.Contains(item.Key))
                    {
                        var propValue = new PropValueAndType(_session);
                        propValue.Property_Type_Category = PropType.EnumPropertyCategory.EmailMetaData;
                        propValue.Property_Type_Data_Type = PropType.PropertyDataTypeEnum.TEXT;
                        propValue.Property_Type_System_Name = item.Key;
                        propValue.Property_Type_Display_Name = item.Key;
                        propValue.Value_Display_Name = item.Value;
                        propValue.Property_Type_Static = true;
                        _propValueAndTypes.Add(propValue);
                    }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the file read-only while letting other processes keep it open for writing. Reads
        /// sender, subject and recipients, and returns key/value pairs keyed by the EmailMetaData
        /// names.
        /// </summary>
        public static List<KeyValuePair<string, string>> GetEmailMetadataFromMsg(string path)
        {
            var items = new List<KeyValuePair<string, string>>();

            var fileStream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            var msg =
                new Managers.Office.OutlookStorage.Message(fileStream);

            // Sender Name
            items.Add(new KeyValuePair<string, string>(EmailMetaData.SenderName, msg.From));
            // Subject
            items.Add(new KeyValuePair<string, string>(EmailMetaData.Subject, msg.Subject));

            string to = string.Empty, toEmail = string.Empty, cc = string.Empty, ccEmail = string.Empty, unknown = string.Empty, unknownEmail = string.Empty;
            // Recipients are split into To, CC and Unknown groups, each kept as a display-name
            // list and a matching address list. A recipient without an address contributes
            // "[Unknown]" so both lists keep the same positions. A recipient of any other type is
            // left out.
            foreach (var recipient in msg.Recipients)
                if (recipient.Type == Managers.Office.OutlookStorage.RecipientType.CC)
                {
                    cc = cc + recipient.DisplayName + ", ";
                    if (string.IsNullOrEmpty(recipient.Email))
                        ccEmail += "[Unknown], ";
                    else
                        ccEmail = ccEmail + recipient.Email + ", ";
                }
                else if (recipient.Type == Managers.Office.OutlookStorage.RecipientType.To)
                {
                    to = to + recipient.DisplayName + ", ";
                    if (string.IsNullOrEmpty(recipient.Email))
                        toEmail += "[Unknown], ";
                    else
                        toEmail = toEmail + recipient.Email + ", ";
                }
                else if (recipient.Type == Managers.Office.OutlookStorage.RecipientType.Unknown)
                {
                    unknown = unknown + recipient.DisplayName + ", ";
                    if (string.IsNullOrEmpty(recipient.Email))
                        unknownEmail += "[Unknown], ";
                    else
                        unknownEmail = unknownEmail + recipient.Email + ", ";
                }
            msg.Dispose();
            fileStream.Close();
            fileStream.Dispose();

            // Trim followed by TrimEnd(',') strips the trailing separator: "A, B, " becomes "A,
            // B".
            to = to.Trim().TrimEnd(',');
            cc = cc.Trim().TrimEnd(',');
            toEmail = toEmail.Trim().TrimEnd(',');
            ccEmail = ccEmail.Trim().TrimEnd(',');
            unknown = unknown.Trim().TrimEnd(',');
            unknownEmail = unknownEmail.Trim().TrimEnd(',');

            items.Add(new KeyValuePair<string, string>(EmailMetaData.To, to));
            items.Add(new KeyValuePair<string, string>(EmailMetaData.ToEmail, toEmail));
            items.Add(new KeyValuePair<string, string>(EmailMetaData.CC, cc));
            items.Add(new KeyValuePair<string, string>(EmailMetaData.CCEmail, ccEmail));
            items.Add(new KeyValuePair<string, string>(EmailMetaData.Unknown, unknown));
            items.Add(new KeyValuePair<string, string>(EmailMetaData.UnknownEmail, unknownEmail));

            return items;
        }

        /// <summary>
        /// Walks displayNameTypes in order, using each pair's Key as a property type ID. Each ID
        /// contributes the first matching entry's display text, or a single space when none exists,
        /// followed by FILE_DESCRIPTION_DELIMITER. Example with delimiter d: IDs 4 and 9, where
        /// only 4 holds Inv, build "Inv" + d + " " + d, and the trailing d is then cut.
        /// </summary>
        internal void GenerateFileDescription(List<KeyValuePair<short, short>> displayNameTypes)
        {
            // A null list clears the description.
            if (displayNameTypes == null)
            {
                FileDescription = string.Empty;
                return;
            }
            var tempDisplayName = string.Empty;
            foreach (var item in displayNameTypes)
            {
                var docPropValues =
                    _propValueAndTypes.FindAll(delegate(PropValueAndType dpv) { return dpv.Property_Type_ID == item.Key; });
                if (docPropValues.Count > 0)
                    tempDisplayName += docPropValues[0].Value_Display_Name +
                                       ConstsToRefactor.FILE_DESCRIPTION_DELIMITER;
                else
                    tempDisplayName += " " + ConstsToRefactor.FILE_DESCRIPTION_DELIMITER;
            }
            if (
                tempDisplayName.EndsWith(ConstsToRefactor.FILE_DESCRIPTION_DELIMITER))
                tempDisplayName = tempDisplayName.Substring(0,
                    tempDisplayName.Length - ConstsToRefactor.FILE_DESCRIPTION_DELIMITER.Length);
            FileDescription = tempDisplayName;
        }

        /// <summary>
        /// Central writer for non-date entries; it updates the first entry with this system name
        /// and category. A missing entry or a null value is ignored without error. A DATETIME
        /// entry, or text that cannot be converted to the entry's data type, throws.
        /// </summary>
        internal void SetDocInfoProperty(string propTypeSysName, PropType.EnumPropertyCategory category, string value)
        {
            var prop =
                _propValueAndTypes.Find(
                    delegate(PropValueAndType i) { return i.Property_Type_System_Name == propTypeSysName && i.Property_Type_Category == category; });
            if (prop == null)
                return;

            if (value == null)
                return;

            if (prop.Property_Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                throw new Exception("cant use this function with datetime");

            prop.Value_Display_Name = value;

            string message;
            if (!prop.TrySetDatatypeFromDisplayValue(prop.Property_Type_Data_Type, value, out message))
                throw new Exception(message);
        }

        /// <summary>
        /// Date counterpart of SetDocInfoProperty: a missing entry or a null value is ignored, and
        /// a non-DATETIME entry throws. The value is stored both as a DateTime and as ISO 8601
        /// text.
        /// </summary>
        void SetDocInfoDateProperty(string propTypeSysName, PropType.EnumPropertyCategory category, DateTime? value)
        {
            var prop =
                _propValueAndTypes.Find(
                    delegate(PropValueAndType i) { return i.Property_Type_System_Name == propTypeSysName && i.Property_Type_Category == category; });
            if (prop == null)
                return;

            if (!value.HasValue)
                return;

            if (prop.Property_Type_Data_Type != PropType.PropertyDataTypeEnum.DATETIME)
                throw new Exception("cant use this function with datetime");

            prop.Value_DateTime = value;
            if (value.HasValue)
                prop.Value_Display_Name = value.Value.ToString(DateTimeHelper.Universal_DateTime_Format_ISO8601);
            else
                prop.Value_Display_Name = null;
        }

        /// <summary>
        /// Returns the first match or null. The helpers below use the same first-match rule but fix
        /// the category, and the display-name ones turn a miss into "".
        /// </summary>
        public PropValueAndType GetPropValueBySystemNameAndCategory(string name, PropType.EnumPropertyCategory category)
        {
            var value =
                _propValueAndTypes.Find(
                    delegate(PropValueAndType i) { return i.Property_Type_System_Name == name && i.Property_Type_Category == category; });
            return value;
        }

        public PropValueAndType GetUserDefinedPropValueBySystemName(string name)
        {
            var value =
                _propValueAndTypes.Find(
                    delegate(PropValueAndType i) { return i.Property_Type_System_Name == name && i.Property_Type_Category == PropType.EnumPropertyCategory.UserDefined; });
            return value;
        }

        public string GetUserDefinedDisplayNameBySystemName(string name)
        {
            var value =
                _propValueAndTypes.Find(
                    delegate(PropValueAndType i) { return i.Property_Type_System_Name == name && i.Property_Type_Category == PropType.EnumPropertyCategory.UserDefined; });
            if (value == null)
                return "";
            return value.Value_Display_Name;
        }

        public string GetFileMetadataDisplayNameBySystemName(string name)
        {
            var value =
                _propValueAndTypes.Find(
                    delegate(PropValueAndType i) { return i.Property_Type_System_Name == name && i.Property_Type_Category == PropType.EnumPropertyCategory.FileMetaData; });
            if (value == null)
                return "";
            return value.Value_Display_Name;
        }

        public string GetDocumentInfoDisplayNameBySystemName(string name)
        {
            var value =
                _propValueAndTypes.Find(
                    delegate(PropValueAndType i) { return i.Property_Type_System_Name == name && i.Property_Type_Category == PropType.EnumPropertyCategory.DocumentInfo; });
            if (value == null)
                return "";
            return value.Value_Display_Name;
        }

        /// <summary>
        /// Only DATETIME entries in the UserDefined category match, so a text entry with this name
        /// is passed over.
        /// </summary>
        public DateTime GetUserDefinedDateBySystemName(string name)
        {
            var value =
                _propValueAndTypes.Find(
                    delegate(PropValueAndType i) { return i.Property_Type_System_Name == name && i.Property_Type_Category == PropType.EnumPropertyCategory.UserDefined && i.Property_Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME; });

            // A missing entry, or a matching entry without a date, reads as DateTime.MinValue.
            if (value == null || value.Value_DateTime == null)
                return DateTime.MinValue;

            return value.Value_DateTime.Value;
        }

        public PropValueAndType GetSubPropertyPropValueBySystemName(string name)
        {
            var value =
                _propValueAndTypes.Find(
                    delegate(PropValueAndType i) { return i.Property_Type_System_Name == name && i.Property_Type_Category == PropType.EnumPropertyCategory.SubProperty; });

            return value;
        }

        public string GetSubPropertyDisplaNameBySystemName(string name)
        {
            var value =
                _propValueAndTypes.Find(
                    delegate(PropValueAndType i) { return i.Property_Type_System_Name == name && i.Property_Type_Category == PropType.EnumPropertyCategory.SubProperty; });
            if (value == null)
                return "";
            return value.Value_Display_Name;
        }

        /// <summary>
        /// Joins every matching entry with single spaces; dates use ISO 8601 and unset dates are
        /// skipped. Example: values A and B build " A B", which is trimmed to "A B". No matches
        /// give "".
        /// </summary>
        public string GetPropValueDisplayValueBySystemNameAndCategory_JoinIfMulti(string name,
            PropType.EnumPropertyCategory category)
        {
            var value = "";
            var results =
                _propValueAndTypes.FindAll(
                    delegate(PropValueAndType i) { return i.Property_Type_System_Name == name && i.Property_Type_Category == category; });

            foreach (var prop in results)
            {
                if (prop.Property_Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                {
                    if (prop.Value_DateTime.HasValue)
                        value = value + " " +
                                prop.Value_DateTime.Value.ToString(DateTimeHelper.Universal_DateTime_Format_ISO8601);
                }
                else
                {
                    value = value + " " + prop.Value_Display_Name;
                }
            }

            return value.Trim();
        }

        /// <summary>
        /// Returns the first matching entry's value as text: ISO 8601 for a DATETIME entry with a
        /// date, the display name otherwise. It returns null both when no entry matches and when
        /// the entry has no value, which is why the setters' add-if-missing guards also fire for
        /// entries holding null.
        /// </summary>
        public string GetPropValueDisplayValueBySystemNameAndCategory(string name, PropType.EnumPropertyCategory category)
        {
            string value = null;
            // Null entries are purged first, so every typed getter and setter that goes through
            // this method can also shrink the list.
            RemoveAllNullPropValues();
            var result =
                                _propValueAndTypes.Find(
                    delegate(PropValueAndType i) { return i.Property_Type_System_Name == name && i.Property_Type_Category == category; });

            if (result == null) return null;

            if (result.Property_Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
            {
                if (result.Value_DateTime.HasValue)
                    value = result.Value_DateTime.Value.ToString(DateTimeHelper.Universal_DateTime_Format_ISO8601);
            }
            else
            {
                value = result.Value_Display_Name;
            }

            return value;
        }

        internal void RemoveAllNullPropValues()
        {
            _propValueAndTypes.RemoveAll(val => val == null);
        }

        /// <summary>
        /// Same result as CreateThumbnail.
        /// </summary>
        internal System.Drawing.Image Create_Thumbnail(string filename, int width, int height)
        {
            return CreateThumbnail(filename, width, height);
        }

        /// <summary>
        /// Returns a width by height thumbnail, or null when anything fails. For DOCX, XLSX and
        /// PPTX the image comes from the thumbnail part of the Open XML package; other files are
        /// decoded directly as images. The extension comes from this document's File_Extension, not
        /// from filename.
        /// </summary>
        internal System.Drawing.Image CreateThumbnail(string filename, int width, int height)
        {
            System.Drawing.Image thumbImage;

            System.IO.Packaging.ZipPackage package = null;
            Bitmap b = null;
            Bitmap bThumb = null;
            Stream streamToReadFrom = null;
            var ext = File_Extension_Without_Dot.ToUpper();
            try
            {
                System.Drawing.Image.GetThumbnailImageAbort callb;

                if (ext == "DOCX" || ext == "XLSX" || ext == "PPTX")
                {
                    // Try to parse, if gives an exception then just get a default thumbnail image.
                    using (var fileStream = new System.IO.FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        try
                        {
                            // An empty file cannot be opened as a package, so it yields null
                            // straight away.
                            if (fileStream.Length == 0) return null;
                            package = (System.IO.Packaging.ZipPackage)System.IO.Packaging.Package.Open(fileStream);

                            // Check for thumbnails
                            foreach (
                                System.IO.Packaging.PackageRelationship relationship in
                                    package.GetRelationshipsByType(
                                        @"http://schemas.openxmlformats.org/package/2006/relationships/metadata/thumbnail"))
                            {
                                // Get the uri of this stream
                                Uri uri = System.IO.Packaging.PackUriHelper.ResolvePartUri(relationship.SourceUri,
                                    relationship.TargetUri);

                                // Get that part
                                System.IO.Packaging.PackagePart part = package.GetPart(uri);

                                // Store it to the stream, held in memory so it stays readable after the file closes
                                streamToReadFrom = new MemoryStream();
                                using (var partStream = part.GetStream())
                                    partStream.CopyTo(streamToReadFrom);
                                streamToReadFrom.Position = 0;
                            }

                            // A package with no thumbnail relationship returns null. When several
                            // relationships exist, the stream read last is the one used.
                            if (streamToReadFrom == null) return null;
                        }
                        catch (Exception)
                        {
                            // Rethrown only to reach the outer catch, which turns it into a null
                            // result; the inner finally still closes the file first.
                            throw;
                        }
                        finally
                        {
                            fileStream.Close();
                        }
                    }
                }
                else
                {
                    streamToReadFrom = new System.IO.FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                }

                // A stream that cannot be read gives null instead of an exception from Bitmap.
                if (!streamToReadFrom.CanRead)
                {
                    return null;
                }

                b = new Bitmap(streamToReadFrom);
                // A non-square image is centred on a white square canvas sized by its longer side,
                // so the aspect ratio survives when a square size is requested. Example: a 200x100
                // bitmap is drawn at y = (200 - 100) / 2 = 50 on a 200x200 canvas.
                if (b.Width != b.Height)
                {
                    var aBrush = new SolidBrush(Color.White);
                    if (b.Width > b.Height)
                    {
                        bThumb = new Bitmap(b.Width, b.Width);
                        var g = Graphics.FromImage(bThumb);

                        g.FillRectangle(aBrush, 0, 0, bThumb.Width, bThumb.Width);
                        g.DrawImage(b, 0, (b.Width - b.Height) / 2, b.Width, b.Height
                            );
                    }
                    else
                    {
                        bThumb = new Bitmap(b.Height, b.Height);
                        var g = Graphics.FromImage(bThumb);

                        g.FillRectangle(aBrush, 0, 0, bThumb.Height, bThumb.Height);
                        g.DrawImage(b, (b.Height - b.Width) / 2, 0, b.Width, b.Height);
                    }
                }
                else
                {
                    // A square image is used as it is.
                    bThumb = b;
                }

                // GetThumbnailImage takes an abort callback; Get_Thumbnail_Image_Abort always
                // returns false, so generation is never cancelled.
                callb = Get_Thumbnail_Image_Abort;
                thumbImage = bThumb.GetThumbnailImage(width, height, callb, IntPtr.Zero);
                return thumbImage;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                // Cleanup runs on every path, including the early null returns. The stream is
                // closed only after the thumbnail has been produced from the bitmap.
                if (package != null)
                    package.Close();
                if (streamToReadFrom != null)
                {
                    streamToReadFrom.Close();
                    streamToReadFrom.Dispose(); //often waiting til garbage collection is not fast or often enough
                }
                package = null;
                bThumb = null;
                b = null;
                streamToReadFrom = null;
            }
        }

        bool Get_Thumbnail_Image_Abort()
        {
            return false;
        }

        /// <summary>
        /// These three helpers pass straight through to FileDataEngine.
        /// </summary>
        public static string Get_Directory_Name(string path)
        {
            return FileDataEngine.Get_Directory_Name(path);
        }

        /// <summary>
        /// The public constructor stores this result as File_Extension, so the stored extension
        /// includes its dot.
        /// </summary>
        public static string Get_File_Extension_With_Dot(string fileName)
        {
            return FileDataEngine.Get_File_Extension_With_Dot(fileName);
        }

        public static string Get_File_Extension_Without_Dot(string fileName)
        {
            return FileDataEngine.Get_File_Extension_Without_Dot(fileName);
        }

        /// <summary>
        /// Expects an extension without a dot; upper-casing makes the comparison case-insensitive,
        /// and a null ext throws NullReferenceException.
        /// </summary>
        public static bool Is_Ext_Thumbnailable(string ext)
        {
            ext = ext.ToUpper();
            if (ext == "BMP" || ext == "JPEG" || ext == "JPG" || ext == "GIF" || ext == "PNG" || ext == "TIF" ||
                ext == "DOCX" || ext == "XLSX" || ext == "PPTX")
                return true;
            return false;
        }

        #region IDocumentXMLMetaDataFiller Members

        /// <summary>
        /// Waits for the file to exist through FilesUtility.WaitTillFileIsCreated before loading it
        /// into a DataSet.
        /// </summary>
        public static List<KeyValuePair<string, string>> Fill_XML_Data(string xmlFileName)
        {
            FilesUtility.WaitTillFileIsCreated(xmlFileName);
            var data = Utility.GetDataSetFromXmlFile(xmlFileName);

            return GetXmlFromDataSet(data);
        }

        /// <summary>
        /// Flattens the first table only: every row contributes one pair per column, keyed by
        /// column name. Example: columns Subject and From with two rows give four pairs, each key
        /// appearing twice. A DataSet with no tables gives an empty list.
        /// </summary>
        static List<KeyValuePair<string, string>> GetXmlFromDataSet(DataSet data)
        {
            var items = new List<KeyValuePair<string, string>>();
            if (data.Tables.Count == 0)
                return new List<KeyValuePair<string, string>>();

            foreach (DataRow xmlPropRow in data.Tables[0].Rows)
            {
                foreach (DataColumn col in data.Tables[0].Columns)
                {
                    var result = new KeyValuePair<string, string>(col.ColumnName, xmlPropRow[col.ColumnName].ToString());
                    items.Add(result);
                }
            }

            return items;
        }

        /// <summary>
        /// Reads the XML file into pairs and applies them through the list-based overload.
        /// </summary>
        public void FillEmailMetaDataFromXml(string xmlFileName, List<string> ignoreList,
            ISqlDataCache propPropTypeCache)
        {
            var items = new List<KeyValuePair<string, string>>();
            items = Fill_XML_Data(xmlFileName);

            FillEmailMetaDataFromXml(items, ignoreList, propPropTypeCache);
        }

        /// <summary>
        /// Same as the list-based overload, with the parameters in a different order.
        /// </summary>
        public void FillEmailMetaDataFromXml(List<string> ignoreList,
            List<KeyValuePair<string, string>> options, ISqlDataCache propPropTypeCache)
        {
            FillEmailMetaDataFromXml(options, ignoreList, propPropTypeCache);
        }

        /// <summary>
        /// Updates or creates one EmailMetaData entry per item, skipping ignored keys and blank
        /// values. A key repeated in xmlData rewrites the same entry, so its last non-blank value
        /// wins. At the end the cache is asked to fill missing type IDs across the whole list.
        /// </summary>
        public void FillEmailMetaDataFromXml(List<KeyValuePair<string, string>> xmlData, List<string> ignoreList,
            ISqlDataCache propPropTypeCache)
        {
            if (ignoreList == null)
                ignoreList = new List<string>();

            foreach (var item in xmlData)
            {
                if (ignoreList.Contains(item.Key))
                    continue;
                if (string.IsNullOrWhiteSpace(item.Value))
                    continue;
                var prop = GetPropValueBySystemNameAndCategory(item.Key, PropType.EnumPropertyCategory.EmailMetaData);

                if (prop == null)
                {
                    prop = new PropValueAndType(_session);
                    prop.Property_Type_Category = PropType.EnumPropertyCategory.EmailMetaData;
                    prop.Property_Type_Data_Type = PropType.PropertyDataTypeEnum.TEXT;
                    prop.Property_Type_System_Name = item.Key;
                    prop.Property_Type_Display_Name = item.Key;
                    prop.Property_Type_Static = true;
                    _propValueAndTypes.Add(prop);
                }
                prop.Value_Display_Name = item.Value;
            }

            propPropTypeCache.FillMissingIdsForPropTypes(_propValueAndTypes);
        }
        #endregion

        /// <summary>
        /// Reloads the document by its ID and takes over the loaded list instance, then assigns
        /// each loaded property through its setter. Because the list is swapped first, those
        /// setters write values the new list already holds, and they also copy them into this
        /// document's _documentInfo.
        /// </summary>
        public void Update_Info(BLDocumentManager dManager)
        {
            var info = dManager.Read_Document_Info_ByID(this.Document_ID, null);
            this._propValueAndTypes = info._propValueAndTypes;
            this.Date_Archived = info.Date_Archived;
            this.Date_Last_Downloaded = info.Date_Last_Downloaded;
            this.Date_Last_Write_Time = info.Date_Last_Write_Time;
            this.Document_Active = info.Document_Active;
            this.Document_Size_Bytes = info.Document_Size_Bytes;
            this.Document_Summary = info.Document_Summary;
            this.Document_Title = info.Document_Title;
            this.File_Extension = info.File_Extension;
            this.Original_File_Name = info.Original_File_Name;
            this.Output_File_Name = info.Output_File_Name;
            this.User_ID_Creator = info.User_ID_Creator;
            this.User_Login_Name_Creator = info.User_Login_Name_Creator;
            this.User_ID_Last_Downloaded = info.User_ID_Last_Downloaded;
            this.Is_Paper_Document = info.Is_Paper_Document;
        }

        /// <summary>
        /// Checks that every document in the list has at least one entry for every required
        /// UserDefined type the session can see. Only presence by type ID is tested, not whether
        /// the value is blank. On failure documentIdWithError receives the zero-based position of
        /// the document in the list; it stays -1 when all pass.
        /// </summary>
        public static bool Is_Required_Indexes_Filled(SessionBase session, List<Doc> list, out int documentIdWithError)
        {
            documentIdWithError = -1;
            var pGetter = new PropTypesGetter(session,
                SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.Required,
                PropType.Static_Type_Enum.ALL,
                null, null,
                PropType.EnumPropertyCategory.UserDefined, false, null, null);
            pGetter.GetPropTypes();
            var propTypeListForIndexLogic = pGetter.GetPropTypes();
            // Types form the outer loop, so the reported position belongs to the first document
            // missing the first unmet type, not necessarily the first document with any gap. A
            // document whose list is null fails at once.
            foreach (var type in propTypeListForIndexLogic)
            {
                var i = -1;
                foreach (var doc in list)
                {
                    i++;
                    if(doc._propValueAndTypes == null)
                    {
                        documentIdWithError = i;
                        return false;
                    }
                    var docPropValue =
                        doc._propValueAndTypes
                            .Find(delegate(PropValueAndType dpv) { return dpv.Property_Type_ID == type.Type_ID; });
                    if (docPropValue == null)
                    {
                        documentIdWithError = i;
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// UserDefined requirements are checked before Workflow ones; both only test that an entry
        /// with the required type ID exists.
        /// </summary>
        public bool Is_Required_Indexes_Filled()
        {
            if (!IsRequiredUserDefinedFilled()) return false;
            if (!IsRequiredWorkfFlowFilled()) return false;
            return true;
        }

        /// <summary>
        /// Gets the required UserDefined types from PropTypesGetter under this document's session
        /// and fails on the first type that has no entry with its ID.
        /// </summary>
        bool IsRequiredUserDefinedFilled()
        {
            var pGetter = new PropTypesGetter(this._session,
                MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.Required,
                PropType.Static_Type_Enum.ALL,
                null, null,
                MeltaRex.Domain.PropTypes.PropType.EnumPropertyCategory.UserDefined, false, null, null);
            pGetter.GetPropTypes();
            var propTypeListForIndexLogic = pGetter.GetPropTypes();
            foreach (var type in propTypeListForIndexLogic)
            {
                if(this._propValueAndTypes == null)
                {
                    return false;
                }
                var docPropValue =
                    this._propValueAndTypes
                        .Find(delegate(PropValueAndType dpv) { return dpv.Property_Type_ID == type.Type_ID; });
                if (docPropValue == null)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same check as IsRequiredUserDefinedFilled, applied to the Workflow category.
        /// </summary>
        bool IsRequiredWorkfFlowFilled()
        {
            var pGetter = new PropTypesGetter(this._session,
                MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.Required,
                PropType.Static_Type_Enum.ALL,
                null, null,
                MeltaRex.Domain.PropTypes.PropType.EnumPropertyCategory.Workflow, false, null, null);
            pGetter.GetPropTypes();
            var propTypeListForIndexLogic = pGetter.GetPropTypes();
            foreach (var type in propTypeListForIndexLogic)
            {
                if (this._propValueAndTypes == null)
                {
                    return false;
                }
                var docPropValue =
                    this._propValueAndTypes
                        .Find(delegate(PropValueAndType dpv) { return dpv.Property_Type_ID == type.Type_ID; });
                if (docPropValue == null)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Copies each cached type's ordering onto every entry with the same category and system
        /// name, then sorts the whole list with CompareBySpecialTypeId. Entries that match no
        /// listed type keep their previous ordering value.
        /// </summary>
        public void SortIndexValueListFromCache(List<PropType> list)
        {
            foreach (var type in list)
            {
                var values = _propValueAndTypes.FindAll(val =>
                    val.Property_Type_Category == type.Type_Category &&
                    val.Property_Type_System_Name == type.Type_System_Name);
                values.ForEach(val =>
                    val.Special_Property_Type_Ordering = type.Type_Ordering);
            }

            _propValueAndTypes.Sort(CompareBySpecialTypeId);
        }

        /// <summary>
        /// Orders by Special_Property_Type_Ordering, and returns 1 whenever either side has no
        /// ordering, whichever side that is.
        /// </summary>
        public static int CompareBySpecialTypeId(PropValueAndType first, PropValueAndType second)
        {
            if (first.Special_Property_Type_Ordering == null) return 1;
            if (second.Special_Property_Type_Ordering == null) return 1;
            return first.Special_Property_Type_Ordering.Value.CompareTo(second.Special_Property_Type_Ordering);
        }

        #region Transformer related extensions

        /// <summary>
        /// True only for a WinExplorer sender with the TakeUp sending type; a null ComDocumentInfo
        /// gives false.
        /// </summary>
        public bool IsAutoTakeup()
        {
            if (ComDocumentInfo != null)
                if (ComDocumentInfo.EnumDocumentSender == ComDocumentIn.Enum_Document_Sender.WinExplorer)
                    if (ComDocumentInfo.SendingTypeEnum == ComDocumentIn.Sending_Type_Enum.TakeUp) return true;
            return false;
        }
        #endregion

        #region E-Form related extensions
        /// <summary>
        /// Both e-form checks are delegated to helpers that inspect this Doc.
        /// </summary>
        public bool IsEFormMaster()
        {
            return EFormMasterHelper.IsEFormMaster(this);
        }

        public bool IsEForm()
        {
            return EFormHelper.IsEForm(this);
        }

        /// <summary>
        /// Returns null here; because the method is virtual, a derived class can return a real ID.
        /// </summary>
        public virtual int? GetEFormMasterId()
        {
            return null;
        }
        #endregion

        /// <summary>
        /// Saving is delegated to DocPropsValuesSaver, which receives the session, this document
        /// and catFilter and runs immediately.
        /// </summary>
        public void SavePropValues(PropType.EnumPropertyCategory catFilter)
        {
            var useCase = new Docs.UseCases.DocPropsValuesSaver(_session, this, catFilter);
            useCase.Execute();
        }
    }
}
