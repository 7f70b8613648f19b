/*
 * Imports property type definitions from an XML file. The file is loaded into a DataSet, and each
 * row of its DocumentPropertyType table becomes a new NetTiers entity inserted through the
 * service. Each inserted type also receives an access record for everyone. The inserted entities,
 * each carrying the ID from the file in OldId, are kept for GetResult, so a caller can map old IDs
 * to new ones after Execute. Unless silent, a message reports success.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using MeltaRex.Domain.ProgressBar;

namespace MeltaRex.Domain.PropTypes.UseCases
{
    public class PropTypeXmlImporter
    {
        #region Private Fields

        private SessionBase _sessionBase;
        private TList<DocumentPropertyType> _types;
        private string _xmlPath;
        private bool _isSilent;

        #endregion Private Fields

        #region Public Constructors

        public PropTypeXmlImporter(SessionBase session, string xmlPath, bool isSilent)
        {
            _sessionBase = session;
            _isSilent = isSilent;
            _xmlPath = xmlPath;
        }

        public PropTypeXmlImporter(SessionBase session, string xmlPath)
            : this(session, xmlPath, false)
        {
        }

        #endregion Public Constructors

        #region Public Methods

        public void Execute()
        {
            bool replace = false;
            var set = ZendaRex.Helper.Xml.Utility.GetDataSetFromXmlFile(_xmlPath);
            // An unreadable file returns early and leaves _types as it was: null before any
            // successful run.
            if (set == null)
                return;

            _types = PopulateTypes(set.Tables["DocumentPropertyType"], replace);

            // The message appears only after every row is processed. An exception from any row
            // propagates, and rows inserted before it stay inserted.
            if (!_isSilent)
                _sessionBase.UiController.Show_Information("Import successful");
        }

        public TList<DocumentPropertyType> GetResult()
        {
            return _types;
        }

        private TList<DocumentPropertyType> PopulateTypes(System.Data.DataTable dt, bool isReplace)
        {
            var results = new TList<DocumentPropertyType>();
            var svc = new DocumentPropertyTypeService();
            if (isReplace)
            {
                var oldTypes = svc.GetAll();

                foreach (var type in oldTypes)
                    svc.Delete(type);
            }

            foreach (System.Data.DataRow row in dt.Rows)
            {
                // Missing or unconvertible columns fall back to defaults: null for text, false for
                // the static flag, 0 for ordering, category and text casing.
                var type = DocumentPropertyTypeServiceBase.CreateDocumentPropertyType(
                    ZendaRex.Helper.Conversion.ConversionHelper.GetStrFromDbObject(row["PropertyTypeSystemName"], null),
                    ZendaRex.Helper.Conversion.ConversionHelper.GetStrFromDbObject(row["PropertyTypeDisplayName"], null),
                    ZendaRex.Helper.Conversion.ConversionHelper.GetStrFromDbObject(row["PropertyTypeDescription"], null),
                    ZendaRex.Helper.Conversion.ConversionHelper.GetStrFromDbObject(row["PropertyTypeDataType"], null),
                    ZendaRex.Helper.Conversion.ConversionHelper.GetStrFromDbObject(row["PropertyTypeFormatString"], null),
                    ZendaRex.Helper.Conversion.ConversionHelper.GetStrFromDbObject(row["PropertyTypeOrderType"], null),
                    ZendaRex.Helper.Conversion.ConversionHelper.GetBooleanFromObject(row["PropertyTypeStatic"], false),
                    ZendaRex.Helper.Conversion.ConversionHelper.GetInt16FromObject(row["PropertyTypeOrdering"], 0),
                    ZendaRex.Helper.Conversion.ConversionHelper.GetByteNullableFromDatabaseObject(row["PropertyTypeCategoryId"], (byte)0),
                    null,
                    ZendaRex.Helper.Conversion.ConversionHelper.GetByteFromDatabaseObject(row["TextCasingEnumId"], 0), null);
                // The entity is inserted before PropertyTypeId is read below for the access
                // record.
                svc.Insert(type);
                // Records the type's ID from the file for mapping; -1 when the column cannot be
                // read.
                type.OldId = ZendaRex.Helper.Conversion.ConversionHelper.GetInt16FromObject(row["PropertyTypeId"], -1);
                results.Add(type);

                //security access
                var blSecurity = new BLSecurityManager(_sessionBase);
                var access = new MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess(_sessionBase);
                // Grants every property-type bit except Edit and Delete by subtraction. If the
                // full mask were 15 and those bits 2 and 4, the result would be 9.
                access.Bit_Access_Mask = MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess.Get_Max_Property_Type_Bits() -
                                          MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess.ConvertToBit((int)MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.Edit) -
                                          MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess.ConvertToBit((int)MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess.EnumBitAccessMaskPropertyType.Delete);
                // Every bit, Edit and Delete included, is flagged in Bit_Is_Set_Access_Mask, while
                // their values in Bit_Access_Mask are 0.
                access.Bit_Is_Set_Access_Mask = MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess.Get_Max_Property_Type_Bits();
                access.Object_ID = type.PropertyTypeId;
                access.Object_Type = MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess.Object_Type_Enum.PROPERTY_TYPE;
                // The -1 entity ID goes with the EVERYONE entity type instead of a specific user
                // or group.
                access.Entity_ID = -1;
                access.Entity_Type = MeltaRex.Domain.SecurityAccess.Entities.SecurityAccess.Entity_Type_Enum.EVERYONE;
                // One access record is saved per imported row, through a security manager created
                // for that row.
                blSecurity.Save_Security_Access(access);
            }

            return results;
        }

        #endregion Public Methods
    }
}
