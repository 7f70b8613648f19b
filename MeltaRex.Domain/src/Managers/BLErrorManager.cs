using System.Diagnostics;
using System.Security.AccessControl;
using System.Xml;
using MeltaRex.Domain.ErrorMessages;
using System;

namespace MeltaRex.Domain.Managers
{
    public class BLErrorManager
    {
        public static void Write_Error(string errorFilePath, string errorDetails, string methodName, string operation, string loginName, int maxError)
        {
            ErrorMessage message = new ErrorMessage(errorDetails, methodName, operation, loginName);

            Write_Error(errorFilePath, message, maxError);
        }

        public static void Write_Error(string errorFilePath, ErrorMessage message, int maxError)
        {
            try
            {
                // Check if error file path is empty and write to exe directory if needed
                if (string.IsNullOrWhiteSpace(errorFilePath))
                    errorFilePath = AppDomain.CurrentDomain.BaseDirectory + "\\error.data";

                //Open/create error file
                XmlDocument doc;

                if (System.IO.File.Exists(errorFilePath))
                {
                    //Backup error file
                    System.IO.File.Copy(errorFilePath, string.Format("{0}.back", errorFilePath), true);

                    byte[] xmlBytes = System.IO.File.ReadAllBytes(errorFilePath);
                    if ((xmlBytes == null) || (xmlBytes.Length <= 0))
                    {
                        doc = Init_Error_Document();
                        doc.DocumentElement.AppendChild(doc.ImportNode(message.ToXMLNode(), true));
                    }
                    else
                    {
                        doc = new XmlDocument();
                        doc.XmlResolver = null;
                        doc.LoadXml(BLSecurityManager.RijndaelDecryptionToString(xmlBytes));

                        XmlNodeList errNodeList = doc.DocumentElement.ChildNodes;
                        if ((errNodeList != null) && (!(errNodeList.Count < maxError)))
                            doc.DocumentElement.RemoveChild(errNodeList[0]);

                        doc.DocumentElement.AppendChild(doc.ImportNode(message.ToXMLNode(), true));
                    }
                }
                else
                {
                    if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(errorFilePath)))
                        System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(errorFilePath));
                    doc = Init_Error_Document();
                    doc.DocumentElement.AppendChild(doc.ImportNode(message.ToXMLNode(), true));
                }
#if DEBUG
                Debug.WriteLine(doc.OuterXml);

#endif

                var buf = BLSecurityManager.RijndaelEncryptionFromString(doc.OuterXml);
                System.IO.File.WriteAllBytes(errorFilePath, buf);
            }
            catch (Exception Ex)
            {

            }
          

        }

        private static XmlDocument Init_Error_Document()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", string.Empty));

            doc.AppendChild(doc.CreateElement("Errors"));

            return doc;
        }
    }
}
