/*
 * Static helpers that integration tests call to set up a database-backed desktop session, fill it
 * with property types, values, documents, users, groups, security rows, workflows and relational
 * chains, read the results back, and tear everything down again. Nearly every helper reads
 * DesktopContext.CurrentSession, so SetupTest, SetupTestAsUser or LoginAsUser has to run first and
 * TearDownTest last. Most writes go through a BL manager, inserter or use-case class built with
 * that session. The helper then usually reads the saved object back through a BLDocumentManager or
 * BLUserManager instead of returning the object it built. Many helpers pause after writing through
 * WaitForUiEvents, using a seconds value from the test settings such as CACHE_UPDATE_WAIT_TIME or
 * EVENT_WAIT_TIME. A few helpers write straight through the NetTiers providers or work on disk
 * folders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZendaRex.Helper.Folder;
using ZendaRex.Helper.List;
using static ZendaRex.Helper.Sql.SqlEnums;
using MeltaRex.Desktop.Resources;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.AddFiles;
using MeltaRex.Desktop.Ui.Managers.BackgroundWorker;
using MeltaRex.Desktop.Ui.Tests.Standard.Doc;
using MeltaRex.Desktop.Ui.Tests.Standard.FileCreator;
using MeltaRex.Desktop.Ui.Tests.Standard.Setup;
using MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests;
using MeltaRex.Desktop.Ui.Views.AddDoc;
using MeltaRex.Domain;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Docs.UseCases;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.FilesAndFolders;
using MeltaRex.Domain.FolderPaths;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.OpenFile;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.UseCase;
using MeltaRex.Domain.PropValues.Utility;
using MeltaRex.Domain.PropValueState;
using MeltaRex.Domain.Relational;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.SystemInfo;
using MeltaRex.Domain.UserGroup.Entities;
using MeltaRex.Domain.UserInfo;
using MeltaRex.Domain.Workflow;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using UserGroup = MeltaRex.Domain.UserGroup.Entities.UserGroup;
using UserInfo = MeltaRex.Domain.UserInfo.UserInfo;

namespace MeltaRex.Desktop.Ui.Tests.Standard
{
    /// <summary>
    /// quick tests in this class so I don't hit database limit
    /// </summary>
    public class QuickTests
    {
        /// <summary>
        /// setup the database
        /// </summary>
        public static void SetupTest()
        {
            // The new session is added to DesktopContext.Sessions before LoadSession makes it
            // current. The pause at the end waits CACHE_UPDATE_WAIT_TIME seconds before the test
            // starts reading.
            var contextManager = new TestEnvironmentV11();
            var session = contextManager.RestoreDbAndCreateSessionState();
            DesktopContext.Sessions.Add(session);
            DesktopContext.LoadSession(session);
            WaitForCacheToUpdate();
        }

        public static void SetupTestAsUser(string user)
        {
            // Same order as SetupTest, but the session is created for the given login, so every
            // later helper runs with that user's session.
            var contextManager = new TestEnvironmentV11();
            var session = contextManager.RestoreDbAndCreateSessionState(user);
            DesktopContext.Sessions.Add(session);
            DesktopContext.LoadSession(session);
            WaitForCacheToUpdate();
        }

        /// <summary>
        /// logs in as lets you test user access rights etc
        /// doesn't defragment the database, much faster
        /// </summary>
        public static void LoginAsUser(string user)
        {
            // Unlike the two setup methods, this calls LoginWithUser instead of
            // RestoreDbAndCreateSessionState, so existing rows are kept. Each call adds one more
            // session to DesktopContext.Sessions and loads it as current.
            var contextManager = new TestEnvironmentV11();
            var session = contextManager.LoginWithUser(user);
            DesktopContext.Sessions.Add(session);
            DesktopContext.LoadSession(session);
            WaitForCacheToUpdate();
        }

        /// <summary>
        /// tear down db connections etc
        /// </summary>
        public static void TearDownTest()
        {
            // kill any open files first, otherwise a windows popup will stay open when doc updater can't replace open file
            if (DesktopContext.CurrentSession != null)
            {
                // When no session is current, for example after a setup that never loaded one, the
                // loop is skipped. Otherwise the process of each opened file is killed before the
                // session is ended.
                foreach (var openFile in DesktopContext.CurrentSession.OpenFileManager.OpenedFiles)
                {
                    openFile.File_Process.Kill();
                }
            }

            // The order is LogOff, then Application.Exit, then an APP_CLOSE_WAIT pause. This gives
            // the shutdown time to finish before the next test sets up again.
            DesktopContext.LogOff();
            Application.Exit();

            var testSettings = TestSettingsBase.GetTestSettings();
            WaitForUiEvents(0, testSettings.APP_CLOSE_WAIT);
        }

        private static void WaitForCacheToUpdate()
        {
            // Private twin of the public WaitForCache; all three session setup methods end with
            // it.
            var testSettings = TestSettingsBase.GetTestSettings();
            WaitForUiEvents(0, testSettings.CACHE_UPDATE_WAIT_TIME);
        }

        /// <summary>
        /// grabs resource from the resource assembly and copies it to a temp file
        /// then we can use it in out tests by refering to the path here
        /// </summary>
        public static string SaveResoureceToDisk(string resourcePath)
        {
            // The full resource name is RootNamespace joined directly to resourcePath, with no
            // separator added. The file is named with Path.GetFileName(resourcePath), which is the
            // text after the last directory separator, or the whole string if there is none. The
            // path returned is the one SaveResourceAsFile reports.
            var fullResourcePath = ResourceGetter.RootNamespace + resourcePath;
            return ResourceGetter.SaveResourceAsFile(fullResourcePath, Path.GetFileName(resourcePath));
        }

        /// <summary>
        /// insert a checkbox proptype - used for more tests
        /// </summary>
        public static PropType InsertUserDefinedBitPropType(string systemName, string displayName)
        {
            // Same call as InsertPropType, but the data type is fixed to BIT and the category to
            // UserDefined. It also uses no link type, no prop list id, NON_STATIC and no text
            // casing.
            const PropType.PropertyDataTypeEnum dataType = PropType.PropertyDataTypeEnum.BIT;
            const string unitName = "";
            const string formatString = "";
            int? linkTypeId = null;
            short? propListId = null;
            const PropType.Static_Type_Enum staticType = PropType.Static_Type_Enum.NON_STATIC;
            const PropType.EnumPropertyCategory category = PropType.EnumPropertyCategory.UserDefined;
            const string userDefined = "";
            const TextCasingEnumList textCasing = TextCasingEnumList.NONE;
            var returnMsg = "";

            var helper = new BLDocumentManager(DesktopContext.CurrentSession);
            // The prop type from ReadOrInsertDocumentPropertyType is returned as is, with no
            // separate cache read like the sub-property helpers do.
            var propType = helper.ReadOrInsertDocumentPropertyType(systemName, displayName, unitName, dataType, linkTypeId,
                                                                   propListId, staticType, category, userDefined, textCasing, out returnMsg
                );

            return propType;
        }

        /// <summary>
        /// insert a proptype of a specific type - default to all other params
        /// </summary>
        public static PropType InsertPropType(string systemName, string displayName, PropType.PropertyDataTypeEnum dataType, PropType.EnumPropertyCategory category)
        {
            // Shared path for the text, date, float, int and workflow helpers. The caller picks
            // the data type and category. Unit, link type, prop list id, static type and casing
            // are fixed to empty, null, null, NON_STATIC and NONE.
            const string unitName = "";
            const string formatString = "";
            int? linkTypeId = null;
            short? propListId = null;
            const PropType.Static_Type_Enum staticType = PropType.Static_Type_Enum.NON_STATIC;
            const string userDefined = "";
            const TextCasingEnumList textCasing = TextCasingEnumList.NONE;
            var returnMsg = "";

            var helper = new BLDocumentManager(DesktopContext.CurrentSession);
            // returnMsg is filled through out by the manager; the method returns the prop type
            // from the same call.
            var propType = helper.ReadOrInsertDocumentPropertyType(systemName, displayName, unitName, dataType, linkTypeId,
                                                                   propListId, staticType, category, userDefined, textCasing, out returnMsg
                );

            return propType;
        }

        /// <summary>
        /// insert user defined proptype
        /// </summary>
        public static PropType InsertUserDefinedTextPropType(string systemName, string displayName)
        {
            // Text type with separate system and display names; the one-argument overload below
            // passes one name as both.
            var dataType = PropType.PropertyDataTypeEnum.TEXT;
            var category = PropType.EnumPropertyCategory.UserDefined;

            return InsertPropType(systemName, displayName, dataType, category);
        }

        public static PropType InsertUserDefinedTextPropType(string name)
        {
            return InsertPropType(name, name, PropType.PropertyDataTypeEnum.TEXT, PropType.EnumPropertyCategory.UserDefined);
        }

        public static PropType InsertUserDefinedDateTimePropType(string systemName, string displayName)
        {
            // DATETIME counterpart of the two-name text helper; the overload below uses one name
            // for both.
            var dataType = PropType.PropertyDataTypeEnum.DATETIME;
            var category = PropType.EnumPropertyCategory.UserDefined;

            return InsertPropType(systemName, displayName, dataType, category);
        }

        public static PropType InsertUserDefinedDateTimePropType(string name)
        {
            return InsertPropType(name, name, PropType.PropertyDataTypeEnum.DATETIME, PropType.EnumPropertyCategory.UserDefined);
        }

        public static PropType InsertUserDefinedFloatPropType(string name)
        {
            // FLOAT and the INT helper below take a single name, used as both system name and
            // display name.
            var dataType = PropType.PropertyDataTypeEnum.FLOAT;
            var category = PropType.EnumPropertyCategory.UserDefined;

            return InsertPropType(name, name, dataType, category);
        }

        public static PropType InsertUserDefinedIntPropType(string name)
        {
            var dataType = PropType.PropertyDataTypeEnum.INT;
            var category = PropType.EnumPropertyCategory.UserDefined;

            return InsertPropType(name, name, dataType, category);
        }

        internal static PropType InsertSubPropertyUserDefinedBitPropType(string systemName, string displayName, short parentPropTypeId)
        {
            // The sub-property variant passes parentPropTypeId in the argument slot that
            // InsertPropType fills with a null propListId, and sets the category to SubProperty.
            const PropType.PropertyDataTypeEnum dataType = PropType.PropertyDataTypeEnum.BIT;
            const string unitName = "";
            const string formatString = "";
            int? linkTypeId = null;
            const PropType.Static_Type_Enum staticType = PropType.Static_Type_Enum.NON_STATIC;
            const PropType.EnumPropertyCategory category = PropType.EnumPropertyCategory.SubProperty;
            const string userDefined = "";
            const TextCasingEnumList textCasing = TextCasingEnumList.NONE;
            var returnMsg = "";

            var helper = new BLDocumentManager(DesktopContext.CurrentSession);

            // The result of the insert call is not kept. The type is then read from the cache by
            // system name with NON_STATIC and SubProperty, so the method returns whatever the
            // cache holds at that moment.
            helper.ReadOrInsertDocumentPropertyType(systemName, displayName, unitName, dataType, linkTypeId,
                                                    parentPropTypeId, staticType, category, userDefined, textCasing, out returnMsg);
            var propType = helper.Read_Document_Property_Type_BySystemName_FromCache(systemName,
                                                                                     PropType.Static_Type_Enum.NON_STATIC,
                                                                                     PropType.EnumPropertyCategory.SubProperty);

            return propType;
        }

        internal static PropType InsertUserDefinedSubPropType(string name, short parentPropTypeId)
        {
            // One name serves as both system name and display name.
            return InsertUserDefinedSubPropType(name, name, parentPropTypeId);
        }

        internal static PropType InsertUserDefinedSubPropType(string systemName, string displayName, short parentPropTypeId)
        {
            // Text counterpart of the BIT sub-property helper, with the same parent id slot and
            // the same cache read-back afterwards.
            const PropType.PropertyDataTypeEnum dataType = PropType.PropertyDataTypeEnum.TEXT;
            const string unitName = "";
            const string formatString = "";
            int? linkTypeId = null;
            const PropType.Static_Type_Enum staticType = PropType.Static_Type_Enum.NON_STATIC;
            const PropType.EnumPropertyCategory category = PropType.EnumPropertyCategory.SubProperty;
            const string userDefined = "";
            const TextCasingEnumList textCasing = TextCasingEnumList.NONE;
            var returnMsg = "";

            var helper = new BLDocumentManager(DesktopContext.CurrentSession);

            helper.ReadOrInsertDocumentPropertyType(systemName, displayName, unitName, dataType, linkTypeId,
                                                    parentPropTypeId, staticType, category, userDefined, textCasing, out returnMsg);
            var propType = helper.Read_Document_Property_Type_BySystemName_FromCache(systemName,
                                                                                     PropType.Static_Type_Enum.NON_STATIC,
                                                                                     PropType.EnumPropertyCategory.SubProperty);

            return propType;
        }

        internal static PropValueAndType InsertPropValue(PropType propType, string text)
        {
            // The value is built by PropValueUtility (true is passed through as given) and then
            // written by PropValueInserter. The re-read is keyed on the prop type id and the
            // Value_Display_Name that PropValueUtility computed from text, not on text itself.
            var propValueAndType = PropValueUtility.GetPropValueAndType(DesktopContext.CurrentSession, propType, text, true);
            var inserter = new PropValueInserter(DesktopContext.CurrentSession, propValueAndType);
            inserter.Execute();
            // refresh it and see the new value id from traffic manager
            var manager = new BLDocumentManager(DesktopContext.CurrentSession);
            return manager.Read_Document_Property_Value_And_Type_ByDisplayName(propType.Type_ID, propValueAndType.Value_Display_Name);
        }

        internal static PropValueAndType InsertSubPropValue(int parentPropValueId, PropType propType, string text)
        {
            var helper = new BLDocumentManager((DesktopContext.CurrentSession));
            // The sub-value is saved under parentPropValueId. It is then read back with the raw
            // text as display name and false as the third argument, unlike InsertPropValue, which
            // keys on the computed display name.
            helper.SaveSubProperty(parentPropValueId, propType, text);

            return helper.Read_Document_Property_Value_And_Type_ByDisplayName(propType.Type_ID, text, false);
        }

        internal static SearchCriteria GetNotDefinfedSearchCriteria(PropType type)
        {
            // Uses ValueSearchByTypeEnum.NotDefined and sets no Value or Operator, unlike the
            // ByValue helpers below.
            return new SearchCriteria(DesktopContext.CurrentSession, type, ValueSearchByTypeEnum.NotDefined);
        }

        /// <summary>
        /// gets a simple "equals" search criteria
        /// </summary>
        public static SearchCriteria GetEqualsSearchCriteria(PropType propType, PropValue propValue)
        {
            // No Operator is set, so the criteria keep the default of SearchCriteria. The value
            // compared is the display name of propValue, not its id.
            var sc = new SearchCriteria(DesktopContext.CurrentSession, propType, ValueSearchByTypeEnum.ByValue);
            sc.Value = propValue.Value_Display_Name;
            return sc;
        }

        public static SearchCriteria GetContainsSearchCriteria(PropType propType, string text)
        {
            var sc = new SearchCriteria(DesktopContext.CurrentSession, propType, ValueSearchByTypeEnum.ByValue);
            // The ByValue helpers differ only in the operator string they set: "CONTAINS",
            // "BETWEEN", "DATE<=" or "DATE>=".
            sc.Operator = "CONTAINS";
            sc.Value = text;
            return sc;
        }

        public static SearchCriteria GetTextDateBetweenSearchCriteria(PropType propType, string textStartDate, string textDateEndDate)
        {
            var sc = new SearchCriteria(DesktopContext.CurrentSession, propType, ValueSearchByTypeEnum.ByValue);
            // For BETWEEN, the start date goes in Value and the end date in
            // TextDateSearchEndValue. Both stay text in whatever format the caller passes.
            sc.Operator = "BETWEEN";
            sc.Value = textStartDate;
            sc.TextDateSearchEndValue = textDateEndDate;
            return sc;
        }

        public static SearchCriteria GetTextDateLessThanSearchCriteria(PropType propType, string textDateBefore)
        {
            var sc = new SearchCriteria(DesktopContext.CurrentSession, propType, ValueSearchByTypeEnum.ByValue);
            // DATE<= puts textDateBefore in Value as the upper bound.
            sc.Operator = "DATE<=";
            sc.Value = textDateBefore;
            return sc;
        }

        public static SearchCriteria GetTextDateGreatThanSearchCriteria(PropType propType, string textDateStart)
        {
            var sc = new SearchCriteria(DesktopContext.CurrentSession, propType, ValueSearchByTypeEnum.ByValue);
            // DATE>= puts textDateStart in Value as the lower bound.
            sc.Operator = "DATE>=";
            sc.Value = textDateStart;
            return sc;
        }


        /// <summary>
        /// gets a pdf to insert
        /// just saves the embbeded pdf resource file to disk
        /// use it when inserting document
        /// </summary>
        public static string CreatePdfFileOnDisk()
        {
            // Each call builds a new TestPdfFileCreator and returns the path its GetPath reports.
            var creator = new TestPdfFileCreator();
            return creator.GetPath();
        }

        public static string CreateDocxFileOnDisk()
        {
            // Docx counterpart of CreatePdfFileOnDisk, using TestDocxDocInfoCreator.
            var creator = new TestDocxDocInfoCreator();
            return creator.GetPath();
        }

        public static string CreatePdfFileOnDisk(string name)
        {
            var creator = new TestPdfFileCreator();
            return creator.GetPath();
        }

        public static TestEFormMasterFileCreator CreateEFormFileOnDisk()
        {
            // Returns the creator object itself rather than a path. The Formstorm and
            // SmartInvoices helpers below do the same.
            return new TestEFormMasterFileCreator();
        }

        internal static void CreateFormstormFilesForTakeUp(int number)
        {
            // Files are written into a new temporary folder named with a short guid, then copied,
            // subfolders included, into the FormStorm take-up folder. The number argument is
            // passed straight to TestFormstormFileCreator.
            var path = FolderUtility.CreateTempFolderWithShortGuid();
            var creator = new TestFormstormFileCreator(number, path);
            creator.Run();

            FolderUtility.CopyAllFilesAndFolders(path, FolderPathsConsts.Static_Com_Files_In_FormStorm_TakeUp_Folder);
        }

        public static TestFormstormFileCreator CreateFormstormFileOnDisk()
        {
            return new TestFormstormFileCreator();
        }

        public static TestSmartInvoicesFileCreator CreateSmartInvoicesFileOnDisk()
        {
            return new TestSmartInvoicesFileCreator();
        }

        public static Domain.Docs.Entities.Doc InsertTestEFormMaster(EFormMasterFileCreatorBase creator)
        {
            // The Doc from the eForm creator is wrapped in a one-item list because
            // InsertDocsToNode takes a list.
            var doc = new TestEFormDocInfoCreator(creator).GetDoc();
            var thisDocList = new ZendaRexList<Domain.Docs.Entities.Doc>()
                              { doc };
            // The same fixed node id 16 is used by InsertPdfDoc and
            // InsertDocAsyncWithIsFinshedCheck.
            var nodeId = 16;
            const bool isUsed = false;
            var csvLine = "";
            // Both UI delegates are null, and so is the unnamed argument after them.
            // populateMgViewAfter is false and showAdvancedPropertiesEditForm is true.
            const UcAddDocView.AddDocumentsCompletedDelegate addDocumentsCompleted = null;
            const UcAddDocView.AddDocumentsUpdateUIDelegate addDocumentsUpdatedUIDelegate = null;
            var prevNumOfSearchCrit = new ZendaRexList<int>();
            const bool populateMgViewAfter = false;
            const bool showAdvancedPropertiesEditForm = true;

            IAddFileManager fileManager = DesktopContext.UiGateway.CreateAddFileManager();
            // The re-read that follows uses the Document_ID held on the same Doc object put in the
            // list. This is why the list holds that object and not a newly built one.
            fileManager.InsertDocsToNode(thisDocList, nodeId, isUsed, csvLine, addDocumentsCompleted, addDocumentsUpdatedUIDelegate,
                                         null, prevNumOfSearchCrit, populateMgViewAfter, showAdvancedPropertiesEditForm);

            var manager = new BLDocumentManager(DesktopContext.CurrentSession);
            return manager.Read_Document_Info_ByID(doc.Document_ID);
        }

        /// <summary>
        /// insert a test pdf at a pre defined node and make sure we wait to check cache is updated
        /// </summary>
        public static Domain.Docs.Entities.Doc InsertDoc_WithCacheUpdateWait()
        {
            // DocInserterTests.InsertTestPdf does the insert. This wrapper only adds the
            // parameterless WaitForUiEvents pause, which lasts EVENT_WAIT_TIME seconds.
            var doc = DocInserterTests.InsertTestPdf();

            WaitForUiEvents();
            return doc;
        }

        public static Domain.Docs.Entities.Doc InsertDoc_Async()
        {
            // No pause is added; the doc from InsertTestPdf_WithAsync is returned straight away.
            return DocInserterTests.InsertTestPdf_WithAsync();
        }

        internal static AddDocumentBackgroundWorker InsertDocAsyncWithIsFinshedCheck()
        {
            var doc = new TestPdfDocInfoCreator().GetDoc();
            var thisDocList = new ZendaRexList<Domain.Docs.Entities.Doc>()
                              { doc };
            var nodeId = 16;
            const bool isUsed = false;
            var csvLine = "";
            const UcAddDocView.AddDocumentsCompletedDelegate addDocumentsCompleted = null;
            const UcAddDocView.AddDocumentsUpdateUIDelegate addDocumentsUpdatedUIDelegate = null;
            var prevNumOfSearchCrit = new ZendaRexList<int>();
            const bool populateMgViewAfter = false;
            const bool showAdvancedPropertiesEditForm = true;

            var fileManager = DesktopContext.UiGateway.CreateAddFileManager();
            // Same arguments as InsertTestEFormMaster, but with a test pdf and
            // InsertDocsToNode_WithAsync. The background worker is returned with no wait and no
            // re-read, so the caller must judge when the insert is done.
            var asyncBackgroudWorker = fileManager.InsertDocsToNode_WithAsync(thisDocList, nodeId, isUsed, csvLine, addDocumentsCompleted, addDocumentsUpdatedUIDelegate,
                                         null, prevNumOfSearchCrit, populateMgViewAfter, showAdvancedPropertiesEditForm);

            return asyncBackgroudWorker;
        }

        /// <summary>
        /// inserts test pdf using the supplied prop values
        /// IMPORTANT! waits for cache to update
        /// </summary>
        public static Domain.Docs.Entities.Doc InsertDoc_WithCacheUpdateWait(List<PropValueAndType> propValues)
        {
            // Two steps in order: insert the pdf with the EVENT_WAIT_TIME pause, then save
            // propValues onto it through InsertPropValuesIntoDoc, which returns a fresh read.
            var doc = InsertDoc_WithCacheUpdateWait();
            return InsertPropValuesIntoDoc(doc, propValues);
        }

        /// <summary>
        /// inserts supplied prop values to the supplied doc
        /// gets the doc from the dbm again
        /// </summary>
        public static Domain.Docs.Entities.Doc InsertPropValuesIntoDoc(Domain.Docs.Entities.Doc doc, List<PropValueAndType> propValues)
        {
            // AddRange appends to the caller's own Doc object, and values already in the list are
            // not filtered. Every value is saved under the UserDefined category with null as the
            // third argument, and the Doc returned is a new read by Document_ID.
            doc.PropValueAndTypes.AddRange(propValues);
            var manager = new BLDocumentManager(DesktopContext.CurrentSession);
            manager.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.UserDefined, null);
            return manager.Read_Document_Info_ByID(doc.Document_ID);
        }

        public static Domain.Docs.Entities.Doc InsertPdfDoc()
        {
            return InsertTestPdf(16); // refers to a node used for testing
        }

        public static Domain.Docs.Entities.Doc InsertDocAtNodeId(int nodeId)
        {
            // Same as InsertPdfDoc, but on any node and followed by the EVENT_WAIT_TIME pause.
            var doc = InsertTestPdf(nodeId);

            WaitForUiEvents();
            return doc;
        }

        public static List<int> GetAllDocIds()
        {
            var documentManager = new BLDocumentManager(DesktopContext.CurrentSession);
            // Search-anywhere with empty search text and the session's date format; the other
            // positional arguments are fixed as shown. The result is the list of matching document
            // ids.
            return documentManager.Select_Document_Info_Ids_BySearchAnywhere(string.Empty, null,
                                                                                                      true, 1, 1, PropType.PropertyDataTypeEnum.TEXT,
                                                                                                      false, EnumSqlInstalled.Installed, false, false,
                                                                                                      DesktopContext.CurrentSession.DateTime_Format);
        }

        public static Domain.Docs.Entities.Doc GetDocById(int docId)
        {
            var documentManager = new BLDocumentManager(DesktopContext.CurrentSession);
            return documentManager.Read_Document_Info_ByID(docId);
        }

        public static DocNode GetNodeContainingDocId(int docId)
        {
            var documentManager = new BLDocumentManager(DesktopContext.CurrentSession);
            // Finds the node by the document it contains rather than by node id.
            return documentManager.Read_Document_Group_Node_ByDocumentID(docId);
        }

        public static DocNode GetPublicNode()
        {
            var documentManager = new BLDocumentManager(DesktopContext.CurrentSession);
            // Reads the node with the fixed id 19.
            return documentManager.Read_Document_Group_Node_ByID(19);
        }

        public static void InsertNewVersionToDocId(int docId)
        {
            // A new test pdf Doc only supplies the file for the new version through
            // InsertFromPath; it is not inserted itself. The updater takes the target docId, the
            // default buffer size, two false flags and the session's file description prop types,
            // and runs when Exectue is called.
            var pdfDoc = new TestPdfDocInfoCreator().GetDoc();
            var docUpdater = new DocUpdater_ToNewVersion(DesktopContext.CurrentSession, docId, pdfDoc, pdfDoc.InsertFromPath,
                                                         ConstsToRefactor.Default_Buffer_Size, false, false, DesktopContext.CurrentSession.File_Description_PropTypes);
            docUpdater.Exectue();
        }

        public static PropType InsertUserDefinedTextPropType_WithCacheUpdateWait(string name)
        {
            // Text type with one name for system and display name, followed by a
            // CACHE_UPDATE_WAIT_TIME pause. The date helper below does the same for DATETIME.
            var user = InsertUserDefinedTextPropType(name, name);
            var testSettings = TestSettingsBase.GetTestSettings();
            WaitForUiEvents(0, testSettings.CACHE_UPDATE_WAIT_TIME);
            return user;
        }

        public static PropType InsertUserDefinedDateTimePropType_WithCacheUpdateWait(string name)
        {
            var user = InsertUserDefinedDateTimePropType(name, name);
            var testSettings = TestSettingsBase.GetTestSettings();
            WaitForUiEvents(0, testSettings.CACHE_UPDATE_WAIT_TIME);
            return user;
        }

        /// <summary>
        /// inserts a test prop type and waits for cache to update
        /// </summary>
        public static PropType InsertPropType_WithWait()
        {
            // Fixed name "Test Prop Type", TEXT and UserDefined, followed by the cache pause.
            var propType = InsertPropType("Test Prop Type", "Test Prop Type", PropType.PropertyDataTypeEnum.TEXT, PropType.EnumPropertyCategory.UserDefined);
            var testSettings = TestSettingsBase.GetTestSettings();
            WaitForUiEvents(0, testSettings.CACHE_UPDATE_WAIT_TIME);
            return propType;
        }

        /// <summary>
        /// inserts a test prop type and waits for cache to update
        /// </summary>
        public static PropType InsertPropType_WithWait(string name, PropType.PropertyDataTypeEnum type, PropType.EnumPropertyCategory category)
        {
            // The general form that InsertWorkflowPropType and InsertUserGroupWorkflowPropType
            // call with the Workflow category.
            var propType = InsertPropType(name, name, type, category);
            var testSettings = TestSettingsBase.GetTestSettings();
            WaitForUiEvents(0, testSettings.CACHE_UPDATE_WAIT_TIME);
            return propType;
        }

        public static void AddTestDocsToFolder(int amount, string folder)
        {
            // The folder goes through Helper.CheckDirectoryExists before any move. With an amount
            // of zero or less, only that check runs.
            Helper.CheckDirectoryExists(folder, "", false);

            for (var i = 0; i < amount; i++)
            {
                // Names count from 0, so an amount of 3 gives 0.pdf, 1.pdf and 2.pdf in folder.
                // Each comes from a new pdf written to disk.
                var fileName = i + ".pdf";
                var originalPath = CreatePdfFileOnDisk(fileName);
                var pathInOtherFile = folder + "\\" + fileName;
                // File.Move throws if the destination already exists, so an earlier file of the
                // same name is deleted first. This lets the helper run repeatedly on the same
                // folder.
                if (File.Exists(pathInOtherFile))
                {
                    File.Delete(pathInOtherFile);
                }
                // The file is moved rather than copied, so the file made by CreatePdfFileOnDisk no
                // longer exists at its first path.
                File.Move(originalPath, pathInOtherFile);
            }
        }

        public static Domain.Docs.Entities.Doc InsertTestPdf(int nodeId)
        {
            return InsertTestPdf(nodeId, null);
        }

        public static Domain.Docs.Entities.Doc InsertTestPdf(int nodeId, List<PropValueAndType> propValues)
        {
            var doc = new TestPdfDocInfoCreator().GetDoc();

            // Unlike InsertPropValuesIntoDoc, propValues are attached before the insert and go in
            // with it. With null, the doc keeps only what TestPdfDocInfoCreator set.
            if (propValues != null)
                doc.AddProperties(propValues);

            var thisDocList = new ZendaRexList<Domain.Docs.Entities.Doc>()
                              { doc };
            const bool isUsed = false;
            var csvLine = "";
            const UcAddDocView.AddDocumentsCompletedDelegate addDocumentsCompleted = null;
            const UcAddDocView.AddDocumentsUpdateUIDelegate addDocumentsUpdatedUIDelegate = null;
            var prevNumOfSearchCrit = new ZendaRexList<int>();
            const bool populateMgViewAfter = false;
            const bool showAdvancedPropertiesEditForm = true;

            IAddFileManager fileManager = DesktopContext.UiGateway.CreateAddFileManager();
            // Same null delegates, empty prevNumOfSearchCrit list and flags as
            // InsertTestEFormMaster, but on the caller's node. The doc is then re-read by its
            // Document_ID.
            fileManager.InsertDocsToNode(thisDocList, nodeId, isUsed, csvLine, addDocumentsCompleted, addDocumentsUpdatedUIDelegate,
                                         null, prevNumOfSearchCrit, populateMgViewAfter, showAdvancedPropertiesEditForm);

            var manager = new BLDocumentManager(DesktopContext.CurrentSession);
            return manager.Read_Document_Info_ByID(doc.Document_ID);
        }

        public static PropValueAndType CreatePropValueAndType(string text, PropType propType)
        {
            // Only builds the value object through PropValueUtility; no inserter runs here. The
            // CACHE_UPDATE_WAIT_TIME pause follows.
            var propValueAndType = PropValueUtility.GetPropValueAndType(DesktopContext.CurrentSession, propType, text, true);

            var testSettings = TestSettingsBase.GetTestSettings();
            WaitForUiEvents(0, testSettings.CACHE_UPDATE_WAIT_TIME);
            return propValueAndType;
        }

        public static PropValueAndType InsertPropValueAndType(string text, PropType propType)
        {
            // The inserter is given text and propType directly. The re-read uses the Value_ID from
            // inserter.GetPropValue(), so Execute has to run before that read.
            var inserter = new PropValueInserter(DesktopContext.CurrentSession, text, propType);
            inserter.Execute();
            // refresh it and see the new value id from traffic manager
            var manager = new BLDocumentManager(DesktopContext.CurrentSession);
            return manager.Read_Document_Property_Value_And_Type_ById(inserter.GetPropValue().Value_ID);
        }

        public static PropType GetUserDefinedPropType(string systemName)
        {
            var manager = new BLDocumentManager(DesktopContext.CurrentSession);
            // These cache lookups differ only in category: UserDefined here, then Workflow and
            // SubProperty below, all NON_STATIC.
            var newPropType = manager.Read_Document_Property_Type_BySystemName_FromCache(systemName,
                                                                                             PropType.Static_Type_Enum.NON_STATIC,
                                                                                             PropType.EnumPropertyCategory.UserDefined);

            return newPropType;
        }

        public static PropType GetWorkflowPropType(string systemName)
        {
            var manager = new BLDocumentManager(DesktopContext.CurrentSession);
            var newPropType = manager.Read_Document_Property_Type_BySystemName_FromCache(systemName,
                                                                                             PropType.Static_Type_Enum.NON_STATIC,
                                                                                             PropType.EnumPropertyCategory.Workflow);

            return newPropType;
        }

        public static PropType GetSubPropType(string systemName)
        {
            var manager = new BLDocumentManager(DesktopContext.CurrentSession);
            var newPropType = manager.Read_Document_Property_Type_BySystemName_FromCache(systemName,
                                                                                             PropType.Static_Type_Enum.NON_STATIC,
                                                                                             PropType.EnumPropertyCategory.SubProperty);

            return newPropType;
        }

        public static PropType GetDocIdPropType()
        {
            var manager = new BLDocumentManager(DesktopContext.CurrentSession);
            // Looks up system name Document_ID in the DocumentInfo category rather than a
            // user-defined type.
            var newPropType = manager.Read_Document_Property_Type_BySystemName_FromCache("Document_ID",
                                                                                             PropType.Static_Type_Enum.NON_STATIC,
                                                                                             PropType.EnumPropertyCategory.DocumentInfo);

            return newPropType;
        }

        public static void InsertTestUser()
        {
            var manager = new BLUserManager((DesktopContext.CurrentSession));

            // User id 1 is read straight from the database. Its title, names, AD login and email
            // are replaced with fixed values and saved with Update_User_Info, passing false. An
            // existing row is edited; no new user is added.
            var user = manager.Read_User_Info_ByID_FromDb(1);
            user.Title = "Mr";
            user.First_Name = "John";
            user.Middle_Name = "Alan";
            user.Last_Name = "Smith";
            user.AdLoginName = @"examplehost\jsmith";
            user.EmailAddress = "jsmith@mail.example";
            manager.Update_User_Info(user, false);
        }

        public static UserInfo InsertUser(string username, string first, string last)
        {
            // The email, AD login and password that are not supplied become string.Empty in the
            // six-argument overload.
            return InsertUser(username, first, last, string.Empty, string.Empty, string.Empty);
        }

        public static UserInfo InsertUser(string username, string first, string last, string emailAddres)
        {
            return InsertUser(username, first, last, emailAddres, string.Empty, string.Empty);
        }

        public static UserInfo InsertUser(string username, string first, string last, string emailAddress, string adUser, string password)
        {
            var manager = new BLUserManager((DesktopContext.CurrentSession));
            var returnMsg = string.Empty;
            // Values are passed by position. The caller's first and last name, email, login name,
            // password and AD user fill their slots, the other text slots are empty, and the flags
            // are fixed as shown. The user is then re-read from the database by login.
            manager.SaveUserAndSubscribedGroups(true, false, false, null, null, string.Empty, first, string.Empty, last, emailAddress, true, username, password, adUser, true, out returnMsg);

            return manager.Read_User_Info_ByLogin_FromDb(username);
        }

        public static void DeactivateUser(string username)
        {
            var manager = new BLUserManager((DesktopContext.CurrentSession));
            // The user is found by login straight from the database. Deactivate_User also takes
            // the session, while Reactivate_User below takes only the user.
            var user = manager.Read_User_Info_ByLogin_FromDb(username);
            manager.Deactivate_User(DesktopContext.CurrentSession, user);
        }

        public static void ReactivateUser(string username)
        {
            var manager = new BLUserManager((DesktopContext.CurrentSession));
            var user = manager.Read_User_Info_ByLogin_FromDb(username);
            manager.Reactivate_User(user);
        }

        public static UserGroup InsertGroup()
        {
            // Defaults to system name TestGroup and display name Test Group; the one-name overload
            // uses the name for both.
            return InsertGroup("TestGroup", "Test Group");
        }

        public static UserGroup InsertGroup(string name)
        {
            return InsertGroup(name, name);
        }

        public static UserGroup InsertGroup(string systemName, string displayName)
        {
            var manager = new BLUserManager((DesktopContext.CurrentSession));
            // The new group is active with a fixed description, and the current login user is
            // passed to Insert_User_Group. The returned object is that same instance, not a
            // re-read as in InsertUser.
            var group = new UserGroup(DesktopContext.CurrentSession);
            group.Group_Active = true;
            group.Group_Description = "Test Group description";
            group.Group_Display_Name = displayName;
            group.Group_System_Name = systemName;
            var returnMsg = string.Empty;
            manager.Insert_User_Group(group, DesktopContext.CurrentSession.Current_Login_User, out returnMsg);
            return group;
        }

        public static UserGroup GetGroup(string systemName)
        {
            var manager = new BLUserManager((DesktopContext.CurrentSession));
            // The search covers groups in every state (ALL), so it matches active and inactive
            // groups alike. It returns the first group whose Group_System_Name equals systemName
            // exactly.
            return manager.Select_User_Group_List(UserGroup.IsActive_Enum.ALL)
                .Find(val => val.Group_System_Name == systemName);
        }

        public static void DeactivateGroup(string systemName)
        {
            var manager = new BLUserManager((DesktopContext.CurrentSession));
            // Only ACTIVE groups are searched, so a group must be active for Find to match it.
            var groups = manager.Select_User_Group_List(UserGroup.IsActive_Enum.ACTIVE);
            var group = groups.Find(val => val.Group_System_Name == systemName);
            manager.Deactivate_Group(DesktopContext.CurrentSession, group);
        }

        public static void ReactivateGroup(string systemName)
        {
            var manager = new BLUserManager((DesktopContext.CurrentSession));
            // Only inactive groups are searched, as only they can be reactivated.
            var groups = manager.Select_User_Group_List(UserGroup.IsActive_Enum.NON_ACTIVE);
            var group = groups.Find(val => val.Group_System_Name == systemName);
            manager.Reactivate_Group(group);
        }

        public static void SetupEmailComponents()
        {
            // insert test emailprofile
            var bulkEmailProfile = BulkEmailProfileService.CreateBulkEmailProfile(
                "Email profile", true, "smtp.gmail.com", "587", true, false, true,
                "john.smith@mail.example", "<password>", false, true, "john.smith@mail.example", true,
                "jsmith@mail.example", false, null, false, false, false, false,
                "", "");

            // The profile comes from CreateBulkEmailProfile with fixed server, account and flag
            // values. A separate service instance saves it in a transaction.
            var emailProfileService = new BulkEmailProfileService();
            emailProfileService.SaveWithTransaction(bulkEmailProfile);

            // insert test templates
            var body = "<body scroll=\"auto\"><p>Reported by: [User Defined].[Reported By]</p><p>eForm: [Other Headers].[eForm Url Link]</p><p>test</p></body>";
            // The HTML body mixes plain text with bracketed placeholders of the form
            // [Group].[Field], here a user-defined Reported By field and an eForm Url Link header.
            var htmlDoc = HtmlDocumentTemplateService.CreateHtmlDocumentTemplate("Html message block", body);
            var htmlTemplateService = new HtmlDocumentTemplateService();
            htmlTemplateService.SaveWithTransaction(htmlDoc);

            // insert test templates
            var template = BulkEmailTemplateService.CreateBulkEmailTemplate("Email template", "", "Subject", 1, true, 1);
            // The template gets the name Email template, an empty second argument, subject text
            // Subject and the fixed numbers shown. It is saved through
            // SaveTemplateWithTransaction, after the profile and the HTML block.
            var templateService = new BulkEmailTemplateService();
            templateService.SaveTemplateWithTransaction(template);
        }

        /// <summary>
        /// IO cloud backwards compatibility tests
        /// </summary>
        public static void SetupIoCloudEFormSettings()
        {
            // InsertTestUser runs first. A localhost web root url is then stored under
            // Web_Root_Url, and the registry helper is called with true.
            InsertTestUser();

            var manager = new BLSystemInformationManager(DesktopContext.CurrentSession);
            manager.Save_System_Information(EnumSystemInformationKey.Web_Root_Url, "http://localhost");

            CommonFunction.InstallLatestIEPreviwerCompatibilityRegistryKey(true);
        }

        public static BLFactory GetFactory()
        {
            // Each call builds a new TestEnvironmentV11 just to return its factory; no session is
            // added to DesktopContext. GetFactoryPath below works the same way.
            var contextManager = new TestEnvironmentV11();
            return contextManager.GetFactory();
        }

        public static string GetFactoryPath()
        {
            var contextManager = new TestEnvironmentV11();
            return contextManager.GetFactoryPath();
        }

        public static void InsertWorkflow(QuickWorkflow workflow)
        {
            // The inserter runs for the current user id, with true as its last argument.
            var inserter = new QuickWorkflowInserter(DesktopContext.CurrentSession, workflow, DesktopContext.CurrentSession.Current_User_ID, true);
            inserter.Execute();
        }

        public static void SaveWorkflow(Workflow workflow)
        {
            // Uses the static save on QuickWorkflowInserter, with no session passed in.
            QuickWorkflowInserter.SaveWorkflow(workflow);
        }

        public static List<PropValueAndType> GetPropValues(PropType propType)
        {
            var documentManager = new BLDocumentManager(DesktopContext.CurrentSession);
            // Returns every stored value of one prop type.
            return documentManager.Select_Document_Property_Value_And_Type_List_ByType(propType);
        }

        public static void InsertTestRelationshipPropTypes()
        {
            // Relational indexes are switched on before the types are made. The types relational
            // 1, 2 and 3 are added to the chain in that order, and InsertChain keeps that order.
            TurnOnRelational();
            var chain = new ZendaRexList<PropType>();

            var propType1 = InsertUserDefinedTextPropType("relational 1", "relational 1");
            var propType2 = InsertUserDefinedTextPropType("relational 2", "relational 2");
            var propType3 = InsertUserDefinedTextPropType("relational 3", "relational 3");

            chain.Add(propType1);
            chain.Add(propType2);
            chain.Add(propType3);

            InsertChain(chain);
        }

        public static void InsertPropValuesRelationship(List<PropValueAndType> propValues)
        {
            // One Add row is made per value, in list order. An empty list gives args with no
            // lines, and the adder still runs once.
            var inputLines = new List<RelationalInputLine>();
            foreach (var propValueAndType in propValues)
            {
                var input = new RelationalInputLine(DesktopContext.CurrentSession, PropValueState.RowMode.Add, propValueAndType);
                inputLines.Add(input);
            }

            // All rows go to a single RelationshipAdder run, with BUILD_RELATIONSHIPS as the
            // source and null as the second argument.
            var args = new RelationalInputArgs(DesktopContext.CurrentSession, null, inputLines, RelationalEventSourceEnum.BUILD_RELATIONSHIPS);
            var inserter = new RelationshipAdder(DesktopContext.CurrentSession, args);
            inserter.Execute();
        }

        internal static void InsertChain(List<PropType> propTypes)
        {
            // too complicated at the domain layer to add a chain so do the hack low level
            var chain = DocumentPropertyTypeRelationshipChainService.CreateDocumentPropertyTypeRelationshipChain(string.Empty);
            // The chain row is written straight through the NetTiers provider. Its Id is read
            // afterwards to link each relationship, so this insert has to come first.
            DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentPropertyTypeRelationshipChainProvider.Insert(chain);

            // setup relationship, order saved as default
            foreach (var propType in propTypes)
            {
                // One relationship row per prop type, tied to chain.Id and to the type's Type_ID,
                // inserted in list order.
                var relationship = DocumentPropertyTypeRelationshipService.CreateDocumentPropertyTypeRelationship(chain.Id, propType.Type_ID);
                DesktopContextBase.CurrentDbConn.GetNetTiersProvider().DocumentPropertyTypeRelationshipProvider.Insert(relationship);
            }
        }

        /// <summary>
        /// insert a test security node for the root node
        /// </summary>
        public static SecurityAccess InsertSecurity(SecurityAccess.Object_Type_Enum type)
        {
            // give access to the root
            var security = new SecurityAccess(DesktopContext.CurrentSession);
            // Both masks get the same value, 100. The entity is user 1 and the object id is 1,
            // with the object type chosen by the caller.
            var securityManager = new BLSecurityManager(DesktopContext.CurrentSession);
            security.Bit_Access_Mask = 100;
            security.Bit_Is_Set_Access_Mask = 100;
            security.Entity_ID = 1;
            security.Entity_Type = SecurityAccess.Entity_Type_Enum.USER;
            security.Object_ID = 1;
            security.Object_Type = type;
            securityManager.Save_Security_Access(security);
            return security;
        }

        public static SecurityAccess InsertPropTypeSecurity(PropType t1, long bitAccess)
        {
            // Grants to EVERYONE (entity id -1) on one prop type. Bit_Access_Mask holds the
            // caller's bits, and Bit_Is_Set_Access_Mask covers the whole property type bit range
            // from Get_Max_Property_Type_Bits.
            var security = new SecurityAccess(DesktopContext.CurrentSession);
            var securityManager = new BLSecurityManager(DesktopContext.CurrentSession);
            security.Bit_Access_Mask = bitAccess;
            security.Bit_Is_Set_Access_Mask = SecurityAccess.Get_Max_Property_Type_Bits();
            security.Entity_ID = -1;
            security.Entity_Type = SecurityAccess.Entity_Type_Enum.EVERYONE;
            security.Object_ID = t1.Type_ID;
            security.Object_Type = SecurityAccess.Object_Type_Enum.PROPERTY_TYPE;
            securityManager.Save_Security_Access(security);
            return security;
        }

        public static SecurityAccess InsertSecurity()
        {
            // give access to the root
            var security = new SecurityAccess(DesktopContext.CurrentSession);
            var securityManager = new BLSecurityManager(DesktopContext.CurrentSession);
            security.Bit_Access_Mask = 100;
            security.Bit_Is_Set_Access_Mask = 100;
            security.Entity_ID = 1;
            security.Entity_Type = SecurityAccess.Entity_Type_Enum.USER;
            security.Object_ID = 1;
            // This matches InsertSecurity(type) when it is called with Object_Type_Enum.NODE.
            security.Object_Type = SecurityAccess.Object_Type_Enum.NODE;
            securityManager.Save_Security_Access(security);
            return security;
        }

        public static void InsertUserGroup(int userId, int groupId)
        {
            var manager = new BLUserManager(DesktopContext.CurrentSession);
            // The membership row is stamped with DateTime.Now, local time, and null is passed as
            // the last argument.
            manager.Insert_User_Group_Record(userId, groupId, DateTime.Now, null);
        }

        public static Workflow GetWorkflowById(short i)
        {
            // The workflow is fetched by id. DeepLoad with IncludeChildren then fills its child
            // entities of the listed types: ordering, actions, triggers, and their options and
            // enums.
            var workflowDeep = DesktopContextBase.CurrentDbConn.GetNetTiersProvider().WorkflowProvider.GetByWorkflowId(i);
            DesktopContextBase.CurrentDbConn.GetNetTiersProvider().WorkflowProvider.DeepLoad(workflowDeep, true, DeepLoadType.IncludeChildren, typeof
                (WorkflowOrdering), typeof(TList<WorkflowAction>),
                                                                                            typeof(WorkflowActionEnum),
                                                                                            typeof(WorkflowActionOrdering),
                                                                                            typeof(WorkflowActionOptionOrdering),
                                                                                            typeof(TList<WorkflowTriggerOption>), typeof(TList<WorkflowAction>), typeof(TList<WorkflowActionOption>),
                                                                                            typeof(WorkflowTriggerEnum), typeof(WorkflowTriggerOptionEnum), typeof(WorkflowActionOptionEnum
                    )
                );

            return workflowDeep;
        }

        public static WorkflowTriggerEnum GetWorkflowTriggerById(short i)
        {
            var service = new WorkflowTriggerEnumService();
            // Reads one trigger enum row by id through its own service.
            return service.GetByTriggerEnumId(i);
        }

        public static void WaitForUiEvents(int minutes, int seconds)
        {
            // All three wait helpers hand off to QuickUiTests.WaitForUiEvents. The parameterless
            // form uses EVENT_WAIT_TIME and WaitForCache uses CACHE_UPDATE_WAIT_TIME, both as
            // seconds with zero minutes.
            QuickUiTests.WaitForUiEvents(minutes, seconds);
        }

        public static void WaitForUiEvents()
        {
            var testSettings = TestSettingsBase.GetTestSettings();
            QuickUiTests.WaitForUiEvents(0, testSettings.EVENT_WAIT_TIME);
        }

        public static void WaitForCache()
        {
            var testSettings = TestSettingsBase.GetTestSettings();
            QuickUiTests.WaitForUiEvents(0, testSettings.CACHE_UPDATE_WAIT_TIME);
        }

        public static void InsertWorkflowPropType(string name)
        {
            // Text type in the Workflow category. Nothing is returned, so tests fetch it
            // afterwards with GetWorkflowPropType.
            InsertPropType_WithWait(name, PropType.PropertyDataTypeEnum.TEXT, PropType.EnumPropertyCategory.Workflow);
        }

        public static void InsertUserGroupWorkflowPropType(string name)
        {
            // GROUP_LIST data type in the Workflow category, made through the same path as
            // InsertWorkflowPropType.
            InsertPropType_WithWait(name, PropType.PropertyDataTypeEnum.GROUP_LIST, PropType.EnumPropertyCategory.Workflow);
        }

        public static void DeleteDocsInTakeUp()
        {
            // Directory.GetFiles with no search option returns only top-level files, so subfolders
            // are left alone. A missing folder makes it throw DirectoryNotFoundException.
            var files = Directory.GetFiles(FolderPathsConsts.PERSONAL_TAKEUP_FOLDER);
            foreach (var file in files)
            {
                File.Delete(file);
            }
        }

        public static void DeleteDocsInFormstormTakeUp()
        {
            // AllDirectories deletes files at every depth but leaves the folders in place. The
            // folder used is the FormStorm direct folder.
            var files = Directory.GetFiles(FolderPathsConsts.Static_Com_Files_In_FormStorm_Direct_Folder, "*", SearchOption.AllDirectories);
            foreach (var file in files)
            {
                File.Delete(file);
            }
        }

        public static void DeleteDocsInSmartInvoicesTakeUp()
        {
            // Same recursive delete, on the SmartSoft direct folder.
            var files = Directory.GetFiles(FolderPathsConsts.Static_Com_Files_In_SmartSoft_Direct_Folder, "*", SearchOption.AllDirectories);
            foreach (var file in files)
            {
                File.Delete(file);
            }
        }

        public static void DeleteDocsInMeltaRexFolders()
        {
            // iocloud comfiles folder taken as static folder
            var comFilesFiles = Directory.GetFiles(FolderPathsConsts.ComFilesFolder, "*", SearchOption.AllDirectories);
            // The ComFiles folder is cleared first, then the take-up folder, both recursively. An
            // exception in the first loop stops the method before the second runs.
            foreach (var file in comFilesFiles)
            {
                File.Delete(file);
            }
            // iocloud takeup folder
            var takeUpFiles = Directory.GetFiles(FolderPathsConsts.PERSONAL_TAKEUP_FOLDER, "*", SearchOption.AllDirectories);
            foreach (var file in takeUpFiles)
            {
                File.Delete(file);
            }
        }

        public static void DeletePropValue(int propValueId)
        {
            // Deletes by id through PropValueDeleter_WithTrans.
            var deleter = new PropValueDeleter_WithTrans(DesktopContext.CurrentSession, propValueId);
            deleter.Execute();
        }

        public static VList<IoViewUserLog> GetHistoryLogs(int userId, UserLogObjectTypeEnumList objectType,
            int objectId, UserLogOperationTypeEnumList operationType,
            DateTime? startDate, DateTime? endDate, string details)
        {
            int? objectIdTemp = null;
            var total = 0;
            // Rows are sorted by the LogId column name. Start 0 and a page size of int.MaxValue
            // bring back every matching row in one page. The enum arguments are passed as their
            // names through ToString, and the count filled into total is not returned.
            var sortExpression = IoViewUserLogColumn.LogId.ToString();
            var service = new IoViewUserLogService();
            var logs = service.GetIoViewUserLogWithPaging(
                sortExpression, 0, int.MaxValue, userId, objectType.ToString(), objectId,
                objectIdTemp == null ? (long?)null : objectIdTemp.Value, operationType.ToString(), startDate, endDate, details, out total);

            return logs;
        }


        public static void TurnOnRelational()
        {
            var manager = new BLSystemInformationManager(DesktopContext.CurrentSession);
            // The setting is stored as the text True, which is what bool.ToString gives. The flag
            // is also set on DesktopContextBase.CurrentSession, so the loaded session has it too.
            manager.Save_System_Information(EnumSystemInformationKey.IsRelationalIndexesAdminEnabled, true.ToString());
            DesktopContextBase.CurrentSession.IsRelationalPropTypesEnabled = true;
        }

        public static List<UserInfo> GetUsers()
        {
            var dbm = new BLUserManager(DesktopContext.CurrentSession);
            // Active users only.
            return dbm.Select_User_Info_List(UserInfo.IsActive_Enum.ACTIVE);
        }

        /// <summary>
        /// used in odbc tests
        /// use access ;)
        /// </summary>
        public static ExternalDataSource CreateOdbcExternalDatasource(string name, string connString, string selectCommand)
        {
            // Builds the data source object without saving it. The type is the ODBC enum value
            // cast to short, and the url slot is empty.
            return ExternalDataSourceBase.CreateExternalDataSource(
                name, connString, selectCommand, "", (short)ExternalDataSourceTypeEnumList.ODBC_Datasource, string.Empty);
        }

        public static ExternalDataSource CreateWebPointExternalDatasource(string name, string url)
        {
            // Web endpoint variant: the connection string and select command are empty, and the
            // url goes in the last slot.
            return ExternalDataSourceBase.CreateExternalDataSource(
                name, string.Empty, string.Empty, "", (short)ExternalDataSourceTypeEnumList.Web_Endpoint, url);
        }

        public static void LogOff()
        {
            // Only calls TidyUpUserSession. Unlike TearDownTest, it kills no processes and does
            // not call Application.Exit.
            DesktopContext.TidyUpUserSession();
        }

        public static void InsertNumOfUsers(int i)
        {
            // Counts from 1, so i of 3 inserts user1 to user3 with first1/last1 and so on. An i of
            // zero or less inserts none.
            for (int j = 1; j <= i; j++)
            {
                InsertUser("user" + j, "first" + j, "last" + j);
            }
        }

        /// <summary>
        /// use for testing crash report runner
        /// </summary>
        public static void FakeCrash()
        {
            // Environment.Exit(1) ends the process at once with exit code 1, so neither
            // TearDownTest nor LogOff runs.
            Environment.Exit(1);
        }

        /// <summary>
        /// used for testing crash report - fake not closing down properly
        /// ie doesn't kill context
        /// </summary>
        public static void FakeCrashWithNoLogoutThenLogBackin()
        {
            // The login name is read from the current session before LoginAsUser replaces it, so a
            // session must already be loaded. The old session is never logged off and stays in
            // DesktopContext.Sessions.
            LoginAsUser(DesktopContext.CurrentSession.Current_User_Login_Name);
        }
    }
}
