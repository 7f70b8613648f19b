/*
 * These tests check how saving property values treats empty, null, space-padded and differently
 * cased text. They cover both the DocumentInfo category, through Document_Summary, and
 * user-defined text types. A last case saves a sub-property under a parent value. Each case
 * inserts a test PDF and sets or attaches a value. It then saves one category with
 * SavePropValuesToDoc, reads the document back by Document_ID and counts the rows whose
 * Property_Type_System_Name matches. Setup and TearDown wrap every case with the shared QuickTests
 * helpers.
 */
using System.Collections.Generic;
using MeltaRex.Desktop.Ui.Tests.Standard.Doc;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Utility;
using NUnit.Framework;

#pragma warning disable 1591

namespace MeltaRex.Desktop.Ui.Tests.Standard.PropValues.Add
{
    /// <summary>
    /// Each test saves through one BLDocumentManager and reads back through a fresh one, so
    /// assertions see what was stored rather than the in-memory document.
    /// </summary>
    [TestFixture]
    internal class AddPropValueTester
    {
        [SetUp]
        public void Setup()
        {
            // Runs before every test so each case starts from the shared test setup; the matching
            // teardown undoes it.
            QuickTests.SetupTest();
        }

        [TearDown]
        public void TearDown()
        {
            // NUnit runs this after each test whose SetUp succeeded, even when an assert failed,
            // so the shared teardown is reached however a case ends.
            QuickTests.TearDownTest();
        }

        [TestCase]
        public void InsertPropValuesWithBlankValues_AsDocInfo()
        {
            // InsertTestPdf gives a document with a Document_ID, which the read-back below uses to
            // fetch it again.
            Domain.Docs.Entities.Doc doc = DocInserterTests.InsertTestPdf();
            // An empty DocInfo summary is still kept as one row with an empty display value,
            // unlike a blank user-defined value, which is dropped.
            doc.Document_Summary = "";

            var docMgr = new BLDocumentManager(Context.DesktopContextBase.CurrentSession);
            // The category argument picks which values this call saves. The null last argument is
            // passed the same way in every SavePropValuesToDoc and Read_Document_Info_ByID call in
            // this fixture.
            docMgr.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.DocumentInfo, null);

            docMgr = new BLDocumentManager(Context.DesktopContextBase.CurrentSession);
            // The returned document carries both the category lists and the Document_Summary
            // property, and the cases below check one or the other.
            Domain.Docs.Entities.Doc retrievedDoc = docMgr.Read_Document_Info_ByID(doc.Document_ID, null);

            // Exactly one Document_Summary entry is expected; a second would mean the save added a
            // row instead of updating it.
            List<Domain.PropValues.Entities.PropValueAndType> docInfoPropValues = retrievedDoc.PropValueAndTypeDocInfo.FindAll(val => val.Property_Type_System_Name == "Document_Summary");
            Assert.IsTrue(docInfoPropValues.Count == 1);
            // The comparison is with "", so a null display value would fail here just as any
            // leftover text would.
            Assert.IsTrue(docInfoPropValues[0].Value_Display_Name == "");
        }

        [TestCase]
        public void InsertPropValuesWithBlankValues_AsUserDefined()
        {
            // The type is created with "test" for both arguments, which matches the system name
            // the final FindAll filters on.
            PropType propType = QuickTests.InsertUserDefinedTextPropType("test", "test");
            // A user-defined value of "" is expected to be dropped on save, so no row for the
            // "test" type comes back.
            Domain.PropValues.Entities.PropValueAndType valueAndType = PropValueUtility.GetPropValueAndType(Context.DesktopContextBase.CurrentSession, propType, "", true);
            Domain.Docs.Entities.Doc doc = DocInserterTests.InsertTestPdf();
            // The value is attached through PropValueAndTypes before saving, but the check reads
            // it back from PropValueAndTypeUserDefined.
            doc.PropValueAndTypes.Add(valueAndType);

            var docMgr = new BLDocumentManager(Context.DesktopContextBase.CurrentSession);
            // Only the UserDefined category is saved here, so the Document_Summary handling from
            // the DocInfo cases does not take part.
            docMgr.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.UserDefined, null);

            docMgr = new BLDocumentManager(Context.DesktopContextBase.CurrentSession);
            Domain.Docs.Entities.Doc retrievedDoc = docMgr.Read_Document_Info_ByID(doc.Document_ID, null);

