/*
 * Prepares the database for the Advantage tests in three steps. It saves an external datasource
 * that points at the local mock endpoint, then imports property types, then workflows, each from
 * an XML resource. Each XML is first written to disk by QuickTests.SaveResoureceToDisk, and the
 * returned path is handed to an importer that runs against the current desktop session.
 */
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Tests.Standard;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropTypes.UseCases;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.Utility;
using MeltaRex.Domain.Workflow.UseCases;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using Doc = MeltaRex.Domain.Docs.Entities.Doc;

namespace MeltaRex.Desktop.Ui.Tests.Setup.Fixtures.Custom.Advantage.Utilities
{
    public class AdvantageSetup
    {
        public static void Setup()
        {
            // The URL is a literal that matches AdvantageSettings.MockEndPointUrl; the two must be
            // kept equal.
            var externalDs = QuickTests.CreateWebPointExternalDatasource("Asppro Connector", "http://localhost/mockclient/PhoenixResolvePackageNumberDetails");
            var dsService = new ExternalDataSourceService();
            // The datasource is saved in its own transaction before either import runs.
            dsService.SaveWithTransaction(externalDs);
            InsertPropTypes();
            InsertWorkflow();
        }

        private static void InsertPropTypes()
        {
            // The helper is given a resource name and returns a file path, which is what the
            // importer takes.
            string hyperlinkMainXml = QuickTests.SaveResoureceToDisk(".Tests.Custom.Advantage.Xmls.proptypes.xml");
            var xmlImporter = new PropTypeXmlImporter(DesktopContextBase.CurrentSession, hyperlinkMainXml, true);
            xmlImporter.Execute();
        }

        private static void InsertWorkflow()
        {
            string hyperlinkMainXml = QuickTests.SaveResoureceToDisk(".Tests.Custom.Advantage.Xmls.workflows.xml");
            // Workflows are imported after property types; the workflow importer takes two boolean
            // flags where the property-type importer takes one.
            var xmlImporter = new WorkflowXmlImporter(DesktopContextBase.CurrentSession, hyperlinkMainXml, true, true);
            xmlImporter.Execute();
        }
    }
}
