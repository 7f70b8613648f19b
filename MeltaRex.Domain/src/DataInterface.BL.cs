/*
 * BLFactory wraps a single DAFactory, built once from a directory and database type, and turns
 * each typed request into a call to that factory's generic Create_Instance. Every method here
 * delegates straight to the shared _Factory and adds no logic of its own. The only branching is in
 * the IO manager overloads: a connection string alone, a connection string with an optional
 * timeout, or a DbConn whose connection string and timeout are read out and passed on. The static
 * library check also delegates to DAFactory, but it needs no BLFactory instance.
 */
using MeltaRex.DataInterface.Helpers;

namespace MeltaRex.Domain
{
    /// <summary>
    /// Each object is tied to the directory and database type given to its constructor, because
    /// every Create method goes through the one factory built there.
    /// </summary>
    public class BLFactory
    {
        /// <summary>
        /// Set only in the constructor and readonly, so all instances this object hands out come
        /// from the same DAFactory for its whole lifetime.
        /// </summary>
        readonly DAFactory _Factory;

        /// <summary>
        /// Constructor for the given directory and database type
        /// </summary>
        public BLFactory(string dir, EnumDatabaseType dbType)
        {
            // Any exception thrown while building the DAFactory passes out of this constructor,
            // and no BLFactory is created.
            _Factory = new DAFactory(dir, dbType);
        }

         /// <summary>
        /// Check_Database_Library_Implemented
        /// </summary>
        /// <param name="dbType"></param>
        /// <returns></returns>
        public static bool Check_Database_Library_Implemented(EnumDatabaseType dbType)
        {
            // Because it is static, it can be called before any BLFactory or DAFactory exists, for
            // example to test a database type before constructing one.
            return DAFactory.Check_Database_Library_Implemented(dbType);
        }

        /// <summary>
        /// CreateInstanceIDADocumentInfo
        /// </summary>
        /// <returns></returns>
        public DataInterface.Objects.IDADocumentInfo CreateInstanceIDADocumentInfo()
        {
            // A parameterless request: the type argument alone tells the factory what to create,
            // and no constructor values are forwarded.
            return _Factory.Create_Instance<DataInterface.Objects.IDADocumentInfo>();
        }

        /// <summary>
        /// Create_Instance_IDA_Document_Preview
        /// </summary>
        /// <returns></returns>
        public DataInterface.Objects.IDADocumentPreview Create_Instance_IDA_Document_Preview()
        {
            // The same parameterless pattern as the other object creators, with IDADocumentPreview
            // as the type argument.
            return _Factory.Create_Instance<DataInterface.Objects.IDADocumentPreview>();
        }

         /// <summary>
        /// Create_Instance_IDA_Document_Group_Node_Icon
        /// </summary>
        /// <returns></returns>
        public DataInterface.Objects.IDADocumentGroupNodeIcon Create_Instance_IDA_Document_Group_Node_Icon()
        {
            // Like the other parameterless creators, the result is whatever the shared factory
            // produces for this interface type.
            return _Factory.Create_Instance<DataInterface.Objects.IDADocumentGroupNodeIcon>();
        }

        /// <summary>
        /// Create_Instance_IDA_Document_Property_Value_Icon
        /// </summary>
        /// <returns></returns>
        public DataInterface.Objects.IDADocumentPropertyValueIcon Create_Instance_IDA_Document_Property_Value_Icon()
        {
            // The interface type is the only input, so two calls with the same factory differ only
            // in the instance returned.
            return _Factory.Create_Instance<DataInterface.Objects.IDADocumentPropertyValueIcon>();
        }

        /// <summary>
        /// Create_Instance_IDA_IO_Manager
        /// </summary>
        /// <param name="connString"></param>
        /// <returns></returns>
        public DataInterface.Managers.IDAManager Create_Instance_IDA_IO_Manager(string connString)
        {
            // Passes a null timeout, so the two-argument overload takes its connection-string-only
            // branch.
            return Create_Instance_IDA_IO_Manager(connString, null);
        }


        /// <summary>
        /// Create_Instance_IDA_IO_Manager
        /// </summary>
        /// <param name="connString"></param>
        /// <param name="commandTimeoutSeconds"></param>
        /// <returns></returns>
        public DataInterface.Managers.IDAManager Create_Instance_IDA_IO_Manager(string connString, int? commandTimeoutSeconds)
        {
            // A null timeout selects the one-argument Create_Instance, so the manager is built
            // without a timeout argument rather than with a null value.
            if (commandTimeoutSeconds == null) return _Factory.Create_Instance<DataInterface.Managers.IDAManager>(connString);
            // With a value present, the connection string and the timeout are both forwarded, in
            // that order. For example, ("...", 30) reaches Create_Instance as two arguments.
            return _Factory.Create_Instance<DataInterface.Managers.IDAManager>(connString, commandTimeoutSeconds);
        }

