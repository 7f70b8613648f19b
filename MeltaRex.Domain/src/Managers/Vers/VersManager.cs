/*
 * Exports either a single document or a property-value selection as VEO packages, followed by a
 * consignment manifest. GenerateVeo stages everything in a fresh temporary folder. Templates,
 * encoding templates and the certificate are copied there from the resources assembly. The file
 * and record templates get a management-history XML block built from user-log rows, and a one-row
 * CSV data file describes the item. Each VEO is built by a VEOCreator from that data file, the
 * templates folder and the certificate, and the temporary folder is removed in a finally block.
 * Because record.txt and data.txt are rewritten for every document, each template edit must happen
 * before that document's VEO is built.
 */
using ZendaRex.Helper.Csv;
using ZendaRex.Helper.Folder;
using ZendaRex.Helper.Xml;
using MeltaRex.Desktop.Resources;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SystemInfo;
using MeltaRex.Domain.Transactions;
using MeltaRex.NetTiers.Entities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using MeltaRex.Desktop.Resources.Properties;

namespace MeltaRex.Domain.Managers.Vers
{
    /// <summary>
    /// Database reads, user-log writes and system-information lookups go through _session or the
    /// NetTiers data repository provider. Staging paths are passed from method to method rather
    /// than kept in fields, so the temporary folder and its templates exist only for one
    /// GenerateVeo call.
    /// </summary>
    public class VersManager
    {
        /// <summary>
        /// Name of the certificate file written into the temporary folder. GetCertificateFilePath
        /// appends it to the folder path, and the embedded resource copied by
        /// CopyCertificateToTempFolder carries the same file name.
        /// </summary>
        private const string CertificateName = "verskey.pfx";

        /// <summary>
        /// Handed to every VEOCreator together with the certificate path.
        /// </summary>
        private const string CertificatePassword = "<certificate-password>";

        /// <summary>
        /// Format for every timestamp written here: year-month-day, a literal T, 24-hour time and
        /// the zzz UTC offset. For example, 14:05:09 in a +10:00 zone ends in T14:05:09+10:00. The
        /// quoted separators stop the culture's own date and time separators from replacing '-' and
        /// ':'.
        /// </summary>
        private const string DateTimeFormatting = "yyyy'-'MM'-'dd'T'HH':'mm':'sszzz";

        /// <summary>
        /// Extensions accepted for export, each with its leading dot and in lower case.
        /// CheckExtIsLongTermPreservation lowercases the document's extension before the lookup, so
        /// '.PDF' passes while '.jpeg' and '.tiff' are not in the list and are refused.
        /// </summary>
        private List<string> _longTermPreservationExts = 
            new List<string> {".txt", ".pdf", ".tif", ".jpg", ".jp2", ".mp4"};

        /// <summary>
        /// Session behind every user-log insert, document read and system-information cache lookup
        /// in this class.
        /// </summary>
        private SessionBase _session;

        /// <summary>
        /// Writes one user-log entry per pair: the key gives the object type and the value the
        /// object id. Every entry shares the same details text, operation type and current user id.
        /// An empty list writes nothing, and each inserter executes before the next pair is
        /// handled.
        /// </summary>
        public void SaveChangeDetailsHistoryToObjectList(List<KeyValuePair<UserLogObjectTypeEnumList, int>> list, string changeDetailsText, UserLogOperationTypeEnumList operationType)
        {
            foreach (var currentKVP in list)
            {
                var userLog = new UserLog.UserLogInserter(_session,
                    currentKVP.Value, currentKVP.Key, operationType, changeDetailsText, _session.Current_User_ID);
                userLog.Execute();
            }
        }

        /// <summary>
        /// Decides what GenerateVeo builds for a property value. FileOnly gives one file-level VEO
        /// for the selected values, RecordsOnly one record VEO per selected document, and
        /// FileAndRecords both. None builds neither but still reaches the manifest step. When the
        /// item is a Doc, this value is ignored.
        /// </summary>
        public enum VeoTypeEnum
        {
            None,
            FileOnly,
            FileAndRecords,
            RecordsOnly,
        }

