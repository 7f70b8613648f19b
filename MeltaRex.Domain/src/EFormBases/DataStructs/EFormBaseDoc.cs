/*
 * Treats a document as an e-form: it fills property placeholders in its HTML files and reads its
 * property values back as text, lines or flags. GetHtmlFileWithReplacedPropTypes fills
 * "IOT-REPLACE-" markers through Helper, strips any markers left over and rewrites the file in
 * place. GetHtmlFileWithAddedReadPropTypes appends hidden input fields that Helper builds for
 * "IOT-READ". The read helpers all use the first entry in PropValueAndTypes whose system name
 * matches, and return an empty result when none does.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.FilesAndFolders;
using System.IO;
using MeltaRex.Domain.Context;

namespace MeltaRex.Domain.EFormBases.DataStructs
{
    /// <summary>
    /// If Session is not null then given documentInfo must also be non-null.
    /// Expected to normally be used with a non-null Session.
    /// </summary>
    public class EFormBaseDoc : Doc
    {
        private Doc documentInfo;

        /// <summary>
        /// Passes every argument to the base constructor and also stores session in the inherited
        /// _session field, which the HTML methods hand to Helper.
        /// </summary>
        public EFormBaseDoc(SessionBase session, string originalPath, string tempPath, string groupOwner, short userId, string[] ignoreList, string title, string summary, string userLoginName)
            : base (session, originalPath, tempPath, groupOwner, userId, ignoreList, title, summary, userLoginName)
        {
            _session = session;
        }

        /// <summary>
        /// This body does not set _session itself, so the HTML methods rely on whatever the base
        /// constructor leaves there.
        /// </summary>
        public EFormBaseDoc(SessionBase session, Doc documentInfo) : base (session, documentInfo) { }


        #region Replace and add Properties

        public void GetHtmlFileWithReplacedPropTypes(string htmlPath)
        {
            string fileContentWithProps = string.Empty;
            StringBuilder newContent;
            using (StreamReader streamReader = new StreamReader(htmlPath))
            {
                fileContentWithProps = streamReader.ReadToEnd();
                streamReader.Close();
            }

            // Helper gets this document and the whole file text so it can put property values in
            // place of "IOT-REPLACE-" markers, formatting dates with the session's default format.
            newContent = Helper.ReplaceTextWithProperties(_session, this, fileContentWithProps, "IOT-REPLACE-", SessionBase.Default_Display_DateTime_Format, null);

            //Here, replace all ignored properties
            newContent = RemoveUnUsedIOTReplaceText(newContent);

            // The writer is opened without append, so the file is overwritten with the replaced
            // content.
            using (StreamWriter outfile = new StreamWriter(htmlPath))
            {
                outfile.Write(newContent.ToString());
                outfile.Close();
            }

        }

        public void GetHtmlFileWithAddedReadPropTypes(string tempFilePath, string url, List<KeyValuePair<int, string>> selectedPropValues, string userDisplayName)
        {
            string fileContentWithProps = string.Empty;
            using (StreamReader streamReader = new StreamReader(tempFilePath))
            {
                fileContentWithProps = streamReader.ReadToEnd();
                streamReader.Close();
            }

            //replace string & add fields to file content : file temporarily creates at the above stage along with "IOT-REPLACE-" prefix.
            StringBuilder newContent = Helper.GetPropertiesAsHiddenHtmlInputFields(_session, tempFilePath, this, "IOT-READ", url,
                                                                               selectedPropValues, userDisplayName);

            //update file with new fields. 
            using (StreamWriter outfile = new StreamWriter(tempFilePath, true))
            {
                // The writer was opened with append set to true, so the hidden fields are added
                // after the existing content rather than replacing it.
                outfile.Write(newContent.ToString());
                outfile.Close();
            }
        }


        /// <summary>
        /// Splitting on the prefix drops every marker; any part that starts with "[" also loses
        /// everything up to its second "]". Example: "a IOT-REPLACE-[Name][x] b" splits into "a "
        /// and "[Name][x] b", and the second becomes " b", giving "a  b".
        /// </summary>
        private static StringBuilder RemoveUnUsedIOTReplaceText(StringBuilder builder)
        {
            string temp = string.Empty;
            string[] parts = builder.ToString().Split(new string[] { "IOT-REPLACE-" }, StringSplitOptions.None);
            foreach (string part in parts)
            {
                if (!part.StartsWith("["))
                {
                    temp += part;
                }
                else
                {
                    // When there is no "]", IndexOf returns -1, so Remove(0, 0) leaves the part
                    // unchanged.
                    string half = part.Remove(0, part.IndexOf("]") + 1);
                    string another = half.Remove(0, half.IndexOf("]") + 1);
                    temp += another;
                }
            }
            return new StringBuilder(temp);
        }
        #endregion Replace and add Properties

        internal string GetTextPropResult(string propTypeName)
        {
            // The name match is exact and case-sensitive, and only the first match is used.
            PropValueAndType propVal = PropValueAndTypes.Find(val => val.Property_Type_System_Name == propTypeName);
            if (propVal == null) return string.Empty;
            // Newlines are removed outright, so "Line1\nLine2 " becomes "Line1Line2".
            return propVal.Value_Display_Name.Replace("\n", "").Trim();
        }

        internal string GetTextPropResultWithLineBreaks(string propTypeName)
        {
            PropValueAndType propVal = PropValueAndTypes.Find(val => val.Property_Type_System_Name == propTypeName);
            if (propVal == null) return string.Empty;
            return propVal.Value_Display_Name.Trim();
        }

        /// <summary>
        /// Current expected usage is of a multi-line text area where newline is the delimiter
        /// </summary>
        internal string[] GetTextPropResulAsStringLines(string propTypeName)
        {
            PropValueAndType propVal = PropValueAndTypes.Find(val => val.Property_Type_System_Name == propTypeName);
            if (propVal == null) return new string[0];
            // Splitting on '\n' alone leaves "\r" at the ends of lines from CRLF text, which the
            // per-line Trim below removes.
            string[] lines = propVal.Value_Display_Name.Trim().Split('\n');
            for(int i=0; i < lines.Length; i++)
                lines[i] = lines[i].Trim();
            return lines;
        }


        internal bool GetBoolValueFromEFormProperty(string propName)
        {
            string propAnswer = GetTextPropResult(propName);

            // ToUpper makes the match case-insensitive, so "Yes" or "checked" give true; a missing
            // property yields an empty string and therefore false.
            if (propAnswer.ToUpper() == "YES" || propAnswer.ToUpper() == "CHECKED" || propAnswer.ToUpper() == "TRUE")
                return true;

            return false;
        }

    }
}
