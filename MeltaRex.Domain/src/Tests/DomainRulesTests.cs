/*
 * NUnit checks of domain rules that need no database: stored connection settings, document links,
 * version ordering, wildcard filters, the error log, workflow value helpers and user log
 * checksums. SetUp captures three stored connection values before each test and TearDown writes
 * them back afterwards, so tests that overwrite the stored connection list, user name or password
 * leave the machine's settings as they were. Tests that need a session or value object build it
 * through SessionBase.GetFactory with the test directory, so the data layer library must sit
 * beside the test assembly; the sessions made here are never opened.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using MeltaRex.DataInterface.Helpers;
using MeltaRex.Domain.Connection;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.CustomUrlProtocol;
using MeltaRex.Domain.DbConnections;
using MeltaRex.Domain.Nodes;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.Utility;
using MeltaRex.Domain.Registry;
using MeltaRex.Domain.Shortcuts;
using MeltaRex.Domain.Sql;
using MeltaRex.Domain.SystemInfo;
using MeltaRex.Domain.TakeUp.Utilities;
using MeltaRex.Domain.UserLog;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.SelectValueForms.PropertyRule;
using MeltaRex.Domain.Workflow.SelectValueForms.UcGetPartOfValue;
using MeltaRex.Domain.Workflow.SelectValueForms.UcWorkflowValueCondition;
using MeltaRex.NetTiers.Entities;
using NUnit.Framework;

namespace MeltaRex.Domain.Tests
{
    /// <summary>
    /// The rules that the domain's jobs rest on and that need no database.
    /// </summary>
    [TestFixture]
    public class DomainRulesTests
    {
        /// <summary>
        /// Per-test copies of the stored settings; NUnit runs SetUp before every test, so each test
        /// restores what was there when it began.
        /// </summary>
        private string _multiDbConnSettings;
        private string _sqlUserName;
        private string _sqlPassword;

        [SetUp]
        public void SetUp()
        {
            _multiDbConnSettings = RegistryConnector.MultiDbConnSettings;
            _sqlUserName = RegistryConnector.Connection_User_Name;
            // Read through RegistryManager rather than RegistryConnector.Connection_Password, so
            // TearDown writes back the stored form unchanged; the password test shows that stored
            // form differs from the plain text.
            _sqlPassword = RegistryManager.GetRegistryKey("Connection", "SqlPassword");
        }

        [TearDown]
        public void TearDown()
        {
            // TearDown runs even when a test fails, so the restore happens whichever assert
            // throws.
            RegistryConnector.MultiDbConnSettings = _multiDbConnSettings;
            RegistryConnector.Connection_User_Name = _sqlUserName;
            RegistryManager.SetRegistryKey("Connection", "SqlPassword", _sqlPassword);
        }

        [Test]
        public void TheSessionsFactory_LoadsTheDataLayerFromTheProgramsFolderAndCreatesItsManager()
        {
            string message;
            string connString = DAFactory.Format_ConnectionString(EnumDatabaseType.MSSQL, "127.0.0.1", null, "MeltaRex", "SQL", "sa", "pwd", out message);

            // Creating the manager loads the data layer from the folder passed in; the second
            // assert also checks the assembly's location, so a copy of the same type found
            // elsewhere would fail it.
            var manager = SessionBase.GetFactory(TestContext.CurrentContext.TestDirectory).Create_Instance_IDA_IO_Manager(connString);

            Assert.AreEqual("MeltaRex.Data.MsSql.DAManager", manager.GetType().FullName);
            Assert.AreEqual(Path.Combine(TestContext.CurrentContext.TestDirectory, "MeltaRex.Data.MsSql.dll"), manager.GetType().Assembly.Location);
        }

        [Test]
        public void DesktopDocLinkMaker_LinksToTheDocumentThroughTheProgramsUrlProtocol()
        {
            var maker = new DesktopDocLinkMaker(42);
            maker.Execute();

            // The link is the protocol name, a colon and the document id, so id 42 gives
            // "meltarex:42"; the HTML form wraps that same link.
            Assert.AreEqual("meltarex:42", maker.GetIrlLink());
            Assert.AreEqual("<p><a href='meltarex:42'>Desktop Link</a></p>", maker.GetHtmlLink());
        }

        [Test]
        public void MultiDbConnections_AreReadBackAsTheXmlCreatorWroteThem()
        {
            // The second connection has a backslash in the server, an ampersand in the database
            // name and null credentials, so the round trip must escape XML text and give nulls
            // back as nulls.
            var conns = new List<MultiDbConnSettings>
            {
                new MultiDbConnSettings("SRV1", "Docs", "winUser", "winPass", true, false, "ann", "secret",
                    true, true, false, true, false),
                new MultiDbConnSettings("SRV2\\SQLEXPRESS", "Archive & Old", null, null, false, true, "bob", null,
                    false, false, true, false, true)
            };
            // The generated XML reaches the reader only through this stored setting.
            RegistrySettingGetter.GetRegistryUserConnectionSettings().MultiDbConnSettings =
                new MultiDbConnXmlCreator(conns).GenerateXml();

            var read = new MultiDbConnXmlReader(null).GetMultiDbConns();

            Assert.AreEqual(2, read.Count);
            // Compared by index, so the reader must keep the written order; only these nine
            // properties are checked, not every constructor argument.
            for (int i = 0; i < conns.Count; i++)
            {
                Assert.AreEqual(conns[i].ServerName, read[i].ServerName);
                Assert.AreEqual(conns[i].Database, read[i].Database);
                Assert.AreEqual(conns[i].UserName, read[i].UserName);
                Assert.AreEqual(conns[i].Password, read[i].Password);
                Assert.AreEqual(conns[i].UseWindowsAuthentication, read[i].UseWindowsAuthentication);
                Assert.AreEqual(conns[i].UseActiveDirectory, read[i].UseActiveDirectory);
                Assert.AreEqual(conns[i].RememberedUserName, read[i].RememberedUserName);
                Assert.AreEqual(conns[i].IsRememberPassword, read[i].IsRememberPassword);
                Assert.AreEqual(conns[i].IsSignInAutomatically, read[i].IsSignInAutomatically);
            }
        }

        [Test]
        public void MultiDbConnections_AreAnEmptyListWhenNoneAreStored()
        {
            // An empty stored value must give an empty list rather than an exception.
            RegistryConnector.MultiDbConnSettings = string.Empty;

            Assert.AreEqual(0, new MultiDbConnXmlReader(null).GetMultiDbConns().Count);
        }

        [Test]
        public void ConnectionPassword_IsStoredEncryptedAndReadBackAsWritten()
        {
            RegistryConnector.Connection_User_Name = "sa";
            RegistryConnector.Connection_Password = "p@ss word";

            Assert.AreEqual("p@ss word", RegistryConnector.Connection_Password);
            // The raw stored value must not contain the plain text, while the property above still
            // returns it unchanged, spaces included.
            StringAssert.DoesNotContain("p@ss", RegistryManager.GetRegistryKey("Connection", "SqlPassword"));
        }

        [Test]
        public void SqlUpdateVersions_AreOrderedPartByPart()
        {
            Assert.Less(SqlUpdate.ConvertVersionToNumber("8.1.18.69"), SqlUpdate.ConvertVersionToNumber("8.2.0.0"));
            Assert.Less(SqlUpdate.ConvertVersionToNumber("9.99.99999.1"), SqlUpdate.ConvertVersionToNumber("10.0.0.0"));
            Assert.Less(SqlUpdate.ConvertVersionToNumber("110.27.2.5"), SqlUpdate.ConvertVersionToNumber("110.27.2.7"));
            Assert.AreEqual(SqlUpdate.ConvertVersionToNumber("8.2.0.0"), SqlUpdate.ConvertVersionToNumber("8.2"));
            Assert.AreEqual(-1, SqlUpdate.ConvertVersionToNumber("8.x.1"));
            Assert.AreEqual(-1, SqlUpdate.ConvertVersionToNumber(""));
        }

        [Test]
        public void FileDescriptionTypes_AreReadBackFromTheirSettingInTheirOrder()
        {
            // Written as (12,2) then (7,1) but expected back as (7,1) then (12,2), so the reader
            // orders the pairs instead of keeping the order they were written in.
            var xml = SystemInfo.SystemInfo.Make_XML_From_DisplayNameList(new List<KeyValuePair<short, short>>
            {
                new KeyValuePair<short, short>(12, 2), new KeyValuePair<short, short>(7, 1)
            });

            CollectionAssert.AreEqual(new[] { new KeyValuePair<short, short>(7, 1), new KeyValuePair<short, short>(12, 2) },
                SystemInfo.SystemInfo.Get_DisplayNameList_From_XML(xml));
        }

        [Test]
        public void TakeUpExcludeFilters_MatchWholeFileNamesWithWildcards()
        {
            // Matches must cover the whole name: "*.tmp" rejects "report.tmp.pdf" and "~$?oc*"
            // rejects a leading "a", where "$" is literal and "?" stands for one character.
            var tmp = TakeUpUtility.WildcardToRegex("*.tmp");
            var office = TakeUpUtility.WildcardToRegex("~$?oc*");

            Assert.IsTrue(Regex.IsMatch("report.tmp", tmp));
            Assert.IsFalse(Regex.IsMatch("report.tmp.pdf", tmp));
            Assert.IsTrue(Regex.IsMatch("~$doc1.docx", office));
            Assert.IsFalse(Regex.IsMatch("a~$doc1.docx", office));
        }

        [Test]
        public void ErrorLog_KeepsEveryErrorWritten()
        {
            // A fresh folder under the temp path keeps runs apart; the finally block removes it
            // with its contents.
            string errorFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "error.data");
            try
            {
                Managers.BLErrorManager.Write_Error(errorFile, "first", "Open", "Read", "ann", 100);
                Managers.BLErrorManager.Write_Error(errorFile, "second", "Open", "Read", "ann", 100);

                // The file is read back encrypted; after two writes the decrypted text must still
                // end with the closing tag and parse with exactly two children, so an appended
                // error keeps the document well formed.
                string text = Managers.BLSecurityManager.RijndaelDecryptionToString(File.ReadAllBytes(errorFile));
                Assert.AreEqual("</Errors>", text.Substring(text.Length - "</Errors>".Length));
                var log = new System.Xml.XmlDocument();
                log.LoadXml(text);
                Assert.AreEqual(2, log.DocumentElement.ChildNodes.Count);
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(errorFile), true);
            }
        }

        /// <summary>
        /// The first login in a new profile installs the take-up shortcuts, Windows .lnk files that the
        /// Windows Script Host writes; off Windows it writes none and the login goes on.
        /// </summary>
        [Test]
        public void TakeUpShortcuts_OfTheFirstLoginAreInstalledOnWindowsOnly()
        {
            // Uses the real desktop of the account running the tests and leaves the shortcut
            // there.
            ShortcutsUtility.InstallShortcuts();

            Assert.AreEqual(Environment.OSVersion.Platform == PlatformID.Win32NT,
                File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "MeltaRex TakeUp.lnk")));
        }

        /// <summary>
        /// Each call builds a fresh value object through the factory, carrying only its display
        /// text.
        /// </summary>
        private static PropValueAndType NewValue(string text)
        {
            var factory = SessionBase.GetFactory(TestContext.CurrentContext.TestDirectory);
            return new PropValueAndType(factory.Create_Instance_IDA_Document_Property_Value_And_Type()) { Value_Display_Name = text };
        }

        [Test]
        public void WorkflowValueCondition_CaseSensitiveContains_SkipsAValueWithoutText()
        {
            // The null text comes first; the call must still return true through "Order-A1", so a
            // value without text is passed over rather than ending the search or throwing.
            var values = new List<PropValueAndType> { NewValue(null), NewValue("Order-A1") };

            Assert.IsTrue(ucWorkflowValueCondition.FilterByValueAndType(null, values, null,
                ((int)SelectSearchTextTypeEnum.Contains).ToString(), true, "A1", null, 0));
        }

        [Test]
        public void GetPartOfValue_WordAfterText_GivesNoWordWhenNoValueHoldsTheText()
        {
            var values = new List<PropValueAndType> { NewValue("Invoice 123") };
            var options = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(FormCopyPropertyToPropertyOptionEnum.IsGetPartOfCopyFromValueWordAfterText.ToString(), "True"),
                new KeyValuePair<string, string>(FormCopyPropertyToPropertyOptionEnum.GetPartOfCopyFromValueWordAfterText.ToString(), "Ref:"),
                new KeyValuePair<string, string>(FormCopyPropertyToPropertyOptionEnum.IsCopyFromGetNumbersOnly.ToString(), "False")
            };

            // With word-after-text on for "Ref:" and numbers-only off, no value holds "Ref:", so
            // the list passed in is emptied in place.
            ucGetPartOfValue.GetPartOfValue(null, options, values, null, null);

            Assert.IsEmpty(values);
        }

        /// <summary>
        /// A session as the program makes one, on a database that these tests never reach.
        /// </summary>
        private static SessionBase UnconnectedSession()
        {
            string message;
            string connString = DAFactory.Format_ConnectionString(EnumDatabaseType.MSSQL, "127.0.0.1", null, "MeltaRex", "SQL", "sa", "pwd", out message);
            // The cache-free admin session is built around a connection these tests never open.
            return new DbConnOnlyAdminSessionWithNoCache(new DbConn(SessionBase.GetFactory(TestContext.CurrentContext.TestDirectory), connString, 0, 1, 1, "office"));
        }

        [Test]
        public void NodeAdder_WithNoParentFolder_SaysNoParentFolderIsSelected()
        {
            var session = UnconnectedSession();

            // Assert.Throws needs the exact Exception type, not a subclass, and the message must
            // be the shared no-parent-folder text.
            var error = Assert.Throws<Exception>(() => new NodeAdder(session, "New folder", -1, null).Execute());
            Assert.AreEqual(MessageStrings.Message_AddFolder_NoParentFolderSelected, error.Message);
        }

        [Test]
        public void PropValueUtility_WithAShortDateWithoutSeparators_FindsNoValue()
        {
            var session = UnconnectedSession();
            var dateType = new PropType(session) { Type_Data_Type = PropType.PropertyDataTypeEnum.DATETIME };

            // Four digits with no separators are not read as a date, so both lookups return null.
            Assert.IsNull(PropValueUtility.GetPropertyValue(session, dateType, "2023", false));
            Assert.IsNull(PropValueUtility.GetPropValueAndType(session, dateType, "2023", false));
        }

        [Test]
        public void ActionManager_KeepsEachStoredOptionsValueAndKind()
        {
            var options = new TList<WorkflowActionOption>
            {
                WorkflowActionOption.CreateWorkflowActionOption((short)WorkflowActionOptionEnumList.ExternalDataSourceName, "Patients", 1)
            };

            // The option is stored as a short enum code and a text; the built action must carry
            // the same text and map the code back to its enum member.
            var action = (ActionClass)new ActionManager().GetActionAndOptionListCodeBlock(
                (int)WorkflowActionEnumList.MeltaRexCloudReturnDocHyperlinkPhoenix, options, null);

            Assert.AreEqual("Patients", action.ActionOptionList[0].Value);
            Assert.AreEqual(WorkflowActionOptionEnumList.ExternalDataSourceName, action.ActionOptionList[0].WorkflowActionOptionEnumData);
        }

        [Test]
        public void UserLogChecksum_ChainedToAPreviousOne_CoversTheUserAndTheValueTo()
        {
            var session = UnconnectedSession();
            var previous = new byte[] { 1, 2, 3 };
            // Only the user id or the new value changes between calls; time, ids, texts and the
            // previous checksum stay fixed, so each difference comes from the field being varied.
            Func<int, string, byte[]> checksum = (userId, valueTo) =>
                new UserLogEntity(session, userId, new DateTime(2026, 12, 17, 9, 30, 0), 7, "Document", "Updated", "old", valueTo).Compute_Checksum(previous);

            Assert.AreNotEqual(checksum(1, "new"), checksum(2, "new"));
            Assert.AreNotEqual(checksum(1, "new"), checksum(1, "newer"));
        }
    }
}