        /// <summary>
        /// The type of item chooses the path. A Doc yields one record VEO; a PropValue yields a
        /// file VEO and/or record VEOs according to veoType; any other type goes straight to the
        /// manifest. The two selection lists are only read on the PropValue path. The manifest is
        /// written after the VEOs. Every exit, the early returns included, runs the finally block
        /// that deletes the temporary folder.
        /// </summary>
        public void GenerateVeo(object item, string folderOutPath, VeoTypeEnum veoType,
            List<PropValue> propertiesSelectedOnTree, List<int> documentIdsSelectedOnTree)
        {
            // All staging files created below live under this folder, and it is deleted in the
            // finally block.
            var tempFolder = FolderUtility.CreateTempFolderWithShortGuid();

            // The templates folder holds document.txt, file.txt and record.txt, with
            // encodingTemplates nested inside it. This templates folder is what every VEOCreator
            // receives.
            var templatesFolder = GetTemplatesFolder(tempFolder);
            var templatesEncodingFolder = GetTemplatesEncodingFolder(tempFolder);

            // Copies the templates whose content does not depend on the item. file.txt and
            // record.txt are copied later, once the item is known.
            CopyStaticTemplatesToTempFolder(templatesFolder, templatesEncodingFolder);

            // Resolves tempFolder\verskey.pfx and writes the embedded certificate there before any
            // VEO is built.
            var certificateFilePath = GetCertificateFilePath(tempFolder);
            CopyCertificateToTempFolder(certificateFilePath);

            //Delete the temp folder no matter what
            try
            {
                // Doc path: one record VEO for this document, identified by its own user-defined
                // property values.
                if (item is Doc)
                {
                    var docInfo = (Doc)item;

                    // An unsupported extension shows a message and ends the export here. The
                    // finally block still removes the temporary folder, but no manifest is
                    // written.
                    var extGood = CheckExtIsLongTermPreservation(docInfo);
                    if (!extGood) return;
                    // record.txt receives this document's management history, while file.txt is
                    // copied as embedded with its placeholder left unreplaced.
                    CopyRecordTemplateToTempFolder(templatesFolder, docInfo);
                    CopyFileTemplateToTempFolder(templatesFolder, null);

                    //Linux and PROV VERS Validator vary on how they can handle the formatting/parsing of the fileIdentifier,
                    //if the fileIdentifier is in the format of ([\d]+:[^,]+?)(,([\d]+:[^,]+?))*
                    //e.g. [1:Document Property Type] - [1:Document Property Value]
                    //Using the dash '-' and space ' ' verbage is fine, just don't use a comma ',' in the names!
                    string documentFileIdentifierName = string.Empty;
                    // Builds the identifier from the user-defined values ordered by property type
                    // id. With value 5 'Finance' (type 1) and value 9 'Invoices' (type 2) the loop
                    // yields '[5:Finance] - [9:Invoices] - '. The trim below removes the trailing
                    // ' - ', and the prefix then gives 'Properties: [5:Finance] - [9:Invoices]'.
                    docInfo.PropValueAndTypeUserDefined
                        .OrderBy(val => val.Property_Type_ID)
                        .ToList()
                        .ForEach(val =>
                        {
                            documentFileIdentifierName += $"[{val.Value_ID}:{val.Value_Display_Name}] - ";
                        });
                    // Guard for a document with no user-defined values: the string stays empty, so
                    // the identifier becomes just 'Properties: '.
                    if(documentFileIdentifierName.Length > 3)
                        documentFileIdentifierName = documentFileIdentifierName.Substring(0, documentFileIdentifierName.Length - 3);
                    documentFileIdentifierName = "Properties: " + documentFileIdentifierName;

                    // Copies the stored content into the temp folder, writes data.txt and builds
                    // the VEO into folderOutPath.
                    GenerateDocumentInfoVeo(docInfo, tempFolder, templatesFolder, certificateFilePath, folderOutPath, documentFileIdentifierName);

                }
                else if (item is PropValue)
                {
                    // propValues refers to the same list object as propertiesSelectedOnTree, so
                    // the in-place Reverse below also reorders the caller's list.
                    var propValues = propertiesSelectedOnTree;
                    var propValue = (PropValue)item;

                    // Mirror of the Doc path. file.txt gets the property value's history, while
                    // record.txt is copied without history here and is rewritten with each
                    // document's history in the loop further down.
                    CopyFileTemplateToTempFolder(templatesFolder, propValue);
                    CopyRecordTemplateToTempFolder(templatesFolder, null);

                    //Linux and PROV VERS Validator vary on how they can handle the formatting/parsing of the fileIdentifier,
                    //if the fileIdentifier is in the format of ([\d]+:[^,]+?)(,([\d]+:[^,]+?))*
                    //e.g. [1:Document Property Type] - [1:Document Property Value]
                    //Using the dash '-' and space ' ' verbage is fine, just don't use a comma ',' in the names!
                    string propValueName = string.Empty;
                    // Reversed in place before both names are built, so both names list the values
                    // in the opposite order to the one the tree supplied.
                    propValues.Reverse();
                    propValues.ForEach(val =>
                    {
                        // Uses display names only, giving e.g. '[Finance] - [Invoices]' after the
                        // trim. This string becomes the file VEO's title column and, through
                        // Path.GetFileName, the base of its VEO name.
                        propValueName += $"[{val.Value_Display_Name}] - ";
                    });
                    // Removes the trailing ' - '. This relies on at least one selected value,
                    // because the string must be at least three characters long for the cut.
                    propValueName = propValueName.Substring(0, propValueName.Length - 3);

                    string propFileIdentifierName = string.Empty;
                    // Same pattern with ids, giving e.g. 'Properties: [5:Finance] - [9:Invoices]'.
                    // This identifier is also given to every record VEO in the loop below, so
                    // those records carry the selected path rather than their own properties.
                    propValues.ForEach(val =>
                    {
                        propFileIdentifierName += $"[{val.Value_ID}:{val.Value_Display_Name}] - ";
                    });
                    propFileIdentifierName = propFileIdentifierName.Substring(0, propFileIdentifierName.Length - 3);
                    propFileIdentifierName = "Properties: " + propFileIdentifierName;

                    if (veoType == VeoTypeEnum.FileOnly || veoType == VeoTypeEnum.FileAndRecords)
                    {
                        // Path.GetFileName keeps only the text after the last backslash or slash
                        // in the display-name string.
                        var newFileName = tempFolder + "\\" + Path.GetFileName(propValueName);
                        // Writes data.txt with the 'f' row for the selection. Classification,
                        // sentencing and disposal columns are looked up among these selected
                        // values.
                        var dataFilePath = GenerateDataFileFromPropertyValueList(propValueName,
                            propValues, tempFolder, newFileName, propFileIdentifierName);
                        
                        // Uses the same templates folder, certificate and password as the document
                        // VEOs.
                        var fileVEOCreator = new VEOCreator(dataFilePath, templatesFolder, certificateFilePath, CertificatePassword, folderOutPath);
                        var outputFolderPath = fileVEOCreator.buildVEOs();

                        //Create VERS Log
                        var versFolderNameUserLog = new UserLog.UserLogInserter(_session, propValue.Value_ID,
                            UserLogObjectTypeEnumList.INDEX_VALUE, UserLogOperationTypeEnumList.GENERATEVERSFILEONLY, _session.Current_User_ID);
                        // The entry is logged against the clicked value with GENERATEVERSFILEONLY
                        // on INDEX_VALUE. That is exactly what
                        // GetManagementEventXmlSaveOutToVeo(PropValue) reads back, so a later
                        // export of this value lists this run as a SaveOutToVeo event.
                        versFolderNameUserLog.Execute();
                    }

                    if (veoType == VeoTypeEnum.RecordsOnly || veoType == VeoTypeEnum.FileAndRecords)
                    {
                        var manager = new BLDocumentManager(_session);
                        var ids = documentIdsSelectedOnTree;
                        // With RecordsOnly and no ids, the method returns before the manifest is
                        // written. With FileAndRecords and no ids, the loop simply does nothing
                        // and the manifest is still written.
                        if (ids.Count == 0 && veoType == VeoTypeEnum.RecordsOnly) return;
                        foreach (var currentId in ids)
                        {
                            // Each id is read through a session-bound manager before its extension
                            // is checked.
                            var docInfo = manager.Read_Document_Info_ByID(currentId);

                            var extGood = CheckExtIsLongTermPreservation(docInfo);
                            // CheckExtIsLongTermPreservation returns false on an unsupported
                            // extension, so only that document is skipped and the manifest is
                            // still written.
                            if (!extGood) continue;

                            // Must run before GenerateDocumentInfoVeo for the same id. record.txt
                            // is overwritten here with this document's history, replacing whatever
                            // the previous document left in it.
                            CopyRecordTemplateToTempFolder(templatesFolder, docInfo);

                            // data.txt in the temp folder is also overwritten for each document,
                            // so only the current document's row is present when its VEO is built.
                            GenerateDocumentInfoVeo(docInfo, tempFolder, templatesFolder, certificateFilePath,
                                folderOutPath, propFileIdentifierName);
                        }

                    }
                }
            
                //Metadata
                var corporateName = string.Empty;
                var seriesIndicator = string.Empty;
                var consignmentId = string.Empty;
                var transferNumber = string.Empty;
                var consignmentType = string.Empty;

                // Five values are read from the cached system information, each with string.Empty
                // as the second argument. The manifest's corporate name comes from the
                // ProvAgencyIdentifier key, while the data rows take theirs from ProvCorporateName
                // in GetCorporateName.
                var blsim = new BLSystemInformationManager(_session);
                var siTemp = _session.SqlDataCache
                    .GetSystemInformationByKey(EnumSystemInformationKey.ProvSeriesIdentifier, string.Empty);
                seriesIndicator = siTemp;
                siTemp = _session.SqlDataCache
                    .GetSystemInformationByKey(EnumSystemInformationKey.ProvTransferNumber, string.Empty);
                transferNumber = siTemp;
                siTemp = _session.SqlDataCache
                    .GetSystemInformationByKey(EnumSystemInformationKey.ProvConsignmentId, string.Empty);
                consignmentId = siTemp;
                siTemp = _session.SqlDataCache
                    .GetSystemInformationByKey(EnumSystemInformationKey.ProvAgencyIdentifier, string.Empty);
                corporateName = siTemp;
                siTemp = _session.SqlDataCache
                    .GetSystemInformationByKey(EnumSystemInformationKey.ProvConsignmentType, string.Empty);
                consignmentType = siTemp;



                // Reached once per call after the VEOs, whatever the item type or veoType (apart
                // from the early returns). The manifest is written into the same output folder as
                // the VEOs.
                var manifestCreator = new VeoManifest();
                manifestCreator.MakeMainifest(folderOutPath, corporateName, seriesIndicator, consignmentId, transferNumber);
                }
            catch (Exception e)
            {
                // Rethrows the caught exception unchanged. The caller sees it only after the
                // finally block has removed the temporary folder.
                throw;
            }
            finally
            {
                //Delete the directory and all of its child files and folders
                DeleteTempFolderAndFiles(tempFolder);
            }

        }

