/*
 * Fixtures that seed a test repository with user-defined property types, sub-property types,
 * values, relational chains, a workflow and documents. Each fixture builds on the QuickTests
 * helpers: the repository is prepared with SetupTest, types are inserted and waited on until the
 * cache holds them, and values are then attached to those types by id. Order matters throughout: a
 * sub-type needs its parent's Type_ID, a sub-value needs its parent value's Value_ID, and lookups
 * by name only succeed after the cache has been updated.
 */
using System;
using System.Collections.Generic;
using ZendaRex.Helper.DateAndTime;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using NUnit.Framework;
using MeltaRex.Domain.Relational;
using MeltaRex.Domain.PropValueState;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.SystemInfo;
using MeltaRex.Domain.Workflow;

namespace MeltaRex.Desktop.Ui.Tests.Fixtures.Custom
{
    [TestFixture]
    internal class TORVAVIACommunityCareTests
    {
        [SetUp]
        public void SetUpTest()
        {
            QuickTests.SetupTest();
        }

        [TearDown]
        public void TearDownTest()
        {
            QuickTests.TearDownTest();
        }

        /// <summary>
        /// Creates the supplier, date, raised-by, status and city types, three supplier values (the
        /// first two with street and city sub-values) and two status values.
        /// </summary>
        [TestCase]
        public void SetupIndexes()
        {
            // E-form settings are applied before any type is inserted.
            QuickTests.SetupIoCloudEFormSettings();

            var supplier = QuickTests.InsertPropType_WithWait("SUPPLIER", PropType.PropertyDataTypeEnum.TEXT, PropType.EnumPropertyCategory.UserDefined);
            // Sub-types are created under supplier.Type_ID, so the supplier type must already
            // exist.
            var supplierStreet = QuickTests.InsertUserDefinedSubPropType("STREET", "STREET", supplier.Type_ID);
            var supplierCity = QuickTests.InsertUserDefinedSubPropType("CITY", "CITY", supplier.Type_ID);

            var date = QuickTests.InsertPropType_WithWait("DATE", PropType.PropertyDataTypeEnum.DATETIME, PropType.EnumPropertyCategory.UserDefined);
            var raisedBy = QuickTests.InsertPropType_WithWait("RAISED BY", PropType.PropertyDataTypeEnum.TEXT,
                     PropType.EnumPropertyCategory.UserDefined);

            var status = QuickTests.InsertPropType_WithWait("STATUS", PropType.PropertyDataTypeEnum.TEXT, PropType.EnumPropertyCategory.UserDefined);
            var city = QuickTests.InsertPropType_WithWait("CITY", PropType.PropertyDataTypeEnum.TEXT, PropType.EnumPropertyCategory.UserDefined);

            // SUPPLIER 1
            var supplier1 = QuickTests.InsertPropValue(supplier, "SUPPLIER 1");
            // Each sub-value is keyed by the parent value's Value_ID and the matching sub-type,
            // tying the address to that supplier value only.
            QuickTests.InsertSubPropValue(supplier1.Value_ID, supplierStreet, "12 Example st");
            QuickTests.InsertSubPropValue(supplier1.Value_ID, supplierCity, "Sampletown");

            // SUPPLIER 2
            var supplier2 = QuickTests.InsertPropValue(supplier, "SUPPLIER 2");
            QuickTests.InsertSubPropValue(supplier2.Value_ID, supplierStreet, "34 Sample cct");
            QuickTests.InsertSubPropValue(supplier2.Value_ID, supplierCity, "Exampleville");

            // SUPPLIER 3
            var supplier3 = QuickTests.InsertPropValue(supplier, "SUPPLIER 3");

            QuickTests.InsertPropValueAndType("NEW", status);
            QuickTests.InsertPropValueAndType("COMPLETE", status);
        }
    }

    [TestFixture]
    internal class TorvaviaExportToAttacheTests
    {
        [SetUp]
        public void SetUpTest()
        {
            // Every test in this fixture starts from a prepared repository with e-form settings,
            // the invoice property types and the menu-button workflow already inserted.
            QuickTests.SetupTest();
            QuickTests.SetupIoCloudEFormSettings();

            InsertPropTypes();

            InsertWorkflow();
        }