            List<Domain.PropValues.Entities.PropValueAndType> docInfoPropValues = retrievedDoc.PropValueAndTypeUserDefined.FindAll(val => val.Property_Type_System_Name == "test");
            // Zero rows is the pass condition. Rows of any other type on the document are not
            // looked at.
            Assert.IsTrue(docInfoPropValues.Count == 0);
        }

        [TestCase]
        public void InsertPropValuesAsNulls_AsDocInfo()
        {
            Domain.Docs.Entities.Doc doc = DocInserterTests.InsertTestPdf();
            // A null summary is read back as string.Empty, and its DocInfo row still exists.
            doc.Document_Summary = null;

            var docMgr = new BLDocumentManager(Context.DesktopContextBase.CurrentSession);
            docMgr.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.DocumentInfo, null);

            docMgr = new BLDocumentManager(Context.DesktopContextBase.CurrentSession);
            Domain.Docs.Entities.Doc retrievedDoc = docMgr.Read_Document_Info_ByID(doc.Document_ID, null);

            List<Domain.PropValues.Entities.PropValueAndType> docInfoPropValues = retrievedDoc.PropValueAndTypeDocInfo.FindAll(val => val.Property_Type_System_Name == "Document_Summary");
            Assert.IsTrue(docInfoPropValues.Count == 1);
            // Unlike the blank DocInfo case, this one checks the Document_Summary property rather
            // than the row's display text.
            Assert.IsTrue(retrievedDoc.Document_Summary == string.Empty);
        }

        [TestCase]
        public void InsertPropValuesAsNulls_AsUserDefined()
        {
            // Passing null rather than "" means GetPropValueAndType and the save must both run
            // without throwing for the count check to be reached.
            PropType propType = QuickTests.InsertUserDefinedTextPropType("test", "test");
            // A null user-defined value is dropped like an empty one, leaving zero rows.
            Domain.PropValues.Entities.PropValueAndType valueAndType = PropValueUtility.GetPropValueAndType(Context.DesktopContextBase.CurrentSession, propType, null, true);
            Domain.Docs.Entities.Doc doc = DocInserterTests.InsertTestPdf();
            doc.PropValueAndTypes.Add(valueAndType);

            var docMgr = new BLDocumentManager(Context.DesktopContextBase.CurrentSession);
            docMgr.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.UserDefined, null);

            docMgr = new BLDocumentManager(Context.DesktopContextBase.CurrentSession);
            Domain.Docs.Entities.Doc retrievedDoc = docMgr.Read_Document_Info_ByID(doc.Document_ID, null);

            List<Domain.PropValues.Entities.PropValueAndType> docInfoPropValues = retrievedDoc.PropValueAndTypeUserDefined.FindAll(val => val.Property_Type_System_Name == "test");
            Assert.IsTrue(docInfoPropValues.Count == 0);
        }

        [TestCase]
        public void InsertPropValuesWithLeadingBlankSpaces_AsUserDefined()
        {
            PropType propType = QuickTests.InsertUserDefinedTextPropType("test", "test");
            // Leading spaces are trimmed on save, so "    test" is read back as "test".
            Domain.PropValues.Entities.PropValueAndType valueAndType = PropValueUtility.GetPropValueAndType(Context.DesktopContextBase.CurrentSession, propType, "    test", true);
            Domain.Docs.Entities.Doc doc = DocInserterTests.InsertTestPdf();
            doc.PropValueAndTypes.Add(valueAndType);

            var docMgr = new BLDocumentManager(Context.DesktopContextBase.CurrentSession);
            docMgr.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.UserDefined, null);

            docMgr = new BLDocumentManager(Context.DesktopContextBase.CurrentSession);
            Domain.Docs.Entities.Doc retrievedDoc = docMgr.Read_Document_Info_ByID(doc.Document_ID, null);

            List<Domain.PropValues.Entities.PropValueAndType> docInfoPropValues = retrievedDoc.PropValueAndTypeUserDefined.FindAll(val => val.Property_Type_System_Name == "test");
            Assert.IsTrue(docInfoPropValues.Count == 1);
            // The equality is exact, so any space left at the front would make it fail.
            Assert.IsTrue(docInfoPropValues[0].Value_Display_Name == "test");
        }

        [TestCase]
        public void InsertPropValuesWithLeadingBlankSpaces_AsDocInfo()
        {
            Domain.Docs.Entities.Doc doc = DocInserterTests.InsertTestPdf();
            // For DocInfo the trimmed text appears both on the row and on Document_Summary itself.
            doc.Document_Summary = "    test";

            var docMgr = new BLDocumentManager(Context.DesktopContextBase.CurrentSession);
            docMgr.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.DocumentInfo, null);

            docMgr = new BLDocumentManager(Context.DesktopContextBase.CurrentSession);
            Domain.Docs.Entities.Doc retrievedDoc = docMgr.Read_Document_Info_ByID(doc.Document_ID, null);

            List<Domain.PropValues.Entities.PropValueAndType> docInfoPropValues = retrievedDoc.PropValueAndTypeDocInfo.FindAll(val => val.Property_Type_System_Name == "Document_Summary");
            Assert.IsTrue(docInfoPropValues.Count == 1);
            // The trim is checked on the property read back, not on the row's Value_Display_Name.
            Assert.IsTrue(retrievedDoc.Document_Summary == "test");
        }

        [TestCase]
        public void InsertPropValuesWithLeadingTrailingSpaces_AsUserDefined()
        {
            PropType propType = QuickTests.InsertUserDefinedTextPropType("test", "test");
            // Trailing spaces are trimmed too: "test   " becomes "test".
            Domain.PropValues.Entities.PropValueAndType valueAndType = PropValueUtility.GetPropValueAndType(Context.DesktopContextBase.CurrentSession, propType, "test   ", true);
            Domain.Docs.Entities.Doc doc = DocInserterTests.InsertTestPdf();
            doc.PropValueAndTypes.Add(valueAndType);

            var docMgr = new BLDocumentManager(Context.DesktopContextBase.CurrentSession);
            docMgr.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.UserDefined, null);

            docMgr = new BLDocumentManager(Context.DesktopContextBase.CurrentSession);
            Domain.Docs.Entities.Doc retrievedDoc = docMgr.Read_Document_Info_ByID(doc.Document_ID, null);

            List<Domain.PropValues.Entities.PropValueAndType> docInfoPropValues = retrievedDoc.PropValueAndTypeUserDefined.FindAll(val => val.Property_Type_System_Name == "test");
            Assert.IsTrue(docInfoPropValues.Count == 1);
            Assert.IsTrue(docInfoPropValues[0].Value_Display_Name == "test");
        }

        [TestCase]
        public void InsertPropValuesWithLeadingTrailingSpaces_AsDocInfo()
        {
            Domain.Docs.Entities.Doc doc = DocInserterTests.InsertTestPdf();
            // This is the DocInfo counterpart of the trailing-space case: "test   " must come back
            // as "test" on Document_Summary, with one row.
            doc.Document_Summary = "test   ";

            var docMgr = new BLDocumentManager(Context.DesktopContextBase.CurrentSession);
            docMgr.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.DocumentInfo, null);

            docMgr = new BLDocumentManager(Context.DesktopContextBase.CurrentSession);
            Domain.Docs.Entities.Doc retrievedDoc = docMgr.Read_Document_Info_ByID(doc.Document_ID, null);

            List<Domain.PropValues.Entities.PropValueAndType> docInfoPropValues = retrievedDoc.PropValueAndTypeDocInfo.FindAll(val => val.Property_Type_System_Name == "Document_Summary");
            Assert.IsTrue(docInfoPropValues.Count == 1);
            Assert.IsTrue(retrievedDoc.Document_Summary == "test");
        }

        [TestCase]
        public void InsertPropValuesWithDifferentCaseToDocTest()
        {
            PropType propType = QuickTests.InsertUserDefinedTextPropType("test", "test");
            // "test" and "TEST" differ only in case, so saving both must leave a single stored
            // value for the type.
            Domain.PropValues.Entities.PropValueAndType valueAndType = PropValueUtility.GetPropValueAndType(Context.DesktopContextBase.CurrentSession, propType, "test", true);
            // Both values use the same propType, so they differ only in their text.
            Domain.PropValues.Entities.PropValueAndType prop2ValueAndType = PropValueUtility.GetPropValueAndType(Context.DesktopContextBase.CurrentSession, propType, "TEST", true);
            Domain.Docs.Entities.Doc doc = DocInserterTests.InsertTestPdf();
            doc.PropValueAndTypes.Add(valueAndType);
            // Both values sit in the list before one save, so the merge has to happen within a
            // single SavePropValuesToDoc call.
            doc.PropValueAndTypes.Add(prop2ValueAndType);

            var docMgr = new BLDocumentManager(Context.DesktopContextBase.CurrentSession);
            docMgr.SavePropValuesToDoc(doc, PropType.EnumPropertyCategory.UserDefined, null);

            docMgr = new BLDocumentManager(Context.DesktopContextBase.CurrentSession);
            Domain.Docs.Entities.Doc retrievedDoc = docMgr.Read_Document_Info_ByID(doc.Document_ID, null);

            List<Domain.PropValues.Entities.PropValueAndType> docInfoPropValues = retrievedDoc.PropValueAndTypeUserDefined.FindAll(val => val.Property_Type_System_Name == "test");
            // Only the count is checked; which casing survives is not asserted.
            Assert.IsTrue(docInfoPropValues.Count == 1);
        }

        [TestCase]
        public void InsertSubPropValueWithParentTest()
        {
            PropType parentPropType = QuickTests.InsertUserDefinedTextPropType("test", "test");
            // The sub-type is tied to its parent through the parent's Type_ID, and the sub-value
            // is saved under the parent's Value_ID.
            PropType subPropType = QuickTests.InsertUserDefinedSubPropType("test2", "test2", parentPropType.Type_ID);
            // InsertPropValueAndType stores the "test" value for the parent type and yields the
            // Value_ID that the sub-property is attached to.
            Domain.PropValues.Entities.PropValueAndType parentPropValue = QuickTests.InsertPropValueAndType("test", parentPropType);

            var docMgr = new BLDocumentManager(Context.DesktopContextBase.CurrentSession);
            // SaveSubProperty takes no document, only the parent value's ID, the sub-type and the
            // text. The same manager then serves the lookup that follows.
            docMgr.SaveSubProperty(parentPropValue.Value_ID, subPropType, "Detail value");

            // The sub-value is found by its type and display text; null here means SaveSubProperty
            // stored nothing.
            Domain.PropValues.Entities.PropValue subValue = docMgr.Read_Document_Property_Value_ByDisplayName(subPropType.Type_ID, "Detail value", false);

            // Only existence is checked. The stored text matched by the lookup is implied, but the
            // link to the parent value is not asserted.
            Assert.IsTrue(subValue != null);
        }
    }
}