        /// <summary>
        /// Returns true when the lowercased extension, dot included, is in
        /// _longTermPreservationExts. Otherwise it shows a modal message naming the document id and
        /// returns false. The caller decides whether that ends the export (Doc path) or skips one
        /// document (record loop).
        /// </summary>
        private bool CheckExtIsLongTermPreservation(Doc docInfo)
        {
            if (!_longTermPreservationExts.Contains(docInfo.File_Extension.ToLower()))
            {
                MessageBox.Show($"The document extension '{docInfo.File_Extension}' for Document Id: { docInfo.Document_ID } is not compatible with PROV." +
                    $"{Environment.NewLine}Long term preservation types accepted are: .txt, .pdf, .tif, .jpg, .jp2, .mp4'" +
                    $"{Environment.NewLine}This document/record will be skipped.");
                return false;
            }

            return true;
        }
    
        /// <summary>
        /// Stages one document and builds its VEO: copy the stored content into the temp folder,
        /// write the 's' data row that points at that copy, then run VEOCreator. Expects record.txt
        /// to hold this document's history already.
        /// </summary>
        private void GenerateDocumentInfoVeo(Doc docInfo, string tempFolder, string templatesFolder, 
            string certificateFilePath, string folderOutPath, string fileIdentifier)
        {
            var currentDocInfo = docInfo;

            // Path.GetFileName strips any directory part of the stored original name, so the copy
            // lands directly inside tempFolder.
            var newFilePath = tempFolder + "\\" + Path.GetFileName(currentDocInfo.Original_File_Name);
            //NOTE: can't use the docs file name as it can have invalid file system characters that aren't good for directories!
            newFilePath = this.CopyFileToTempPath(currentDocInfo.Document_ID, newFilePath);
            // The path returned by the read, not the one requested, becomes column 3 of the data
            // row.
            var dataFilePath = this.GenerateDataFileFromDocumentInfo(currentDocInfo, tempFolder, newFilePath, fileIdentifier);

            var fileVEOCreator = new VEOCreator(dataFilePath, templatesFolder, certificateFilePath, CertificatePassword, folderOutPath);
            var outputFolderPath = fileVEOCreator.buildVEOs();
        }

        /// <summary>
        /// These wrappers pick the management history for each kind of item. The group-node version
        /// always yields an empty string.
        /// </summary>
        private string GetXmlBlockSubstitutionForDocumentInfo(Doc documentInfo)
        {
            return GetManagementHistoryForDocumentInfo(documentInfo);
        }

        private string GetXmlBlockSubstitutionForPropertyValue(PropValue propertyValue)
        {
            return GetManagementHistoryForPropertyValue(propertyValue);
        }

        private string DoXmlBlockSubstitutionForGroupNode(DocNode groupNode)
        {
            return GetManagementHistoryForGroupNode(groupNode);
        }

        /// <summary>
        /// Deletes the temp folder recursively. Any exception is caught and only its message is
        /// kept in a local, so a cleanup failure neither replaces the export's result nor hides its
        /// exception.
        /// </summary>
        private void DeleteTempFolderAndFiles(string tempFolder)
        {
            try
            {
                DirectoryInfo directory = new DirectoryInfo(tempFolder);
                directory.Delete(true);
            }
            catch (Exception ex)
            {
                var str = ex.Message;    
            }
        }

        /// <summary>
        /// Streams the embedded resource named by the resources root namespace plus
        /// '.VERS.certificate.verskey.pfx' into a new file. Any existing file at that path is
        /// overwritten, and the same path is returned.
        /// </summary>
        private string CopyCertificateToTempFolder(string certificateFilePath)
        {
            var assembly = Assembly.GetAssembly(typeof(Resources));
            var resourceName = ResourceGetter.RootNamespace + ".VERS.certificate.verskey.pfx";
            var resource = assembly.GetManifestResourceStream(resourceName);
            using (var fileStream = File.Create(certificateFilePath))
            {
                resource.CopyTo(fileStream);
            }
            return certificateFilePath;
        }

        /// <summary>
        /// Reads the stored content of documentId to disk inside its own transaction on the
        /// session, committed straight after the read. The returned path is what callers use from
        /// then on.
        /// </summary>
        private string CopyFileToTempPath(int documentId, string tempFilePath)
        {
            var blocalTransaction = new Transaction(_session);
            var docMan = new BLDocumentManager(blocalTransaction);

            blocalTransaction.Start_Transaction();
            UserLogOperationTypeEnumList? usrLog = null;
            usrLog = UserLogOperationTypeEnumList.GENERATEVERSFILEONLY;
            tempFilePath = docMan.Read_Document_Data_ByID_ToDisk(documentId, tempFilePath, 0);
            blocalTransaction.Commit_Transaction();

            return tempFilePath;
        }

        /// <summary>
        /// Creates tempFolder\templates when it is missing and returns its path.
        /// </summary>
        private static string GetTemplatesFolder(string tempFolder)
        {
            var templatesFolder = tempFolder + "\\templates";
            if (!Directory.Exists(templatesFolder))
                Directory.CreateDirectory(templatesFolder);
            return templatesFolder;
        }
        /// <summary>
        /// Creates tempFolder\templates\encodingTemplates; Directory.CreateDirectory also creates
        /// the templates parent when needed.
        /// </summary>
        private static string GetTemplatesEncodingFolder(string tempFolder)
        {
            var templatesEncodingFolder = tempFolder + "\\templates" + "\\encodingTemplates";
            if (!Directory.Exists(templatesEncodingFolder))
                Directory.CreateDirectory(templatesEncodingFolder);
            return templatesEncodingFolder;
        }

        /// <summary>
        /// Ensures tempFolder exists and returns tempFolder\verskey.pfx. The file itself is written
        /// separately by CopyCertificateToTempFolder.
        /// </summary>
        private static string GetCertificateFilePath(string tempFolder)
        {
            var certificateFilePath = tempFolder;
            if (!Directory.Exists(certificateFilePath))
                Directory.CreateDirectory(certificateFilePath);
            certificateFilePath = certificateFilePath + "\\" + CertificateName;
            return certificateFilePath;
        }


        /// <summary>
        /// Copies the embedded record template to templates\record.txt, overwriting any earlier
        /// copy. When documentInfo is non-null, the document's management history is then spliced
        /// in. A missing resource returns early, leaving record.txt as it was and skipping the
        /// substitution.
        /// </summary>
        private void CopyRecordTemplateToTempFolder(string templatesFolder, Doc documentInfo)
        {
            var assembly = Assembly.GetAssembly(typeof(Resources));
            var resourceName = ResourceGetter.RootNamespace + ".VERS.templates.record.txt";
            var resource = assembly.GetManifestResourceStream(resourceName);
            if (resource == null) return;
            using (var fileStream = File.Create(templatesFolder + "\\record.txt"))
            {
                resource.CopyTo(fileStream);
            }

            if (documentInfo != null)
            {
                var xmlBlock = GetXmlBlockSubstitutionForDocumentInfo(documentInfo);
                DoXmlBlockSubstitution(xmlBlock, templatesFolder + "\\record.txt");
            }

        }

