using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService
{
    [GeneratedCode("System.Xml", "4.6.1064.2")]
    [Serializable]
    [XmlType(Namespace = "http://IOAPIWcfLib")]
    public enum FolderTypeEnum
    {
        MyDocuments,
        MyIndexQueue,
        DefaultFolder,
        Custom,
    }
}
