using System.CodeDom.Compiler;
using System.IO;
using System.ServiceModel;

namespace MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService
{
    // The streamed file messages of AddFile and DownloadFile, and the empty replies of AddFile and UpdateFile, with the
    // members that ServiceNet20PlusClient sets and reads (UpdateFileInfo, in Reference.cs, is the third such message).
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "RemoteFileInfo", WrapperNamespace = "http://IOAPIWcfLib", IsWrapped = true)]
    public class RemoteFileInfo
    {
        [MessageHeader(Namespace = "http://IOAPIWcfLib")]
        public long CustomFolderID;

        [MessageHeader(Namespace = "http://IOAPIWcfLib")]
        public string FileName;

        [MessageHeader(Namespace = "http://IOAPIWcfLib")]
        public FolderTypeEnum FolderType;

        [MessageHeader(Namespace = "http://IOAPIWcfLib")]
        public IndexValue[] IndexValues;

        [MessageHeader(Namespace = "http://IOAPIWcfLib")]
        public long Length;

        [MessageHeader(Namespace = "http://IOAPIWcfLib")]
        public string Summary;

        [MessageHeader(Namespace = "http://IOAPIWcfLib")]
        public string Title;

        [MessageHeader(Namespace = "http://IOAPIWcfLib")]
        public SecurityToken Token;

        [MessageBodyMember(Namespace = "http://IOAPIWcfLib", Order = 0)]
        public Stream FileByteStream;
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "DownloadRequest", WrapperNamespace = "http://IOAPIWcfLib", IsWrapped = true)]
    public class DownloadRequest
    {
        [MessageBodyMember(Namespace = "http://IOAPIWcfLib", Order = 0)]
        public SecurityToken Token;

        [MessageBodyMember(Namespace = "http://IOAPIWcfLib", Order = 1)]
        public long DocumentID;
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "DownloadFileInfo", WrapperNamespace = "http://IOAPIWcfLib", IsWrapped = true)]
    public class DownloadFileInfo
    {
        [MessageHeader(Namespace = "http://IOAPIWcfLib")]
        public string FileName;

        [MessageHeader(Namespace = "http://IOAPIWcfLib")]
        public long Length;

        [MessageBodyMember(Namespace = "http://IOAPIWcfLib", Order = 0)]
        public Stream FileByteStream;
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped = false)]
    public class AddFileResponse
    {
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped = false)]
    public class UpdateFileResponse
    {
    }
}