        /// <summary>
        /// Same steps for templates\file.txt, with the property value's history when propertyValue
        /// is non-null. A missing resource returns before anything is written.
        /// </summary>
        private void CopyFileTemplateToTempFolder(string templatesFolder, PropValue propertyValue)
        {
            var assembly = Assembly.GetAssembly(typeof(Resources));
            var resourceName = ResourceGetter.RootNamespace + ".VERS.templates.file.txt";
            var resource = assembly.GetManifestResourceStream(resourceName);
            if (resource == null) return;
            using (var fileStream = File.Create(templatesFolder + "\\file.txt"))
            {
                resource.CopyTo(fileStream);
            }

            if (propertyValue != null)
            {
                var xmlBlock = GetXmlBlockSubstitutionForPropertyValue(propertyValue);
                DoXmlBlockSubstitution(xmlBlock, templatesFolder + "\\file.txt");
            }
        }

        /// <summary>
        /// Copies document.txt and then the twelve named encoding templates. If the document.txt
        /// resource is missing, the method returns before any encoding template is copied. A single
        /// missing encoding template is skipped and the rest are still copied.
        /// </summary>
        private void CopyStaticTemplatesToTempFolder(string templatesFolder, string templatesEncodingFolder)
        {
            var assembly = Assembly.GetAssembly(typeof(Resources));
            var resourceName = ResourceGetter.RootNamespace + ".VERS.templates.document.txt";
            var resource = assembly.GetManifestResourceStream(resourceName);
            if (resource == null) return;
            using (var fileStream = File.Create(templatesFolder + "\\document.txt"))
            {
                resource.CopyTo(fileStream);
            }

            // Creates the folder when missing; within GenerateVeo it already exists.
            if (!Directory.Exists(templatesEncodingFolder))
                Directory.CreateDirectory(templatesEncodingFolder);

            foreach (var currentFile in new[]
            { "doc.txt", "jfif.txt", "jp2.txt", "jpeg.txt", "jpg.txt", "mp4.txt", "pdf.txt", "tif.txt", "tiff.txt",
                "txt.txt", "unknown.txt", "xml.txt"})
            {
                resourceName = ResourceGetter.RootNamespace + ".VERS.templates.encodingTemplates." + currentFile;
                resource = assembly.GetManifestResourceStream(resourceName);
                if (resource == null)
                {
                    continue;
                }
                using (var fileStream = File.Create(templatesEncodingFolder + "\\" + currentFile))
                {
                    resource.CopyTo(fileStream);
                }
            }
        }

        /// <summary>
        /// Replaces every occurrence of '%% Xml block substitution 1 %%' with xmlBlock and writes
        /// the whole text back. The reader is closed before the writer opens the same path with
        /// append false, which truncates and rewrites the file. An empty history block simply
        /// removes the placeholder.
        /// </summary>
        private void DoXmlBlockSubstitution(string xmlBlock, string veoPath)
        {
            TextReader tr = new StreamReader(veoPath);
            var tempStr = tr.ReadToEnd();
            tempStr = tempStr.Replace("%% Xml block substitution 1 %%", xmlBlock);
            tr.Close();

            TextWriter sw = new StreamWriter(veoPath, false);
            sw.Write(tempStr);
            sw.Close();
        }

        /// <summary>
        /// Builds one CSV row keyed by column names '1' to '17', with 's' in column 1. The
        /// property-value and group-node rows use 'f' and fewer columns. The VEO name is the
        /// original file name without its last extension plus '.veo', so 'report.final.pdf' becomes
        /// 'report.final.veo'. The row replaces tempFolder\data.txt.
        /// </summary>
        private string GenerateDataFileFromDocumentInfo(Doc documentInfo, string tempFolder, string tempFilePath, string fileIdentifier)
        {
            var csvExport = new CsvExport();
            csvExport.AddRow();
            var veoName = Path.GetFileNameWithoutExtension(documentInfo.Original_File_Name) + ".veo";
            csvExport["1"] = "s";
            csvExport["2"] = veoName;
            csvExport["3"] = tempFilePath;
            csvExport["4"] = GetCorporateName();
            csvExport["5"] = GetTitleWords(documentInfo);
            csvExport["6"] = GetProvAgencyIdentifier();
            csvExport["7"] = GetSeriesIdentifier();
            csvExport["8"] = fileIdentifier;
            csvExport["9"] = GetVersRecordIdentifier(documentInfo);
            csvExport["10"] = GetSecurityClassification(documentInfo);
            csvExport["11"] = GetDisposalAuthorisation(documentInfo);
            csvExport["12"] = GetSentencing(documentInfo);
            csvExport["13"] = GetDisposalStatus(documentInfo);
            csvExport["14"] = GetDocumentAgent();
            csvExport["15"] = GetDocumentTitle(documentInfo);
            csvExport["16"] = GetDocumentDate(documentInfo);
            csvExport["17"] = GetDocumentSource(documentInfo);
            var dataFilePath = tempFolder + "\\data.txt";
            //Export csv data to file
            csvExport.ExportToFile(false, dataFilePath, true, "", "");

            return dataFilePath;
        }

        /// <summary>
        /// Disposal status comes from a child of the document's user-defined sentencing value. Its
        /// detail records are loaded with their source values, and the one whose source type
        /// matches the disposal-status sub-property is picked. Only 'Permanent', 'Temporary' and
        /// 'Unknown' pass through. Any other name, e.g. 'Review', and every missing step give
        /// 'Unknown'.
        /// </summary>
        private object GetDisposalStatus(Doc documentInfo)
        {
            var sentenctingProp = documentInfo.PropValueAndTypeUserDefined.Find(val =>
                val.Property_Type_System_Name == VersHelper.SentencingIndexSystemName);

            if (sentenctingProp != null)
            {
                var blDocManager = new BLDocumentManager(_session);

                var subProperty = blDocManager.Read_Document_Property_Type_BySystemName_FromCache(
                    VersHelper.DisposalStatusIndexSystemName, PropType.Static_Type_Enum.ALL,
                        PropType.EnumPropertyCategory.SubProperty);

                //Get child property by parent property
                TList<NetTiers.Entities.DocumentPropertyTypeDetailRecord> childRecords;
                DocumentPropertyTypeDetailRecord childRecord;
                // The detail-record read and the deep load of their DocumentPropertyValue children
                // share one transaction, which is committed before the loaded records are
                // searched.
                using (var transaction = NetTiers.Data.DataRepository.Provider.CreateTransaction())
                {
                    transaction.BeginTransaction();
                    childRecords = NetTiers.Data.DataRepository.Provider.DocumentPropertyTypeDetailRecordProvider.GetByParentPropertyValueId(
                        transaction, sentenctingProp.Value_ID);
                    NetTiers.Data.DataRepository.Provider.DocumentPropertyTypeDetailRecordProvider.DeepLoad(
                        transaction, childRecords, true, NetTiers.Data.DeepLoadType.IncludeChildren,
                        typeof(TList<NetTiers.Entities.DocumentPropertyValue>),
                        typeof(NetTiers.Entities.DocumentPropertyValue));
                    transaction.Commit();

                    // Find returns null when no child record has the disposal-status type, and
                    // that case falls through to the final 'Unknown'.
                    childRecord = childRecords.Find(val => val.PropertyValueIdSource.PropertyTypeId == subProperty.Type_ID);
                    if (childRecord != null)
                    {
                       if (childRecord.PropertyValueIdSource.PropertyValueDisplayName != "Permanent" &&
                            childRecord.PropertyValueIdSource.PropertyValueDisplayName != "Temporary" && 
                            childRecord.PropertyValueIdSource.PropertyValueDisplayName != "Unknown")
                            return "Unknown";
                        return childRecord.PropertyValueIdSource.PropertyValueDisplayName;
                    }
                }
            }

