/*
 * Command that uploads the file at Path to the given URL through UploadFileApiCall, with no extra
 * key-value pairs.
 */
using System.Collections.Generic;
using ZendaRex.Helper.WebCaller;

namespace MeltaRex.Domain.TakeUp
{
    public class FileBeingUploadedApiCall : ZendaRex.Helper.Patterns.ICommandPattern
    {
        public UploadFileApiCall UploadFileApiCallData;
        public bool Filename { get; set; }
        public string Path { get; set; }
        readonly string _url;

        public FileBeingUploadedApiCall(string path, string url)
        {
            _url = url;
            this.Path = path;
        }

        public void Execute()
        {
            UploadFileApiCall upload = new UploadFileApiCall(_url, Path, new KeyValuePair<string, string>[] {});
            // The call is stored before it runs, so it can be inspected even if Execute throws.
            UploadFileApiCallData = upload;
            upload.Execute();
        }
    }
}