        void InsertPropTypes() 
        {
            QuickTests.InsertUserDefinedTextPropType("Supplier");
            QuickTests.InsertUserDefinedTextPropType("Document Type");
            QuickTests.InsertUserDefinedTextPropType("TORVAVIA Customer");
            QuickTests.InsertUserDefinedTextPropType("Invoice No");
            QuickTests.InsertUserDefinedDateTimePropType("Invoice Date");
            QuickTests.InsertUserDefinedDateTimePropType("Issue Date");
            QuickTests.InsertUserDefinedDateTimePropType("End Date");
            // The three amount types are inserted with an explicit name and the INT data type
            // rather than through the text or date helpers.
            QuickTests.InsertPropType("Ex GST Amount", "Ex GST Amount", PropType.PropertyDataTypeEnum.INT, PropType.EnumPropertyCategory.UserDefined);
            QuickTests.InsertPropType("GST Amount", "GST Amount", PropType.PropertyDataTypeEnum.INT, PropType.EnumPropertyCategory.UserDefined);
            QuickTests.InsertPropType("Total Amount Incl GST", "Total Amount Incl GST", PropType.PropertyDataTypeEnum.INT, PropType.EnumPropertyCategory.UserDefined);

            // Waits for the cache so that the lookup of "Supplier" by name below finds the type
            // just inserted.
            QuickTests.WaitForCache();

            var propTypeSupplier = QuickTests.GetUserDefinedPropType("Supplier");

            // Both sub-types hang off the Supplier type's Type_ID, which Test1 later looks up by
            // name.
            QuickTests.InsertUserDefinedSubPropType("Supplier Code", "Supplier Code", propTypeSupplier.Type_ID);
            QuickTests.InsertUserDefinedSubPropType("Description", "Description", propTypeSupplier.Type_ID);
        }

        void InsertWorkflow() 
        {
            // Builds the workflow in memory: a menu-button trigger with one option setting the
            // button text and a single action, then inserts it in one call.
            var quickWorkflow = new QuickWorkflow();
            quickWorkflow.TriggerName = "Menu Button";

            var quickWorkflowTriggerOption = new QuickWorkflowTriggerOption();
            quickWorkflowTriggerOption.Name = "Custom Menu Button Text";
            quickWorkflowTriggerOption.Value = "Export search to Attache";

            quickWorkflow.TriggerOptions.Add(quickWorkflowTriggerOption);

            var quickWorkflowAction = new QuickWorkflowAction();
            quickWorkflowAction.ActionName = "TORVAVIA Export to Attache CSV";
            quickWorkflow.Actions.Add(quickWorkflowAction);

            QuickTests.InsertWorkflow(quickWorkflow);
        }


        [TearDown]
        public void TearDownTest()
        {
            QuickTests.TearDownTest();
        }

