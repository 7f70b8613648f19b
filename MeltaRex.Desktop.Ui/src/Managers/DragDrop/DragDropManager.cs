/*
 * Turns data dropped on the desktop UI into file paths, then hands them either to the add-file
 * manager or to a PDF merge. Paths come from an Explorer file drop or from Outlook items, which
 * are first written to the temp open-file folder. The ProcessDropData overloads choose a target
 * node, either the drop target or one obtained from the add-file manager's node getter.
 * AddDocuments then expands directories into their files and passes everything to AddPathToNode.
 * TryMerge clears the previews and merges the dropped files into an existing PDF document.
 */
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.AddFiles;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Views.AddDoc;
using static MeltaRex.Domain.ComFileIn.ComDocumentIn;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.DocNodes;
using MeltaRex.Domain.FilesAndFolders;
using MeltaRex.Domain.PropValues.Entities;
using ZendaRex.Helper.Folder;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MeltaRex.Domain.InvalidValue;

namespace MeltaRex.Desktop.Ui.Managers.DragDrop
{
    class DragDropManager
    {
        #region Internals
        internal bool ProcessDropData(IDataObject data, DocNode droppedOnNode,
                                      UcAddDocView.AddDocumentsUpdateUIDelegate updateDelegate,
                                      UcAddDocView.AddDocumentsCompletedDelegate completedDelegate,
                                      bool useProgressBar,
                                      List<PropValueAndType> valueList)
        {
            string[] paths = GetDragDropPaths(data);
            int selectedNodeId = InvalidValueConsts.InvalidValueInt32;
            // A drop onto a tree node targets that node directly; a drop elsewhere asks the
            // add-file manager's node getter for the node.
            if (droppedOnNode != null)
            {
                selectedNodeId = droppedOnNode.Node_ID;
            }
            else
            {
                 var addFileManager = DesktopContext.UiGateway.CreateAddFileManager();
                selectedNodeId = addFileManager.AddDocsToNodeGetter.GetNodeToAddDocuments(true);
            }


            // Returns false without adding anything when the node id matches the invalid-value
            // constant.
            if (selectedNodeId == InvalidValueConsts.InvalidValueInt64)
                return false;

            return AddDocuments(paths, selectedNodeId, updateDelegate, completedDelegate, useProgressBar, valueList);
        }
        /// <summary>
        /// Unlike the overload above, this one always asks the node getter for the target node,
        /// because no drop node is passed in.
        /// </summary>
        internal bool ProcessDropData(IDataObject data,
                                     List<PropValueAndType> valueList,
                                     UcAddDocView.AddDocumentsUpdateUIDelegate updateDelegate,
                                       UcAddDocView.AddDocumentsCompletedDelegate completedDelegate,
                                       bool useProgressBar)
        {
            string[] paths = GetDragDropPaths(data);
            int selectedNodeId = InvalidValueConsts.InvalidValueInt32;

            var addFileManager = DesktopContext.UiGateway.CreateAddFileManager();
            selectedNodeId = addFileManager.AddDocsToNodeGetter.GetNodeToAddDocuments(true);
            if (selectedNodeId == InvalidValueConsts.InvalidValueInt64)
                return false;

            return AddDocuments(paths, selectedNodeId, updateDelegate, completedDelegate, useProgressBar, valueList);
        }
        /// <summary>
        /// Explorer drops arrive as a FileDrop string array, while Outlook drags expose
        /// FileGroupDescriptorW and have to be saved to disk first. Returns null when neither
        /// format is present.
        /// </summary>
        internal string[] GetDragDropPaths(IDataObject data)
        {
            string[] paths = null;
            if (data.GetDataPresent(DataFormats.FileDrop))
            {
                paths = (string[])data.GetData(DataFormats.FileDrop);
            }
            else if (data.GetDataPresent("FileGroupDescriptorW"))
            {
                paths = GetMsgFilesFromOutlook(data);
            }
            return paths;


        }
        /// <summary>
        /// Saves each dragged Outlook item into the temp open-file folder and returns the saved
        /// paths in descriptor order. Names and content streams are paired by index.
        /// </summary>
        public string[] GetMsgFilesFromOutlook(IDataObject data)
        {
            string tempOpenFolder = string.Empty;
            Domain.FilesAndFolders.Helper.GetTempOpenFileFolder(out tempOpenFolder);
            OutlookDataObject dataObject = new OutlookDataObject(data);
            string[] filenames = (string[])dataObject.GetData("FileGroupDescriptorW");
            MemoryStream[] filestreams = (MemoryStream[])dataObject.GetData("FileContents");


            List<string> paths = new List<string>();
            for (int fileIndex = 0; fileIndex < filenames.Length; fileIndex++)
            {
                string filename = filenames[fileIndex];

                MemoryStream filestream = filestreams[fileIndex];
                string fullPath = FolderUtility.GetSafePath(tempOpenFolder + "\\" + filename);
                string basePath = fullPath;
                // Duplicate names within one drop get a numbered suffix: if 'a.msg' is already
                // taken, the next becomes 'a (1).msg', then 'a (2).msg'. Only paths from this drop
                // are compared, case-insensitively; File.Create overwrites a file already on disk
                // with that name.
                for (int copy = 1; paths.Exists(p => string.Equals(p, fullPath, System.StringComparison.OrdinalIgnoreCase)); copy++)
                    fullPath = Path.Combine(Path.GetDirectoryName(basePath), Path.GetFileNameWithoutExtension(basePath) + " (" + copy + ")" + Path.GetExtension(basePath));

                paths.Add(fullPath);
                FileStream outputStream = System.IO.File.Create(fullPath);
                filestream.WriteTo(outputStream);
                // Closing here flushes the file to disk before its path is returned for adding.
                outputStream.Close();
            }
            return paths.ToArray();
        }
        #endregion

