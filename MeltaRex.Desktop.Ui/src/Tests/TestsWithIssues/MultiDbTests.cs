/*
 * Integration tests that run the desktop client against two test databases at once, V11 and V10.
 * Sessions are held in DesktopContextBase.Sessions, and tests call DesktopContext.SwitchDatabase
 * before each step, because managers and selection references are built from
 * DesktopContextBase.CurrentSession. The copy tests select an item by id while the first database
 * is current, copy or cut it, switch to the second and paste into its public node. Other tests
 * serialize connection settings to XML and read them back. Most tests end with
 * QuickUiTests.TearDownTest.
 */
using System;
using System.Collections.Generic;

using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Desktop.Ui.Tests.Standard.Doc;
using MeltaRex.Desktop.Ui.Tests.Standard.Setup;
using MeltaRex.Desktop.Ui.Tests.TestsUi.UiIntegrationViewTests;
using MeltaRex.Desktop.Ui.Views.Login;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SelectedReference;
using MeltaRex.Domain.Connection;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.Registry;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.TestsWithIssues
{
    /// <summary>
    /// The Apartment attribute makes NUnit run these tests on a single-threaded apartment thread,
    /// the threading model Windows Forms code expects.
    /// </summary>
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    internal class MultiDbTests
    {
        /// <summary>
        /// Each database starts empty because it is deleted and recreated, and its session comes
        /// from a login through the login view. The session is added to Sessions directly rather
        /// than through LoadSession. Each assertion checks that the provider name resolved from the
        /// session's connection settings equals that database's name.
        /// </summary>
        [TestCase]
        public void NettiersProviderCheck()
        {
            var envV11 = new TestEnvironmentV11();
            envV11.DeleteDatabase();
            envV11.CreateDatabase();
            var v11Session = LoginAsV11Db();
            DesktopContextBase.Sessions.Add(v11Session);
            
            Assert.IsTrue(v11Session.DbConnSettings.GetNetTiersProvider().Name == "MeltaRex_UnitTestsV11");

            var envV10 = new TestEnvironmentV10();
            envV10.DeleteDatabase();
            envV10.CreateDatabase();
            var v10Session = LoginAsV10Db();
            DesktopContextBase.Sessions.Add(v10Session);
            Assert.IsTrue(v10Session.DbConnSettings.GetNetTiersProvider().Name == "MeltaRex_UnitTestsV10");
            QuickUiTests.TearDownTest();
        }
        [TestCase]
        [Ignore("TODO")]
        public void MoveDocToDifferentDatabaseTest()
        {
            // This test cuts rather than copies, and it checks only the document count in the
            // target database.
            CreateTwoMultiDbs();
            DesktopContext.SwitchDatabase(DesktopContextBase.Sessions[0]);
            DocInserterTests.InsertTestDocx();
            // Id 1 is the id the test expects the single inserted document to have in the freshly
            // restored first database.
            var selectedReferenceDoc = new SelectedReferenceDoc(DesktopContextBase.CurrentSession, 1);
            var selectedObjects =
                new List<SelectedReferenceBase>()
                       {
                           selectedReferenceDoc
                       };

            CopyPasteManager.Cut_Objects(selectedObjects);

            DesktopContext.SwitchDatabase(DesktopContextBase.Sessions[1]);
            var node= QuickTests.GetPublicNode();
            CopyPasteManager.Paste_Objects_To_Node(node, true);
            var docIds = QuickTests.GetAllDocIds();
            Assert.IsTrue(docIds.Count == 1);
            QuickUiTests.TearDownTest();

        }

         [TestCase]
        public void CopyDocToDifferentDatabaseTestWithIndexes()
        {
            CreateTwoMultiDbs();
            DesktopContext.SwitchDatabase(DesktopContextBase.Sessions[1]);
            // The "Test" text type is created in the second database first and then in the first,
            // so both hold a type with that name before the copy.
            var propType = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("Test");
            DesktopContext.SwitchDatabase(DesktopContextBase.Sessions[0]);
            var propType2 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("Test");
            // The document is inserted with one user-defined value of this type, which is what the
            // final assertion looks for after the paste.
            var pv1 = QuickTests.CreatePropValueAndType("test", propType2);
            
            
            var propVals = new List<PropValueAndType>() {pv1};
            QuickTests.InsertDoc_WithCacheUpdateWait(propVals);

            var selectedReferenceDoc = new SelectedReferenceDoc(DesktopContextBase.CurrentSession, 1);
            var selectedObjects =
                new List<SelectedReferenceBase>()
                       {
                           selectedReferenceDoc
                       };

            CopyPasteManager.Copy_Objects(selectedObjects);

            DesktopContext.SwitchDatabase(DesktopContextBase.Sessions[1]);
            var node = QuickTests.GetPublicNode();
            CopyPasteManager.Paste_Objects_To_Node(node, true);
            // Reading id 1 in the target assumes the pasted copy is its first document; Find
            // returns null when no value has the "Test" system name, and that fails the assertion.
            var doc = QuickTests.GetDocById(1);
            Assert.IsTrue(doc.PropValueAndTypeUserDefined.Find(val=>val.Property_Type_System_Name=="Test")!=null);
            QuickUiTests.TearDownTest();
        }

        [TestCase]
        public void CopyDocToDifferentDatabaseTest()
        {
            CreateTwoMultiDbs();
            DesktopContext.SwitchDatabase(DesktopContextBase.Sessions[0]);
            DocInserterTests.InsertTestDocx();
            var selectedReferenceDoc = new SelectedReferenceDoc(DesktopContextBase.CurrentSession, 1);
            var selectedObjects =
                new List<SelectedReferenceBase>()
                       {
                           selectedReferenceDoc
                       };

            // The copy runs while the first database is current and the paste runs while the
            // second is, and the count of one is taken in the second.
            CopyPasteManager.Copy_Objects(selectedObjects);

            DesktopContext.SwitchDatabase(DesktopContextBase.Sessions[1]);
            var node = QuickTests.GetPublicNode();
            CopyPasteManager.Paste_Objects_To_Node(node, true);
            var docIds = QuickTests.GetAllDocIds();
            Assert.IsTrue(docIds.Count == 1);
            QuickUiTests.TearDownTest();
        }

        /// <summary>
        /// Restores each environment's database and loads a session for it, V11 before V10. The
        /// tests index Sessions[0] and Sessions[1] in that load order.
        /// </summary>
        private static void CreateTwoMultiDbs()
        {
            TestEnvironmentV11 envV11 = new TestEnvironmentV11();
            DesktopContextBase.LoadSession(envV11.RestoreDbAndCreateSessionState());
            TestEnvironmentV10 envV10 = new TestEnvironmentV10();
            DesktopContextBase.LoadSession(envV10.RestoreDbAndCreateSessionState());
        }


        /// <summary>
        /// Loads two sessions from separate V11 environment objects, each restored by the same
        /// steps.
        /// </summary>
        private static void CreateTwoV11MultiDbs()
        {
            TestEnvironmentV11 envV11 = new TestEnvironmentV11();
            DesktopContextBase.LoadSession(envV11.RestoreDbAndCreateSessionState());
            TestEnvironmentV11 envV112 = new TestEnvironmentV11();
            DesktopContextBase.LoadSession(envV112.RestoreDbAndCreateSessionState());
        }

        [TestCase]
        public void CopyNodeToDifferentDatabaseTest()
        {
            CreateTwoMultiDbs();
            DesktopContext.SwitchDatabase(DesktopContextBase.Sessions[0]);
            DocInserterTests.InsertTestDocx();
            
            var selectedReferenceNode = new SelectedReferenceNode(DesktopContextBase.CurrentSession, 19);
            var selectedObjects =
                new List<SelectedReferenceBase>()
                       {
                           selectedReferenceNode
                       };

            CopyPasteManager.Copy_Objects(selectedObjects);

            DesktopContext.SwitchDatabase(DesktopContextBase.Sessions[1]);
            var node = QuickTests.GetPublicNode();
            CopyPasteManager.Paste_Objects_To_Node(node, true);

            QuickUiTests.TearDownTest();
        }


        [TestCase]
        [Ignore("TODO")]
        public void TestMultiDbConnXml()
        {
            var xml= CreateMultiDbConnXml();
            // The expected text is matched exactly, including the UTF-16 declaration, CRLF line
            // breaks and two-space indentation, so any change in serializer formatting or element
            // order fails the test.
            Assert.IsTrue(xml== "<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfMultiDbConnSettings xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">\r\n  <MultiDbConnSettings>\r\n    <IsFirstTimeRunOnWindowsProfileAfterInstall>false</IsFirstTimeRunOnWindowsProfileAfterInstall>\r\n    <ServerName>DEV-LAPTOP.example</ServerName>\r\n    <Database>MeltaRex_UnitTestsV11</Database>\r\n    <UseWindowsAuthentication>true</UseWindowsAuthentication>\r\n    <UserName>office</UserName>\r\n    <Password>PASSWORD_PLACEHOLDER</Password>\r\n    <UseActiveDirectory>false</UseActiveDirectory>\r\n    <RememberedUserName>office</RememberedUserName>\r\n    <RememberedPassword>PASSWORD_PLACEHOLDER</RememberedPassword>\r\n    <IsSettingConfigured>false</IsSettingConfigured>\r\n    <IsRememberUserName>false</IsRememberUserName>\r\n    <IsRememberPassword>false</IsRememberPassword>\r\n    <IsSignInAutomatically>false</IsSignInAutomatically>\r\n  </MultiDbConnSettings>\r\n</ArrayOfMultiDbConnSettings>");
        }

     
        /// <summary>
        /// Builds settings for one connection from the V11 environment's instance and database
        /// names, using fixed credentials and flags, and returns MultiDbConnXmlCreator's XML for a
        /// one-item list.
        /// </summary>
        private static string CreateMultiDbConnXml()
        {
            var env = new TestEnvironmentV11();
            string serverName = env.InstanceName;
            string database = env.DatabaseName;
            bool isFirstTimeRunOnWindowsProfileAfterInstall = true;
            string username = "office";
            string password = "PASSWORD_PLACEHOLDER";
            bool useActiveDirectory = false;
            string rememberedUsername = "office";
            string rememberedPassword = "PASSWORD_PLACEHOLDER";
            bool isSettingConfigured = false;
            bool isRememberUsername = false;
            bool isRememberPassword = false;
            bool isSignInAutomatically = false;
            bool permitCopyCurrentDatabaseSettings = false;
            var listMultiConnections = new List<MultiDbConnSettings>();
            // The arguments are positional and several are adjacent bools, so their order must
            // match the constructor's parameter order exactly.
            var connection = new MultiDbConnSettings(serverName, database, username, password,
                isFirstTimeRunOnWindowsProfileAfterInstall, useActiveDirectory, rememberedUsername, rememberedPassword, isSettingConfigured,
               isRememberUsername, isRememberPassword, isSignInAutomatically
               , permitCopyCurrentDatabaseSettings);

            listMultiConnections.Add(connection);
            MultiDbConnXmlCreator creator = new MultiDbConnXmlCreator(listMultiConnections);

            return creator.GenerateXml();

        }

        [TestCase]
        public void SaveAndReadMultiDbConnXml()
        {
            QuickTests.SetupTest();
            // The result depends on the machine: GetTestSettings throws on a machine it does not
            // know. The server name in the XML comes from the environment object, while the
            // expected one comes from the machine settings.
            var xmlString= CreateMultiDbConnXml();
            var _userManager = new BLUserManager(DesktopContextBase.CurrentSession);
            var connSettings =  RegistrySettingGetter.GetRegistryUserConnectionSettings();
            // The XML is stored in the registry value that the reader below reads; the user profile
            // it is given is not read.
            connSettings.MultiDbConnSettings = xmlString;
           
            var userProfile = DesktopContextBase.CurrentSession.User_Profile;

            MultiDbConnXmlReader reader = new MultiDbConnXmlReader(userProfile);
            // Only the first entry is checked, because the XML holds a single connection.
            var multiDbConns = reader.GetMultiDbConns();

            var desktopTestSettings = TestSettingsBase.GetTestSettings(); 
            Assert.IsTrue(multiDbConns[0].ServerName == desktopTestSettings.INSTANCE_NAME);
            Assert.IsTrue(multiDbConns[0].Database == TestEnvironmentV11.databaseName);
            QuickUiTests.TearDownTest();
        }

        [TestCase]
        public void SwitchDbs()
        {
            CreateTwoMultiDbs();
            DesktopContext.SwitchDatabase(DesktopContextBase.Sessions[0]);
            // Both databases get a document with id 1, a DOCX in the first and a PDF in the
            // second, so reading id 1 after each switch shows which database the current session
            // points at. ToUpper makes the extension check case-insensitive.
            DocInserterTests.InsertTestDocx();
            DesktopContext.SwitchDatabase(DesktopContextBase.Sessions[1]);
            DocInserterTests.InsertTestPdf();

            DesktopContext.SwitchDatabase(DesktopContextBase.Sessions[0]);
            var docMan = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var doc = docMan.Read_Document_Info_ByID(1);
            Assert.IsTrue(doc.File_Extension_Without_Dot.ToUpper() == "DOCX");

            DesktopContext.SwitchDatabase(DesktopContextBase.Sessions[1]);
            docMan = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var doc2 = docMan.Read_Document_Info_ByID(1);
            Assert.IsTrue(doc2.File_Extension_Without_Dot.ToUpper() == "PDF");

            QuickUiTests.TearDownTest();
        }

        [TestCase]
        public void LoginWithMultiDbs()
        {
            TestEnvironmentV11 envV11 = new TestEnvironmentV11();
            // This test makes the same checks as SwitchDbs, but each database is deleted and
            // recreated and its session comes from a real login rather than a restore. The first
            // login and load must happen before Sessions[0] is indexed.
            envV11.DeleteDatabase();
            envV11.CreateDatabase();
            var session = LoginAsV11Db();
            DesktopContextBase.LoadSession(session);

            DesktopContext.SwitchDatabase(DesktopContextBase.Sessions[0]);
            DocInserterTests.InsertTestDocx();
            QuickTests.InsertUser("user", "first", "last");

            TestEnvironmentV10 envV10 = new TestEnvironmentV10();
            envV10.DeleteDatabase();
            envV10.CreateDatabase();
            var session2 = LoginAsV10Db();
            DesktopContextBase.LoadSession(session2);


            DesktopContext.SwitchDatabase(DesktopContextBase.Sessions[1]);
            DocInserterTests.InsertTestPdf();

            DesktopContext.SwitchDatabase(DesktopContextBase.Sessions[0]);
            var docMan = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var doc = docMan.Read_Document_Info_ByID(1);
            Assert.IsTrue(doc.File_Extension_Without_Dot.ToUpper() == "DOCX");

            DesktopContext.SwitchDatabase(DesktopContextBase.Sessions[1]);
            docMan = new BLDocumentManager(DesktopContextBase.CurrentSession);
            var doc2 = docMan.Read_Document_Info_ByID(1);
            Assert.IsTrue(doc2.File_Extension_Without_Dot.ToUpper() == "PDF");

            QuickUiTests.TearDownTest();
        }

        [TestCase]
        public void LoginWithMultiDbs_CheckLicenses()
        {
            CreateTwoMultiDbs();
            // The licensor is read once, from the session that is current before either switch, so
            // both license requests below go to that one object.
            var licensor = DesktopContextBase.CurrentSession.DomainGateway.Licensor;
            
            DesktopContext.SwitchDatabase(DesktopContextBase.Sessions[0]);
            Assert.IsTrue(licensor.TryGiveUserASessionLicenseOnLogin());
            DesktopContext.SwitchDatabase(DesktopContextBase.Sessions[1]);
            Assert.IsTrue(licensor.TryGiveUserASessionLicenseOnLogin());
            QuickUiTests.TearDownTest();
        }





        /// <summary>
        /// Starts from the user's registry connection settings and overrides the server, database,
        /// credentials and Windows authentication. The settings are handed back to the view before
        /// logging in, and the V10 target comes from the environment object.
        /// </summary>
        private static DesktopSession LoginAsV10Db()
        {
            var regSettings = RegistrySettingGetter.GetRegistryUserConnectionSettings();
            var login = new LoginView(regSettings, QuickTests.GetFactoryPath(), false);
            var env10 = new TestEnvironmentV10();
            var settings = login.GetConnectionSettings();
            settings.ServerName = env10.InstanceName;
            settings.Database = env10.DatabaseName;
            settings.UserName = "office";
            settings.Password = "PASSWORD_PLACEHOLDER";
            settings.UseWindowsAuthentication = true;
            login.SetConnectionSettings(settings);
            var session= login.Login("office", "PASSWORD_PLACEHOLDER");

            return session;

        }



        /// <summary>
        /// Unlike the V10 login, the server comes from the machine-selected test settings and the
        /// database from TestEnvironmentV11's static name, so this throws on a machine that
        /// GetTestSettings does not know.
        /// </summary>
        private static DesktopSession LoginAsV11Db()
        {
            var regSettings = RegistrySettingGetter.GetRegistryUserConnectionSettings();
            var login = new LoginView(regSettings, QuickTests.GetFactoryPath(), false);
            var settings = login.GetConnectionSettings();
            var desktopTestSettings = TestSettingsBase.GetTestSettings(); 
            settings.ServerName = desktopTestSettings.INSTANCE_NAME;
            settings.Database = TestEnvironmentV11.databaseName;
            settings.UserName = "office";
            settings.Password = "PASSWORD_PLACEHOLDER";
            settings.UseWindowsAuthentication = true;
            login.SetConnectionSettings(settings);
            return login.Login("office", "PASSWORD_PLACEHOLDER");

        }
    }
}
