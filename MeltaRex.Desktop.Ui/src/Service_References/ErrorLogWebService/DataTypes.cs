using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace MeltaRex.Desktop.Ui.Service_References.ErrorLogWebService
{
    // The data types of the service's contract (IServiceNet20Plus); the proxy reads none of their members.
    [GeneratedCode("System.Xml", "4.6.1064.2")]
    [Serializable]
    [XmlType(Namespace = "http://IOAPIWcfLib")]
    public class SecurityToken
    {
    }

    [GeneratedCode("System.Xml", "4.6.1064.2")]
    [Serializable]
    [XmlType(Namespace = "http://IOAPIWcfLib")]
    public class User
    {
    }

    [GeneratedCode("System.Xml", "4.6.1064.2")]
    [Serializable]
    [XmlType(Namespace = "http://IOAPIWcfLib")]
    public class Group
    {
    }

    [GeneratedCode("System.Xml", "4.6.1064.2")]
    [Serializable]
    [XmlType(Namespace = "http://IOAPIWcfLib")]
    public class IndexType
    {
    }

    [GeneratedCode("System.Xml", "4.6.1064.2")]
    [Serializable]
    [XmlType(Namespace = "http://IOAPIWcfLib")]
    public class IndexValue
    {
    }

    [GeneratedCode("System.Xml", "4.6.1064.2")]
    [Serializable]
    [XmlType(Namespace = "http://IOAPIWcfLib")]
    public class Folder
    {
    }

    [GeneratedCode("System.Xml", "4.6.1064.2")]
    [Serializable]
    [XmlType(Namespace = "http://IOAPIWcfLib")]
    public class Document
    {
    }

    [GeneratedCode("System.Xml", "4.6.1064.2")]
    [Serializable]
    [XmlType(Namespace = "http://IOAPIWcfLib")]
    public class SearchCriteria
    {
    }
}