        #region Privates
        /// <summary>
        /// Expands each location into files. An existing file is taken as is, a directory
        /// contributes every file in all its subdirectories, and a path that is neither is skipped.
        /// Returns true only when at least one file was handed on.
        /// </summary>
        bool AddDocuments(string[] locations, int nodeId,
                           UcAddDocView.AddDocumentsUpdateUIDelegate updateDelegate,
                                       UcAddDocView.AddDocumentsCompletedDelegate completedDelegate,
                                       bool useProgressBar,
                                        List<PropValueAndType> valueList)
        {

            var fileList = new List<FileInfo>();
            foreach (string location in locations)
                if (System.IO.File.Exists(location))
                {
                    fileList.Add(new FileInfo(location));
                }
                else if (Directory.Exists(location))
                {
                    DirectoryInfo dir = new DirectoryInfo(location);
                    FileInfo[] allfiles = dir.GetFiles("*", SearchOption.AllDirectories);
                    fileList.AddRange(allfiles);
                }

            if (fileList.Count > 0)
            {
                var addFileManager = DesktopContext.UiGateway.CreateAddFileManager();
                 // All files go to the one node and are tagged as coming from Windows Explorer,
                 // Outlook items included.
                 addFileManager.AddPathToNode(fileList.ToArray(), nodeId, Enum_Document_Sender.WinExplorer,
                                        completedDelegate, updateDelegate, useProgressBar, valueList);
                return true;
            }
            else
                return false;
        }




        #endregion

        #region Pdf Merge
        public void TryMerge(Doc doc, IDataObject data, IMergerView view)
        {
            #region Clear Preview
            FormManager.ClearFormDockControlPreview();
            FormManager.ClearWindowsExplorerlPreview();
            #endregion

            string[] paths = GetDragDropPaths(data);

            // The PDF-merge accepter makes the merger show its preview dialog, so the new version
            // is saved only after the user confirms.
            IChangesPreviewAccepter changesPreviewAccepter = new ChangesPreviewAccepter_ForPdfMerging();

            var merger = new PdfMerger_FilesIntoDoc(doc, paths, changesPreviewAccepter, view);
            merger.Execute();
        }

        #endregion
    }
}