        /// <summary>
        /// This overload does not branch on the timeout: whatever GetTimeOut returns is always
        /// passed as the second argument. A null conn throws a NullReferenceException when its
        /// methods are called.
        /// </summary>
        public DataInterface.Managers.IDAManager Create_Instance_IDA_IO_Manager(DbConnections.DbConn conn)
        {
            // The connection string comes first and the timeout second, the same order as the
            // two-argument string overload.
            return _Factory.Create_Instance<DataInterface.Managers.IDAManager>(conn.GetConnectionString(),conn.GetTimeOut());
        }

    
        /// <summary>
        /// Create_Instance_IDA_Document_Log
        /// </summary>
        /// <returns></returns>
        public DataInterface.Objects.IDADocumentLog Create_Instance_IDA_Document_Log()
        {
            // A parameterless create. The log object gets no document or user values here, so the
            // caller fills it after creation.
            return _Factory.Create_Instance<DataInterface.Objects.IDADocumentLog>();
        }

        /// <summary>
        /// Create_Instance_IDA_User_Log
        /// </summary>
        /// <returns></returns>
        public DataInterface.Objects.IDAUserLog Create_Instance_IDA_User_Log()
        {
            // Same pattern as the document log creator, with IDAUserLog as the type argument.
            return _Factory.Create_Instance<DataInterface.Objects.IDAUserLog>();
        }

        /// <summary>
        /// Create_Instance_IDA_User_Info
        /// </summary>
        /// <returns></returns>
        public DataInterface.Objects.IDAUserInfo Create_Instance_IDA_User_Info()
        {
            return _Factory.Create_Instance<DataInterface.Objects.IDAUserInfo>();
        }

        /// <summary>
        /// Create_Instance_IDA_Document_Data
        /// </summary>
        /// <param name="documentID"></param>
        /// <param name="documentData"></param>
        /// <param name="documentType"></param>
        /// <returns></returns>
        public DataInterface.Objects.IDADocumentData Create_Instance_IDA_Document_Data(long documentID, byte[] documentData, string documentType)
        {
            // This is the only object creator that forwards constructor values: the id, the raw
            // bytes and the type string, in that order. The factory receives them exactly as
            // given, including a null array or string.
            return _Factory.Create_Instance<DataInterface.Objects.IDADocumentData>(documentID, documentData, documentType);
        }

        /// <summary>
        /// Create_Instance_IDA_System_Object_Type
        /// </summary>
        /// <returns></returns>
        public DataInterface.Objects.IDASystemObjectType Create_Instance_IDA_System_Object_Type()
        {
            // Parameterless. The interface type decides what the shared factory produces.
            return _Factory.Create_Instance<DataInterface.Objects.IDASystemObjectType>();
        }

        /// <summary>
        /// Create_Instance_IDA_System_Object
        /// </summary>
        /// <returns></returns>
        public DataInterface.Objects.IDASystemObject Create_Instance_IDA_System_Object()
        {
            return _Factory.Create_Instance<DataInterface.Objects.IDASystemObject>();
        }

        /// <summary>
        /// Create_Instance_IDA_Document_Property_Type
        /// </summary>
        /// <returns></returns>
        public DataInterface.Objects.IDADocumentPropertyType Create_Instance_IDA_Document_Property_Type()
        {
            return _Factory.Create_Instance<DataInterface.Objects.IDADocumentPropertyType>();
        }

        /// <summary>
        /// Create_Instance_IDA_Document_Property_Value_And_Type
        /// </summary>
        /// <returns></returns>
        public DataInterface.Objects.IDADocumentPropertyValueAndType Create_Instance_IDA_Document_Property_Value_And_Type()
        {
            // Creates the combined value-and-type object. It is a separate interface from
            // IDADocumentPropertyValue below and is requested separately.
            return _Factory.Create_Instance<DataInterface.Objects.IDADocumentPropertyValueAndType>();
        }

        /// <summary>
        /// Create_Instance_IDA_Document_Property_Value
        /// </summary>
        /// <returns></returns>
        public DataInterface.Objects.IDADocumentPropertyValue Create_Instance_IDA_Document_Property_Value()
        {
            return _Factory.Create_Instance<DataInterface.Objects.IDADocumentPropertyValue>();
        }