            return "Unknown";
        }

        /// <summary>
        /// Sentencing is the display name of the document's user-defined sentencing value itself,
        /// or 'Unknown' when the document has none.
        /// </summary>
        private object GetSentencing(Doc documentInfo)
        {
            var sentenctingProp = documentInfo.PropValueAndTypeUserDefined.Find(val =>
                val.Property_Type_System_Name == VersHelper.SentencingIndexSystemName);

            if (sentenctingProp != null)
                return sentenctingProp.Value_Display_Name;

            return "Unknown";
        }

        /// <summary>
        /// Uses the same child lookup as GetDisposalStatus but for the disposal-authorisation
        /// sub-property. The child's display name is returned without filtering its value.
        /// </summary>
        private string GetDisposalAuthorisation(Doc documentInfo)
        {
            var sentenctingProp = documentInfo.PropValueAndTypeUserDefined.Find(val =>
                val.Property_Type_System_Name == VersHelper.SentencingIndexSystemName);

            if (sentenctingProp != null)
            {
                var blDocManager = new BLDocumentManager(_session);

                var subProperty = blDocManager.Read_Document_Property_Type_BySystemName_FromCache(
                    VersHelper.DisposalAuthorisationIndexSystemName, PropType.Static_Type_Enum.ALL,
                    PropType.EnumPropertyCategory.SubProperty);

                //Get child property by parent property
                TList<NetTiers.Entities.DocumentPropertyTypeDetailRecord> childRecords;
                DocumentPropertyTypeDetailRecord childRecord;
                using (var transaction = NetTiers.Data.DataRepository.Provider.CreateTransaction())
                {
                    transaction.BeginTransaction();
                    childRecords = NetTiers.Data.DataRepository.Provider.DocumentPropertyTypeDetailRecordProvider.GetByParentPropertyValueId(
                        transaction, sentenctingProp.Value_ID);
                    NetTiers.Data.DataRepository.Provider.DocumentPropertyTypeDetailRecordProvider.DeepLoad(
                        transaction, childRecords, true, NetTiers.Data.DeepLoadType.IncludeChildren,
                        typeof(TList<NetTiers.Entities.DocumentPropertyValue>),
                        typeof(NetTiers.Entities.DocumentPropertyValue));
                    transaction.Commit();

                    childRecord = childRecords.Find(val => val.PropertyValueIdSource.PropertyTypeId == subProperty.Type_ID);
                    if (childRecord != null)
                        return childRecord.PropertyValueIdSource.PropertyValueDisplayName;
                }
            }

            return "Unknown";
        }

        /// <summary>
        /// Finds the user-defined classification value, drops exactly its first two characters,
        /// then trims. A document without one gives 'Unclassified'.
        /// </summary>
        private string GetSecurityClassification(Doc documentInfo)
        {
            var classificationProp = documentInfo.PropValueAndTypeUserDefined.Find(val =>
                val.Property_Type_System_Name == VersHelper.ClassificationIndexSystemName);

            if (classificationProp != null)
                return classificationProp.Value_Display_Name.Remove(0, 2).Trim(); // Remove the "x - " type tag in the name

            return "Unclassified";
        }

        /// <summary>
        /// List form: resolves the classification property type by system name from the cache and
        /// matches the selected values by type id. A missing type or missing value gives
        /// 'Unclassified'; otherwise the same two-character removal and trim is applied.
        /// </summary>
        private string GetSecurityClassification(List<PropValue> propertyList)
        {
            var manager = new BLDocumentManager(_session);
            var propType =
                manager.Read_Document_Property_Type_BySystemName_FromCache(VersHelper.ClassificationIndexSystemName,
                    PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.UserDefined);
            if (propType == null)
                return "Unclassified";
            var classificationProp = propertyList.Find(val => val.Property_Type_ID == propType.Type_ID);
            if (classificationProp == null)
                return "Unclassified";
            return classificationProp.Value_Display_Name.Remove(0, 2).Trim();
        }
        /// <summary>
        /// Matches the sentencing type id among the selected values and returns that value's
        /// display name, or 'Unknown' when none matches.
        /// </summary>
        private object GetSentencing(List<PropValue> propertyList)
        {
            var manager = new BLDocumentManager(_session);
            var propType =
                manager.Read_Document_Property_Type_BySystemName_FromCache(VersHelper.SentencingIndexSystemName,
                    PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.UserDefined);
            var sentencingProp = propertyList.Find(val => val.Property_Type_ID == propType.Type_ID);
            if (sentencingProp == null)
                return "Unknown";
            return sentencingProp.Value_Display_Name;
        }

        /// <summary>
        /// Builds a file-level 'f' row with eleven columns. Column 4 is the display-name path,
        /// column 7 the id-based identifier, and columns 8 to 11 are looked up among the selected
        /// values. veoName is Path.GetFileName(propValueName) plus '.veo', e.g. '[Finance] -
        /// [Invoices].veo'. The row replaces tempFolder\data.txt.
        /// </summary>
        private string GenerateDataFileFromPropertyValueList(string propValueName, List<PropValue> propValueList, string tempFolder, string tempFilePath, 
            string fileIdentifier)
        {
            var csvExport = new CsvExport();
            csvExport.AddRow();
            var veoName = Path.GetFileName(propValueName) + ".veo";
            csvExport["1"] = "f";
            csvExport["2"] = veoName;
            csvExport["3"] = GetCorporateName();
            csvExport["4"] = propValueName;
            csvExport["5"] = GetProvAgencyIdentifier();
            csvExport["6"] = GetSeriesIdentifier();
            csvExport["7"] = fileIdentifier;
            csvExport["8"] = GetSecurityClassification(propValueList);
            csvExport["9"] = GetDisposalAuthorisation(propValueList);
            csvExport["10"] = GetSentencing(propValueList);
            csvExport["11"] = GetDisposalStatus(propValueList);

            var dataFilePath = tempFolder + "\\data.txt";
            csvExport.ExportToFile(false, dataFilePath, true, "", "");

            return dataFilePath;
        }

        /// <summary>
        /// List form of GetDisposalStatus. The sentencing value is found by type id among the
        /// selected values instead of on a document; the child lookup and the
        /// Permanent/Temporary/Unknown filter are the same.
        /// </summary>
        private object GetDisposalStatus(List<PropValue> propertyList)
        {
            var manager = new BLDocumentManager(_session);
            var propType =
                manager.Read_Document_Property_Type_BySystemName_FromCache(VersHelper.SentencingIndexSystemName,
                    PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.UserDefined);
            var sentenctingProp = propertyList.Find(val => val.Property_Type_ID == propType.Type_ID);
            if (sentenctingProp != null)
            {
                propType =
                    manager.Read_Document_Property_Type_BySystemName_FromCache(VersHelper.DisposalStatusIndexSystemName,
                        PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.SubProperty);

                //Get child property by parent property
                TList<NetTiers.Entities.DocumentPropertyTypeDetailRecord> childRecords;
                DocumentPropertyTypeDetailRecord childRecord;
                using (var transaction = NetTiers.Data.DataRepository.Provider.CreateTransaction())
                {
                    transaction.BeginTransaction();
                    childRecords = NetTiers.Data.DataRepository.Provider.DocumentPropertyTypeDetailRecordProvider.GetByParentPropertyValueId(
                        transaction, sentenctingProp.Value_ID);
                    NetTiers.Data.DataRepository.Provider.DocumentPropertyTypeDetailRecordProvider.DeepLoad(
                        transaction, childRecords, true, NetTiers.Data.DeepLoadType.IncludeChildren,
                        typeof(TList<NetTiers.Entities.DocumentPropertyValue>),
                        typeof(NetTiers.Entities.DocumentPropertyValue));
                    transaction.Commit();

                    childRecord = childRecords.Find(val => val.PropertyValueIdSource.PropertyTypeId == propType.Type_ID);
                    if (childRecord != null)
                    {
                        if (childRecord.PropertyValueIdSource.PropertyValueDisplayName != "Permanent" &&
                            childRecord.PropertyValueIdSource.PropertyValueDisplayName != "Temporary" && 
                            childRecord.PropertyValueIdSource.PropertyValueDisplayName != "Unknown")
                            return "Unknown";
                        return childRecord.PropertyValueIdSource.PropertyValueDisplayName;
                    }


                }
            }
            return "Unknown";
        }

