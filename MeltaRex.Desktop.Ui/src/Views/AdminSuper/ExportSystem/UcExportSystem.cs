/*
 * Writes a set of configuration and user tables from the service layer into one file the user
 * picks, as a series of XML sections, then starts the workflow export. The click handler opens a
 * single StreamWriter and passes it to each export helper in a fixed sequence. A helper asks its
 * service for all rows, turns the returned TList into a DataSet and writes that DataSet's first
 * table to the shared writer. The helpers never close the writer, so they must all run before the
 * handler closes it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using SystemInformation = MeltaRex.NetTiers.Entities.SystemInformation;

namespace MeltaRex.Desktop.Ui.Views.AdminSuper.ExportSystem
{
	public partial class UcExportSystem : UserControl
	{
		public UcExportSystem()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Writes the tables below as XML to one file the administrator picks, then runs the
		/// workflow export.
		/// </summary>
		private void btnExport_Click(object sender, EventArgs e)
		{
			// ShowDialog blocks until the dialog is dismissed, and any result other than OK ends
			// the handler with no file written and no workflow export.
			FileDialog save = new OpenFileDialog();
			if (save.ShowDialog() != DialogResult.OK)
				return;
			// FileName holds the full path of the file chosen in the dialog, and it is used as the
			// target path exactly as given.
			var filename = save.FileName;
			// Any existing file at this path is overwritten. Cancelling the dialog above returns
			// before a file is created.
			var file = new StreamWriter(filename);


			// Export
			Exportpropery_type(file);
			// The call order sets the order of sections in the file, so a reader must take them in
			// the same order.
			ExportDocument_Property_Type_Relationship(file);
            ExportDocument_Property_Type_Relationship_Chain(file);
			ExportDocument_Property_Type_Relationship_Group(file);
			ExportDocument_Property_Value_Grade(file);
			ExportDocument_Property_Value_Icon(file);
			ExportDocument_Property_Value_ToolTip(file);

            ExportBulkEmailProfile(file);
            ExportBulkEmailTemplate(file);
            ExportDocument_Group_Node(file);
            ExportDocument_Group_Node_Icon(file);
			
            ExportExternalDataSource(file);

			ExportHtmlDocumentTemplate(file);

			ExportSearch(file);

			ExportSecurity_Access(file);
			ExportSystem_Information(file);

			ExportUser_Group(file);
            ExportUser_Group_Profile(file);
            ExportUser_Group_Record(file);
            ExportUser_Info(file);
            ExportUser_Profile(file);

            ExportWordFooterTemplate(file);
            // Closing flushes the buffered sections to disk. The workflow export below takes no
            // writer, so its output never goes into this file, and it runs only if every section
            // above was written without throwing.
            file.Close();
            
            // Workflow
            ExportWorkflow.ExportAllWorkflow();
		}

	    /// <summary>
	    /// Reads every footer template through its service and appends the rows as one table
	    /// section, leaving the writer open because the click handler owns and closes it.
	    /// </summary>
	    private void ExportWordFooterTemplate(StreamWriter file)
	    {
	        WordFooterTemplateService word = new WordFooterTemplateService();
	        TList<WordFooterTemplate> TList = word.GetAll();
	        var results = TList.ToDataSet(false).Tables[0];
            // WriteXml emits a complete XML document per table, so the file holds several
            // documents one after another rather than a single XML document.
            results.WriteXml(file);
	    }

		private void ExportUser_Profile(StreamWriter file)
		{
		}

	    private void ExportUser_Info(StreamWriter file)
	    {
	        // This follows the same pattern as the footer export: fetch all rows, convert the list
	        // to a DataSet, then write its first table.
	        UserInfoService service = new UserInfoService();
            TList<UserInfo> TList = service.GetAll();
            var results = TList.ToDataSet(false).Tables[0];
            results.WriteXml(file);
        }

        private void ExportUser_Group_Record(StreamWriter file)
        {
            // Each helper creates a new service instance on every call, so nothing is cached or
            // shared between sections except the writer.
            UserGroupRecordService service = new UserGroupRecordService();
            TList<UserGroupRecord> TList = service.GetAll();
            var results = TList.ToDataSet(false).Tables[0];
            results.WriteXml(file);
        }

        private void ExportUser_Group_Profile(StreamWriter file)
        {
            UserGroupProfileService service = new UserGroupProfileService();
            TList<UserGroupProfile> tList = service.GetAll();
            var results = tList.ToDataSet(false).Tables[0];
            results.WriteXml(file);
        }

	    private void ExportUser_Group(StreamWriter file)
	    {
		    // User groups are written immediately before their profiles and records, which keeps
		    // related user sections next to each other in the file.
		    UserGroupService service = new UserGroupService();
	        TList<UserGroup> tList = service.GetAll();
            var results = tList.ToDataSet(false).Tables[0];
            results.WriteXml(file);
	    }

	    private void ExportSystem_Information(StreamWriter file)
	    {
	        // This helper differs from the others because it narrows the rows before writing them,
	        // rather than exporting the whole table.
	        SystemInformationService service = new SystemInformationService();
            TList<SystemInformation> tList = service.GetAll();
            tList.Filter = "Information_Key = Database_GUID";
            tList.Filter = "Information_Key = LicenseKey";
            tList.Filter = "Information_Key = RegisteredTo";
            // ApplyFilter restricts the list using the Filter string set at that point, so only
            // rows matching it reach the DataSet and the file.
            tList.ApplyFilter();
            var results = tList.ToDataSet(false).Tables[0];
            results.WriteXml(file);
	    }

	    private void ExportSecurity_Access(StreamWriter file)
	    {
	    }

	    private void ExportSearch(StreamWriter file)
	    {
	    }

        /// <summary>
        /// These one-line helpers delegate to ExportTable and produce the same output as the longer
        /// helpers such as ExportUser_Info, one XML section per table.
        /// </summary>
        private static void ExportDocument_Property_Type_Relationship(StreamWriter file) { ExportTable(file, new DocumentPropertyTypeRelationshipService().GetAll()); }
        private static void ExportDocument_Property_Type_Relationship_Chain(StreamWriter file) { ExportTable(file, new DocumentPropertyTypeRelationshipChainService().GetAll()); }
        private static void ExportDocument_Property_Type_Relationship_Group(StreamWriter file) { ExportTable(file, new DocumentPropertyTypeRelationshipGroupService().GetAll()); }
        private static void ExportDocument_Property_Value_Grade(StreamWriter file) { ExportTable(file, new DocumentPropertyValueGradeService().GetAll()); }
        private static void ExportDocument_Property_Value_Icon(StreamWriter file) { ExportTable(file, new DocumentPropertyValueIconService().GetAll()); }
        private static void ExportDocument_Property_Value_ToolTip(StreamWriter file) { ExportTable(file, new DocumentPropertyValueToolTipService().GetAll()); }
        private static void ExportBulkEmailProfile(StreamWriter file) { ExportTable(file, new BulkEmailProfileService().GetAll()); }
        private static void ExportBulkEmailTemplate(StreamWriter file) { ExportTable(file, new BulkEmailTemplateService().GetAll()); }
        private static void ExportDocument_Group_Node(StreamWriter file) { ExportTable(file, new DocumentGroupNodeService().GetAll()); }
        private static void ExportDocument_Group_Node_Icon(StreamWriter file) { ExportTable(file, new DocumentGroupNodeIconService().GetAll()); }
        private static void ExportExternalDataSource(StreamWriter file) { ExportTable(file, new ExternalDataSourceService().GetAll()); }
        private static void ExportHtmlDocumentTemplate(StreamWriter file) { ExportTable(file, new HtmlDocumentTemplateService().GetAll()); }

        /// <summary>
        /// Writes every row of one table, as Exportpropery_type does.
        /// </summary>
        private static void ExportTable<T>(StreamWriter file, TList<T> tList) where T : IEntity, new()
        {
            // Only the first table of the DataSet is written, and any other table it holds is left
            // out of the file.
            tList.ToDataSet(false).Tables[0].WriteXml(file);
        }

        private static void Exportpropery_type(StreamWriter file)
        {
            // This helper is called first by the click handler, so the property types form the
            // opening section of the file.
            DocumentPropertyTypeService serviceNoneBusiness = new DocumentPropertyTypeService();
            TList<DocumentPropertyType> tList = serviceNoneBusiness.GetAll();
            var results = tList.ToDataSet(false).Tables[0];
            results.WriteXml(file);
        }

    }

}
