/*
 * NUnit fixture for the Advantage customisation. Before each test it runs the shared setup, the
 * cloud e-form settings and AdvantageSetup, which registers the mock datasource and imports
 * property types and workflows; after each test it tears down. One test calls the mock
 * package-number endpoint directly and checks the column-and-row JSON it returns. Another stores a
 * document with package number 12345, runs an endpoint-triggered workflow and compares its output
 * with an exact JSON string.
 */
using System.Collections.Generic;
using ZendaRex.Helper.WebEndpointCaller;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Tests.Setup.Fixtures.Custom.Advantage.Utilities;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Docs.UseCases;
using MeltaRex.Domain.Docs.UseCases.DocMove;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropTypes.UseCases;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.Utility;
using MeltaRex.Domain.Workflow.ActionCodeBlock;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock;
using MeltaRex.Domain.Workflow.UseCases;
using ListBox = System.Windows.Forms.ListBox;
using ListView = System.Windows.Forms.ListView;
using FastMember;
using ZendaRex.Helper.List;
using MeltaRex.Desktop.Ui.Tests.Standard.Setup;
using Newtonsoft.Json;
using NUnit.Framework;
using PropValue = MeltaRex.Domain.PropValues.Entities.PropValue;

namespace MeltaRex.Desktop.Ui.Tests.Setup.Custom.Advantage
{
    [TestFixture]
    internal class AdvantageTests
    {
        [SetUp]
        public void SetUpTest()
        {
            // AdvantageSetup works against DesktopContextBase.CurrentSession, so it is called
            // after the general setup calls rather than before them.
            QuickTests.SetupTest();

            QuickTests.SetupIoCloudEFormSettings();
            AdvantageSetup.Setup();
        }

        [TearDown]
        public void TearDownTest()
        {
            QuickTests.TearDownTest();
        }

        [TestCase()]
        public void ResolvingPackageNumberDetailsFromPhoenix_Test()
        {
            // A single name/value pair is sent; the value 12345 is the same package number the
            // hyperlink test stores on its document.
            var paramList = new List<KeyValuePair<string, string>>();
            paramList.Add(new KeyValuePair<string, string>("Package Number", "12345"));
            var getter = new EndpointStringGetter(AdvantageSettings.MockEndPointUrl, paramList); 
            getter.Execute();

            Assert.IsNotEmpty(getter.Result);
            // Json.NET fills the two public fields of ExternalDatasourceData from the JSON
            // properties ColumnNames and Rows.
            var obj = Newtonsoft.Json.JsonConvert.DeserializeObject<ExternalDatasourceData>(getter.Result);

            Assert.IsTrue(obj.ColumnNames.Count == 3);

            Assert.IsTrue(obj.ColumnNames[0] == "Manager Name");
            Assert.IsTrue(obj.ColumnNames[1] == "Client Name");
            Assert.IsTrue(obj.ColumnNames[2] == "Employee Name");

            // One row is expected, with one cell per column in the same order, so Rows[0][i] lines
            // up with ColumnNames[i].
            Assert.IsTrue(obj.Rows.Count == 1);

            Assert.IsTrue(obj.Rows[0][0].ToString() == "Sample Manager");
            Assert.IsTrue(obj.Rows[0][1].ToString() == "Sample Client");
            Assert.IsTrue(obj.Rows[0][2].ToString() == "Sample Employee");
        }

        /// <summary>
        /// Row cells are typed object, so the asserts compare them through ToString.
        /// </summary>
        public class ExternalDatasourceData
        {
            public List<string> ColumnNames;
            public List<object[]> Rows;
        }

        [TestCase()]
        public void SendingOpenDocHyperLinksToPhoneixViaEndPoint_Test()
        {
            PropType packageNumberType =
                DesktopContextBase.CurrentSession.SqlDataCache.GetPropTypeBySystemNameAndCategory(PropType.EnumPropertyCategory.UserDefined, "Package Number");
            // The document is stored with Package Number 12345 so that the endpoint search below,
            // which uses the same name and value, can match it.
            var propValue = PropValueUtility.GetPropertyValue(DesktopContextBase.CurrentSession, packageNumberType, "12345", true);

            var insertedValues = new ZendaRexList<PropValueAndType>();
            insertedValues.Add(propValue);

            // The expected JSON below assumes this is document 1 and builds its DateArchived text
            // from this document's Date_Archived.
            var insertedDoc = QuickTests.InsertDoc_WithCacheUpdateWait(insertedValues);


            var wm = new WorkflowEngineManager(DesktopContextBase.CurrentSession);

            const int OpenDocLinksEndPointTypeId = 16;

            var parameters = new ReturnMeltaRexCloudDocHyperlinksFromSearchConditions.JsonValues();
            var packageNumberParam = new ReturnMeltaRexCloudDocHyperlinksFromSearchConditions.JsonValue()
            {
                Name = "Package Number",
                Value = "12345"
            };
            parameters.Values.Add(packageNumberParam);

            var s = JsonConvert.SerializeObject(parameters);


            // The same parameters object built above is passed in along with the endpoint type id.
            var wf = new WorkflowEndPoint(DesktopContextBase.CurrentSession, OpenDocLinksEndPointTypeId, parameters);
            var results = wm.RunWorkflowByTrigger(wf);

            var results2 = results;

            // The comparison is exact text, so field order, the empty DocumentType,
            // DocumentSummary and Status values, the DateArchived text and the URL-encoded key
            // must all match what the workflow produces.
            Assert.IsTrue(
                results2[0].ToString() ==
                "{\"Documents\":[{\"DocumentID\":\"1\",\"DateArchived\":\"" 
                + insertedDoc.Date_Archived + "\",\"Url\":\"http://localhost/external/OpenWithUrlToken?key=Kh4TKcSICOwClK8eaWVpIOM5JqYAwApwCPTvZ82kI8VFIcgCyWZXIVOe1%2bg%2bzBXnkKxM2SNXhchDBzRlQ1cVk%2fCOE%2fKW8XEb14Bk%2b3fa61w%3d\",\"DocumentType\":\"\",\"DocumentSummary\":\"\",\"Status\":\"\"}]}");
        }


        [TestCase()]
        public void ResolvingPackageNumberDetailsFromPhoenixsSumulateWorkflow_Test()
        {
        }
    }
}