        /// <summary>
        /// List form of GetDisposalAuthorisation: sentencing is matched by type id in the
        /// selection, then the disposal-authorisation child's display name is returned, or
        /// 'Unknown'.
        /// </summary>
        private string GetDisposalAuthorisation(List<PropValue> propertyList)
        {
            var manager = new BLDocumentManager(_session);
            var propType =
                manager.Read_Document_Property_Type_BySystemName_FromCache(VersHelper.SentencingIndexSystemName,
                    PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.UserDefined);
            var sentenctingProp = propertyList.Find(val => val.Property_Type_ID == propType.Type_ID);
            if (sentenctingProp != null)
            {
                propType =
                    manager.Read_Document_Property_Type_BySystemName_FromCache(VersHelper.DisposalAuthorisationIndexSystemName,
                        PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.SubProperty);

                //Get child property by parent property
                TList<NetTiers.Entities.DocumentPropertyTypeDetailRecord> childRecords;
                DocumentPropertyTypeDetailRecord childRecord;
                using (var transaction = NetTiers.Data.DataRepository.Provider.CreateTransaction())
                {
                    transaction.BeginTransaction();
                    childRecords = NetTiers.Data.DataRepository.Provider.DocumentPropertyTypeDetailRecordProvider.GetByParentPropertyValueId(
                        transaction, sentenctingProp.Value_ID);
                    NetTiers.Data.DataRepository.Provider.DocumentPropertyTypeDetailRecordProvider.DeepLoad(
                        transaction, childRecords, true, NetTiers.Data.DeepLoadType.IncludeChildren,
                        typeof(TList<NetTiers.Entities.DocumentPropertyValue>),
                        typeof(NetTiers.Entities.DocumentPropertyValue));
                    transaction.Commit();

                    childRecord = childRecords.Find(val => val.PropertyValueIdSource.PropertyTypeId == propType.Type_ID);
                    if (childRecord != null)
                        return childRecord.PropertyValueIdSource.PropertyValueDisplayName;
                }
            }
            return "Unknown";
        }

        /// <summary>
        /// Returns 'Unclassified' for a single property value or a group node, whatever the input.
        /// </summary>
        private object GetSecurityClassification(PropValue propValue)
        {
            return "Unclassified";
        }

        private object GetSecurityClassification(DocNode groupNode)
        {
            return "Unclassified";
        }
        /// <summary>
        /// Builds a group-node 'f' row with seven columns. The node display name without its last
        /// extension names the VEO, the display name (or 'None') is the title, and the node id is
        /// the identifier.
        /// </summary>
        private string GenerateDataFileFromGroupNode(DocNode groupNode, string tempFolder, string tempFilePath)
        {
            var csvExport = new CsvExport();
            csvExport.AddRow();
            var veoName = Path.GetFileNameWithoutExtension(groupNode.Node_Display_Name) + ".veo";
            csvExport["1"] = "f";
            csvExport["2"] = veoName;
            csvExport["3"] = GetCorporateName();
            csvExport["4"] = GetTitleWords(groupNode);
            csvExport["5"] = GetProvAgencyIdentifier();
            csvExport["6"] = GetSeriesIdentifier();
            csvExport["7"] = GetFileIdentifier(groupNode);
            var dataFilePath = tempFolder + "\\data.txt";
            //Export csv data to file
            csvExport.ExportToFile(false, dataFilePath, true, "", "");

            return dataFilePath;
        }

        /// <summary>
        /// Concatenates event blocks in a fixed category order, each category ordered by log time
        /// within itself, so the result is not one chronological list. Record Created is always
        /// present; every other category adds one block per matching log row and may add none.
        /// </summary>
        private string GetManagementHistoryForDocumentInfo(Doc documentInfo)
        {
            var historyXml = string.Empty;

            historyXml += GetManagementEventXmlClassificationUpGraded(documentInfo);
            historyXml += GetManagementEventXmlClassificationDownGraded(documentInfo);
            historyXml += GetManagementEventXmlDeclassified(documentInfo);
            historyXml += GetManagementEventXmlDestroyed(documentInfo);
            historyXml += GetManagementEventXmlLocationChanged(documentInfo);
            historyXml += GetManagementEventXmlReclassified(documentInfo);
            historyXml += GetManagementEventXmlRecordModified(documentInfo);
            historyXml += GetManagementEventXmlSentenced(documentInfo);
            historyXml += GetManagementEventXmlSentenceChanged(documentInfo);
            historyXml += GetManagementEventXmlRecordCreated(documentInfo);
            historyXml += GetManagementEventXmlSaveOutToVeo(documentInfo);

            return historyXml;
        }

        /// <summary>
        /// Concatenates Created, Updated, Destroyed and SaveOutToVeo events for an INDEX_VALUE, in
        /// that order.
        /// </summary>
        private string GetManagementHistoryForPropertyValue(PropValue propertyValue)
        {
            var historyXml = string.Empty;

            historyXml += GetManagementEventXmlCreated(propertyValue);
            historyXml += GetManagementEventXmlUpdated(propertyValue);
            historyXml += GetManagementEventXmlDeleted(propertyValue);
            historyXml += GetManagementEventXmlSaveOutToVeo(propertyValue);

            return historyXml;
        }

        private string GetManagementHistoryForGroupNode(DocNode groupNode)
        {
            var historyXml = string.Empty;

            return historyXml;
        }

        /// <summary>
        /// Each event method below follows one pattern: read the user-log rows for one operation
        /// type, then emit one ManagementEvent per row with that row's Details as the description.
        /// </summary>
        private string GetManagementEventXmlSentenceChanged(Doc documentInfo)
        {
            var eventType = "Sentence Changed";
            var operationType = UserLogOperationTypeEnumList.SENTENCECHANGED;
            var userLogs = this.GetHistory(operationType, documentInfo);
            var eventXml = string.Empty;
            // Appending a StringBuilder to a string calls its ToString, so each rendered block is
            // added as text.
            foreach (var currentUserLog in userLogs)
                eventXml += CreateManagementEventXml(eventType, currentUserLog.Details);
            return eventXml;
        }

        private string GetManagementEventXmlSentenced(Doc documentInfo)
        {
            var eventType = "Sentenced";
            var operationType = UserLogOperationTypeEnumList.SENTENCED;
            var userLogs = this.GetHistory(operationType, documentInfo);
            var eventXml = string.Empty;
            foreach (var currentUserLog in userLogs)
                eventXml += CreateManagementEventXml(eventType, currentUserLog.Details);
            return eventXml;
        }