        /// <summary>
        /// Create_Instance_IDA_User_Group
        /// </summary>
        /// <returns></returns>
        public DataInterface.Objects.IDAUserGroup Create_Instance_IDA_User_Group()
        {
            return _Factory.Create_Instance<DataInterface.Objects.IDAUserGroup>();
        }

        /// <summary>
        /// Create_Instance_IDA_User_Profile
        /// </summary>
        /// <returns></returns>
        public DataInterface.Objects.IDAUserProfile Create_Instance_IDA_User_Profile()
        {
            return _Factory.Create_Instance<DataInterface.Objects.IDAUserProfile>();
        }

        /// <summary>
        /// Create_Instance_IDA_User_Group_Profile
        /// </summary>
        /// <returns></returns>
        public DataInterface.Objects.IDAUserGroupProfile Create_Instance_IDA_User_Group_Profile()
        {
            // The group-profile object is a distinct type from the user profile and user group
            // creators above it.
            return _Factory.Create_Instance<DataInterface.Objects.IDAUserGroupProfile>();
        }

        /// <summary>
        /// Create_Instance_IDA_Document_Group_Node
        /// </summary>
        /// <returns></returns>
        public DataInterface.Objects.IDADocumentGroupNode Create_Instance_IDA_Document_Group_Node()
        {
            return _Factory.Create_Instance<DataInterface.Objects.IDADocumentGroupNode>();
        }

        /// <summary>
        /// Create_Instance_IDA_Document_Version_Relationship
        /// </summary>
        /// <returns></returns>
        public DataInterface.Objects.IDADocumentVersionRelationship Create_Instance_IDA_Document_Version_Relationship()
        {
            return _Factory.Create_Instance<DataInterface.Objects.IDADocumentVersionRelationship>();
        }

        /// <summary>
        /// Create_Instance_IDA_System_Information
        /// </summary>
        /// <returns></returns>
        public DataInterface.Objects.IDASystemInformation Create_Instance_IDA_System_Information()
        {
            // Like the others, this returns a new request to the factory on each call. Nothing is
            // cached in BLFactory.
            return _Factory.Create_Instance<DataInterface.Objects.IDASystemInformation>();
        }

        /// <summary>
        /// Create_Instance_IDA_Document_Group_Tree
        /// </summary>
        /// <returns></returns>
        public DataInterface.Objects.IDADocumentGroupTree Create_Instance_IDA_Document_Group_Tree()
        {
            return _Factory.Create_Instance<DataInterface.Objects.IDADocumentGroupTree>();
        }

        /// <summary>
        /// Create_Instance_IDA_Security_Access
        /// </summary>
        /// <returns></returns>
        public DataInterface.Objects.IDASecurityAccess Create_Instance_IDA_Security_Access()
        {
            // Parameterless creation of the security access object from the shared factory.
            return _Factory.Create_Instance<DataInterface.Objects.IDASecurityAccess>();
        }

        /// <summary>
        /// Create_Instance_IDA_Document_Lock
        /// </summary>
        /// <returns></returns>
        public DataInterface.Objects.IDADocumentLock Create_Instance_IDA_Document_Lock()
        {
            return _Factory.Create_Instance<DataInterface.Objects.IDADocumentLock>();
        }

        /// <summary>
        /// Create_Instance_IDA_Security_Rule
        /// </summary>
        /// <returns></returns>
        public DataInterface.Objects.IDASecurityRule Create_Instance_IDA_Security_Rule()
        {
            return _Factory.Create_Instance<DataInterface.Objects.IDASecurityRule>();
        }

        /// <summary>
        /// Create_Instance_IDA_Template
        /// </summary>
        /// <returns></returns>
        public DataInterface.Objects.IDATemplate Create_Instance_IDA_Template()
        {
            return _Factory.Create_Instance<DataInterface.Objects.IDATemplate>();
        }

        /// <summary>
        /// Create_Instance_IDA_Security_Criteria
        /// </summary>
        /// <returns></returns>
        public DataInterface.Objects.IDASearchCriteria Create_Instance_IDA_Security_Criteria()
        {
            // The type argument is IDASearchCriteria, so the object returned is a search criteria
            // instance.
            return _Factory.Create_Instance<DataInterface.Objects.IDASearchCriteria>();
        }

        /// <summary>
        /// Create_Instance_IDA_Search
        /// </summary>
        /// <returns></returns>
        public DataInterface.Objects.IDASearch Create_Instance_IDA_Search()
        {
            // The last of the parameterless creators. It requests IDASearch from the same factory
            // as all the methods above.
            return _Factory.Create_Instance<DataInterface.Objects.IDASearch>();
        }


    }

 
}
