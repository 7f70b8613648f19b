namespace MeltaRex.Desktop.App.Service_References.ServiceReference1 {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://IOAPIWcfLib")]
    public enum IndexCategoryEnum {
        
        /// <remarks/>
        UserDefined,
        
        /// <remarks/>
        DocumentInfo,
        
        /// <remarks/>
        FileMetaData,
        
        /// <remarks/>
        EmailMetaData,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://IOAPIWcfLib")]
    public enum OperatorTypeEnum {
        
        /// <remarks/>
        GreaterThan,
        
        /// <remarks/>
        GreaterThanOrEqualTo,
        
        /// <remarks/>
        LessThan,
        
        /// <remarks/>
        LessThanOrEqualTo,
        
        /// <remarks/>
        EqualTo,
        
        /// <remarks/>
        NotEqualTo,
        
        /// <remarks/>
        Like,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://IOAPIWcfLib")]
    public enum FolderTypeEnum {
        
        /// <remarks/>
        MyDocuments,
        
        /// <remarks/>
        MyIndexQueue,
        
        /// <remarks/>
        DefaultFolder,
        
        /// <remarks/>
        Custom,
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://IOAPIWcfLib", ConfigurationName="ServiceReference1.IServiceNet20Plus")]
    public interface IServiceNet20Plus {
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/Test", ReplyAction="http://IOAPIWcfLib/IServiceBase/TestResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        string Test();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetDatabases", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetDatabasesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        string[] GetDatabases();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetUsers", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetUsersResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        User[] GetUsers(SecurityToken token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetGroups", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetGroupsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Group[] GetGroups(SecurityToken token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetGroupsByUserID", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetGroupsByUserIDResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Group[] GetGroupsByUserID(SecurityToken token, int userID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetIndexTypes", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetIndexTypesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        IndexType[] GetIndexTypes(SecurityToken token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetIndexTypesByIndexCategory", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetIndexTypesByIndexCategoryResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        IndexType[] GetIndexTypesByIndexCategory(SecurityToken token, IndexCategoryEnum filterIndexCategory);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetIndexValuesByIndexTypeID", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetIndexValuesByIndexTypeIDResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        IndexValue[] GetIndexValuesByIndexTypeID(SecurityToken token, int indexTypeID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetFolderTree", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetFolderTreeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Folder[] GetFolderTree(SecurityToken token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/TestLogin", ReplyAction="http://IOAPIWcfLib/IServiceBase/TestLoginResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void TestLogin(SecurityToken token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetDocumentsByFolderID", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetDocumentsByFolderIDResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Document[] GetDocumentsByFolderID(SecurityToken token, long folderID, bool getDocumentIndexes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetDocumentByDocumentID", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetDocumentByDocumentIDResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Document GetDocumentByDocumentID(SecurityToken token, long documentID, bool getDocumentIndexes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetTopVersionDocumentByDocumentID", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetTopVersionDocumentByDocumentIDResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Document GetTopVersionDocumentByDocumentID(SecurityToken token, long documentID, bool getDocumentIndexes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/UpdateDocumentUserDefinedIndexesByDocumentID", ReplyAction="http://IOAPIWcfLib/IServiceBase/UpdateDocumentUserDefinedIndexesByDocumentIDResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void UpdateDocumentUserDefinedIndexesByDocumentID(SecurityToken token, IndexValue[] indexValues, long documentID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/DeleteDocument", ReplyAction="http://IOAPIWcfLib/IServiceBase/DeleteDocumentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void DeleteDocument(SecurityToken token, long documentID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/DeleteFolder", ReplyAction="http://IOAPIWcfLib/IServiceBase/DeleteFolderResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void DeleteFolder(SecurityToken token, int folderID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetDocumentsBySearchAnywhere", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetDocumentsBySearchAnywhereResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Document[] GetDocumentsBySearchAnywhere(SecurityToken token, string searchString, int maxSearchResults, bool isAllVersions, bool useFullText, bool getDocumentIndexes, int orderByTypeId, int sortOrder, string orderByDataType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetDocumentsBySearchCriteria", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetDocumentsBySearchCriteriaResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Document[] GetDocumentsBySearchCriteria(SecurityToken token, SearchCriteria[] searchCriteria, int maxSearchResults, bool isAllVersions, bool getDocumentIndexes, int orderByTypeId, int sortOrder, string orderByDataType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/CheckFileOut", ReplyAction="http://IOAPIWcfLib/IServiceBase/CheckFileOutResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void CheckFileOut(SecurityToken token, long documentID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/CheckFileIn", ReplyAction="http://IOAPIWcfLib/IServiceBase/CheckFileInResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void CheckFileIn(SecurityToken token, long documentID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetIndexValuesByDocumentID", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetIndexValuesByDocumentIDResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        IndexValue[] GetIndexValuesByDocumentID(SecurityToken token, long documentID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetIndexValuesByDocumentIDAndIndexCategory", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetIndexValuesByDocumentIDAndIndexCategoryResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        IndexValue[] GetIndexValuesByDocumentIDAndIndexCategory(SecurityToken token, long documentID, IndexCategoryEnum indexCategoryEnum);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetFolderBySystemName", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetFolderBySystemNameResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Folder GetFolderBySystemName(SecurityToken token, string systemName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceBase/GetIndexValuesByIndexTypeIdAndSearchCriteria", ReplyAction="http://IOAPIWcfLib/IServiceBase/GetIndexValuesByIndexTypeIdAndSearchCriteriaResponse" +
            "")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        IndexValue[] GetIndexValuesByIndexTypeIdAndSearchCriteria(SecurityToken token, int indexTypeId, SearchCriteria[] searchCriteria, bool isAllVersions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceNet20Plus/AddFile", ReplyAction="http://IOAPIWcfLib/IServiceNet20Plus/AddFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        AddFileResponse AddFile(RemoteFileInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceNet20Plus/UpdateFile", ReplyAction="http://IOAPIWcfLib/IServiceNet20Plus/UpdateFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        UpdateFileResponse UpdateFile(UpdateFileInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://IOAPIWcfLib/IServiceNet20Plus/DownloadFile", ReplyAction="http://IOAPIWcfLib/IServiceNet20Plus/DownloadFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DownloadFileInfo DownloadFile(DownloadRequest request);
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ServiceNet20PlusClient : System.ServiceModel.ClientBase<IServiceNet20Plus>, IServiceNet20Plus {
        
        public ServiceNet20PlusClient() {
        }
        
        public ServiceNet20PlusClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServiceNet20PlusClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceNet20PlusClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceNet20PlusClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string Test() {
            return base.Channel.Test();
        }
        
        public string[] GetDatabases() {
            return base.Channel.GetDatabases();
        }
        
        public User[] GetUsers(SecurityToken token) {
            return base.Channel.GetUsers(token);
        }
        
        public Group[] GetGroups(SecurityToken token) {
            return base.Channel.GetGroups(token);
        }
        
        public Group[] GetGroupsByUserID(SecurityToken token, int userID) {
            return base.Channel.GetGroupsByUserID(token, userID);
        }
        
        public IndexType[] GetIndexTypes(SecurityToken token) {
            return base.Channel.GetIndexTypes(token);
        }
        
        public IndexType[] GetIndexTypesByIndexCategory(SecurityToken token, IndexCategoryEnum filterIndexCategory) {
            return base.Channel.GetIndexTypesByIndexCategory(token, filterIndexCategory);
        }
        
        public IndexValue[] GetIndexValuesByIndexTypeID(SecurityToken token, int indexTypeID) {
            return base.Channel.GetIndexValuesByIndexTypeID(token, indexTypeID);
        }
        
        public Folder[] GetFolderTree(SecurityToken token) {
            return base.Channel.GetFolderTree(token);
        }
        
        public void TestLogin(SecurityToken token) {
            base.Channel.TestLogin(token);
        }
        
        public Document[] GetDocumentsByFolderID(SecurityToken token, long folderID, bool getDocumentIndexes) {
            return base.Channel.GetDocumentsByFolderID(token, folderID, getDocumentIndexes);
        }
        
        public Document GetDocumentByDocumentID(SecurityToken token, long documentID, bool getDocumentIndexes) {
            return base.Channel.GetDocumentByDocumentID(token, documentID, getDocumentIndexes);
        }
        
        public Document GetTopVersionDocumentByDocumentID(SecurityToken token, long documentID, bool getDocumentIndexes) {
            return base.Channel.GetTopVersionDocumentByDocumentID(token, documentID, getDocumentIndexes);
        }
        
        public void UpdateDocumentUserDefinedIndexesByDocumentID(SecurityToken token, IndexValue[] indexValues, long documentID) {
            base.Channel.UpdateDocumentUserDefinedIndexesByDocumentID(token, indexValues, documentID);
        }
        
        public void DeleteDocument(SecurityToken token, long documentID) {
            base.Channel.DeleteDocument(token, documentID);
        }
        
        public void DeleteFolder(SecurityToken token, int folderID) {
            base.Channel.DeleteFolder(token, folderID);
        }
        
        public Document[] GetDocumentsBySearchAnywhere(SecurityToken token, string searchString, int maxSearchResults, bool isAllVersions, bool useFullText, bool getDocumentIndexes, int orderByTypeId, int sortOrder, string orderByDataType) {
            return base.Channel.GetDocumentsBySearchAnywhere(token, searchString, maxSearchResults, isAllVersions, useFullText, getDocumentIndexes, orderByTypeId, sortOrder, orderByDataType);
        }
        
        public Document[] GetDocumentsBySearchCriteria(SecurityToken token, SearchCriteria[] searchCriteria, int maxSearchResults, bool isAllVersions, bool getDocumentIndexes, int orderByTypeId, int sortOrder, string orderByDataType) {
            return base.Channel.GetDocumentsBySearchCriteria(token, searchCriteria, maxSearchResults, isAllVersions, getDocumentIndexes, orderByTypeId, sortOrder, orderByDataType);
        }
        
        public void CheckFileOut(SecurityToken token, long documentID) {
            base.Channel.CheckFileOut(token, documentID);
        }
        
        public void CheckFileIn(SecurityToken token, long documentID) {
            base.Channel.CheckFileIn(token, documentID);
        }
        
        public IndexValue[] GetIndexValuesByDocumentID(SecurityToken token, long documentID) {
            return base.Channel.GetIndexValuesByDocumentID(token, documentID);
        }
        
        public IndexValue[] GetIndexValuesByDocumentIDAndIndexCategory(SecurityToken token, long documentID, IndexCategoryEnum indexCategoryEnum) {
            return base.Channel.GetIndexValuesByDocumentIDAndIndexCategory(token, documentID, indexCategoryEnum);
        }
        
        public Folder GetFolderBySystemName(SecurityToken token, string systemName) {
            return base.Channel.GetFolderBySystemName(token, systemName);
        }
        
        public IndexValue[] GetIndexValuesByIndexTypeIdAndSearchCriteria(SecurityToken token, int indexTypeId, SearchCriteria[] searchCriteria, bool isAllVersions) {
            return base.Channel.GetIndexValuesByIndexTypeIdAndSearchCriteria(token, indexTypeId, searchCriteria, isAllVersions);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddFileResponse IServiceNet20Plus.AddFile(RemoteFileInfo request) {
            return base.Channel.AddFile(request);
        }
        
        public void AddFile(long CustomFolderID, string FileName, FolderTypeEnum FolderType, IndexValue[] IndexValues, long Length, string Summary, string Title, SecurityToken Token, System.IO.Stream FileByteStream) {
            RemoteFileInfo inValue = new RemoteFileInfo();
            inValue.CustomFolderID = CustomFolderID;
            inValue.FileName = FileName;
            inValue.FolderType = FolderType;
            inValue.IndexValues = IndexValues;
            inValue.Length = Length;
            inValue.Summary = Summary;
            inValue.Title = Title;
            inValue.Token = Token;
            inValue.FileByteStream = FileByteStream;
            AddFileResponse retVal = ((IServiceNet20Plus)(this)).AddFile(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateFileResponse IServiceNet20Plus.UpdateFile(UpdateFileInfo request) {
            return base.Channel.UpdateFile(request);
        }
        
        public void UpdateFile(long DocumentID, string FileName, long Length, SecurityToken Token, UpdateTypeEnum updateType, System.IO.Stream FileByteStream) {
            UpdateFileInfo inValue = new UpdateFileInfo();
            inValue.DocumentID = DocumentID;
            inValue.FileName = FileName;
            inValue.Length = Length;
            inValue.Token = Token;
            inValue.updateType = updateType;
            inValue.FileByteStream = FileByteStream;
            UpdateFileResponse retVal = ((IServiceNet20Plus)(this)).UpdateFile(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DownloadFileInfo IServiceNet20Plus.DownloadFile(DownloadRequest request) {
            return base.Channel.DownloadFile(request);
        }
        
        public string DownloadFile(SecurityToken Token, long DocumentID, out long Length, out System.IO.Stream FileByteStream) {
            DownloadRequest inValue = new DownloadRequest();
            inValue.Token = Token;
            inValue.DocumentID = DocumentID;
            DownloadFileInfo retVal = ((IServiceNet20Plus)(this)).DownloadFile(inValue);
            Length = retVal.Length;
            FileByteStream = retVal.FileByteStream;
            return retVal.FileName;
        }
    }
}