        private string GetManagementEventXmlRecordModified(Doc documentInfo)
        {
            var eventType = "Record Modified";
            var operationType = UserLogOperationTypeEnumList.MODIFY;
            var userLogs = this.GetHistory(operationType, documentInfo);
            operationType = UserLogOperationTypeEnumList.DOCUMENTPROPERTYUpdated;
            userLogs.AddRange(this.GetHistory(operationType, documentInfo));
            operationType = UserLogOperationTypeEnumList.DOCUMENTPROPERTYCreated;
            userLogs.AddRange(this.GetHistory(operationType, documentInfo));

            // The three queries (MODIFY, DOCUMENTPROPERTYUpdated, DOCUMENTPROPERTYCreated) are
            // each ordered separately, so the merged list is sorted again by LogDateTime to
            // interleave them under a single 'Record Modified' type.
            userLogs.Sort("LogDateTime ASC");
            var eventXml = string.Empty;
            foreach (var currentUserLog in userLogs)
                eventXml += CreateManagementEventXml(eventType, currentUserLog.Details);
            return eventXml;
        }

        private string GetManagementEventXmlReclassified(Doc documentInfo)
        {
            var eventType = "Reclassified";
            var operationType = UserLogOperationTypeEnumList.RECLASSIFIED;
            var userLogs = this.GetHistory(operationType, documentInfo);
            var eventXml = string.Empty;
            foreach (var currentUserLog in userLogs)
                eventXml += CreateManagementEventXml(eventType, currentUserLog.Details);
            return eventXml;
        }

        private string GetManagementEventXmlLocationChanged(Doc documentInfo)
        {
            var eventType = "Location Changed";
            var operationType = UserLogOperationTypeEnumList.MOVE;
            var userLogs = this.GetHistory(operationType, documentInfo);
            var eventXml = string.Empty;
            foreach (var currentUserLog in userLogs)
                eventXml += CreateManagementEventXml(eventType, currentUserLog.Details);
            return eventXml;
        }

        private string GetManagementEventXmlDestroyed(Doc documentInfo)
        {
            var eventType = "Destroyed";
            var operationType = UserLogOperationTypeEnumList.DESTROYED;
            var userLogs = this.GetHistory(operationType, documentInfo);
            var eventXml = string.Empty;
            foreach (var currentUserLog in userLogs)
                eventXml += CreateManagementEventXml(eventType, currentUserLog.Details);
            return eventXml;
        }

        private string GetManagementEventXmlDeclassified(Doc documentInfo)
        {
            var eventType = "Declassified";
            var operationType = UserLogOperationTypeEnumList.DECLASSIFIED;
            var userLogs = this.GetHistory(operationType, documentInfo);
            var eventXml = string.Empty;
            foreach (var currentUserLog in userLogs)
                eventXml += CreateManagementEventXml(eventType, currentUserLog.Details);
            return eventXml;
        }

        private string GetManagementEventXmlClassificationUpGraded(Doc documentInfo)
        {
            var eventType = "Classification Upgraded";
            var operationType = UserLogOperationTypeEnumList.CLASSIFICATIONUPGRADED;
            var userLogs = this.GetHistory(operationType, documentInfo);
            userLogs.Sort("LogDateTime ASC");
            var eventXml = string.Empty;
            foreach (var currentUserLog in userLogs)
                eventXml += CreateManagementEventXml(eventType, currentUserLog.Details);
            return eventXml;
        }

        private string GetManagementEventXmlClassificationDownGraded(Doc documentInfo)
        {
            var eventType = "Classification Downgraded";
            var operationType = UserLogOperationTypeEnumList.CLASSIFICATIONDOWNGRADED;
            var userLogs = this.GetHistory(operationType, documentInfo);
            userLogs.Sort("LogDateTime ASC");
            var eventXml = string.Empty;
            foreach (var currentUserLog in userLogs)
                eventXml += CreateManagementEventXml(eventType, currentUserLog.Details);
            return eventXml;
        }

        /// <summary>
        /// This is the one event not taken from the user log. It is built from the archived date
        /// and the creator's login, so each record history holds exactly one such event.
        /// </summary>
        private string GetManagementEventXmlRecordCreated(Doc documentInfo)
        {
            var mEventXml = CreateManagementEventXml("Record Created", $"Created on: {documentInfo.Date_Archived.ToString(DateTimeFormatting)}" +
                $" Created by: {documentInfo.User_Login_Name_Creator}");
            // ToString turns the builder into the string that the history concatenation expects.
            return mEventXml.ToString();
        }

        private string GetManagementEventXmlCreated(PropValue value)
        {
            var eventType = "Created";
            var operationType = UserLogOperationTypeEnumList.CREATE;
            var userLogs = this.GetHistory(operationType, value);
            var eventXml = string.Empty;
            foreach (var currentUserLog in userLogs)
                eventXml += CreateManagementEventXml(eventType, currentUserLog.Details);
            return eventXml;
        }
        /// <summary>
        /// Reads the GENERATEVERSFILEONLY rows logged against this document and reports each one as
        /// a SaveOutToVeo event.
        /// </summary>
        private string GetManagementEventXmlSaveOutToVeo(Doc value)
        {
            var eventType = "SaveOutToVeo";
            var operationType = UserLogOperationTypeEnumList.GENERATEVERSFILEONLY;
            var userLogs = this.GetHistory(operationType, value);
            var eventXml = string.Empty;
            foreach (var currentUserLog in userLogs)
                eventXml += CreateManagementEventXml(eventType, currentUserLog.Details);
            return eventXml;
        }

        private string GetManagementEventXmlUpdated(PropValue value)
        {
            var eventType = "Updated";
            var operationType = UserLogOperationTypeEnumList.UPDATE;
            var userLogs = this.GetHistory(operationType, value);
            var eventXml = string.Empty;
            foreach (var currentUserLog in userLogs)
                eventXml += CreateManagementEventXml(eventType, currentUserLog.Details);
            return eventXml;
        }

        /// <summary>
        /// Property-value deletions are read from DESTROYED rows and reported with the same
        /// 'Destroyed' event type that documents use.
        /// </summary>
        private string GetManagementEventXmlDeleted(PropValue value)
        {
            var eventType = "Destroyed";
            var operationType = UserLogOperationTypeEnumList.DESTROYED;
            var userLogs = this.GetHistory(operationType, value);
            var eventXml = string.Empty;
            foreach (var currentUserLog in userLogs)
                eventXml += CreateManagementEventXml(eventType, currentUserLog.Details);
            return eventXml;
        }
        private string GetManagementEventXmlSaveOutToVeo(PropValue value)
        {
            var eventType = "SaveOutToVeo";
            var operationType = UserLogOperationTypeEnumList.GENERATEVERSFILEONLY;
            var userLogs = this.GetHistory(operationType, value);
            var eventXml = string.Empty;
            foreach (var currentUserLog in userLogs)
                eventXml += CreateManagementEventXml(eventType, currentUserLog.Details);
            return eventXml;
        }
        /// <summary>
        /// Queries the user-log view for one DOCUMENT object and one operation type, ordered by
        /// Log_DateTime ascending, inside a short transaction. The filter is built from the id and
        /// the enum member's name. For example, document 42 with SENTENCED gives Object_Id = 42 AND
        /// Object_Type = 'DOCUMENT' AND Operation_Type = 'SENTENCED'. The query result replaces the
        /// empty list created first.
        /// </summary>
        private VList<IoViewUserLog> GetHistory(UserLogOperationTypeEnumList operationType, Doc documentInfo)
        {
            var userLogs = new VList<IoViewUserLog>();
            using (var tm = NetTiers.Data.DataRepository.Provider.CreateTransaction())
            {
                tm.BeginTransaction();
                userLogs = NetTiers.Data.DataRepository.Provider.IoViewUserLogProvider.Get(
                    tm, $"Object_Id = {documentInfo.Document_ID} AND Object_Type = 'DOCUMENT' "
                    + $"AND Operation_Type = '{operationType}'", "Log_DateTime ASC");
                tm.Commit();
            }
            return userLogs;
        }