        [TestCase]
        public void Test1()
        {
            // Collects four values for one test document: a supplier with code and description
            // sub-values, an invoice number, an invoice date and a total amount.
            var propValuesAndTypes = new List<PropValueAndType>();

            //Supplier
            var propTypeSupplier = QuickTests.GetUserDefinedPropType("Supplier");
            // The supplier value is inserted rather than only created, because its Value_ID is
            // needed to attach the sub-values below.
            var propValueAndTypeSupplier = QuickTests.InsertPropValueAndType("Guardian Network Pty Ltd Care with", propTypeSupplier);

            //Supplier Code
            var propTypeSupplierCode = QuickTests.GetSubPropType("Supplier Code");
            QuickTests.InsertSubPropValue(propValueAndTypeSupplier.Value_ID, propTypeSupplierCode, "GUARDIAN");

            //Description
            var propTypeSupplierDescription = QuickTests.GetSubPropType("Description");
            QuickTests.InsertSubPropValue(propValueAndTypeSupplier.Value_ID, propTypeSupplierDescription, "Personal Care");

            propValuesAndTypes.Add(propValueAndTypeSupplier);


            //Invoice No
            var propTypeInvoiceNo = QuickTests.GetUserDefinedPropType("Invoice No");
            var propValueAndTypeInvoiceNo = QuickTests.CreatePropValueAndType("123456", propTypeInvoiceNo);
            propValuesAndTypes.Add(propValueAndTypeInvoiceNo);

            // Invoice Date
            var propTypeInvoiceDate = QuickTests.GetUserDefinedPropType("Invoice Date");
            // The current time is written as a string in the ISO 8601 format constant, since
            // values are passed as text.
            var propValueAndTypeInvoiceDate = QuickTests.CreatePropValueAndType(DateTime.Now.ToString(DateTimeHelper.Default_DateTime_Format_ISO8601), propTypeInvoiceDate);
            propValuesAndTypes.Add(propValueAndTypeInvoiceDate);

            // Total Amount Incl GST 
            var propTypeAmount = QuickTests.GetUserDefinedPropType("Total Amount Incl GST");
            var propValueAndTypeAmount = QuickTests.CreatePropValueAndType("145.99", propTypeAmount);
            propValuesAndTypes.Add(propValueAndTypeAmount);

            // Inserts a test PDF carrying all four collected values.
            QuickTests.InsertTestPdf(19, propValuesAndTypes);
            
        }
    }

    [TestFixture]
    internal class ObdeRixSmartFolderCustomSearch
    {
        [TestCase]
        public static void Create()
        {
            QuickTests.SetupTest();

            var manager =
                new BLSystemInformationManager(DesktopContextBase
                    .CurrentSession);
            // Turns on floating smart folders; the flag is stored as the string "True" from
            // true.ToString().
            manager.Save_System_Information(EnumSystemInformationKey.SmartFolders_AreFloating, true.ToString());

            // The cache-update wait makes each new type available before it is used in a chain.
            var r1 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 1");
            var r2 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 2");
            var r3 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 3");
            var relational = new List<PropType> { r1, r2, r3};

            // Links the first three types into one chain; the next two form a second, separate
            // chain.
            QuickTests.InsertChain(relational);

            var r4 =QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 4");
            var r5 = QuickTests.InsertUserDefinedTextPropType_WithCacheUpdateWait("relational 5");
            var relational2 = new List<PropType> { r4, r5 };

            QuickTests.InsertChain(relational2);

            // One value "1" is inserted for each type of the first chain; these values become the
            // relational rows.
            var v1 = QuickTests.InsertPropValue(r1,"1");
            var v2 = QuickTests.InsertPropValue(r2, "1");
            var v3 = QuickTests.InsertPropValue(r3,"1");

            var lines = new List<RelationalInputLine>();

             // Every line uses RowMode.Add, so all three values are submitted as additions.
             var line1 = new RelationalInputLine(DesktopContextBase.CurrentSession, PropValueState.RowMode.Add, v1);
            lines.Add(line1);

            var line2 =new RelationalInputLine(DesktopContextBase.CurrentSession, PropValueState.RowMode.Add, v2);
            lines.Add(line2);

            var line3 = new RelationalInputLine(DesktopContextBase.CurrentSession, PropValueState.RowMode.Add, v3);
            lines.Add(line3);

            // Wraps the three lines with WORKFLOW as the event source, passing null as the second
            // argument.
            var input = new RelationalInputArgs(DesktopContextBase.CurrentSession, null, lines, RelationalEventSourceEnum.WORKFLOW);

            var manager2 = new RelationshipAdder(DesktopContextBase.CurrentSession, input);
            // Executing the adder applies the relationship described by the three input lines.
            manager2.Execute();

            // A test document is added after the relationship exists.
            var doc = MeltaRex.Desktop.Ui.Tests.Standard.Doc.DocAddTests.AddTestDoc();

            // Tears down here because the class defines no TearDown method.
            QuickTests.TearDownTest();
        }

    }
}
