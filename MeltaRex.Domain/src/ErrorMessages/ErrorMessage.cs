/*
 * Holds one error record (details, method, operation, login name and the local time it was built)
 * and writes it out as an XML "Entry" element. The fields are set once in the constructor and only
 * read afterwards. The time is written twice: as text in Time_Format, which stops at whole
 * seconds, and as a Binary attribute that keeps the full value. ToXMLString builds the same
 * element and returns its markup.
 */
using System;
using System.Linq;
using System.Xml;

namespace MeltaRex.Domain.ErrorMessages
{
    public struct ErrorMessage
    {
        private readonly string _Error_Details;
        private readonly DateTime _Error_Time;
        private readonly string _Login_Name;
        private readonly string _Method_Name;
        private readonly string _Operation;

        public ErrorMessage(string errorDetails, string methodName, string opertion, string loginName)
        {
            // Local time, taken at construction; a default(ErrorMessage) skips the constructor and
            // has DateTime.MinValue and null strings.
            _Error_Time = DateTime.Now;
            _Error_Details = errorDetails;
            _Method_Name = methodName;
            _Operation = opertion;
            _Login_Name = loginName;
        }

        public DateTime Error_Time { get { return _Error_Time; } }
        public string Error_Details { get { return _Error_Details; } }
        public string Method_Name { get { return _Method_Name; } }
        public string Operation { get { return _Operation; } }
        public string Login_Name { get { return _Login_Name; } }

        /// <summary>
        /// This format has no fraction of a second, so two errors within the same second give the
        /// same text; the Binary attribute still tells them apart.
        /// </summary>
        public static string Time_Format { get { return "yyyy-MM-dd HH:mm:ss"; } }

        #region Xml Conversion

        public System.Xml.XmlNode ToXMLNode()
        {
            // Each call makes its own XmlDocument, which owns the returned node; to add the node
            // to another document, import it there first, because AppendChild rejects a node from
            // a different document.
            XmlDocument doc = new XmlDocument();

            XmlNode node = doc.CreateNode(System.Xml.XmlNodeType.Element, "Entry", string.Empty);

            // Cerate "Error_Time"
            XmlNode childNode = doc.CreateNode(System.Xml.XmlNodeType.Element, "Error_Time", string.Empty);
            // Add Time format attribute to node
            XmlAttribute childNodeAttribute = doc.CreateAttribute("Format");
            childNodeAttribute.Value = Domain.ErrorMessages.ErrorMessage.Time_Format;
            childNode.Attributes.Append(childNodeAttribute);
            // Add Time Binary attribute to node
            childNodeAttribute = doc.CreateAttribute("Binary");
            // ToBinary keeps the ticks and the DateTimeKind, so DateTime.FromBinary can rebuild
            // the time more exactly than the formatted text can.
            childNodeAttribute.Value = Error_Time.ToBinary().ToString();
            childNode.Attributes.Append(childNodeAttribute);

            childNode.InnerText = Error_Time.ToString(Domain.ErrorMessages.ErrorMessage.Time_Format);
            node.AppendChild(childNode);

            // Cerate "Error_Details"
            childNode = doc.CreateNode(System.Xml.XmlNodeType.Element, "Error_Details", string.Empty);
            childNode.InnerText = Error_Details;
            node.AppendChild(childNode);

            // Cerate "Method_Name"
            childNode = doc.CreateNode(System.Xml.XmlNodeType.Element, "Method_Name", string.Empty);
            childNode.InnerText = Method_Name;
            node.AppendChild(childNode);

            // Cerate "Operation"
            childNode = doc.CreateNode(System.Xml.XmlNodeType.Element, "Operation", string.Empty);
            childNode.InnerText = Operation;
            node.AppendChild(childNode);

            // Create "Login_Name"
            childNode = doc.CreateNode(System.Xml.XmlNodeType.Element, "Login_Name", string.Empty);
            childNode.InnerText = Login_Name;
            node.AppendChild(childNode);

            return node;
        }

        public string ToXMLString()
        {
            XmlNode node = this.ToXMLNode();
            // OuterXml is the Entry element with its five children and no XML declaration.
            return node.OuterXml;
        }
        #endregion Xml Conversion
    }
}