        /// <summary>
        /// Same query with Object_Type 'INDEX_VALUE' and the property value's id.
        /// </summary>
        private VList<IoViewUserLog> GetHistory(UserLogOperationTypeEnumList operationType, PropValue value)
        {
            var userLogs = new VList<IoViewUserLog>();
            using (var tm = NetTiers.Data.DataRepository.Provider.CreateTransaction())
            {
                tm.BeginTransaction();
                userLogs = NetTiers.Data.DataRepository.Provider.IoViewUserLogProvider.Get(
                    tm, $"Object_Id = {value.Value_ID} AND Object_Type = 'INDEX_VALUE' "
                    + $"AND Operation_Type = '{operationType}'", "Log_DateTime ASC");
                tm.Commit();
            }
            return userLogs;
        }

        /// <summary>
        /// Emits one vers:ManagementEvent with naa child elements, each value on its own line
        /// between its tags. EventDateTime is DateTime.Now at export, not the time the logged
        /// action happened. Whitespace-only or empty type or description text becomes 'None'. Both
        /// texts pass through Utility.EscapeStringForXml before being placed in the markup.
        /// </summary>
        private StringBuilder CreateManagementEventXml(string eventType, string eventDescription)
        {
            eventType = Utility.EscapeStringForXml(eventType);
            eventDescription = Utility.EscapeStringForXml(eventDescription);
            var stringBuilder = new StringBuilder();
            stringBuilder.AppendLine("<vers:ManagementEvent>");
            stringBuilder.AppendLine("<naa:EventDateTime>");
            stringBuilder.AppendLine(System.DateTime.Now.ToString(DateTimeFormatting));
            stringBuilder.AppendLine("</naa:EventDateTime>");
            stringBuilder.AppendLine("<naa:EventType>");
            stringBuilder.AppendLine((string.IsNullOrWhiteSpace(eventType) ? "None" : eventType));
            stringBuilder.AppendLine("</naa:EventType>");
            stringBuilder.AppendLine("<naa:EventDescription>");
            stringBuilder.AppendLine((string.IsNullOrWhiteSpace(eventDescription) ? "None" : eventDescription));
            stringBuilder.AppendLine("</naa:EventDescription>");
            stringBuilder.AppendLine("</vers:ManagementEvent>");
            return stringBuilder;
        }

        /// <summary>
        /// Searches every property value, not only the user-defined ones, for the FileMetaData
        /// entry whose system name is 'Type'. Returns 'Unknown' when there is none.
        /// </summary>
        private string GetDocumentSource(Doc documentInfo)
        {
            var prop = documentInfo.PropValueAndTypes.Find(val =>
                val.Property_Type_Category == PropType.EnumPropertyCategory.FileMetaData && val.Property_Type_System_Name == "Type");
            if (prop == null)
                return "Unknown";
            return prop.Value_Display_Name;
        }

        /// <summary>
        /// Date_Archived in DateTimeFormatting; this is the same value the Record Created event
        /// reports.
        /// </summary>
        private string GetDocumentDate(Doc documentInfo)
        {
            return documentInfo.Date_Archived.ToString(DateTimeFormatting);
        }

        /// <summary>
        /// Identifies the exporting user from the session, so login 'user1' with id 7 ends in
        /// 'Username: [user1] User Id: [7]'.
        /// </summary>
        private string GetDocumentAgent()
        {
            return $"MeltaRex Username: [{ _session.Current_User_Login_Name }] User Id: [{ _session.Current_User_ID }]";
        }

        /// <summary>
        /// Series identifier from the cache. When no entry exists, a new SystemInfo with only its
        /// key set is created and its Information_Value is returned.
        /// </summary>
        private string GetSeriesIdentifier()
        {
            var blsim = new BLSystemInformationManager(_session);
            var siTemp = _session.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.ProvSeriesIdentifier);
            if (siTemp == null)
            {
                siTemp = new SystemInfo.SystemInfo(_session);
                siTemp.Information_Key = EnumSystemInformationKey.ProvSeriesIdentifier;
            }
            return siTemp.Information_Value;
        }

        /// <summary>
        /// Record identifier text, e.g. document 42 gives 'Document Id: 42'.
        /// </summary>
        private string GetVersRecordIdentifier(Doc documentInfo)
        {
            return "Document Id: " + documentInfo.Document_ID;
        }

        /// <summary>
        /// Id-only identifiers for each kind of item, formatted with ToString.
        /// </summary>
        private string GetFileIdentifier(Doc documentInfo)
        {
            return documentInfo.Document_ID.ToString();
        }

        private string GetFileIdentifier(PropValue propValue)
        {
            return propValue.Value_ID.ToString();
        }

        private string GetFileIdentifier(DocNode groupNode)
        {
            return groupNode.Node_ID.ToString();
        }

        /// <summary>
        /// Title words fall back to 'None' for null, empty or whitespace-only text.
        /// </summary>
        private string GetTitleWords(Doc documentInfo)
        {
            if (string.IsNullOrWhiteSpace(documentInfo.Document_Title))
                return "None";
            return documentInfo.Document_Title;
        }

        private string GetTitleWords(PropValue propValue)
        {
            if (string.IsNullOrWhiteSpace(propValue.Value_Display_Name))
                return "None";
            return propValue.Value_Display_Name;
        }
        private string GetTitleWords(DocNode groupNode)
        {
            if (string.IsNullOrWhiteSpace(groupNode.Node_Display_Name))
                return "None";
            return groupNode.Node_Display_Name;
        }
        /// <summary>
        /// Agency identifier from ProvAgencyIdentifier. GenerateVeo passes the same key's value to
        /// the manifest as the corporate name.
        /// </summary>
        private string GetProvAgencyIdentifier()
        {
            var blsim = new BLSystemInformationManager(_session);
            var siTemp = _session.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.ProvAgencyIdentifier);
            if (siTemp == null)
            {
                siTemp = new SystemInfo.SystemInfo(_session);
                siTemp.Information_Key = EnumSystemInformationKey.ProvAgencyIdentifier;
            }
            return siTemp.Information_Value;
        }

        /// <summary>
        /// Same value as GetTitleWords(Doc); the two fill separate columns, 5 and 15, of the
        /// document row.
        /// </summary>
        private string GetDocumentTitle(Doc documentInfo)
        {
            if (string.IsNullOrWhiteSpace(documentInfo.Document_Title))
                return "None";
            return documentInfo.Document_Title;
        }

        /// <summary>
        /// Corporate name for the data rows, read from the ProvCorporateName key with the same
        /// fallback as GetSeriesIdentifier.
        /// </summary>
        private string GetCorporateName()
        {
            var siTemp = _session.SqlDataCache.GetSystemInformationByKey(EnumSystemInformationKey.ProvCorporateName);
            if (siTemp == null)
            {
                siTemp = new SystemInfo.SystemInfo(_session);
                siTemp.Information_Key = EnumSystemInformationKey.ProvCorporateName;
            }
            return siTemp.Information_Value;
        }
    }
}
