namespace MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://IOAPIWcfLib")]
    public enum IndexCategoryEnum {
        
        UserDefined,
        
        SelectedDocumentInfo,
        
        FileMetaData,
        
        EmailMetaData,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://IOAPIWcfLib")]
    public enum OperatorTypeEnum {
        
        GreaterThan,
        
        GreaterThanOrEqualTo,
        
        LessThan,
        
        LessThanOrEqualTo,
        
        EqualTo,
        
        NotEqualTo,
        
        Like,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://IOAPIWcfLib")]
    public enum UpdateTypeEnum {
        
        NewVersion,
        
        ReplaceCurrentVersion,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://IOAPIWcfLib", ConfigurationName="ErrorLogWebService.IServiceNet20Plus")]
    public interface IServiceNet20Plus {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/Test", ReplyAction="http://IOAPIWcfLib/IServiceBase/TestResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string Test();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetDatabases", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetDatabasesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] GetDatabases();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetUsers", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetUsersResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        User[] GetUsers(SecurityToken token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetGroups", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetGroupsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Group[] GetGroups(SecurityToken token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetGroupsByUserID", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetGroupsByUserIDResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Group[] GetGroupsByUserID(SecurityToken token, int userID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetIndexTypes", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetIndexTypesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        IndexType[] GetIndexTypes(SecurityToken token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetIndexTypesByIndexCategory", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetIndexTypesByIndexCategoryResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        IndexType[] GetIndexTypesByIndexCategory(SecurityToken token, IndexCategoryEnum filterIndexCategory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetIndexValuesByIndexTypeID", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetIndexValuesByIndexTypeIDResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        IndexValue[] GetIndexValuesByIndexTypeID(SecurityToken token, int indexTypeID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetFolderTree", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetFolderTreeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Folder[] GetFolderTree(SecurityToken token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/TestLogin", ReplyAction="http://IOAPIWcfLib/IServiceBase/TestLoginResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void TestLogin(SecurityToken token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetDocumentsByFolderID", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetDocumentsByFolderIDResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Document[] GetDocumentsByFolderID(SecurityToken token, long folderID, bool getDocumentIndexes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetDocumentByDocumentID", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetDocumentByDocumentIDResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Document GetDocumentByDocumentID(SecurityToken token, long documentID, bool getDocumentIndexes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetTopVersionDocumentByDocumentID", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetTopVersionDocumentByDocumentIDResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Document GetTopVersionDocumentByDocumentID(SecurityToken token, long documentID, bool getDocumentIndexes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/UpdateDocumentUserDefinedIndexesByDocumentID", ReplyAction="http://IOAPIWcfLib/IServiceBase/UpdateDocumentUserDefinedIndexesByDocumentIDR" +
            "esponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void UpdateDocumentUserDefinedIndexesByDocumentID(SecurityToken token, IndexValue[] indexValues, long documentID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/DeleteDocument", ReplyAction="http://IOAPIWcfLib/IServiceBase/DeleteDocumentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void DeleteDocument(SecurityToken token, long documentID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/DeleteFolder", ReplyAction="http://IOAPIWcfLib/IServiceBase/DeleteFolderResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void DeleteFolder(SecurityToken token, int folderID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetDocumentsBySearchAnywhere", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetDocumentsBySearchAnywhereResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Document[] GetDocumentsBySearchAnywhere(SecurityToken token, string searchString, int maxSearchResults, bool isAllVersions, bool useFullText, bool getDocumentIndexes, int orderByTypeId, int sortOrder, string orderByDataType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetDocumentsBySearchCriteria", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetDocumentsBySearchCriteriaResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Document[] GetDocumentsBySearchCriteria(SecurityToken token, SearchCriteria[] searchCriteria, int maxSearchResults, bool isAllVersions, bool getDocumentIndexes, int orderByTypeId, int sortOrder, string orderByDataType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/CheckFileOut", ReplyAction="http://IOAPIWcfLib/IServiceBase/CheckFileOutResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void CheckFileOut(SecurityToken token, long documentID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/CheckFileIn", ReplyAction="http://IOAPIWcfLib/IServiceBase/CheckFileInResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void CheckFileIn(SecurityToken token, long documentID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetIndexValuesByDocumentID", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetIndexValuesByDocumentIDResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        IndexValue[] GetIndexValuesByDocumentID(SecurityToken token, long documentID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetIndexValuesByDocumentIDAndIndexCategory", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetIndexValuesByDocumentIDAndIndexCategoryResponse" +
            "")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        IndexValue[] GetIndexValuesByDocumentIDAndIndexCategory(SecurityToken token, long documentID, IndexCategoryEnum indexCategoryEnum);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetFolderBySystemName", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetFolderBySystemNameResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Folder GetFolderBySystemName(SecurityToken token, string systemName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetIndexValuesByIndexTypeIdAndSearchCriteria", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetIndexValuesByIndexTypeIdAndSearchCriteriaRes" +
            "ponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        IndexValue[] GetIndexValuesByIndexTypeIdAndSearchCriteria(SecurityToken token, int indexTypeId, SearchCriteria[] searchCriteria, bool isAllVersions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceNet20Plus/AddFile", ReplyAction="http://IOAPIWcfLib/IServiceNet20Plus/AddFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AddFileResponse AddFile(RemoteFileInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceNet20Plus/UpdateFile", ReplyAction="http://IOAPIWcfLib/IServiceNet20Plus/UpdateFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UpdateFileResponse UpdateFile(UpdateFileInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceNet20Plus/DownloadFile", ReplyAction="http://IOAPIWcfLib/IServiceNet20Plus/DownloadFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DownloadFileInfo DownloadFile(DownloadRequest request);
    }
}
