namespace MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateFileInfo", WrapperNamespace="http://IOAPIWcfLib", IsWrapped=true)]
    public class UpdateFileInfo {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://IOAPIWcfLib")]
        public long DocumentID;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://IOAPIWcfLib")]
        public string FileName;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://IOAPIWcfLib")]
        public long Length;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://IOAPIWcfLib")]
        public MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SecurityToken Token;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://IOAPIWcfLib")]
        public MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.UpdateTypeEnum updateType;
        
        [System.ServiceModel.MessageBodyMember(Namespace="http://IOAPIWcfLib", Order=0)]
        public System.IO.Stream FileByteStream;
        
        public UpdateFileInfo() {
        }
        
        public UpdateFileInfo(
                    long DocumentID, 
                    string FileName, 
                    long Length, 
                    MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SecurityToken Token, 
                    MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.UpdateTypeEnum updateType, 
                    System.IO.Stream FileByteStream) {
            this.DocumentID = DocumentID;
            this.FileName = FileName;
            this.Length = Length;
            this.Token = Token;
            this.updateType = updateType;
            this.FileByteStream = FileByteStream;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServiceNet20PlusClient : System.ServiceModel.ClientBase<MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.IServiceNet20Plus>, MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.IServiceNet20Plus {
        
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
        
        public MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.User[] GetUsers(MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SecurityToken token) {
            return base.Channel.GetUsers(token);
        }
        
        public MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.Group[] GetGroups(MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SecurityToken token) {
            return base.Channel.GetGroups(token);
        }
        
        public MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.Group[] GetGroupsByUserID(MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SecurityToken token, int userID) {
            return base.Channel.GetGroupsByUserID(token, userID);
        }
        
        public MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.IndexType[] GetIndexTypes(MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SecurityToken token) {
            return base.Channel.GetIndexTypes(token);
        }
        
        public MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.IndexType[] GetIndexTypesByIndexCategory(MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SecurityToken token, MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.IndexCategoryEnum filterIndexCategory) {
            return base.Channel.GetIndexTypesByIndexCategory(token, filterIndexCategory);
        }
        
        public MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.IndexValue[] GetIndexValuesByIndexTypeID(MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SecurityToken token, int indexTypeID) {
            return base.Channel.GetIndexValuesByIndexTypeID(token, indexTypeID);
        }
        
        public MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.Folder[] GetFolderTree(MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SecurityToken token) {
            return base.Channel.GetFolderTree(token);
        }
        
        public void TestLogin(MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SecurityToken token) {
            base.Channel.TestLogin(token);
        }
        
        public MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.Document[] GetDocumentsByFolderID(MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SecurityToken token, long folderID, bool getDocumentIndexes) {
            return base.Channel.GetDocumentsByFolderID(token, folderID, getDocumentIndexes);
        }
        
        public MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.Document GetDocumentByDocumentID(MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SecurityToken token, long documentID, bool getDocumentIndexes) {
            return base.Channel.GetDocumentByDocumentID(token, documentID, getDocumentIndexes);
        }
        
        public MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.Document GetTopVersionDocumentByDocumentID(MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SecurityToken token, long documentID, bool getDocumentIndexes) {
            return base.Channel.GetTopVersionDocumentByDocumentID(token, documentID, getDocumentIndexes);
        }
        
        public void UpdateDocumentUserDefinedIndexesByDocumentID(MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SecurityToken token, MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.IndexValue[] indexValues, long documentID) {
            base.Channel.UpdateDocumentUserDefinedIndexesByDocumentID(token, indexValues, documentID);
        }
        
        public void DeleteDocument(MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SecurityToken token, long documentID) {
            base.Channel.DeleteDocument(token, documentID);
        }
        
        public void DeleteFolder(MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SecurityToken token, int folderID) {
            base.Channel.DeleteFolder(token, folderID);
        }
        
        public MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.Document[] GetDocumentsBySearchAnywhere(MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SecurityToken token, string searchString, int maxSearchResults, bool isAllVersions, bool useFullText, bool getDocumentIndexes, int orderByTypeId, int sortOrder, string orderByDataType) {
            return base.Channel.GetDocumentsBySearchAnywhere(token, searchString, maxSearchResults, isAllVersions, useFullText, getDocumentIndexes, orderByTypeId, sortOrder, orderByDataType);
        }
        
        public MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.Document[] GetDocumentsBySearchCriteria(MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SecurityToken token, MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SearchCriteria[] searchCriteria, int maxSearchResults, bool isAllVersions, bool getDocumentIndexes, int orderByTypeId, int sortOrder, string orderByDataType) {
            return base.Channel.GetDocumentsBySearchCriteria(token, searchCriteria, maxSearchResults, isAllVersions, getDocumentIndexes, orderByTypeId, sortOrder, orderByDataType);
        }

        public void CheckFileOut(MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SecurityToken token, long documentID) {
            base.Channel.CheckFileOut(token, documentID);
        }
        
        public void CheckFileIn(MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SecurityToken token, long documentID) {
            base.Channel.CheckFileIn(token, documentID);
        }
        
        public MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.IndexValue[] GetIndexValuesByDocumentID(MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SecurityToken token, long documentID) {
            return base.Channel.GetIndexValuesByDocumentID(token, documentID);
        }
        
        public MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.IndexValue[] GetIndexValuesByDocumentIDAndIndexCategory(MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SecurityToken token, long documentID, MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.IndexCategoryEnum indexCategoryEnum) {
            return base.Channel.GetIndexValuesByDocumentIDAndIndexCategory(token, documentID, indexCategoryEnum);
        }
        
        public MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.Folder GetFolderBySystemName(MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SecurityToken token, string systemName) {
            return base.Channel.GetFolderBySystemName(token, systemName);
        }
        
        public MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.IndexValue[] GetIndexValuesByIndexTypeIdAndSearchCriteria(MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SecurityToken token, int indexTypeId, MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SearchCriteria[] searchCriteria, bool isAllVersions) {
            return base.Channel.GetIndexValuesByIndexTypeIdAndSearchCriteria(token, indexTypeId, searchCriteria, isAllVersions);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.AddFileResponse MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.IServiceNet20Plus.AddFile(MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.RemoteFileInfo request) {
            return base.Channel.AddFile(request);
        }
        
        public void AddFile(long CustomFolderID, string FileName, MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.FolderTypeEnum FolderType, MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.IndexValue[] IndexValues, long Length, string Summary, string Title, MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SecurityToken Token, System.IO.Stream FileByteStream) {
            MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.RemoteFileInfo inValue = new MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.RemoteFileInfo();
            inValue.CustomFolderID = CustomFolderID;
            inValue.FileName = FileName;
            inValue.FolderType = FolderType;
            inValue.IndexValues = IndexValues;
            inValue.Length = Length;
            inValue.Summary = Summary;
            inValue.Title = Title;
            inValue.Token = Token;
            inValue.FileByteStream = FileByteStream;
            MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.AddFileResponse retVal = ((MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.IServiceNet20Plus)(this)).AddFile(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.UpdateFileResponse MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.IServiceNet20Plus.UpdateFile(MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.UpdateFileInfo request) {
            return base.Channel.UpdateFile(request);
        }
        
        public void UpdateFile(long DocumentID, string FileName, long Length, MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SecurityToken Token, MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.UpdateTypeEnum updateType, System.IO.Stream FileByteStream) {
            MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.UpdateFileInfo inValue = new MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.UpdateFileInfo();
            inValue.DocumentID = DocumentID;
            inValue.FileName = FileName;
            inValue.Length = Length;
            inValue.Token = Token;
            inValue.updateType = updateType;
            inValue.FileByteStream = FileByteStream;
            MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.UpdateFileResponse retVal = ((MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.IServiceNet20Plus)(this)).UpdateFile(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.DownloadFileInfo MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.IServiceNet20Plus.DownloadFile(MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.DownloadRequest request) {
            return base.Channel.DownloadFile(request);
        }
        
        public string DownloadFile(MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.SecurityToken Token, long DocumentID, out long Length, out System.IO.Stream FileByteStream) {
            MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.DownloadRequest inValue = new MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.DownloadRequest();
            inValue.Token = Token;
            inValue.DocumentID = DocumentID;
            MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.DownloadFileInfo retVal = ((MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService.IServiceNet20Plus)(this)).DownloadFile(inValue);
            Length = retVal.Length;
            FileByteStream = retVal.FileByteStream;
            return retVal.FileName;
        }
    }
}
