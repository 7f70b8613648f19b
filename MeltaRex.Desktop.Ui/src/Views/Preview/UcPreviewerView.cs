/*
 * Shows a preview of the selected document by switching among four Fill-docked viewers inside
 * panel1: a web browser, a shell preview-handler host, an image viewer and an error-log reader.
 * LoadNextPreview hides and clears all four. Eforms are sent straight to the browser as a cloud
 * link. Other documents go to a background worker, whose DoWork copies the file to a temp path and
 * caches that path in DictionaryTempPreviewFile under the Doc. RunWorkerCompleted runs back on the
 * UI thread and picks a viewer by extension, using the lists that SetPreviewerSettings fills
 * during Load. A non-empty _errorMessage makes the panel's Paint handler hide every viewer and
 * draw the text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Desktop.Ui.Managers.BackgroundWorker;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Desktop.Ui.Managers.Settings;
using MeltaRex.Desktop.Ui.Views.Status;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.EFormMasters.Helpers;
using MeltaRex.Domain.EForms.Helper;
using MeltaRex.Domain.IoErrorHandling.IoCloud;
using MeltaRex.Domain.Office;
using MeltaRex.Domain.Sequence;
using MeltaRex.Domain.TakeUp.Utilities;
using grp = ZendaRex.Helper.Environment.OperatingSystemHelper;

namespace MeltaRex.Desktop.Ui.Views.Preview
{
    public class UcPreviewerView : MeltaRexUserControl
    {
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Sentinel id -10000. Eform masters with this id are not previewed, and DoWork copies such
        /// documents with CopyFileIfInAddDoc from InsertFromPath instead of CopyDocumentToDisk.
        /// </summary>
        private static int AddDocPreviewDocId { get { return -10000; } }
        /// <summary>
        /// Becomes true only after Load has run InitalizeForm, so the handle and size handlers act
        /// only on the viewers that were created and placed in panel1.
        /// </summary>
        internal bool loaded = false;
        /// <summary>
        /// Each viewer created here is replaced by a fresh, hidden, Fill-docked instance in panel1
        /// when Load calls InitalizeForm.
        /// </summary>
        internal PelsaRioWebBrowser _pelsaRioWebBrowser = new PelsaRioWebBrowser();
        private PreviewHandlerHost2 _previewHandlerHost = new PreviewHandlerHost2();
        private ImagePreviewer _imagePreviewer = new ImagePreviewer();
        private UcMeltaRexErrorLogReader _ucMeltaRexErrorLogReader = new UcMeltaRexErrorLogReader();
        /// <summary>
        /// Any non-blank value makes panel1_Paint hide every viewer and draw this text;
        /// LoadNextPreview empties it at the start of each preview.
        /// </summary>
        public string _errorMessage { get; set; }
        /// <summary>
        /// The most recently requested Doc. RunWorkerCompleted compares against it by reference and
        /// drops results for any other Doc, so a slow worker for an earlier selection cannot
        /// replace the current preview.
        /// </summary>
        public Domain.Docs.Entities.Doc _docBeingPreviewed { get; set; }
        internal bool IsIgnoreNextPreviewLoad = false;
        /// <summary>
        /// Temp preview path per Doc. Worker threads write it and the UI thread reads it, so every
        /// access locks the dictionary itself.
        /// </summary>
        internal Dictionary<Doc, string> DictionaryTempPreviewFile = new Dictionary<Doc, string>();
        /// <summary>
        /// Upper-case extensions without the dot that are shown in the web browser;
        /// SetPreviewerSettings fills this list and _imageList.
        /// </summary>
        private List<string> _internetExplorerDisplayExtensionList = new List<string>();
        private List<string> _imageList = new List<string>(); 
        private System.ComponentModel.IContainer components = null;
     
         public UcPreviewerView() : base(new PreviewerPresenter())
        {
            this.InitializeComponent();
            // Error text is drawn on panel1, which fills the control behind the viewers.
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.Load += new System.EventHandler(this.UcPreviewerView_Load);

            ThemeState.ThemeSettings.SetThemeForUc(this);

            // Handle events move the viewers on and off the form; SizeChanged resizes the preview
            // host and repaints any error text.
            this.HandleCreated += new System.EventHandler(this.FormDockControlPreview_HandleCreated);
            this.HandleDestroyed += new System.EventHandler(this.FormDockControlPreview_HandleDestroyed);
            this.SizeChanged += new System.EventHandler(this.FormDockControlPreview_SizeChanged);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        internal bool IsPreviewLoading()
        {
            return PreviewLoading;
        }
        /// <summary>
        /// Clears the parent of each viewer, which removes it from whatever contains it, whenever
        /// the window handle is destroyed after loading.
        /// </summary>
        void FormDockControlPreview_HandleDestroyed(object sender, EventArgs e)
        {
            if (this.loaded)
            {
                this._previewHandlerHost.Parent = null;
                this._pelsaRioWebBrowser.Parent = null;
                this._imagePreviewer.Parent = null;
                this._ucMeltaRexErrorLogReader.Parent = null;
            }
        }
        /// <summary>
        /// Moves every viewer onto the containing form and brings it to the front. HandleCreated
        /// fires before Load, so `loaded` is still false on the first creation and only later
        /// re-creations act here. If FindForm finds no form, the viewers are left with no parent.
        /// </summary>
        void FormDockControlPreview_HandleCreated(object sender, EventArgs e)
        {
            if (this.IsHandleCreated && this.loaded)
            {
                this._previewHandlerHost.Parent = this.FindForm();
                this._previewHandlerHost.BringToFront();

                this._pelsaRioWebBrowser.Parent = this.FindForm();
                this._pelsaRioWebBrowser.BringToFront();

                this._imagePreviewer.Parent = this.FindForm();
                this._imagePreviewer.BringToFront();

                this._ucMeltaRexErrorLogReader.Parent = this.FindForm();
                this._ucMeltaRexErrorLogReader.BringToFront();
            }
        }


        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);

            if (!string.IsNullOrWhiteSpace(_errorMessage))
            {
                // The check runs on the upper-cased text, so the prefix is matched in any casing
                // and replaced by the fixed sentence.
                if (_errorMessage.ToUpper().StartsWith("PREVIEW COULD NOT BE GENERATED"))
                    _errorMessage = "Preview could not be generated please consult your IT professional.";//do not change this string, other code depends on it
                
                // Hiding every viewer uncovers the panel, so the text drawn next is not hidden
                // behind a Fill-docked child.
                this._previewHandlerHost.Visible = false;
                this._pelsaRioWebBrowser.Visible = false;
                this._imagePreviewer.Visible = false;
                this._ucMeltaRexErrorLogReader.Visible = false;

                // Drawn in black, centred in the client area, and cut off with an ellipsis if it
                // does not fit.
                TextRenderer.DrawText(e.Graphics, _errorMessage, this.Font, ClientRectangle, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        /// <summary>
        /// The constructor always passes a PreviewerPresenter to the base class, so this cast
        /// holds.
        /// </summary>
        public PreviewerPresenter GetPresenter()
        {
            return (PreviewerPresenter)_presenter;
        }
        
        private void UcPreviewerView_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, so no viewers are created and no session profile settings
            // are read there.
            if (!this.DesignMode)
            {
                this.InitalizeForm();
                this.loaded = true;
            }
        }

        /// <summary>
        /// The handler unsubscribes itself while it works so that any size change caused by
        /// ForceResize or the repaint does not re-enter it; it subscribes again at the end.
        /// </summary>
        void FormDockControlPreview_SizeChanged(object sender, EventArgs e)
        {
            this.SizeChanged -= this.FormDockControlPreview_SizeChanged;
            // The host is resized only once it and the browser and log reader have been given a
            // parent after loading.
            if (this.IsHandleCreated && (this.loaded && this._previewHandlerHost.Parent != null && this._pelsaRioWebBrowser.Parent != null && this._ucMeltaRexErrorLogReader.Parent != null))
                this._previewHandlerHost.ForceResize();

            // Repaints so that any error text is centred again for the new size.
            this.RefreshPanelErrorMessage();
            this.SizeChanged += this.FormDockControlPreview_SizeChanged;
        }

        /// <summary>
        /// Each call rebuilds both lists from scratch, so calling it again gives the same result as
        /// the first call for the current profile. Extensions found in neither list, other than
        /// .DATA, fall through to the preview-handler host.
        /// </summary>
        internal void SetPreviewerSettings()
        {
            this._imageList = new List<string>(new string[] { "BMP", "GIF", "JPEG", "JPG", "PNG", "TIF", "TIFF", "WMF", "EMF" });

            // On Windows XP the browser also shows PDF and Office files by default; on later
            // versions it shows only a short list of text-like formats.
            if (grp.IsWindowsVersionXP())
                this._internetExplorerDisplayExtensionList = new List<string>(new string[] { "PDF", "TXT", "DOC", "DOCX", "XLS", "XLSX", "RTF", "XML", "XPS", "MSG", "HTML", "HTM", "XML", "MPP", "PPT", "PPTX" });
            else
                this._internetExplorerDisplayExtensionList = new List<string>(new string[] { "XML", "XPS", "MSG", "HTML", "HTM", "TXT"});

            //pdf
            if (DesktopContextBase.CurrentSession.UserProfileSettings.ForcePdfFilesToPreviewWith.ToString() == "Internet explorer")
            {
                if (!this._internetExplorerDisplayExtensionList.Exists(val => val == "PDF"))
                    this._internetExplorerDisplayExtensionList.Add("PDF");
            }
            else if (DesktopContextBase.CurrentSession.UserProfileSettings.ForcePdfFilesToPreviewWith.ToString() == "Windows previewer")
            {
                if (this._internetExplorerDisplayExtensionList.Exists(val => val == "PDF"))
                    this._internetExplorerDisplayExtensionList.Remove("PDF");
            }

            //office
            if (DesktopContextBase.CurrentSession.UserProfileSettings.ForceOfficeFilesToPreviewWith.ToString() == "Internet explorer")
            {
                if (!this._internetExplorerDisplayExtensionList.Exists(val => val == "DOC"))
                    this._internetExplorerDisplayExtensionList.Add("DOC");
                if (!this._internetExplorerDisplayExtensionList.Exists(val => val == "DOCX"))
                    this._internetExplorerDisplayExtensionList.Add("DOCX");
                if (!this._internetExplorerDisplayExtensionList.Exists(val => val == "XLS"))
                    this._internetExplorerDisplayExtensionList.Add("XLS");
                if (!this._internetExplorerDisplayExtensionList.Exists(val => val == "XLSX"))
                    this._internetExplorerDisplayExtensionList.Add("XLSX");
                if (!this._internetExplorerDisplayExtensionList.Exists(val => val == "PPT"))
                    this._internetExplorerDisplayExtensionList.Add("PPT");
                if (!this._internetExplorerDisplayExtensionList.Exists(val => val == "PPTX"))
                    this._internetExplorerDisplayExtensionList.Add("PPTX");
            }
            else if (DesktopContextBase.CurrentSession.UserProfileSettings.ForceOfficeFilesToPreviewWith.ToString() == "Windows previewer")
            {
                if (this._internetExplorerDisplayExtensionList.Exists(val => val == "DOC"))
                    this._internetExplorerDisplayExtensionList.Remove("DOC");
                if (this._internetExplorerDisplayExtensionList.Exists(val => val == "DOCX"))
                    this._internetExplorerDisplayExtensionList.Remove("DOCX");
                if (this._internetExplorerDisplayExtensionList.Exists(val => val == "XLS"))
                    this._internetExplorerDisplayExtensionList.Remove("XLS");
                if (this._internetExplorerDisplayExtensionList.Exists(val => val == "XLSX"))
                    this._internetExplorerDisplayExtensionList.Remove("XLSX");
                if (this._internetExplorerDisplayExtensionList.Exists(val => val == "PPT"))
                    this._internetExplorerDisplayExtensionList.Remove("PPT");
                if (this._internetExplorerDisplayExtensionList.Exists(val => val == "PPTX"))
                    this._internetExplorerDisplayExtensionList.Remove("PPTX");
            }
        }

        /// <summary>
        /// Each Add method creates a new hidden viewer and places it in panel1. The extension lists
        /// are filled last, and until then they are empty.
        /// </summary>
        private void InitalizeForm()
        {
            this.AddWebBrowserControl();
            this.AddPreviewHanderHostControl();
            this.AddImagePreviewerControl();
            this.AddUcErrorLogReader();
            this.SetPreviewerSettings();
        }

        private void AddPreviewHanderHostControl()
        {
            this._previewHandlerHost = new PreviewHandlerHost2();
            this._previewHandlerHost.Dock = DockStyle.Fill;
            this._previewHandlerHost.Visible = false;
            this.panel1.Controls.Add(_previewHandlerHost);
        }

        private void AddWebBrowserControl()
        {
            this._pelsaRioWebBrowser = new PelsaRioWebBrowser();
            this._pelsaRioWebBrowser.Dock = DockStyle.Fill;
            this._pelsaRioWebBrowser.Visible = false;
            this.panel1.Controls.Add(this._pelsaRioWebBrowser);
        }

        private void AddUcErrorLogReader()
        {
            this._ucMeltaRexErrorLogReader = new UcMeltaRexErrorLogReader();
            this._ucMeltaRexErrorLogReader.Dock = DockStyle.Fill;
            this._ucMeltaRexErrorLogReader.Visible = false;
            this.panel1.Controls.Add(this._ucMeltaRexErrorLogReader);
        }

        private void AddImagePreviewerControl()
        {
            this._imagePreviewer = new ImagePreviewer();
            this._imagePreviewer.Dock = DockStyle.Fill;
            this._imagePreviewer.Visible = false;
            this.panel1.Controls.Add(this._imagePreviewer);
        }

        public bool PreviewLoading { get; set; }
        /// <summary>
        /// Entry point for showing a Doc; a null Doc just clears the panel. The Doc is recorded
        /// before the thread check, so a call made off the UI thread still marks it current before
        /// the re-invoked call runs.
        /// </summary>
        internal void LoadNextPreview(Doc docInfo)
        {
            this._docBeingPreviewed = docInfo;
            var _tempPreviewPath = string.Empty;
            try
            {
                // A call from another thread is posted to the UI thread through BeginInvoke and
                // returns at once; the posted call does all the work.
                if (_pelsaRioWebBrowser.InvokeRequired)
                {
                    _pelsaRioWebBrowser.BeginInvoke(new Action(() => this.LoadNextPreview(docInfo)));
                    return;
                }
                if (_ucMeltaRexErrorLogReader.InvokeRequired)
                {
                    _ucMeltaRexErrorLogReader.BeginInvoke(new Action(() => this.LoadNextPreview(docInfo)));
                    return;
                }
                
                // Every viewer is hidden and emptied first, so nothing from the previous document
                // shows while the new one loads.
                this._errorMessage = string.Empty;
                this._pelsaRioWebBrowser.Visible = false;
                this._previewHandlerHost.Visible = false;
                this._ucMeltaRexErrorLogReader.Visible = false;
                this._imagePreviewer.Visible = false;

                if (this._previewHandlerHost != null)
                    this._previewHandlerHost.UnloadCurrentPreviewHandler();
                if (this._pelsaRioWebBrowser != null)
                    this._pelsaRioWebBrowser.ClearWebBrowserPreview();
                
                if (this._ucMeltaRexErrorLogReader != null)
                    this._ucMeltaRexErrorLogReader.Clear();
                if (this._imagePreviewer != null)
                    this._imagePreviewer.Clear();

                string teampName = string.Empty;
                // The temp folder from settings is handed to the worker as PreviewPath; DoWork
                // uses it for add-document copies and MSG conversion.
                SettingsManager.GetTempPreviewFileFolder(out teampName);

                if (docInfo != null)
                {
                    // Eform masters and eforms skip the worker and the temp cache and open their
                    // cloud link directly in the browser.
                    if (EFormMasterHelper.IsEFormMaster(docInfo))
                    {
                        if (docInfo.Document_ID == AddDocPreviewDocId)
                            return;//for now it is impossible to include editing eforms as they are launched to open on site, online.
                        this.OpenEFormMasterDirectThroughUrl(docInfo);
                    }
                    else if (EFormHelper.IsEForm(docInfo))
                    {
                        this.OpenEFormDirectThroughUrl(docInfo);
                    }
                    else
                    {

                        // Adds a "Loading Preview" status entry; worker_RunWorkerCompleted removes
                        // it in its finally block, whatever the outcome.
                        var controlStatus = FormManager.AddUserControlStatusToFormDockControlStatus(
                            "Loading Preview", 1);
                        // A new worker is started for every preview, so several can run at once;
                        // RunWorkerCompleted ignores those whose Doc is no longer current.
                        PreviewBackgroundWorker worker = new PreviewBackgroundWorker();
                        worker.DoWork += worker_DoWork;
                        worker.RunWorkerCompleted += worker_RunWorkerCompleted;
                        worker.Document = docInfo;
                        worker.UserControlStatus = controlStatus;
                        worker.Value = _tempPreviewPath;
                        worker.PreviewPath = teampName;
                        worker.RunWorkerAsync();
                    }
                }
                else
                {
                    // _errorMessage was emptied above, so this repaint leaves the panel blank.
                    this.RefreshPanelErrorMessage();
                }
            }
            finally
            {
                // Runs on the UI thread even after the early returns; DoWork sets the flag to true
                // again on its own thread.
                this.PreviewLoading = false;
            }
        }

        /// <summary>
        /// Shows only the browser and points it at the link that IoCloudDocLinkMaker builds from
        /// the session and the Doc. The reload timer then refreshes the page.
        /// </summary>
        private void OpenEFormDirectThroughUrl(Doc docInfo)
        {
            this._previewHandlerHost.Visible = false;
            this._imagePreviewer.Visible = false;
            this._pelsaRioWebBrowser.Visible = true;
            IoCloudDocLinkMaker destDocMaker = new IoCloudDocLinkMaker(DesktopContextBase.CurrentSession, docInfo);
            destDocMaker.Execute();
            _pelsaRioWebBrowser.Navigate(destDocMaker.GetUrl());
            _pelsaRioWebBrowser.StartEFormReloadTimer();//form will normally be filled out straight away, hence this navigate-and-reload is okay.
        }
        /// <summary>
        /// Same steps as OpenEFormDirectThroughUrl, used for eform masters.
        /// </summary>
        private void OpenEFormMasterDirectThroughUrl(Doc docInfo)
        {
            this._previewHandlerHost.Visible = false;
            this._imagePreviewer.Visible = false;
            this._pelsaRioWebBrowser.Visible = true;
            var destDocMaker = new IoCloudDocLinkMaker(DesktopContextBase.CurrentSession, docInfo);
            destDocMaker.Execute();
            _pelsaRioWebBrowser.Navigate(destDocMaker.GetUrl());
            _pelsaRioWebBrowser.StartEFormReloadTimer();//form will normally be filled out straight away, hence this navigate-and-reload is okay.
        }


        /// <summary>
        /// Runs on the UI thread. It returns without showing anything when the Doc is null, when
        /// the Doc is no longer the current one, or when DoWork left no cache entry for it
        /// (excluded, unsupported, password protected or failed).
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            PreviewBackgroundWorker worker = (PreviewBackgroundWorker)sender;
            try
            {
                var docInfo = worker.Document;
                if (docInfo == null)
                    return;
                if (!ReferenceEquals(docInfo, this._docBeingPreviewed))
                    return;
                string tempPreviewPath;
                lock (this.DictionaryTempPreviewFile)
                {
                    if (!this.DictionaryTempPreviewFile.TryGetValue(docInfo, out tempPreviewPath))
                        return;
                }

                // All viewers are hidden again, so exactly one is made visible below.
                this._previewHandlerHost.Visible = false;
                this._imagePreviewer.Visible = false;
                this._pelsaRioWebBrowser.Visible = false;
                this._ucMeltaRexErrorLogReader.Visible = false;

                // The checks run in this order: .DATA goes to the log reader, then the browser
                // list, then the image list, and anything else goes to the preview-handler host.
                // For example, "scan.png" becomes "PNG", which is in _imageList, so it opens in
                // the image previewer. A ".pdf" goes to the browser only when PDF is in the
                // browser list.
                if (docInfo.File_Extension.ToUpper() == ".DATA")
                {
                    this._ucMeltaRexErrorLogReader.Visible = true;
                    // The viewer is made visible before the file check, so a missing temp file
                    // leaves an empty viewer rather than an error message.
                    if (File.Exists(tempPreviewPath))
                        this._ucMeltaRexErrorLogReader.LoadErrorLog(tempPreviewPath);
                }
                else if (this._internetExplorerDisplayExtensionList.Contains(docInfo.File_Extension_Without_Dot.ToUpper()))
                {
                    this._pelsaRioWebBrowser.Visible = true;
                    if (File.Exists(tempPreviewPath))
                        this._pelsaRioWebBrowser.Navigate(tempPreviewPath);
                }
                else if (this._imageList.Contains(docInfo.File_Extension_Without_Dot.ToUpper()))
                {
                    this._imagePreviewer.Visible = true;
                    if (File.Exists(tempPreviewPath))
                        this._imagePreviewer.Open(tempPreviewPath);
                }
                else
                {
                    this._previewHandlerHost.Visible = true;
                    var errorMessage = this._errorMessage;
                    // The host reports failure through the out message. It is copied into
                    // _errorMessage so that the panel refresh below hides the host and draws the
                    // text.
                    this._previewHandlerHost.Open(tempPreviewPath, out errorMessage);
                    this._errorMessage = errorMessage;
                    if (!string.IsNullOrWhiteSpace(errorMessage))
                    {
                        this._previewHandlerHost.Visible = false;
                        this.panel1.Refresh();
                    }
                }
               
            }
            catch (Exception)
            {
            }
            finally
            {
                FormManager.RemoveUserControlStatusFromFormDockControlStatus(worker.UserControlStatus);
            }
        }


        /// <summary>
        /// Runs on a worker thread and does no drawing itself. Its only output is a cache entry in
        /// DictionaryTempPreviewFile, and every early return leaves none, so RunWorkerCompleted
        /// shows nothing.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {

                this.PreviewLoading = true;
                var worker = (PreviewBackgroundWorker)sender;
                var controlStatus = worker.UserControlStatus;
                var docInfo = worker.Document;
                var teampName = worker.PreviewPath;

                string[] filterList = { docInfo.Original_File_Name };
                // Documents whose original file name is removed by the session's exclude filter
                // are not previewed.
                filterList = TakeUpUtility.FilterFilesByExludeFilter(DesktopContextBase.CurrentSession, filterList);
                if (filterList.Length == 0)
                    return;

                // Stops when no shell preview handler is registered for the extension and no other
                // viewer can show it. For example, ".xyz" with no handler and in neither list
                // returns here.
                if (PreviewHandlerHost2.GetPreviewHandlerGUID(docInfo.File_Extension) == Guid.Empty &&
                    !this._internetExplorerDisplayExtensionList.Contains(
                        docInfo.File_Extension_Without_Dot.ToUpper()) &&
                    !this._imageList.Contains(docInfo.File_Extension_Without_Dot.ToUpper()) &&
                    docInfo.File_Extension.ToUpper() != ".DATA")
                    return;

                // A document still being added can only be previewed while its source file exists
                // on disk.
                if (docInfo.Document_ID == AddDocPreviewDocId && !File.Exists(docInfo.InsertFromPath))
                    return;

                var tempFilePath = string.Empty;

                // A source file whose last-write time differs from its creation time has been
                // changed, so its cached entry is dropped and the file is copied again.
                if (docInfo.InsertFromPath != null &&
                    File.GetLastWriteTime(docInfo.InsertFromPath) != File.GetCreationTime(docInfo.InsertFromPath))
                    lock (this.DictionaryTempPreviewFile)
                        DictionaryTempPreviewFile.Remove(docInfo);

                bool isCached;
                lock (this.DictionaryTempPreviewFile)
                    isCached = this.DictionaryTempPreviewFile.ContainsKey(docInfo);
                // Cached documents reuse their temp path without copying, so reselecting a Doc
                // skips the copy.
                if (!isCached)
                {
                    if (docInfo.Document_ID == AddDocPreviewDocId)
                    {
                        // A true result ends the work with no cache entry.
                        if(PreviewUtility.CopyFileIfInAddDoc(teampName, docInfo, ref tempFilePath))
                            return;
                    }
                    else
                    {
                        //check for password protect
                        if (this.CheckPasswordProtect(docInfo))
                            return;

                        tempFilePath = CommonFunction.GetFileNameOutPreview2(docInfo);
                        // InsertFromPath is overwritten with the result of CopyDocumentToDisk, so
                        // later calls for this Doc run the change check above on that path.
                        docInfo.InsertFromPath = PreviewUtility.CopyDocumentToDisk(controlStatus, tempFilePath, docInfo);
                    }


                    if (File.Exists(tempFilePath))
                    {
                        // Outlook messages are converted to HTML, and the HTML path is cached, so
                        // the browser (MSG is in both browser lists) shows the converted page.
                        if (docInfo.File_Extension_Without_Dot.ToUpper() == "MSG")
                        {
                            var msgToHtmlConverter = new OutlookMsgToHtmlConverter(DesktopContextBase.CurrentSession, tempFilePath, teampName);
                            msgToHtmlConverter.Execute();
                            tempFilePath = msgToHtmlConverter.GetHtmlPath();
                        }

                        lock (this.DictionaryTempPreviewFile)
                        {
                            // Another worker may have cached the same Doc since the check above,
                            // so the entry is overwritten rather than added again, which would
                            // throw.
                            if (this.DictionaryTempPreviewFile.ContainsKey(docInfo))
                                this.DictionaryTempPreviewFile[docInfo] = tempFilePath;
                            else
                                this.DictionaryTempPreviewFile.Add(docInfo, tempFilePath);
                        }
                    }
                }
                e.Result = docInfo;
            }
            catch (Exception ex)
            {
                // Failures only go to debug output; with no cache entry the completion handler
                // shows nothing.
                Debug.WriteLine(ex.Message);
            }
            finally
            {
                this.PreviewLoading = false;
            }
        }

        private bool CheckPasswordProtect(Doc docInfo)
        {
            // Any non-null sequence code for the document is taken to mean it is password
            // protected.
            var sequenceCode = SequenceUtility.GetDocumentSequenceCode(docInfo.Document_ID);
            if (sequenceCode != null)
            {
                this._errorMessage = "Password protected";
                // Invalidate queues the repaint, and panel1_Paint then draws "Password protected".
                this.panel1.Invalidate();
                return true;
            }
            return false;
        }

        private void RefreshPanelErrorMessage()
        {
            // Refresh invalidates and repaints at once, so the Paint handler redraws or clears the
            // error text right away.
            this.panel1.Refresh();
        }

        /// <summary>
        /// Unloads every preview handler, not just the current one, and empties the browser and
        /// image viewer. The first collection queues unreachable objects for finalization; the
        /// second collects objects that became unreachable only once those finalizers had run.
        /// </summary>
        internal void Cleanup()
        {
            if (this._pelsaRioWebBrowser != null)
                this._pelsaRioWebBrowser.ClearWebBrowserPreview();
            if (this._previewHandlerHost != null)
                this._previewHandlerHost.UnloadPreviewHandlers();
            if (this._imagePreviewer != null)
                this._imagePreviewer.Clear();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(647, 636);
            this.panel1.TabIndex = 0;
            // 
            // UcPreviewerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "UcPreviewerView";
            this.Size = new System.Drawing.Size(647, 636);
            this.ResumeLayout(false);

        } 
        #endregion
    }


} //end namespace
