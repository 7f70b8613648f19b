/*
 * Turns an array of files into document records on a background thread, then passes the gathered
 * records to InsertDocsToNode_WithAsync for the target node. AddPathToNode can dock a status
 * control sized to the file count. It stores every input on the worker's own properties and starts
 * the worker with the worker itself as the argument. DoWork converts each path in order and
 * reports progress after each one, so the status control steps once per file. It stops early if
 * the status control is cancelled. On completion the status control is removed, any error is
 * shown, and whatever records were collected are inserted, even after an error or cancellation.
 */
using MeltaRex.Desktop.Ui.Managers.BackgroundWorker;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Views.AddDoc;
using MeltaRex.Desktop.Ui.Views.Status;
using static MeltaRex.Domain.ComFileIn.ComDocumentIn;
using MeltaRex.Domain.PropValues.Entities;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace MeltaRex.Desktop.Ui.Managers.AddFiles.V002
{
   public class PathToNodeAdder
   {
      private PathToNodeAdderInteractor _interactor;

      public PathToNodeAdder( PathToNodeAdderInteractor interactor )
      {
         _interactor = interactor;
      }

      /// <summary>
      /// When useProgressBar is false, ucsStatus stays null, so progress stepping and cancellation
      /// checks are skipped; valueList is forwarded unchanged to every GetDocInfoFromPath call.
      /// </summary>
      public void AddPathToNode( FileInfo[] fileInfo, int nodeId, Enum_Document_Sender enumDocumentSender,
         UcAddDocView.AddDocumentsCompletedDelegate addDocumentsCompletedDelegate,
         UcAddDocView.AddDocumentsUpdateUIDelegate addDocumentsUpdateUiDelegate,
         bool useProgressBar, List<PropValueAndType> valueList )
      {
         UserControlStatus ucsStatus = null;

         if (useProgressBar)
            ucsStatus = FormManager.AddUserControlStatusToFormDockControlStatus( "Loading " + enumDocumentSender + " Files",
                                                                              fileInfo.Length );

         // create background worker with the list of files to add
         AddFilePathsToNodeBackgroundWorker bgw = new AddFilePathsToNodeBackgroundWorker();

         bgw.List = fileInfo;
         bgw.ListOut = new List<Domain.Docs.Entities.Doc>();
         bgw.NodeId = nodeId;
         bgw.EnumDocumentSender = enumDocumentSender;
         bgw.ValueListToAdd = valueList;
         bgw.AddDocumentsCompletedDelegate = addDocumentsCompletedDelegate;
         bgw.AddDocumentsUpdateUiDelegate = addDocumentsUpdateUiDelegate;
         bgw.UserControlStatus = ucsStatus;

         // ReportProgress in DoWork needs this set on a BackgroundWorker, otherwise it throws
         // InvalidOperationException.
         bgw.WorkerReportsProgress = true;

         bgw.ProgressChanged += addFilePathsToNodeBackgroundWorker_ProgressChanged;
         bgw.DoWork += addFilePathsToNodeBackgroundWorker_DoWork;
         bgw.RunWorkerCompleted += addFilePathsToNodeBackgroundWorker_RunWorkerCompleted;

         // Passing the worker as its own argument lets DoWork read all inputs from e.Argument.
         bgw.RunWorkerAsync( bgw );    // start background worker
      }

      private void addFilePathsToNodeBackgroundWorker_ProgressChanged( object sender, ProgressChangedEventArgs e )
      {
         // DoWork passes the worker as UserState; the percentage it reports is always 0 and is
         // ignored here.
         AddFilePathsToNodeBackgroundWorker bgw = (AddFilePathsToNodeBackgroundWorker)e.UserState;

         if (bgw.UserControlStatus != null)
            bgw.UserControlStatus.Step( null, -1 );
      }

      // called when background work has finished
      private void addFilePathsToNodeBackgroundWorker_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
      {
         // Always false here, so the insert call gets false for its last argument.
         var doRefreshAllForms = false;

         // Taken from sender, since reading Result would rethrow here if DoWork threw.
         AddFilePathsToNodeBackgroundWorker bgw = (AddFilePathsToNodeBackgroundWorker)sender;
         // Removal comes before the error check, so the status control is dropped even when DoWork
         // threw.
         FormManager.RemoveUserControlStatusFromFormDockControlStatus( bgw.UserControlStatus );
         if (e.Error != null)
            MessageManager.Process_Exception( e.Error );

         // after adding ALL the files, then add them to the actual node
         _interactor._docInsertable.InsertDocsToNode_WithAsync( bgw.ListOut, bgw.NodeId, false,
            "Saving " + bgw.EnumDocumentSender + " Files", bgw.AddDocumentsCompletedDelegate,
            bgw.AddDocumentsUpdateUiDelegate, null, null, true, doRefreshAllForms );
      }

      private void addFilePathsToNodeBackgroundWorker_DoWork( object sender, DoWorkEventArgs e )
      {
         AddFilePathsToNodeBackgroundWorker bgw = (AddFilePathsToNodeBackgroundWorker)e.Argument;
         e.Result = bgw;

         foreach (var fileinfo in bgw.List) {
            // iterate through all the files, converting the file info to a document, then add it to the list to add to the node

            var doc = _interactor._docInsertable.GetDocInfoFromPath( fileinfo.FullName, bgw.NodeId, bgw.EnumDocumentSender, bgw.ValueListToAdd );
            bgw.ListOut.Add( doc );

            bgw.ReportProgress( 0, bgw );

            // Cancellation is checked after the current file is added, so that file is kept, and
            // the partial list is still inserted on completion.
            if (bgw.UserControlStatus != null && bgw.UserControlStatus.Cancelled) return;
         }
      }


   }
}
