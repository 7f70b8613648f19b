/*
 * Copies stored file bytes from an older SQL Server database into documents of the current
 * session's database, one row number at a time. After a yes/no confirmation it opens a progress
 * dialog. For each row number it reads File_Data from WS_File, looks up the Document_ID at the
 * same position in Document_Data, and hands the bytes to DocDataMemStreamUpdater for that
 * document. A missing row on either side ends the run with a message. Cancelling the dialog stops
 * the run after the current row.
 */
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Custom.Evtetro;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Domain;
using MeltaRex.Domain.DocData.UseCases;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerCodeBlock.ButtonClickTriggers;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock.Custom.Evtetro
{
	internal class EvtetroImportIo7FilesToIo9Class : ActionClass
	{
		private readonly string _io7dbname = "MeltaRexDB01";
		private readonly string _io7servername = "legacy-sql.example";

		/// <summary>
		/// Both ends of the range are inclusive, so the loop visits row numbers 1 through 5001,
		/// while the progress dialog is sized with their difference.
		/// </summary>
		private int rowNumberEnd = 5001;
		private int rowNumberStart = 1;

		internal EvtetroImportIo7FilesToIo9Class()
		{
			WorkflowActionEnumData = WorkflowActionEnumList.Evtetro_replace_io9_files_with_io7;
			Name = "Evtetro replace io9 files with io7";
		}

		public override object RunCodeBlock(TriggerClass trigger)
		{
			if (DialogResult.No == MessageManager.Show_Question_YesNo("This will replace files from io7 to io9. Do you wish to continue?"))
				return null;

			var outstring = string.Empty;
			// The source connection string is built once from the fixed server and database names
			// and reused for every row.
			var io7ConnectionString = BLSystemInformationManager.Format_ConnectionString(DataInterface.Helpers.EnumDatabaseType.MSSQL, _io7servername, _io7dbname, true, null, null, out outstring);
			var uiTaskProgressBar = new Managers.LoadingDialog.UiProgressBar();
			uiTaskProgressBar.ShowLoadingDialog(rowNumberEnd - rowNumberStart, "Updating data files...");
			try
			{
				for (int i = rowNumberStart; i <= rowNumberEnd; i++)
				{
					uiTaskProgressBar.Step(i.ToString());
					// get doc
					var sb = new StringBuilder();
					sb.AppendLine("SELECT File_Data FROM");
					sb.AppendLine("(");
					// row_number over Rec_ID ascending numbers the source rows from 1, so the
					// outer WHERE picks the single i-th file by Rec_ID.
					sb.AppendLine("SELECT row_number() over (order by [Rec_ID] asc) as RowNumber, [Rec_ID], [File_Data]");
					sb.AppendLine("FROM [WS_File]");
					sb.AppendLine(") a");
					sb.AppendLine("WHERE a.RowNumber = " + i);
					var command = new SqlCommand(sb.ToString(), new SqlConnection(io7ConnectionString));
					command.Connection.Open();
					var resultObj = command.ExecuteScalar();
					// ExecuteScalar returns null when no row has this number, and that ends the
					// whole run rather than skipping the row.
					if (resultObj == null)
					{
						MessageManager.Show_Information("cannot find data for io7 db rownumber " + i);
						uiTaskProgressBar.Close();
						return null;
					}
					var fileData = (byte[]) resultObj;
					var memSteam = new MemoryStream(fileData);


					command.Connection.Close();
					// get doc id in Io9
					sb.Clear();
					sb.AppendLine("SELECT Document_ID FROM");
					sb.AppendLine("(");
					// Documents are numbered by Document_ID ascending, so source row i is written
					// onto the i-th document; the pairing holds only if both tables list their
					// records in matching order.
					sb.AppendLine("SELECT row_number() over (order by Document_ID asc) as RowNumber, *");
					sb.AppendLine("FROM [Document].[Document_Data]");
					sb.AppendLine(") a");
					sb.AppendLine("WHERE a.RowNumber = " + i);
					command = new SqlCommand(sb.ToString(), new SqlConnection(DesktopContextBase.CurrentSession.FormattedConnectionString));
					command.Connection.Open();
					resultObj = command.ExecuteScalar();
					if (resultObj == null)
					{
						MessageManager.Show_Information("cannot find doc id for io9 db rownumber " + i);
						uiTaskProgressBar.Close();
						return null;
					}
					var docId = int.Parse(resultObj.ToString());
					command.Connection.Close();
					// update doc data
					var updater = new DocDataMemStreamUpdater(DesktopContextBase.CurrentSession, docId, memSteam);
					updater.Execute();
					// Cancellation is checked only after the row's data has been written, so the
					// current row always completes.
					if (uiTaskProgressBar.Cancelled)
						return null;
				}
				return null;
			}
			finally
			{
				uiTaskProgressBar.Close();
			}
		}

		/// <summary>
		/// The cast is unchecked: any trigger other than AfterSavingADocumentIntoPelsaRioTrigger
		/// throws InvalidCastException, which CheckTriggerIsCorrectClass can detect beforehand.
		/// </summary>
		private static Doc GetDocumentInfoAddedFromTrigger(TriggerClass trigger)
		{
			var documentIdInfoAddedTrigger = (AfterSavingADocumentIntoPelsaRioTrigger) trigger;
			return documentIdInfoAddedTrigger.DocumentInfoAdded;
		}
		private bool CheckTriggerIsCorrectClass(TriggerClass trigger)
		{
			if (!(trigger is AfterSavingADocumentIntoPelsaRioTrigger))
				return false;
			return true;
		}
	}
}
