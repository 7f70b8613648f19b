/*
 * Hosts an Add-in Express COM add-in for Outlook, Excel and Word. The designer section builds
 * menus, a context menu, ribbon tabs, Outlook task panes and explorer forms, and wires each
 * control's click to a handler in this class. When the host finishes loading,
 * AddinModule_AddinStartupComplete picks a host-specific manager and stores it in
 * _addinModuleManager. Almost every handler then runs the manager's login check and, if it
 * succeeds, calls one of the manager's filing or pane methods. In Outlook, pane layout is also
 * restored from per-user registry settings, and pane, selection and send events are subscribed.
 * The logging flag, log folder and file-after-send toggle are read from and written to those same
 * settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Windows.Forms;
using Office = Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;
using Outlook = Microsoft.Office.Interop.Outlook;
using Word = Microsoft.Office.Interop.Word;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using MSProject = Microsoft.Office.Interop.MSProject;
using FrontPage = Microsoft.Office.Interop.FrontPage;
using Visio = Microsoft.Office.Interop.Visio;
using Publisher = Microsoft.Office.Interop.Publisher;
using AddinExpress.MSO;
using AddinExpress.ToolbarControls;
using AddinExpress.OL;
using MeltaRex.Desktop.Ui.Context;


namespace TelriLia
{
    [ProgId("TelriLia.AddinModule")]
    [Guid("09DAF839-49D9-45B5-8C70-4F614D9FBB63")]
    public partial class AddinModule : ADXAddinModule
    {
        /// <summary>
        /// Shared desktop context, created once per add-in instance right after the designer
        /// components are built.
        /// </summary>
        private OfficeDesktopContext _context;
        /// <summary>
        /// Add-in Express entry point for the Excel, Outlook and Word hosts. It builds the menus,
        /// ribbons and task panes, then sends every command to a host-specific manager that is
        /// created once startup completes.
        /// </summary>
        public AddinModule()
        {
            try
            {
                // InitializeComponent has to run first. It creates every control and attaches the
                // startup, shutdown and key handlers that the rest of this class depends on.
                InitializeComponent();
                // Built only after the controls exist. If InitializeComponent throws, this line is
                // never reached and the exception goes straight to the catch below.
                _context = new OfficeDesktopContext();
            }
            catch (Exception exception)
            {
                // A message box is shown because a COM add-in that fails here otherwise tends to
                // vanish with no visible error. The exception is rethrown so the host still sees
                // the load as failed and does not run a half-built module.
                MessageBox.Show("IO Com addin cannot load: " + exception.Message);
                // A bare throw rethrows the same exception object with its original stack trace,
                // so the host's load failure points at the real cause.
                throw;
            }
        }

        #region Designer generated code

        /// <summary>
        /// The Outlook explorer's "Menu Bar" command bar, marked Temporary and UseForRibbon. Its
        /// one popup holds sixteen explorer commands: filing, options, login, layouts and pane
        /// toggles.
        /// </summary>
        private AddinExpress.MSO.ADXOlExplorerMainMenu adxOlExplorerMainMenu;
        private AddinExpress.MSO.ADXCommandBarPopup adxCommandBarPopup1;
        /// <summary>
        /// Explorer-menu Copy Direct entry. It and its ribbon, Office-menu, context-menu, Excel and
        /// Word counterparts all end in the manager's CopyDirect.
        /// </summary>
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarBtnCopyDirect;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarBtnCopyTakeup;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarExplorerBtnAutomationOptions;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarBtnMoveDirect;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarBtnMoveTakeup;
        /// <summary>
        /// Holds adxRibbonMenu1, so the filing commands also appear in the ribbon's Office menu.
        /// The menu and each of its entries carry the same Ribbons value.
        /// </summary>
        private AddinExpress.MSO.ADXRibbonOfficeMenu adxRibbonOfficeMenu1;
        private AddinExpress.MSO.ADXRibbonMenu adxRibbonMenu1;
        private AddinExpress.MSO.ADXCommandBarPopup adxCommandBarPopup2;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton1;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton2;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton3;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton4;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton5;
        private AddinExpress.MSO.ADXRibbonButton adxOfficeMenuCopyDirect;
        private AddinExpress.MSO.ADXRibbonButton adxOfficeMenuCopyToTakeUp;
        /// <summary>
        /// The main MELTAREX ribbon tab, shown in Excel workbooks, Word documents and the Outlook
        /// explorer. Its Integration group is limited to the explorer ribbon.
        /// </summary>
        private AddinExpress.MSO.ADXRibbonTab adxRibbonTab1;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup4;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup2;
        /// <summary>
        /// Large icons. The Image index set on each control is a position in this list, so
        /// reordering the list changes which icon every 32x32 control shows.
        /// </summary>
        private System.Windows.Forms.ImageList imageList32x32;
        private AddinExpress.MSO.ADXRibbonButton adxOfficeMenuMoveDirect;
        /// <summary>
        /// Small icons, used by the menus and small ribbon controls. As with the large list,
        /// controls refer to entries by position, not by key name.
        /// </summary>
        private System.Windows.Forms.ImageList imageList16x16;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup1;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonBtnMoveDirect;
        /// <summary>
        /// An Outlook-only "Context Menu" command bar. Its popup repeats the explorer's filing
        /// commands and the attachments-only command.
        /// </summary>
        private AddinExpress.MSO.ADXContextMenu adxContextMenuOutlookEmailList;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton12;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton13;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton14;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton18;
        private AddinExpress.MSO.ADXCommandBarPopup adxCommandBarPopup4;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarBtnMenuCopyDirect;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarBtnMenuMoveDirect;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarBtnMenuCopyToTakeUp;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarBtnMenuMoveToTakeUp;
        /// <summary>
        /// Excel's "Worksheet Menu Bar". Its popup holds filing entries and a login entry whose
        /// handlers call the same manager methods as the Outlook ones.
        /// </summary>
        private AddinExpress.MSO.ADXMainMenu adxMainMenuExcel;
        private AddinExpress.MSO.ADXCommandBarPopup adxCommandBarPopupExcel;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton7;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton8;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton6;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton9;
        /// <summary>
        /// Word's "Menu Bar", limited to Word through SupportedApp. Its popup mirrors the Excel
        /// popup entry for entry.
        /// </summary>
        private AddinExpress.MSO.ADXMainMenu adxMainMenuWord;
        private AddinExpress.MSO.ADXCommandBarPopup adxCommandBarPopup3;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton10;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton11;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton15;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton16;
        private AddinExpress.ToolbarControls.ADXOutlookControlAdapter adxOutlookControlAdapter1;
        /// <summary>
        /// The explorer-menu "File to IO" entry. Together with its Office-menu, context-menu,
        /// Excel, Word and ribbon twins, it calls DirectAndIndex.
        /// </summary>
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarBtnCopyDirectAndIndex;
        private AddinExpress.MSO.ADXRibbonButton adxOfficeMenuCopyDirectAndIndex;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup5;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonBtnCopyDirectAndIndex;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarBtnMenuCopyDirectAndIndex;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup3;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton3;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton4;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton5;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton20;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton23;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton25;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup6;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton17;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton2;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton6;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton19;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton21;
        private AddinExpress.MSO.ADXExcelAppEvents adxExcelEvents;
        /// <summary>
        /// ItemSend, NewMail and NewMailEx are attached in the designer. ExplorerSelectionChange is
        /// attached later, and only when pane restore gets past its login check.
        /// </summary>
        private AddinExpress.MSO.ADXOutlookAppEvents adxOutlookEvents;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton7;
        /// <summary>
        /// Its Pressed state is seeded from the manager at startup and handed back to the manager
        /// on every click.
        /// </summary>
        private AddinExpress.MSO.ADXRibbonCheckBox adxRibbonChkConnectOnStartup;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton1;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonBtnAutomation;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton8;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton9;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton10;
        /// <summary>
        /// All six Outlook task panes start hidden in the designer and target the new-mail window
        /// type. Their dock position, size and visibility are then restored from registry settings
        /// during SetupOutlook.
        /// </summary>
        private AddinExpress.MSO.ADXTaskPane adxTaskPaneDocumentView;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup7;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton11;
        /// <summary>
        /// Adds a MELTAREX group to Outlook's built-in TabMail tab instead of creating a new tab.
        /// </summary>
        private AddinExpress.MSO.ADXRibbonTab adxRibbonTab2;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup8;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton12;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton13;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton14;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton15;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton16;
        private AddinExpress.MSO.ADXTaskPane adxTaskPaneDocumentPreview;
        private AddinExpress.MSO.ADXTaskPane adxTaskPaneDocumentProperties;
        private AddinExpress.MSO.ADXWordAppEvents adxWordEvents;
        private AddinExpress.MSO.ADXTaskPane adxTaskPaneDocumentFolders;
        /// <summary>
        /// Holds five explorer form items. Each names a form class and a layout region inside the
        /// solution's Dockable View folder, and SetOwner ties the manager to this module.
        /// </summary>
        private AddinExpress.OL.ADXOlFormsManager adxOlFormsManager1;
        /// <summary>
        /// Builds a navigation-pane folder tree with one root folder and three child folders. The
        /// module itself is set to not Visible.
        /// </summary>
        private AddinExpress.MSO.ADXOLSolutionModule adxolSolutionModule1;
        private AddinExpress.MSO.ADXOLSolutionFolder adxolSolutionFolder1;
        private AddinExpress.OL.ADXOlFormsCollectionItem adxOlFormsCollectionItem1;
        private AddinExpress.MSO.ADXOLSolutionFolder adxolSolutionFolder2;
        private AddinExpress.OL.ADXOlFormsCollectionItem adxOlFormsCollectionItem2;
        private AddinExpress.OL.ADXOlFormsCollectionItem adxOlFormsCollectionItem3;
        private AddinExpress.OL.ADXOlFormsCollectionItem adxOlFormsCollectionItem4;
        private AddinExpress.MSO.ADXOLSolutionFolder adxolSolutionFolder3;
        private AddinExpress.MSO.ADXOLSolutionFolder adxolSolutionFolder4;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton17;
        private AddinExpress.MSO.ADXTaskPane adxTaskPaneDocumentSearch;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonBtnMultiWindow1;
        private AddinExpress.MSO.ADXTaskPane adxTaskPaneMixedView1;
        /// <summary>
        /// Extends Outlook's built-in compose tab (TabNewMailMessage) with a group holding the
        /// file-after-send toggle.
        /// </summary>
        private AddinExpress.MSO.ADXRibbonTab adxRibbonTab3;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup9;
        /// <summary>
        /// The compose-window "Prompt For Filing" toggle that ItemSend checks. adxRibbonButton22 is
        /// its explorer twin, and the two are kept in step.
        /// </summary>
        private AddinExpress.MSO.ADXRibbonButton adxBtnFileAfterSendingMessage;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonBtnFileAttachments;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton18;
        private AddinExpress.MSO.ADXRibbonMenuSeparator adxRibbonMenuSeparator1;
        private AddinExpress.MSO.ADXRibbonMenuSeparator adxRibbonMenuSeparator2;
        private AddinExpress.MSO.ADXRibbonMenuSeparator adxRibbonMenuSeparator3;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton22;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton24;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton26;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton27;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton28;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton29;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton30;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton31;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton32;
        private AddinExpress.MSO.ADXCommandBarButton adxCommandBarButton33;
        /// <summary>
        /// Extends Outlook's built-in read-message tab with File and attachments-only buttons.
        /// </summary>
        private AddinExpress.MSO.ADXRibbonTab adxRibbonTab4;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup10;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton19;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton20;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton21;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton22;
        private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup11;
        private AddinExpress.MSO.ADXRibbonButton btnRunOnEmailRecievedWorkflow;
        private AddinExpress.OL.ADXOlFormsCollectionItem adxOlFormsCollectionItem5;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton23;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton24;
        /// <summary>
        /// Seeded from the registry flag at startup. Each click saves the flag and rebuilds the
        /// logger.
        /// </summary>
        private AddinExpress.MSO.ADXRibbonCheckBox adxRibbonChkLog;
        private AddinExpress.MSO.ADXRibbonButton adxRibbonButton25;

        /// <summary>
        /// Every designer component is constructed with this container. Disposing the container
        /// therefore disposes all of them together.
        /// </summary>
        private IContainer components;

        // NOTE: The following procedure is required by the Component Designer
        // It can be modified using the Component Designer.  Do not modify it
        // using the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddinModule));
            this.adxOlExplorerMainMenu = new AddinExpress.MSO.ADXOlExplorerMainMenu(this.components);
            this.adxCommandBarPopup1 = new AddinExpress.MSO.ADXCommandBarPopup(this.components);
            this.adxCommandBarBtnCopyDirectAndIndex = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.imageList16x16 = new System.Windows.Forms.ImageList(this.components);
            this.adxCommandBarButton32 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.imageList32x32 = new System.Windows.Forms.ImageList(this.components);
            this.adxCommandBarBtnCopyDirect = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarBtnMoveDirect = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarBtnCopyTakeup = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarBtnMoveTakeup = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarExplorerBtnAutomationOptions = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton17 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton22 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton24 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton26 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton27 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton28 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton29 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton30 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton31 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxRibbonOfficeMenu1 = new AddinExpress.MSO.ADXRibbonOfficeMenu(this.components);
            this.adxRibbonMenu1 = new AddinExpress.MSO.ADXRibbonMenu(this.components);
            this.adxOfficeMenuCopyDirectAndIndex = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonMenuSeparator1 = new AddinExpress.MSO.ADXRibbonMenuSeparator(this.components);
            this.adxOfficeMenuCopyDirect = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxOfficeMenuMoveDirect = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonMenuSeparator2 = new AddinExpress.MSO.ADXRibbonMenuSeparator(this.components);
            this.adxOfficeMenuCopyToTakeUp = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButton2 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonMenuSeparator3 = new AddinExpress.MSO.ADXRibbonMenuSeparator(this.components);
            this.adxRibbonButton6 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxCommandBarPopup2 = new AddinExpress.MSO.ADXCommandBarPopup(this.components);
            this.adxCommandBarButton1 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton2 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton3 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton4 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton5 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxRibbonTab1 = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.adxRibbonGroup5 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonBtnCopyDirectAndIndex = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonGroup1 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonButton10 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonBtnMoveDirect = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonGroup4 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonButton8 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButton9 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonGroup7 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonButton11 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButton12 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonBtnMultiWindow1 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButton13 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButton14 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButton16 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButton15 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButton17 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButton24 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonGroup6 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonButton1 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonChkConnectOnStartup = new AddinExpress.MSO.ADXRibbonCheckBox(this.components);
            this.adxRibbonBtnAutomation = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonChkLog = new AddinExpress.MSO.ADXRibbonCheckBox(this.components);
            this.adxRibbonGroup11 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.btnRunOnEmailRecievedWorkflow = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonGroup2 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxContextMenuOutlookEmailList = new AddinExpress.MSO.ADXContextMenu(this.components);
            this.adxCommandBarPopup4 = new AddinExpress.MSO.ADXCommandBarPopup(this.components);
            this.adxCommandBarBtnMenuCopyDirectAndIndex = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton33 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarBtnMenuCopyDirect = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarBtnMenuMoveDirect = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarBtnMenuCopyToTakeUp = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarBtnMenuMoveToTakeUp = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton12 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton13 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton14 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton18 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxMainMenuExcel = new AddinExpress.MSO.ADXMainMenu(this.components);
            this.adxCommandBarPopupExcel = new AddinExpress.MSO.ADXCommandBarPopup(this.components);
            this.adxCommandBarButton23 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton7 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton6 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton8 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton9 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton19 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxMainMenuWord = new AddinExpress.MSO.ADXMainMenu(this.components);
            this.adxCommandBarPopup3 = new AddinExpress.MSO.ADXCommandBarPopup(this.components);
            this.adxCommandBarButton25 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton10 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton15 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton11 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton16 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxCommandBarButton21 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxOutlookControlAdapter1 = new AddinExpress.ToolbarControls.ADXOutlookControlAdapter(this.components);
            this.adxRibbonGroup3 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonButton3 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButton4 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButton5 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxCommandBarButton20 = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.adxExcelEvents = new AddinExpress.MSO.ADXExcelAppEvents(this.components);
            this.adxOutlookEvents = new AddinExpress.MSO.ADXOutlookAppEvents(this.components);
            this.adxRibbonButton7 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxTaskPaneDocumentView = new AddinExpress.MSO.ADXTaskPane(this.components);
            this.adxRibbonTab2 = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.adxRibbonGroup8 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonButton21 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonBtnFileAttachments = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButton22 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxTaskPaneDocumentPreview = new AddinExpress.MSO.ADXTaskPane(this.components);
            this.adxTaskPaneDocumentProperties = new AddinExpress.MSO.ADXTaskPane(this.components);
            this.adxWordEvents = new AddinExpress.MSO.ADXWordAppEvents(this.components);
            this.adxTaskPaneDocumentFolders = new AddinExpress.MSO.ADXTaskPane(this.components);
            this.adxOlFormsManager1 = new AddinExpress.OL.ADXOlFormsManager(this.components);
            this.adxOlFormsCollectionItem2 = new AddinExpress.OL.ADXOlFormsCollectionItem(this.components);
            this.adxOlFormsCollectionItem3 = new AddinExpress.OL.ADXOlFormsCollectionItem(this.components);
            this.adxOlFormsCollectionItem1 = new AddinExpress.OL.ADXOlFormsCollectionItem(this.components);
            this.adxOlFormsCollectionItem4 = new AddinExpress.OL.ADXOlFormsCollectionItem(this.components);
            this.adxOlFormsCollectionItem5 = new AddinExpress.OL.ADXOlFormsCollectionItem(this.components);
            this.adxolSolutionModule1 = new AddinExpress.MSO.ADXOLSolutionModule(this.components);
            this.adxolSolutionFolder1 = new AddinExpress.MSO.ADXOLSolutionFolder(this.components);
            this.adxolSolutionFolder2 = new AddinExpress.MSO.ADXOLSolutionFolder(this.components);
            this.adxolSolutionFolder3 = new AddinExpress.MSO.ADXOLSolutionFolder(this.components);
            this.adxolSolutionFolder4 = new AddinExpress.MSO.ADXOLSolutionFolder(this.components);
            this.adxTaskPaneDocumentSearch = new AddinExpress.MSO.ADXTaskPane(this.components);
            this.adxTaskPaneMixedView1 = new AddinExpress.MSO.ADXTaskPane(this.components);
            this.adxRibbonTab3 = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.adxRibbonGroup9 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxBtnFileAfterSendingMessage = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButton18 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonTab4 = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.adxRibbonGroup10 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonButton19 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButton20 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButton23 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxRibbonButton25 = new AddinExpress.MSO.ADXRibbonButton(this.components);
            ((AddinExpress.MSO.ADXCommandBar)(this.adxOlExplorerMainMenu)).CommandBarName = "Menu Bar";
            ((AddinExpress.MSO.ADXCommandBar)(this.adxOlExplorerMainMenu)).CommandBarTag = "12112645-c0eb-45c0-9246-d21e4caa5106";
            ((AddinExpress.MSO.ADXBaseControlCollection)(((AddinExpress.MSO.ADXCommandBar)(this.adxOlExplorerMainMenu)).Controls)).Add(this.adxCommandBarPopup1);
            ((AddinExpress.MSO.ADXCommandBar)(this.adxOlExplorerMainMenu)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBar)(this.adxOlExplorerMainMenu)).UpdateCounter = 35;
            ((AddinExpress.MSO.ADXCommandBar)(this.adxOlExplorerMainMenu)).UseForRibbon = true;
            // 
            // adxCommandBarPopup1
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarPopup1)).Caption = "&PELSARIO";
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup1.Controls)).Add(this.adxCommandBarBtnCopyDirectAndIndex);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup1.Controls)).Add(this.adxCommandBarButton32);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup1.Controls)).Add(this.adxCommandBarBtnCopyDirect);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup1.Controls)).Add(this.adxCommandBarBtnMoveDirect);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup1.Controls)).Add(this.adxCommandBarBtnCopyTakeup);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup1.Controls)).Add(this.adxCommandBarBtnMoveTakeup);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup1.Controls)).Add(this.adxCommandBarExplorerBtnAutomationOptions);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup1.Controls)).Add(this.adxCommandBarButton17);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup1.Controls)).Add(this.adxCommandBarButton22);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup1.Controls)).Add(this.adxCommandBarButton24);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup1.Controls)).Add(this.adxCommandBarButton26);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup1.Controls)).Add(this.adxCommandBarButton27);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup1.Controls)).Add(this.adxCommandBarButton28);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup1.Controls)).Add(this.adxCommandBarButton29);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup1.Controls)).Add(this.adxCommandBarButton30);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup1.Controls)).Add(this.adxCommandBarButton31);
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarPopup1)).ControlTag = "61b06c88-c5af-41f7-b43c-2070f7cd9d0d";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarPopup1)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarPopup1)).UpdateCounter = 2;
            // 
            // adxCommandBarBtnCopyDirectAndIndex
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnCopyDirectAndIndex)).BeginGroup = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnCopyDirectAndIndex)).Caption = "&File to IO";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnCopyDirectAndIndex)).ControlTag = "1bf59a02-3bbd-40b1-bb74-d024a3174cb7";
            this.adxCommandBarBtnCopyDirectAndIndex.Image = 3;
            this.adxCommandBarBtnCopyDirectAndIndex.ImageList = this.imageList16x16;
            this.adxCommandBarBtnCopyDirectAndIndex.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarBtnCopyDirectAndIndex.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnCopyDirectAndIndex)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnCopyDirectAndIndex)).UpdateCounter = 11;
            this.adxCommandBarBtnCopyDirectAndIndex.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarBtnCopyDirectAndIndex_Click);
            // 
            // imageList16x16
            // 
            this.imageList16x16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList16x16.ImageStream")));
            this.imageList16x16.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList16x16.Images.SetKeyName(0, "Copy (2).png");
            this.imageList16x16.Images.SetKeyName(1, "Move To (2).png");
            this.imageList16x16.Images.SetKeyName(2, "Project_Settings.png");
            this.imageList16x16.Images.SetKeyName(3, "IoIconSet.ico");
            this.imageList16x16.Images.SetKeyName(4, "Action_Select.png");
            this.imageList16x16.Images.SetKeyName(5, "Recurring (2).png");
            // 
            // adxCommandBarButton32
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton32)).Caption = "File Attachments Only";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton32)).ControlTag = "9fa6ab6c-71eb-419f-bcb5-18cc0b1a0b18";
            this.adxCommandBarButton32.Image = 11;
            this.adxCommandBarButton32.ImageList = this.imageList32x32;
            this.adxCommandBarButton32.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton32.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton32)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton32)).UpdateCounter = 6;
            this.adxCommandBarButton32.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton32_Click_1);
            // 
            // imageList32x32
            // 
            this.imageList32x32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList32x32.ImageStream")));
            this.imageList32x32.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList32x32.Images.SetKeyName(0, "Copy.png");
            this.imageList32x32.Images.SetKeyName(1, "Move To.png");
            this.imageList32x32.Images.SetKeyName(2, "IoIconSet.ico");
            this.imageList32x32.Images.SetKeyName(3, "settings.png");
            this.imageList32x32.Images.SetKeyName(4, "Window.png");
            this.imageList32x32.Images.SetKeyName(5, "btnLayout.png");
            this.imageList32x32.Images.SetKeyName(6, "Tree View.png");
            this.imageList32x32.Images.SetKeyName(7, "Window-Details.png");
            this.imageList32x32.Images.SetKeyName(8, "Window-View.png");
            this.imageList32x32.Images.SetKeyName(9, "btnNewSearch.png");
            this.imageList32x32.Images.SetKeyName(10, "Window-Arrange All.png");
            this.imageList32x32.Images.SetKeyName(11, "Mail-Attach Item (3).png");
            // 
            // adxCommandBarBtnCopyDirect
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnCopyDirect)).BeginGroup = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnCopyDirect)).Caption = "File to IO Add (Copy)";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnCopyDirect)).ControlTag = "07c7beb4-7950-4467-b4ae-4b58620b3ddb";
            this.adxCommandBarBtnCopyDirect.Image = 0;
            this.adxCommandBarBtnCopyDirect.ImageList = this.imageList16x16;
            this.adxCommandBarBtnCopyDirect.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarBtnCopyDirect.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnCopyDirect)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnCopyDirect)).UpdateCounter = 29;
            this.adxCommandBarBtnCopyDirect.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarBtnCopyDirect_Click_2);
            // 
            // adxCommandBarBtnMoveDirect
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMoveDirect)).Caption = "File to IO Add (Move)";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMoveDirect)).ControlTag = "a932fe62-ce82-40f8-a8e4-11c6bfbc8b1a";
            this.adxCommandBarBtnMoveDirect.Image = 1;
            this.adxCommandBarBtnMoveDirect.ImageList = this.imageList16x16;
            this.adxCommandBarBtnMoveDirect.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarBtnMoveDirect.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMoveDirect)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMoveDirect)).UpdateCounter = 15;
            this.adxCommandBarBtnMoveDirect.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarBtnMoveDirect_Click_1);
            // 
            // adxCommandBarBtnCopyTakeup
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnCopyTakeup)).BeginGroup = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnCopyTakeup)).Caption = "File to TakeUp (Copy)";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnCopyTakeup)).ControlTag = "a6a7b305-747b-4464-865a-114a06f5083d";
            this.adxCommandBarBtnCopyTakeup.Image = 0;
            this.adxCommandBarBtnCopyTakeup.ImageList = this.imageList16x16;
            this.adxCommandBarBtnCopyTakeup.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarBtnCopyTakeup.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnCopyTakeup)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnCopyTakeup)).UpdateCounter = 19;
            this.adxCommandBarBtnCopyTakeup.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarBtnCopyTakeup_Click);
            // 
            // adxCommandBarBtnMoveTakeup
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMoveTakeup)).Caption = "File to TakeUp (Move)";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMoveTakeup)).ControlTag = "0d18f1f7-9ddd-4118-ae8c-5ce4d271c44d";
            this.adxCommandBarBtnMoveTakeup.Image = 1;
            this.adxCommandBarBtnMoveTakeup.ImageList = this.imageList16x16;
            this.adxCommandBarBtnMoveTakeup.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarBtnMoveTakeup.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMoveTakeup)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMoveTakeup)).UpdateCounter = 12;
            this.adxCommandBarBtnMoveTakeup.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarBtnMoveTakeup_Click);
            // 
            // adxCommandBarExplorerBtnAutomationOptions
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarExplorerBtnAutomationOptions)).BeginGroup = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarExplorerBtnAutomationOptions)).Caption = "&Office Options";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarExplorerBtnAutomationOptions)).ControlTag = "718fec23-da16-4bc7-babd-62bf5a457f87";
            this.adxCommandBarExplorerBtnAutomationOptions.Image = 2;
            this.adxCommandBarExplorerBtnAutomationOptions.ImageList = this.imageList16x16;
            this.adxCommandBarExplorerBtnAutomationOptions.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarExplorerBtnAutomationOptions.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarExplorerBtnAutomationOptions)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarExplorerBtnAutomationOptions)).UpdateCounter = 20;
            this.adxCommandBarExplorerBtnAutomationOptions.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarExplorerBtnAutomationOptions_Click);
            // 
            // adxCommandBarButton17
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton17)).Caption = "Change Login Details";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton17)).ControlTag = "1ad323c6-baa6-480a-bc79-636f09fc8c95";
            this.adxCommandBarButton17.Image = 3;
            this.adxCommandBarButton17.ImageList = this.imageList16x16;
            this.adxCommandBarButton17.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton17.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton17)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton17)).UpdateCounter = 10;
            this.adxCommandBarButton17.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton17_Click);
            // 
            // adxCommandBarButton22
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton22)).BeginGroup = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton22)).Caption = "Layout 1";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton22)).ControlTag = "8168b790-8e69-4dd6-a569-2caa38c7b447";
            this.adxCommandBarButton22.Image = 5;
            this.adxCommandBarButton22.ImageList = this.imageList32x32;
            this.adxCommandBarButton22.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton22.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton22)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton22)).UpdateCounter = 8;
            this.adxCommandBarButton22.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton22_Click);
            // 
            // adxCommandBarButton24
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton24)).Caption = "Layout 2";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton24)).ControlTag = "e712a9cc-5b4b-4f96-b33d-d94a02f90668";
            this.adxCommandBarButton24.Image = 5;
            this.adxCommandBarButton24.ImageList = this.imageList32x32;
            this.adxCommandBarButton24.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton24.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton24)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton24)).UpdateCounter = 6;
            this.adxCommandBarButton24.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton24_Click);
            // 
            // adxCommandBarButton26
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton26)).Caption = "Multi Window 1";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton26)).ControlTag = "c5cb2fcb-6301-4738-91a7-d10b2131d602";
            this.adxCommandBarButton26.Image = 10;
            this.adxCommandBarButton26.ImageList = this.imageList32x32;
            this.adxCommandBarButton26.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton26.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton26)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton26)).UpdateCounter = 6;
            this.adxCommandBarButton26.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton26_Click);
            // 
            // adxCommandBarButton27
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton27)).Caption = "Document";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton27)).ControlTag = "403a7936-00d2-4e44-9cf6-5e38b72f7e01";
            this.adxCommandBarButton27.Image = 4;
            this.adxCommandBarButton27.ImageList = this.imageList32x32;
            this.adxCommandBarButton27.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton27.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton27)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton27)).UpdateCounter = 6;
            this.adxCommandBarButton27.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton27_Click);
            // 
            // adxCommandBarButton28
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton28)).Caption = "Preview";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton28)).ControlTag = "82a3c98f-8ff4-4f2b-9c16-4848b9ae5aca";
            this.adxCommandBarButton28.Image = 8;
            this.adxCommandBarButton28.ImageList = this.imageList32x32;
            this.adxCommandBarButton28.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton28.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton28)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton28)).UpdateCounter = 7;
            this.adxCommandBarButton28.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton28_Click);
            // 
            // adxCommandBarButton29
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton29)).Caption = "Properties";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton29)).ControlTag = "b42d4b5e-f22a-40c6-9a91-8fac23a26b03";
            this.adxCommandBarButton29.Image = 7;
            this.adxCommandBarButton29.ImageList = this.imageList32x32;
            this.adxCommandBarButton29.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton29.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton29)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton29)).UpdateCounter = 6;
            this.adxCommandBarButton29.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton29_Click);
            // 
            // adxCommandBarButton30
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton30)).Caption = "Folder";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton30)).ControlTag = "290dcec1-a994-4cb5-9532-25112b7e7e9a";
            this.adxCommandBarButton30.Image = 6;
            this.adxCommandBarButton30.ImageList = this.imageList32x32;
            this.adxCommandBarButton30.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton30.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton30)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton30)).UpdateCounter = 6;
            this.adxCommandBarButton30.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton30_Click);
            // 
            // adxCommandBarButton31
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton31)).Caption = "Search";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton31)).ControlTag = "1ceab9ec-8163-4112-b06a-bf17105970f8";
            this.adxCommandBarButton31.Image = 9;
            this.adxCommandBarButton31.ImageList = this.imageList32x32;
            this.adxCommandBarButton31.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton31.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton31)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton31)).UpdateCounter = 6;
            this.adxCommandBarButton31.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton31_Click);
            // 
            // adxRibbonOfficeMenu1
            // 
            this.adxRibbonOfficeMenu1.Controls.Add(this.adxRibbonMenu1);
            this.adxRibbonOfficeMenu1.Ribbons = ((AddinExpress.MSO.ADXRibbons)(30070637555L));
            // 
            // adxRibbonMenu1
            // 
            this.adxRibbonMenu1.Caption = "&PELSARIO";
            this.adxRibbonMenu1.Controls.Add(this.adxOfficeMenuCopyDirectAndIndex);
            this.adxRibbonMenu1.Controls.Add(this.adxRibbonMenuSeparator1);
            this.adxRibbonMenu1.Controls.Add(this.adxOfficeMenuCopyDirect);
            this.adxRibbonMenu1.Controls.Add(this.adxOfficeMenuMoveDirect);
            this.adxRibbonMenu1.Controls.Add(this.adxRibbonMenuSeparator2);
            this.adxRibbonMenu1.Controls.Add(this.adxOfficeMenuCopyToTakeUp);
            this.adxRibbonMenu1.Controls.Add(this.adxRibbonButton2);
            this.adxRibbonMenu1.Controls.Add(this.adxRibbonMenuSeparator3);
            this.adxRibbonMenu1.Controls.Add(this.adxRibbonButton6);
            this.adxRibbonMenu1.Id = "adxRibbonMenu_9743c89a916843519b92eabc5841bbcc";
            this.adxRibbonMenu1.Image = 2;
            this.adxRibbonMenu1.ImageList = this.imageList32x32;
            this.adxRibbonMenu1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonMenu1.Ribbons = ((AddinExpress.MSO.ADXRibbons)(30070637555L));
            // 
            // adxOfficeMenuCopyDirectAndIndex
            // 
            this.adxOfficeMenuCopyDirectAndIndex.Caption = "&File to IO";
            this.adxOfficeMenuCopyDirectAndIndex.Id = "adxRibbonButton_23f1292510cb433dbfb4e0cdc2684713";
            this.adxOfficeMenuCopyDirectAndIndex.Image = 3;
            this.adxOfficeMenuCopyDirectAndIndex.ImageList = this.imageList16x16;
            this.adxOfficeMenuCopyDirectAndIndex.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxOfficeMenuCopyDirectAndIndex.Ribbons = ((AddinExpress.MSO.ADXRibbons)(30070637555L));
            this.adxOfficeMenuCopyDirectAndIndex.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxOfficeMenuCopyDirectAndIndex_OnClick);
            // 
            // adxRibbonMenuSeparator1
            // 
            this.adxRibbonMenuSeparator1.Caption = "adxRibbonMenuSeparator1";
            this.adxRibbonMenuSeparator1.Id = "adxRibbonMenuSeparator_c50396aa247940c3965e80f101c78986";
            this.adxRibbonMenuSeparator1.Ribbons = ((AddinExpress.MSO.ADXRibbons)(30070637555L));
            // 
            // adxOfficeMenuCopyDirect
            // 
            this.adxOfficeMenuCopyDirect.Caption = "File to IO Add (Copy)";
            this.adxOfficeMenuCopyDirect.Id = "adxRibbonButton_fdf310d9839c45d8ba6608c090a4cbf4";
            this.adxOfficeMenuCopyDirect.Image = 0;
            this.adxOfficeMenuCopyDirect.ImageList = this.imageList16x16;
            this.adxOfficeMenuCopyDirect.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxOfficeMenuCopyDirect.Ribbons = ((AddinExpress.MSO.ADXRibbons)(30070637555L));
            this.adxOfficeMenuCopyDirect.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxOfficeMenuCopyDirect_OnClick);
            // 
            // adxOfficeMenuMoveDirect
            // 
            this.adxOfficeMenuMoveDirect.Caption = "File to IO Add (Move)";
            this.adxOfficeMenuMoveDirect.Id = "adxRibbonButton_75ba7e6640e948d88751999a7d98c69e";
            this.adxOfficeMenuMoveDirect.Image = 1;
            this.adxOfficeMenuMoveDirect.ImageList = this.imageList16x16;
            this.adxOfficeMenuMoveDirect.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxOfficeMenuMoveDirect.Ribbons = ((AddinExpress.MSO.ADXRibbons)(30070637555L));
            this.adxOfficeMenuMoveDirect.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxOfficeMenuMoveDirect_OnClick);
            // 
            // adxRibbonMenuSeparator2
            // 
            this.adxRibbonMenuSeparator2.Caption = "adxRibbonMenuSeparator2";
            this.adxRibbonMenuSeparator2.Id = "adxRibbonMenuSeparator_7f95023160ca46d08b66057df6a46233";
            this.adxRibbonMenuSeparator2.Ribbons = ((AddinExpress.MSO.ADXRibbons)(30070637555L));
            // 
            // adxOfficeMenuCopyToTakeUp
            // 
            this.adxOfficeMenuCopyToTakeUp.Caption = "File to TakeUp (Copy)";
            this.adxOfficeMenuCopyToTakeUp.Id = "adxRibbonButton_0f1032fa818745ca9a6574d9a2f21163";
            this.adxOfficeMenuCopyToTakeUp.Image = 0;
            this.adxOfficeMenuCopyToTakeUp.ImageList = this.imageList16x16;
            this.adxOfficeMenuCopyToTakeUp.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxOfficeMenuCopyToTakeUp.Ribbons = ((AddinExpress.MSO.ADXRibbons)(30070637555L));
            this.adxOfficeMenuCopyToTakeUp.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxOfficeMenuCopyToTakeUp_OnClick);
            // 
            // adxRibbonButton2
            // 
            this.adxRibbonButton2.Caption = "File to TakeUp (Move)";
            this.adxRibbonButton2.Id = "adxRibbonButton_b89070f10097401489eea683cda277c9";
            this.adxRibbonButton2.Image = 1;
            this.adxRibbonButton2.ImageList = this.imageList16x16;
            this.adxRibbonButton2.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton2.Ribbons = ((AddinExpress.MSO.ADXRibbons)(30070637555L));
            this.adxRibbonButton2.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton9_OnClick);
            // 
            // adxRibbonMenuSeparator3
            // 
            this.adxRibbonMenuSeparator3.Caption = "adxRibbonMenuSeparator3";
            this.adxRibbonMenuSeparator3.Id = "adxRibbonMenuSeparator_df3c4babb869427e80306af636b7d829";
            this.adxRibbonMenuSeparator3.Ribbons = ((AddinExpress.MSO.ADXRibbons)(30070637555L));
            // 
            // adxRibbonButton6
            // 
            this.adxRibbonButton6.Caption = "Change Login Details";
            this.adxRibbonButton6.Id = "adxRibbonButton_4643e3f6a512484ca03247a5c0b70a49";
            this.adxRibbonButton6.Image = 3;
            this.adxRibbonButton6.ImageList = this.imageList16x16;
            this.adxRibbonButton6.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton6.Ribbons = ((AddinExpress.MSO.ADXRibbons)(30070637555L));
            this.adxRibbonButton6.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton1_OnClick_1);
            // 
            // adxCommandBarPopup2
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarPopup2)).Caption = "&PelsaRio";
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup2.Controls)).Add(this.adxCommandBarButton1);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup2.Controls)).Add(this.adxCommandBarButton2);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup2.Controls)).Add(this.adxCommandBarButton3);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup2.Controls)).Add(this.adxCommandBarButton4);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup2.Controls)).Add(this.adxCommandBarButton5);
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarPopup2)).ControlTag = "61b06c88-c5af-41f7-b43c-2070f7cd9d0d";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarPopup2)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarPopup2)).UpdateCounter = 3;
            // 
            // adxCommandBarButton1
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton1)).BeginGroup = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton1)).Caption = "&Copy Direct";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton1)).ControlTag = "07c7beb4-7950-4467-b4ae-4b58620b3ddb";
            this.adxCommandBarButton1.ImageTransparentColor = System.Drawing.Color.Transparent;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton1)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton1)).UpdateCounter = 15;
            // 
            // adxCommandBarButton2
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton2)).Caption = "Copy to &TakeUp";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton2)).ControlTag = "a6a7b305-747b-4464-865a-114a06f5083d";
            this.adxCommandBarButton2.ImageTransparentColor = System.Drawing.Color.Transparent;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton2)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton2)).UpdateCounter = 13;
            // 
            // adxCommandBarButton3
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton3)).BeginGroup = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton3)).Caption = "&Move Direct";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton3)).ControlTag = "a932fe62-ce82-40f8-a8e4-11c6bfbc8b1a";
            this.adxCommandBarButton3.ImageTransparentColor = System.Drawing.Color.Transparent;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton3)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton3)).UpdateCounter = 6;
            // 
            // adxCommandBarButton4
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton4)).Caption = "Move to &TakeUp";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton4)).ControlTag = "0d18f1f7-9ddd-4118-ae8c-5ce4d271c44d";
            this.adxCommandBarButton4.ImageTransparentColor = System.Drawing.Color.Transparent;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton4)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton4)).UpdateCounter = 6;
            // 
            // adxCommandBarButton5
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton5)).BeginGroup = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton5)).Caption = "&Options";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton5)).ControlTag = "718fec23-da16-4bc7-babd-62bf5a457f87";
            this.adxCommandBarButton5.ImageTransparentColor = System.Drawing.Color.Transparent;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton5)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton5)).UpdateCounter = 6;
            // 
            // adxRibbonTab1
            // 
            this.adxRibbonTab1.Caption = "MELTAREX";
            this.adxRibbonTab1.Controls.Add(this.adxRibbonGroup5);
            this.adxRibbonTab1.Controls.Add(this.adxRibbonGroup1);
            this.adxRibbonTab1.Controls.Add(this.adxRibbonGroup4);
            this.adxRibbonTab1.Controls.Add(this.adxRibbonGroup7);
            this.adxRibbonTab1.Controls.Add(this.adxRibbonGroup6);
            this.adxRibbonTab1.Controls.Add(this.adxRibbonGroup11);
            this.adxRibbonTab1.Id = "adxRibbonTab_f12bc741d2a64659bd3134c30773ee95";
            this.adxRibbonTab1.Ribbons = ((AddinExpress.MSO.ADXRibbons)(((AddinExpress.MSO.ADXRibbons.msrExcelWorkbook | AddinExpress.MSO.ADXRibbons.msrWordDocument) 
            | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer)));
            // 
            // adxRibbonGroup5
            // 
            this.adxRibbonGroup5.Caption = "MeltaRex";
            this.adxRibbonGroup5.Controls.Add(this.adxRibbonBtnCopyDirectAndIndex);
            this.adxRibbonGroup5.Id = "adxRibbonGroup_8337045629d94304985605d1305c0bf2";
            this.adxRibbonGroup5.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroup5.Ribbons = ((AddinExpress.MSO.ADXRibbons)(((AddinExpress.MSO.ADXRibbons.msrExcelWorkbook | AddinExpress.MSO.ADXRibbons.msrWordDocument) 
            | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer)));
            // 
            // adxRibbonBtnCopyDirectAndIndex
            // 
            this.adxRibbonBtnCopyDirectAndIndex.Caption = "File";
            this.adxRibbonBtnCopyDirectAndIndex.Id = "adxRibbonButton_5927de95d8de4dfdafb93deb7ee68849";
            this.adxRibbonBtnCopyDirectAndIndex.Image = 2;
            this.adxRibbonBtnCopyDirectAndIndex.ImageList = this.imageList32x32;
            this.adxRibbonBtnCopyDirectAndIndex.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonBtnCopyDirectAndIndex.Ribbons = ((AddinExpress.MSO.ADXRibbons)(((AddinExpress.MSO.ADXRibbons.msrExcelWorkbook | AddinExpress.MSO.ADXRibbons.msrWordDocument) 
            | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer)));
            this.adxRibbonBtnCopyDirectAndIndex.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.adxRibbonBtnCopyDirectAndIndex.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonBtnCopyDirectAndIndex_OnClick);
            // 
            // adxRibbonGroup1
            // 
            this.adxRibbonGroup1.Caption = "File to IO Add";
            this.adxRibbonGroup1.Controls.Add(this.adxRibbonButton10);
            this.adxRibbonGroup1.Controls.Add(this.adxRibbonBtnMoveDirect);
            this.adxRibbonGroup1.Id = "adxRibbonGroup_57f950b5c783449d8509941a147cc63e";
            this.adxRibbonGroup1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroup1.Ribbons = ((AddinExpress.MSO.ADXRibbons)(((AddinExpress.MSO.ADXRibbons.msrExcelWorkbook | AddinExpress.MSO.ADXRibbons.msrWordDocument) 
            | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer)));
            // 
            // adxRibbonButton10
            // 
            this.adxRibbonButton10.Caption = "Copy";
            this.adxRibbonButton10.Id = "adxRibbonButton_5f9f32ec771f416bbdab44dc5b7745dd";
            this.adxRibbonButton10.Image = 0;
            this.adxRibbonButton10.ImageList = this.imageList32x32;
            this.adxRibbonButton10.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton10.Ribbons = ((AddinExpress.MSO.ADXRibbons)(((AddinExpress.MSO.ADXRibbons.msrExcelWorkbook | AddinExpress.MSO.ADXRibbons.msrWordDocument) 
            | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer)));
            this.adxRibbonButton10.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.adxRibbonButton10.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton10_OnClick);
            // 
            // adxRibbonBtnMoveDirect
            // 
            this.adxRibbonBtnMoveDirect.Caption = "Move";
            this.adxRibbonBtnMoveDirect.Id = "adxRibbonButton_70949cfbcd164f449a67b3dfb5b25f6e";
            this.adxRibbonBtnMoveDirect.Image = 1;
            this.adxRibbonBtnMoveDirect.ImageList = this.imageList32x32;
            this.adxRibbonBtnMoveDirect.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonBtnMoveDirect.Ribbons = ((AddinExpress.MSO.ADXRibbons)(((AddinExpress.MSO.ADXRibbons.msrExcelWorkbook | AddinExpress.MSO.ADXRibbons.msrWordDocument) 
            | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer)));
            this.adxRibbonBtnMoveDirect.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.adxRibbonBtnMoveDirect.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonBtnMoveDirect_OnClick);
            // 
            // adxRibbonGroup4
            // 
            this.adxRibbonGroup4.Caption = "File to TakeUp";
            this.adxRibbonGroup4.Controls.Add(this.adxRibbonButton8);
            this.adxRibbonGroup4.Controls.Add(this.adxRibbonButton9);
            this.adxRibbonGroup4.Id = "adxRibbonGroup_ba1a5e03ea0e4937be7973b852833364";
            this.adxRibbonGroup4.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroup4.Ribbons = ((AddinExpress.MSO.ADXRibbons)(((AddinExpress.MSO.ADXRibbons.msrExcelWorkbook | AddinExpress.MSO.ADXRibbons.msrWordDocument) 
            | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer)));
            // 
            // adxRibbonButton8
            // 
            this.adxRibbonButton8.Caption = "Copy";
            this.adxRibbonButton8.Id = "adxRibbonButton_08c3454fbbe940c7bb1e50d118e314ca";
            this.adxRibbonButton8.Image = 0;
            this.adxRibbonButton8.ImageList = this.imageList32x32;
            this.adxRibbonButton8.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton8.Ribbons = ((AddinExpress.MSO.ADXRibbons)(((AddinExpress.MSO.ADXRibbons.msrExcelWorkbook | AddinExpress.MSO.ADXRibbons.msrWordDocument) 
            | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer)));
            this.adxRibbonButton8.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.adxRibbonButton8.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton8_OnClick);
            // 
            // adxRibbonButton9
            // 
            this.adxRibbonButton9.Caption = "Move";
            this.adxRibbonButton9.Id = "adxRibbonButton_ab6b97ceee9542cebb6655c8d6edca2a";
            this.adxRibbonButton9.Image = 1;
            this.adxRibbonButton9.ImageList = this.imageList32x32;
            this.adxRibbonButton9.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton9.Ribbons = ((AddinExpress.MSO.ADXRibbons)(((AddinExpress.MSO.ADXRibbons.msrExcelWorkbook | AddinExpress.MSO.ADXRibbons.msrWordDocument) 
            | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer)));
            this.adxRibbonButton9.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.adxRibbonButton9.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton9_OnClick);
            // 
            // adxRibbonGroup7
            // 
            this.adxRibbonGroup7.Caption = "Integration";
            this.adxRibbonGroup7.Controls.Add(this.adxRibbonButton11);
            this.adxRibbonGroup7.Controls.Add(this.adxRibbonButton12);
            this.adxRibbonGroup7.Controls.Add(this.adxRibbonBtnMultiWindow1);
            this.adxRibbonGroup7.Controls.Add(this.adxRibbonButton13);
            this.adxRibbonGroup7.Controls.Add(this.adxRibbonButton14);
            this.adxRibbonGroup7.Controls.Add(this.adxRibbonButton16);
            this.adxRibbonGroup7.Controls.Add(this.adxRibbonButton15);
            this.adxRibbonGroup7.Controls.Add(this.adxRibbonButton17);
            this.adxRibbonGroup7.Controls.Add(this.adxRibbonButton24);
            this.adxRibbonGroup7.Id = "adxRibbonGroup_3276ecc781724dfe88c291b1be3a0cd1";
            this.adxRibbonGroup7.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroup7.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            // 
            // adxRibbonButton11
            // 
            this.adxRibbonButton11.Caption = "Layout 1";
            this.adxRibbonButton11.Id = "adxRibbonButton_5904d401bd664b38be507f3d04f3006e";
            this.adxRibbonButton11.Image = 5;
            this.adxRibbonButton11.ImageList = this.imageList32x32;
            this.adxRibbonButton11.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton11.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButton11.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.adxRibbonButton11.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton11_OnClick);
            // 
            // adxRibbonButton12
            // 
            this.adxRibbonButton12.Caption = "Layout 2";
            this.adxRibbonButton12.Id = "adxRibbonButton_d098976de8bb4c53bda7a7622766d044";
            this.adxRibbonButton12.Image = 5;
            this.adxRibbonButton12.ImageList = this.imageList32x32;
            this.adxRibbonButton12.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton12.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButton12.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.adxRibbonButton12.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton12_OnClick);
            // 
            // adxRibbonBtnMultiWindow1
            // 
            this.adxRibbonBtnMultiWindow1.Caption = "Multi Window 1";
            this.adxRibbonBtnMultiWindow1.Id = "adxRibbonButton_5629907c28c34d139d892aff717b8075";
            this.adxRibbonBtnMultiWindow1.Image = 10;
            this.adxRibbonBtnMultiWindow1.ImageList = this.imageList32x32;
            this.adxRibbonBtnMultiWindow1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonBtnMultiWindow1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonBtnMultiWindow1.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.adxRibbonBtnMultiWindow1.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonBtnMultiWindow1_OnClick);
            // 
            // adxRibbonButton13
            // 
            this.adxRibbonButton13.Caption = "Document";
            this.adxRibbonButton13.Id = "adxRibbonButton_a3cf853b994a430b9a1e035c2fc828bd";
            this.adxRibbonButton13.Image = 4;
            this.adxRibbonButton13.ImageList = this.imageList32x32;
            this.adxRibbonButton13.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton13.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButton13.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.adxRibbonButton13.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton13_OnClick);
            // 
            // adxRibbonButton14
            // 
            this.adxRibbonButton14.Caption = "Preview";
            this.adxRibbonButton14.Id = "adxRibbonButton_15806db6cc88449db5442462d3fcea0d";
            this.adxRibbonButton14.Image = 8;
            this.adxRibbonButton14.ImageList = this.imageList32x32;
            this.adxRibbonButton14.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton14.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButton14.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.adxRibbonButton14.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton14_OnClick);
            // 
            // adxRibbonButton16
            // 
            this.adxRibbonButton16.Caption = "Properties";
            this.adxRibbonButton16.Id = "adxRibbonButton_f68739955a7b4b6388cb16c497dba2d8";
            this.adxRibbonButton16.Image = 7;
            this.adxRibbonButton16.ImageList = this.imageList32x32;
            this.adxRibbonButton16.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton16.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButton16.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.adxRibbonButton16.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton16_OnClick);
            // 
            // adxRibbonButton15
            // 
            this.adxRibbonButton15.Caption = "Folders";
            this.adxRibbonButton15.Id = "adxRibbonButton_9509ce0aaf7940c3afaf49f0b47c46a1";
            this.adxRibbonButton15.Image = 6;
            this.adxRibbonButton15.ImageList = this.imageList32x32;
            this.adxRibbonButton15.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton15.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButton15.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.adxRibbonButton15.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton15_OnClick);
            // 
            // adxRibbonButton17
            // 
            this.adxRibbonButton17.Caption = "Search";
            this.adxRibbonButton17.Id = "adxRibbonButton_0e92eae7703d4613ae7871851949eeb5";
            this.adxRibbonButton17.Image = 9;
            this.adxRibbonButton17.ImageList = this.imageList32x32;
            this.adxRibbonButton17.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton17.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButton17.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.adxRibbonButton17.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton17_OnClick);
            // 
            // adxRibbonButton24
            // 
            this.adxRibbonButton24.Caption = "Log";
            this.adxRibbonButton24.Id = "adxRibbonButton_e9e7ba1d16fe409da84be14083404060";
            this.adxRibbonButton24.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton24.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButton24.Visible = false;
            this.adxRibbonButton24.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton24_OnClick);
            // 
            // adxRibbonGroup6
            // 
            this.adxRibbonGroup6.Caption = "Settings";
            this.adxRibbonGroup6.Controls.Add(this.adxRibbonButton1);
            this.adxRibbonGroup6.Controls.Add(this.adxRibbonChkConnectOnStartup);
            this.adxRibbonGroup6.Controls.Add(this.adxRibbonBtnAutomation);
            this.adxRibbonGroup6.Controls.Add(this.adxRibbonChkLog);
            this.adxRibbonGroup6.Controls.Add(this.adxRibbonButton25);
            this.adxRibbonGroup6.Id = "adxRibbonGroup_912a33fefc634db982b845164685a6fd";
            this.adxRibbonGroup6.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroup6.Ribbons = ((AddinExpress.MSO.ADXRibbons)(((AddinExpress.MSO.ADXRibbons.msrExcelWorkbook | AddinExpress.MSO.ADXRibbons.msrWordDocument) 
            | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer)));
            // 
            // adxRibbonButton1
            // 
            this.adxRibbonButton1.Caption = "Login Details";
            this.adxRibbonButton1.Id = "adxRibbonButton_9bdc72a89a6145f8abe4f450dcb59725";
            this.adxRibbonButton1.Image = 3;
            this.adxRibbonButton1.ImageList = this.imageList16x16;
            this.adxRibbonButton1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton1.Ribbons = ((AddinExpress.MSO.ADXRibbons)(((AddinExpress.MSO.ADXRibbons.msrExcelWorkbook | AddinExpress.MSO.ADXRibbons.msrWordDocument) 
            | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer)));
            this.adxRibbonButton1.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton1_OnClick_1);
            // 
            // adxRibbonChkConnectOnStartup
            // 
            this.adxRibbonChkConnectOnStartup.Caption = "Connect on Startup";
            this.adxRibbonChkConnectOnStartup.Id = "adxRibbonCheckBox_33fbeab0cbf1481eb8e11015ab51e19d";
            this.adxRibbonChkConnectOnStartup.Ribbons = ((AddinExpress.MSO.ADXRibbons)(((AddinExpress.MSO.ADXRibbons.msrExcelWorkbook | AddinExpress.MSO.ADXRibbons.msrWordDocument) 
            | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer)));
            this.adxRibbonChkConnectOnStartup.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonCheckBox1_OnClick);
            // 
            // adxRibbonBtnAutomation
            // 
            this.adxRibbonBtnAutomation.Caption = "Automation";
            this.adxRibbonBtnAutomation.Id = "adxRibbonButton_2327856380eb4a2886369956864dc1ee";
            this.adxRibbonBtnAutomation.Image = 5;
            this.adxRibbonBtnAutomation.ImageList = this.imageList16x16;
            this.adxRibbonBtnAutomation.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonBtnAutomation.Ribbons = ((AddinExpress.MSO.ADXRibbons)(((AddinExpress.MSO.ADXRibbons.msrExcelWorkbook | AddinExpress.MSO.ADXRibbons.msrWordDocument) 
            | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer)));
            this.adxRibbonBtnAutomation.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonBtnAutomation_OnClick);
            // 
            // adxRibbonChkLog
            // 
            this.adxRibbonChkLog.Caption = "Logging";
            this.adxRibbonChkLog.Id = "adxRibbonCheckBox_82ff5a72c392496e974fcf791ed6b9c0";
            this.adxRibbonChkLog.Ribbons = ((AddinExpress.MSO.ADXRibbons)(((AddinExpress.MSO.ADXRibbons.msrExcelWorkbook | AddinExpress.MSO.ADXRibbons.msrWordDocument) 
            | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer)));
            this.adxRibbonChkLog.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonChkLog_OnClick);
            // 
            // adxRibbonGroup11
            // 
            this.adxRibbonGroup11.Caption = "Workflow";
            this.adxRibbonGroup11.Controls.Add(this.btnRunOnEmailRecievedWorkflow);
            this.adxRibbonGroup11.Id = "adxRibbonGroup_35571fff04f24a0487587d175f96f7d6";
            this.adxRibbonGroup11.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroup11.Ribbons = ((AddinExpress.MSO.ADXRibbons)(((AddinExpress.MSO.ADXRibbons.msrExcelWorkbook | AddinExpress.MSO.ADXRibbons.msrWordDocument) 
            | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer)));
            // 
            // btnRunOnEmailRecievedWorkflow
            // 
            this.btnRunOnEmailRecievedWorkflow.Caption = "Run On Email Recieved";
            this.btnRunOnEmailRecievedWorkflow.Id = "adxRibbonButton_be701f851c024332b9e1e2edc8d53c1b";
            this.btnRunOnEmailRecievedWorkflow.Image = 3;
            this.btnRunOnEmailRecievedWorkflow.ImageList = this.imageList32x32;
            this.btnRunOnEmailRecievedWorkflow.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnRunOnEmailRecievedWorkflow.Ribbons = ((AddinExpress.MSO.ADXRibbons)(((AddinExpress.MSO.ADXRibbons.msrExcelWorkbook | AddinExpress.MSO.ADXRibbons.msrWordDocument) 
            | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer)));
            this.btnRunOnEmailRecievedWorkflow.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.btnRunOnEmailRecievedWorkflow.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.btnRunOnEmailRecievedWorkflow_OnClick);
            // 
            // adxRibbonGroup2
            // 
            this.adxRibbonGroup2.Caption = "Copy to PelsaRio";
            this.adxRibbonGroup2.Id = "adxRibbonGroup_c839434f86c5486da877ce319def8b01";
            this.adxRibbonGroup2.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroup2.Ribbons = ((AddinExpress.MSO.ADXRibbons)((((AddinExpress.MSO.ADXRibbons.msrOutlookMailRead | AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose) 
            | AddinExpress.MSO.ADXRibbons.msrExcelWorkbook) 
            | AddinExpress.MSO.ADXRibbons.msrWordDocument)));
            // 
            // adxContextMenuOutlookEmailList
            // 
            ((AddinExpress.MSO.ADXCommandBar)(this.adxContextMenuOutlookEmailList)).CommandBarName = "Context Menu";
            ((AddinExpress.MSO.ADXCommandBar)(this.adxContextMenuOutlookEmailList)).CommandBarTag = "10472322-c7bb-4d3f-b735-a4e19af8827f";
            ((AddinExpress.MSO.ADXBaseControlCollection)(((AddinExpress.MSO.ADXCommandBar)(this.adxContextMenuOutlookEmailList)).Controls)).Add(this.adxCommandBarPopup4);
            this.adxContextMenuOutlookEmailList.SupportedApp = AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook;
            ((AddinExpress.MSO.ADXCommandBar)(this.adxContextMenuOutlookEmailList)).SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook;
            ((AddinExpress.MSO.ADXCommandBar)(this.adxContextMenuOutlookEmailList)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBar)(this.adxContextMenuOutlookEmailList)).UpdateCounter = 48;
            // 
            // adxCommandBarPopup4
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarPopup4)).Caption = "MELTAREX";
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup4.Controls)).Add(this.adxCommandBarBtnMenuCopyDirectAndIndex);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup4.Controls)).Add(this.adxCommandBarButton33);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup4.Controls)).Add(this.adxCommandBarBtnMenuCopyDirect);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup4.Controls)).Add(this.adxCommandBarBtnMenuMoveDirect);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup4.Controls)).Add(this.adxCommandBarBtnMenuCopyToTakeUp);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup4.Controls)).Add(this.adxCommandBarBtnMenuMoveToTakeUp);
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarPopup4)).ControlTag = "0140c331-0b5f-4975-a076-1ccd50c1552e";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarPopup4)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarPopup4)).UpdateCounter = 2;
            // 
            // adxCommandBarBtnMenuCopyDirectAndIndex
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMenuCopyDirectAndIndex)).BeginGroup = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMenuCopyDirectAndIndex)).Caption = "&File to IO";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMenuCopyDirectAndIndex)).ControlTag = "4e288310-14af-4039-add6-936944b41caa";
            this.adxCommandBarBtnMenuCopyDirectAndIndex.Image = 3;
            this.adxCommandBarBtnMenuCopyDirectAndIndex.ImageList = this.imageList16x16;
            this.adxCommandBarBtnMenuCopyDirectAndIndex.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarBtnMenuCopyDirectAndIndex.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMenuCopyDirectAndIndex)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMenuCopyDirectAndIndex)).UpdateCounter = 10;
            this.adxCommandBarBtnMenuCopyDirectAndIndex.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarBtnMenuCopyDirectAndIndex_Click);
            // 
            // adxCommandBarButton33
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton33)).Caption = "File Attachments Only";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton33)).ControlTag = "013b100e-5ee6-47cd-922a-533dd7b7be02";
            this.adxCommandBarButton33.Image = 11;
            this.adxCommandBarButton33.ImageList = this.imageList32x32;
            this.adxCommandBarButton33.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton33.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton33)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton33)).UpdateCounter = 6;
            this.adxCommandBarButton33.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton33_Click);
            // 
            // adxCommandBarBtnMenuCopyDirect
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMenuCopyDirect)).BeginGroup = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMenuCopyDirect)).Caption = "File to IO Add (Copy)";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMenuCopyDirect)).ControlTag = "da39d985-bb3c-4c71-b7d1-e1da78d3dbf2";
            this.adxCommandBarBtnMenuCopyDirect.Image = 0;
            this.adxCommandBarBtnMenuCopyDirect.ImageList = this.imageList16x16;
            this.adxCommandBarBtnMenuCopyDirect.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarBtnMenuCopyDirect.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMenuCopyDirect)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMenuCopyDirect)).UpdateCounter = 14;
            this.adxCommandBarBtnMenuCopyDirect.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarBtnMenuCopyDirect_Click);
            // 
            // adxCommandBarBtnMenuMoveDirect
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMenuMoveDirect)).Caption = "File to IO Add (Move)";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMenuMoveDirect)).ControlTag = "1a8dd67d-85e9-40c4-ab9a-9a0f19e61737";
            this.adxCommandBarBtnMenuMoveDirect.Image = 1;
            this.adxCommandBarBtnMenuMoveDirect.ImageList = this.imageList16x16;
            this.adxCommandBarBtnMenuMoveDirect.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarBtnMenuMoveDirect.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMenuMoveDirect)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMenuMoveDirect)).UpdateCounter = 11;
            this.adxCommandBarBtnMenuMoveDirect.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarBtnMenuMoveDirect_Click);
            // 
            // adxCommandBarBtnMenuCopyToTakeUp
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMenuCopyToTakeUp)).BeginGroup = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMenuCopyToTakeUp)).Caption = "File to TakeUp (Copy)";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMenuCopyToTakeUp)).ControlTag = "ce876480-6344-492c-b24a-c97becca09b4";
            this.adxCommandBarBtnMenuCopyToTakeUp.Image = 0;
            this.adxCommandBarBtnMenuCopyToTakeUp.ImageList = this.imageList16x16;
            this.adxCommandBarBtnMenuCopyToTakeUp.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarBtnMenuCopyToTakeUp.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMenuCopyToTakeUp)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMenuCopyToTakeUp)).UpdateCounter = 9;
            this.adxCommandBarBtnMenuCopyToTakeUp.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarBtnMenuCopyToTakeUp_Click);
            // 
            // adxCommandBarBtnMenuMoveToTakeUp
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMenuMoveToTakeUp)).Caption = "File to TakeUp (Move)";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMenuMoveToTakeUp)).ControlTag = "c949b845-5d68-469a-ad40-16fb5ac115c8";
            this.adxCommandBarBtnMenuMoveToTakeUp.Image = 1;
            this.adxCommandBarBtnMenuMoveToTakeUp.ImageList = this.imageList16x16;
            this.adxCommandBarBtnMenuMoveToTakeUp.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarBtnMenuMoveToTakeUp.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMenuMoveToTakeUp)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarBtnMenuMoveToTakeUp)).UpdateCounter = 9;
            this.adxCommandBarBtnMenuMoveToTakeUp.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarBtnMenuMoveToTakeUp_Click);
            // 
            // adxCommandBarButton12
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton12)).Caption = "adxCommandBarButton12";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton12)).ControlTag = "3cbd5655-fb3e-4de0-bc4f-4528107f5a6f";
            this.adxCommandBarButton12.ImageTransparentColor = System.Drawing.Color.Transparent;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton12)).Temporary = true;
            // 
            // adxCommandBarButton13
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton13)).Caption = "adxCommandBarButton13";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton13)).ControlTag = "7b61b045-e41d-408d-a46d-4f52d61fe016";
            this.adxCommandBarButton13.ImageTransparentColor = System.Drawing.Color.Transparent;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton13)).Temporary = true;
            // 
            // adxCommandBarButton14
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton14)).Caption = "adxCommandBarButton14";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton14)).ControlTag = "e55a4742-d8e2-4827-b7cc-f9d5af6a4629";
            this.adxCommandBarButton14.ImageTransparentColor = System.Drawing.Color.Transparent;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton14)).Temporary = true;
            // 
            // adxCommandBarButton18
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton18)).Caption = "adxCommandBarButton18";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton18)).ControlTag = "3483a018-c38b-43a0-8a33-9b1da4d6550a";
            this.adxCommandBarButton18.ImageTransparentColor = System.Drawing.Color.Transparent;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton18)).Temporary = true;
            // 
            // adxMainMenuExcel
            // 
            ((AddinExpress.MSO.ADXCommandBar)(this.adxMainMenuExcel)).CommandBarName = "Worksheet Menu Bar";
            ((AddinExpress.MSO.ADXCommandBar)(this.adxMainMenuExcel)).CommandBarTag = "1f98e33f-df56-48b7-83c9-febb3085d31d";
            ((AddinExpress.MSO.ADXBaseControlCollection)(((AddinExpress.MSO.ADXCommandBar)(this.adxMainMenuExcel)).Controls)).Add(this.adxCommandBarPopupExcel);
            this.adxMainMenuExcel.SupportedApp = AddinExpress.MSO.ADXOfficeHostApp.ohaExcel;
            ((AddinExpress.MSO.ADXCommandBar)(this.adxMainMenuExcel)).SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaExcel;
            ((AddinExpress.MSO.ADXCommandBar)(this.adxMainMenuExcel)).UpdateCounter = 30;
            // 
            // adxCommandBarPopupExcel
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarPopupExcel)).Caption = "MELTAREX";
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopupExcel.Controls)).Add(this.adxCommandBarButton23);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopupExcel.Controls)).Add(this.adxCommandBarButton7);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopupExcel.Controls)).Add(this.adxCommandBarButton6);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopupExcel.Controls)).Add(this.adxCommandBarButton8);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopupExcel.Controls)).Add(this.adxCommandBarButton9);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopupExcel.Controls)).Add(this.adxCommandBarButton19);
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarPopupExcel)).ControlTag = "b008f349-b44e-45d0-a52c-2db652da6c5e";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarPopupExcel)).UpdateCounter = 3;
            // 
            // adxCommandBarButton23
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton23)).BeginGroup = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton23)).Caption = "&File to IO";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton23)).ControlTag = "4c2317f4-7042-450d-864f-a9aeb013b584";
            this.adxCommandBarButton23.Image = 3;
            this.adxCommandBarButton23.ImageList = this.imageList16x16;
            this.adxCommandBarButton23.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton23.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton23)).UpdateCounter = 9;
            this.adxCommandBarButton23.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton23_Click);
            // 
            // adxCommandBarButton7
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton7)).BeginGroup = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton7)).Caption = "File to IO Add (Copy)";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton7)).ControlTag = "d0c99eb9-053e-437e-b406-68e6dd010ebc";
            this.adxCommandBarButton7.Image = 0;
            this.adxCommandBarButton7.ImageList = this.imageList16x16;
            this.adxCommandBarButton7.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton7.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton7)).UpdateCounter = 11;
            this.adxCommandBarButton7.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton7_Click);
            // 
            // adxCommandBarButton6
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton6)).Caption = "File to IO Add (Move)";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton6)).ControlTag = "fbeeb263-cfce-46bf-87f7-a44f380d6452";
            this.adxCommandBarButton6.Image = 1;
            this.adxCommandBarButton6.ImageList = this.imageList16x16;
            this.adxCommandBarButton6.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton6.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton6)).UpdateCounter = 9;
            this.adxCommandBarButton6.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton6_Click);
            // 
            // adxCommandBarButton8
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton8)).BeginGroup = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton8)).Caption = "File to TakeUp (Copy)";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton8)).ControlTag = "69c6ac0f-1f79-437f-b512-5a115a7e6c72";
            this.adxCommandBarButton8.Image = 0;
            this.adxCommandBarButton8.ImageList = this.imageList16x16;
            this.adxCommandBarButton8.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton8.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton8)).UpdateCounter = 8;
            this.adxCommandBarButton8.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton8_Click);
            // 
            // adxCommandBarButton9
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton9)).Caption = "File to TakeUp (Move)";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton9)).ControlTag = "59cd3538-193a-42f6-9782-38b304c0fb03";
            this.adxCommandBarButton9.Image = 1;
            this.adxCommandBarButton9.ImageList = this.imageList16x16;
            this.adxCommandBarButton9.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton9.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton9)).UpdateCounter = 9;
            this.adxCommandBarButton9.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton9_Click_1);
            // 
            // adxCommandBarButton19
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton19)).BeginGroup = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton19)).Caption = "Change Login Details";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton19)).ControlTag = "4d4dcade-2e84-48a1-8516-2840085f1b24";
            this.adxCommandBarButton19.Image = 3;
            this.adxCommandBarButton19.ImageList = this.imageList16x16;
            this.adxCommandBarButton19.ImageTransparentColor = System.Drawing.Color.Transparent;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton19)).UpdateCounter = 7;
            this.adxCommandBarButton19.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton19_Click);
            // 
            // adxMainMenuWord
            // 
            ((AddinExpress.MSO.ADXCommandBar)(this.adxMainMenuWord)).CommandBarName = "Menu Bar";
            ((AddinExpress.MSO.ADXCommandBar)(this.adxMainMenuWord)).CommandBarTag = "1f98e33f-df56-48b7-83c9-febb3085d31d";
            ((AddinExpress.MSO.ADXBaseControlCollection)(((AddinExpress.MSO.ADXCommandBar)(this.adxMainMenuWord)).Controls)).Add(this.adxCommandBarPopup3);
            this.adxMainMenuWord.SupportedApp = AddinExpress.MSO.ADXOfficeHostApp.ohaWord;
            ((AddinExpress.MSO.ADXCommandBar)(this.adxMainMenuWord)).SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaWord;
            ((AddinExpress.MSO.ADXCommandBar)(this.adxMainMenuWord)).UpdateCounter = 29;
            // 
            // adxCommandBarPopup3
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarPopup3)).Caption = "MELTAREX";
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup3.Controls)).Add(this.adxCommandBarButton25);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup3.Controls)).Add(this.adxCommandBarButton10);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup3.Controls)).Add(this.adxCommandBarButton15);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup3.Controls)).Add(this.adxCommandBarButton11);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup3.Controls)).Add(this.adxCommandBarButton16);
            ((AddinExpress.MSO.ADXBaseControlCollection)(this.adxCommandBarPopup3.Controls)).Add(this.adxCommandBarButton21);
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarPopup3)).ControlTag = "b008f349-b44e-45d0-a52c-2db652da6c5e";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarPopup3)).UpdateCounter = 5;
            // 
            // adxCommandBarButton25
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton25)).BeginGroup = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton25)).Caption = "&File to IO";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton25)).ControlTag = "8373488f-f152-4ff0-83bd-5fec729f4867";
            this.adxCommandBarButton25.Image = 3;
            this.adxCommandBarButton25.ImageList = this.imageList16x16;
            this.adxCommandBarButton25.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton25.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton25)).UpdateCounter = 9;
            this.adxCommandBarButton25.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton25_Click);
            // 
            // adxCommandBarButton10
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton10)).BeginGroup = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton10)).Caption = "File to IO Add (Copy)";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton10)).ControlTag = "d0c99eb9-053e-437e-b406-68e6dd010ebc";
            this.adxCommandBarButton10.Image = 0;
            this.adxCommandBarButton10.ImageList = this.imageList16x16;
            this.adxCommandBarButton10.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton10.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton10)).UpdateCounter = 13;
            this.adxCommandBarButton10.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton10_Click);
            // 
            // adxCommandBarButton15
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton15)).Caption = "File to IO Add (Move)";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton15)).ControlTag = "fbeeb263-cfce-46bf-87f7-a44f380d6452";
            this.adxCommandBarButton15.Image = 1;
            this.adxCommandBarButton15.ImageList = this.imageList16x16;
            this.adxCommandBarButton15.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton15.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton15)).UpdateCounter = 11;
            this.adxCommandBarButton15.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton15_Click);
            // 
            // adxCommandBarButton11
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton11)).BeginGroup = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton11)).Caption = "File to TakeUp (Copy)";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton11)).ControlTag = "69c6ac0f-1f79-437f-b512-5a115a7e6c72";
            this.adxCommandBarButton11.Image = 0;
            this.adxCommandBarButton11.ImageList = this.imageList16x16;
            this.adxCommandBarButton11.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton11.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton11)).UpdateCounter = 10;
            this.adxCommandBarButton11.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton11_Click);
            // 
            // adxCommandBarButton16
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton16)).Caption = "File to TakeUp (Move)";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton16)).ControlTag = "59cd3538-193a-42f6-9782-38b304c0fb03";
            this.adxCommandBarButton16.Image = 1;
            this.adxCommandBarButton16.ImageList = this.imageList16x16;
            this.adxCommandBarButton16.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxCommandBarButton16.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIconAndCaption;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton16)).UpdateCounter = 9;
            this.adxCommandBarButton16.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton16_Click);
            // 
            // adxCommandBarButton21
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton21)).BeginGroup = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton21)).Caption = "Change Login Details";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton21)).ControlTag = "df3c221f-93d2-4619-9066-e3543573c712";
            this.adxCommandBarButton21.Image = 3;
            this.adxCommandBarButton21.ImageList = this.imageList16x16;
            this.adxCommandBarButton21.ImageTransparentColor = System.Drawing.Color.Transparent;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton21)).UpdateCounter = 8;
            this.adxCommandBarButton21.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.adxCommandBarButton21_Click);
            // 
            // adxRibbonGroup3
            // 
            this.adxRibbonGroup3.Caption = "Send to TakeUp";
            this.adxRibbonGroup3.Controls.Add(this.adxRibbonButton3);
            this.adxRibbonGroup3.Controls.Add(this.adxRibbonButton4);
            this.adxRibbonGroup3.Id = "adxRibbonGroup_ba1a5e03ea0e4937be7973b852833364";
            this.adxRibbonGroup3.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroup3.Ribbons = ((AddinExpress.MSO.ADXRibbons)((((AddinExpress.MSO.ADXRibbons.msrOutlookMailRead | AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose) 
            | AddinExpress.MSO.ADXRibbons.msrExcelWorkbook) 
            | AddinExpress.MSO.ADXRibbons.msrWordDocument)));
            // 
            // adxRibbonButton3
            // 
            this.adxRibbonButton3.Caption = "Copy";
            this.adxRibbonButton3.Id = "adxRibbonButton_782ed322e55748aeb06fe3ad12c6d42f";
            this.adxRibbonButton3.ImageList = this.imageList32x32;
            this.adxRibbonButton3.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton3.Ribbons = ((AddinExpress.MSO.ADXRibbons)((((AddinExpress.MSO.ADXRibbons.msrOutlookMailRead | AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose) 
            | AddinExpress.MSO.ADXRibbons.msrExcelWorkbook) 
            | AddinExpress.MSO.ADXRibbons.msrWordDocument)));
            this.adxRibbonButton3.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            // 
            // adxRibbonButton4
            // 
            this.adxRibbonButton4.Caption = "Move";
            this.adxRibbonButton4.Id = "adxRibbonButton_3fe8ba43498240a490166e343b00b392";
            this.adxRibbonButton4.ImageList = this.imageList32x32;
            this.adxRibbonButton4.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton4.Ribbons = ((AddinExpress.MSO.ADXRibbons)((((AddinExpress.MSO.ADXRibbons.msrOutlookMailRead | AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose) 
            | AddinExpress.MSO.ADXRibbons.msrExcelWorkbook) 
            | AddinExpress.MSO.ADXRibbons.msrWordDocument)));
            this.adxRibbonButton4.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            // 
            // adxRibbonButton5
            // 
            this.adxRibbonButton5.Caption = "Copy";
            this.adxRibbonButton5.Id = "adxRibbonButton_df2946e5458448ffb305ea57b0ebafa9";
            this.adxRibbonButton5.Image = 0;
            this.adxRibbonButton5.ImageList = this.imageList32x32;
            this.adxRibbonButton5.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton5.Ribbons = ((AddinExpress.MSO.ADXRibbons)((((AddinExpress.MSO.ADXRibbons.msrOutlookMailRead | AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose) 
            | AddinExpress.MSO.ADXRibbons.msrExcelWorkbook) 
            | AddinExpress.MSO.ADXRibbons.msrWordDocument)));
            this.adxRibbonButton5.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            // 
            // adxCommandBarButton20
            // 
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton20)).Caption = "&File to IO Add (Copy)";
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton20)).ControlTag = "da39d985-bb3c-4c71-b7d1-e1da78d3dbf2";
            this.adxCommandBarButton20.Image = 0;
            this.adxCommandBarButton20.ImageList = this.imageList16x16;
            this.adxCommandBarButton20.ImageTransparentColor = System.Drawing.Color.Transparent;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton20)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBarControl)(this.adxCommandBarButton20)).UpdateCounter = 17;
            // 
            // adxRibbonButton7
            // 
            this.adxRibbonButton7.Caption = "Login Details";
            this.adxRibbonButton7.Description = "Login Details";
            this.adxRibbonButton7.Id = "adxRibbonButton_f31322c0f2344f989ec8ebe839d7150f";
            this.adxRibbonButton7.ImageList = this.imageList32x32;
            this.adxRibbonButton7.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton7.Ribbons = ((AddinExpress.MSO.ADXRibbons)((((((AddinExpress.MSO.ADXRibbons.msrOutlookMailRead | AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose) 
            | AddinExpress.MSO.ADXRibbons.msrOutlookTask) 
            | AddinExpress.MSO.ADXRibbons.msrExcelWorkbook) 
            | AddinExpress.MSO.ADXRibbons.msrWordDocument) 
            | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer)));
            this.adxRibbonButton7.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            // 
            // adxOutlookEvents
            // 
            this.adxOutlookEvents.ItemSend += new AddinExpress.MSO.ADXOlItemSend_EventHandler(this.adxOutlookEvents_ItemSend);
            this.adxOutlookEvents.NewMail += new System.EventHandler(this.adxOutlookEvents_NewMail);
            this.adxOutlookEvents.NewMailEx += new AddinExpress.MSO.ADXOlNewMailEx_EventHandler(this.adxOutlookEvents_NewMailEx);
            // 
            // adxTaskPaneDocumentView
            // 
            this.adxTaskPaneDocumentView.ControlProgID = "TelriLia.UserControlDocumentView";
            this.adxTaskPaneDocumentView.DockPosition = AddinExpress.MSO.ADXCTPDockPosition.adxCTPDockPositionBottom;
            this.adxTaskPaneDocumentView.OutlookWindows = AddinExpress.MSO.ADXCTPOutlookWindow.adxCTPOutlookNewMailMessage;
            this.adxTaskPaneDocumentView.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook;
            this.adxTaskPaneDocumentView.Title = "IO View";
            this.adxTaskPaneDocumentView.Visible = false;
            // 
            // adxRibbonTab2
            // 
            this.adxRibbonTab2.Caption = "MELTAREX";
            this.adxRibbonTab2.Controls.Add(this.adxRibbonGroup8);
            this.adxRibbonTab2.Id = "adxRibbonTab_3935568320664663a070853c6d44b008";
            this.adxRibbonTab2.IdMso = "TabMail";
            this.adxRibbonTab2.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            // 
            // adxRibbonGroup8
            // 
            this.adxRibbonGroup8.Caption = "MeltaRex";
            this.adxRibbonGroup8.Controls.Add(this.adxRibbonButton21);
            this.adxRibbonGroup8.Controls.Add(this.adxRibbonBtnFileAttachments);
            this.adxRibbonGroup8.Controls.Add(this.adxRibbonButton22);
            this.adxRibbonGroup8.Id = "adxRibbonGroup_d254ed6e290d4810b20488347ece3fcf";
            this.adxRibbonGroup8.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroup8.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            // 
            // adxRibbonButton21
            // 
            this.adxRibbonButton21.Caption = "File";
            this.adxRibbonButton21.Id = "adxRibbonButton_b48180279c554bb399040505350ecdbd";
            this.adxRibbonButton21.Image = 2;
            this.adxRibbonButton21.ImageList = this.imageList32x32;
            this.adxRibbonButton21.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton21.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButton21.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.adxRibbonButton21.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton21_OnClick);
            // 
            // adxRibbonBtnFileAttachments
            // 
            this.adxRibbonBtnFileAttachments.Caption = "File Attachments Only";
            this.adxRibbonBtnFileAttachments.Id = "adxRibbonButton_c83b35c9477a424ba99c8b79848f0e5d";
            this.adxRibbonBtnFileAttachments.Image = 11;
            this.adxRibbonBtnFileAttachments.ImageList = this.imageList32x32;
            this.adxRibbonBtnFileAttachments.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonBtnFileAttachments.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonBtnFileAttachments.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.adxRibbonBtnFileAttachments.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonBtnFileAttachments_OnClick);
            // 
            // adxRibbonButton22
            // 
            this.adxRibbonButton22.Caption = "Prompt For Filing";
            this.adxRibbonButton22.Id = "adxRibbonButton_109cfbd38a064073ac5e722973f9f0af";
            this.adxRibbonButton22.Image = 2;
            this.adxRibbonButton22.ImageList = this.imageList32x32;
            this.adxRibbonButton22.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton22.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButton22.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.adxRibbonButton22.ToggleButton = true;
            this.adxRibbonButton22.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton22_OnClick);
            // 
            // adxTaskPaneDocumentPreview
            // 
            this.adxTaskPaneDocumentPreview.ControlProgID = "TelriLia.UserControlPreview";
            this.adxTaskPaneDocumentPreview.OutlookWindows = AddinExpress.MSO.ADXCTPOutlookWindow.adxCTPOutlookNewMailMessage;
            this.adxTaskPaneDocumentPreview.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook;
            this.adxTaskPaneDocumentPreview.Title = "IO Preview";
            this.adxTaskPaneDocumentPreview.Visible = false;
            // 
            // adxTaskPaneDocumentProperties
            // 
            this.adxTaskPaneDocumentProperties.ControlProgID = "TelriLia.UserControlProperties";
            this.adxTaskPaneDocumentProperties.OutlookWindows = AddinExpress.MSO.ADXCTPOutlookWindow.adxCTPOutlookNewMailMessage;
            this.adxTaskPaneDocumentProperties.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook;
            this.adxTaskPaneDocumentProperties.Title = "IO Properties";
            this.adxTaskPaneDocumentProperties.Visible = false;
            // 
            // adxWordEvents
            // 
            this.adxWordEvents.WindowActivate += new AddinExpress.MSO.ADXHostWindow_EventHandler(this.adxWordEvents_WindowActivate);
            // 
            // adxTaskPaneDocumentFolders
            // 
            this.adxTaskPaneDocumentFolders.ControlProgID = "TelriLia.UserControlFolderTree";
            this.adxTaskPaneDocumentFolders.DockPosition = AddinExpress.MSO.ADXCTPDockPosition.adxCTPDockPositionLeft;
            this.adxTaskPaneDocumentFolders.OutlookWindows = AddinExpress.MSO.ADXCTPOutlookWindow.adxCTPOutlookNewMailMessage;
            this.adxTaskPaneDocumentFolders.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook;
            this.adxTaskPaneDocumentFolders.Title = "IO Folders";
            this.adxTaskPaneDocumentFolders.Visible = false;
            // 
            // adxOlFormsManager1
            // 
            this.adxOlFormsManager1.Items.Add(this.adxOlFormsCollectionItem2);
            this.adxOlFormsManager1.Items.Add(this.adxOlFormsCollectionItem3);
            this.adxOlFormsManager1.Items.Add(this.adxOlFormsCollectionItem1);
            this.adxOlFormsManager1.Items.Add(this.adxOlFormsCollectionItem4);
            this.adxOlFormsManager1.Items.Add(this.adxOlFormsCollectionItem5);
            this.adxOlFormsManager1.SetOwner(this);
            // 
            // adxOlFormsCollectionItem2
            // 
            this.adxOlFormsCollectionItem2.AlwaysShowHeader = true;
            this.adxOlFormsCollectionItem2.CloseButton = true;
            this.adxOlFormsCollectionItem2.ExplorerAllowedDropRegions = ((AddinExpress.OL.ADXOlExplorerAllowedDropRegions)((((AddinExpress.OL.ADXOlExplorerAllowedDropRegions.OlDropRegionBefore | AddinExpress.OL.ADXOlExplorerAllowedDropRegions.OlDropRegionAfter) 
            | AddinExpress.OL.ADXOlExplorerAllowedDropRegions.OlDropRegionFolders) 
            | AddinExpress.OL.ADXOlExplorerAllowedDropRegions.OlDropRegionExplorer)));
            this.adxOlFormsCollectionItem2.ExplorerLayout = AddinExpress.OL.ADXOlExplorerLayout.olLayoutRight;
            this.adxOlFormsCollectionItem2.FolderName = "user@mailbox.example\\MeltaRex\\Dockable View 1";
            this.adxOlFormsCollectionItem2.FormClassName = "TelriLia.ADXOlFormDocumentFolderTree";
            this.adxOlFormsCollectionItem2.IsDragDropAllowed = true;
            this.adxOlFormsCollectionItem2.UseOfficeThemeForBackground = true;
            // 
            // adxOlFormsCollectionItem3
            // 
            this.adxOlFormsCollectionItem3.AlwaysShowHeader = true;
            this.adxOlFormsCollectionItem3.ExplorerAllowedDropRegions = ((AddinExpress.OL.ADXOlExplorerAllowedDropRegions)((((AddinExpress.OL.ADXOlExplorerAllowedDropRegions.OlDropRegionBefore | AddinExpress.OL.ADXOlExplorerAllowedDropRegions.OlDropRegionAfter) 
            | AddinExpress.OL.ADXOlExplorerAllowedDropRegions.OlDropRegionFolders) 
            | AddinExpress.OL.ADXOlExplorerAllowedDropRegions.OlDropRegionExplorer)));
            this.adxOlFormsCollectionItem3.ExplorerLayout = AddinExpress.OL.ADXOlExplorerLayout.olLayoutBottom;
            this.adxOlFormsCollectionItem3.FolderName = "user@mailbox.example\\MeltaRex\\Dockable View 1";
            this.adxOlFormsCollectionItem3.FormClassName = "TelriLia.ADXOlFormDocumentView";
            this.adxOlFormsCollectionItem3.IsDragDropAllowed = true;
            this.adxOlFormsCollectionItem3.UseOfficeThemeForBackground = true;
            // 
            // adxOlFormsCollectionItem1
            // 
            this.adxOlFormsCollectionItem1.AlwaysShowHeader = true;
            this.adxOlFormsCollectionItem1.CloseButton = true;
            this.adxOlFormsCollectionItem1.ExplorerAllowedDropRegions = ((AddinExpress.OL.ADXOlExplorerAllowedDropRegions)((((AddinExpress.OL.ADXOlExplorerAllowedDropRegions.OlDropRegionBefore | AddinExpress.OL.ADXOlExplorerAllowedDropRegions.OlDropRegionAfter) 
            | AddinExpress.OL.ADXOlExplorerAllowedDropRegions.OlDropRegionFolders) 
            | AddinExpress.OL.ADXOlExplorerAllowedDropRegions.OlDropRegionExplorer)));
            this.adxOlFormsCollectionItem1.ExplorerLayout = AddinExpress.OL.ADXOlExplorerLayout.olLayoutLeft;
            this.adxOlFormsCollectionItem1.FolderName = "user@mailbox.example\\MeltaRex\\Dockable View 1";
            this.adxOlFormsCollectionItem1.FormClassName = "TelriLia.ADXOlFormPreview";
            this.adxOlFormsCollectionItem1.IsDragDropAllowed = true;
            this.adxOlFormsCollectionItem1.UseOfficeThemeForBackground = true;
            // 
            // adxOlFormsCollectionItem4
            // 
            this.adxOlFormsCollectionItem4.AlwaysShowHeader = true;
            this.adxOlFormsCollectionItem4.ExplorerAllowedDropRegions = ((AddinExpress.OL.ADXOlExplorerAllowedDropRegions)((((AddinExpress.OL.ADXOlExplorerAllowedDropRegions.OlDropRegionBefore | AddinExpress.OL.ADXOlExplorerAllowedDropRegions.OlDropRegionAfter) 
            | AddinExpress.OL.ADXOlExplorerAllowedDropRegions.OlDropRegionFolders) 
            | AddinExpress.OL.ADXOlExplorerAllowedDropRegions.OlDropRegionExplorer)));
            this.adxOlFormsCollectionItem4.ExplorerLayout = AddinExpress.OL.ADXOlExplorerLayout.olLayoutHiddenFixedLeft;
            this.adxOlFormsCollectionItem4.FolderName = "user@mailbox.example\\MeltaRex\\Dockable View 1";
            this.adxOlFormsCollectionItem4.FormClassName = "TelriLia.ADXOlFormProperties";
            this.adxOlFormsCollectionItem4.UseOfficeThemeForBackground = true;
            // 
            // adxOlFormsCollectionItem5
            // 
            this.adxOlFormsCollectionItem5.AlwaysShowHeader = true;
            this.adxOlFormsCollectionItem5.ExplorerAllowedDropRegions = ((AddinExpress.OL.ADXOlExplorerAllowedDropRegions)((((AddinExpress.OL.ADXOlExplorerAllowedDropRegions.OlDropRegionBefore | AddinExpress.OL.ADXOlExplorerAllowedDropRegions.OlDropRegionAfter) 
            | AddinExpress.OL.ADXOlExplorerAllowedDropRegions.OlDropRegionFolders) 
            | AddinExpress.OL.ADXOlExplorerAllowedDropRegions.OlDropRegionExplorer)));
            this.adxOlFormsCollectionItem5.ExplorerLayout = AddinExpress.OL.ADXOlExplorerLayout.olLayoutHiddenFixedLeft;
            this.adxOlFormsCollectionItem5.FolderName = "user@mailbox.example\\MeltaRex\\Dockable View 1";
            this.adxOlFormsCollectionItem5.FormClassName = "TelriLia.ADXOlFormConsole";
            this.adxOlFormsCollectionItem5.UseOfficeThemeForBackground = true;
            // 
            // adxolSolutionModule1
            // 
            this.adxolSolutionModule1.Folders.Add(this.adxolSolutionFolder1);
            this.adxolSolutionModule1.FoldersScope = AddinExpress.MSO.ADXOLSolutionFoldersScope.adxOLOnlyCurrentFolderOli;
            this.adxolSolutionModule1.NavigationPanePosition = 1;
            this.adxolSolutionModule1.Visible = false;
            // 
            // adxolSolutionFolder1
            // 
            this.adxolSolutionFolder1.FolderName = "MeltaRex";
            this.adxolSolutionFolder1.Folders.Add(this.adxolSolutionFolder2);
            this.adxolSolutionFolder1.Folders.Add(this.adxolSolutionFolder3);
            this.adxolSolutionFolder1.Folders.Add(this.adxolSolutionFolder4);
            this.adxolSolutionFolder1.FolderType = AddinExpress.MSO.ADXOLSolutionFolderType.adxOLOlRootContainer;
            this.adxolSolutionFolder1.Image = 3;
            this.adxolSolutionFolder1.ImageList = this.imageList16x16;
            // 
            // adxolSolutionFolder2
            // 
            this.adxolSolutionFolder2.FolderName = "Dockable View 1";
            this.adxolSolutionFolder2.FolderType = AddinExpress.MSO.ADXOLSolutionFolderType.adxOLOlRootContainer;
            this.adxolSolutionFolder2.Image = 3;
            this.adxolSolutionFolder2.ImageList = this.imageList16x16;
            // 
            // adxolSolutionFolder3
            // 
            this.adxolSolutionFolder3.FolderName = "Slider View 1";
            this.adxolSolutionFolder3.FolderType = AddinExpress.MSO.ADXOLSolutionFolderType.adxOLOlRootContainer;
            this.adxolSolutionFolder3.Image = 3;
            this.adxolSolutionFolder3.ImageList = this.imageList16x16;
            // 
            // adxolSolutionFolder4
            // 
            this.adxolSolutionFolder4.FolderName = "Slider View 2";
            this.adxolSolutionFolder4.FolderType = AddinExpress.MSO.ADXOLSolutionFolderType.adxOLOlRootContainer;
            this.adxolSolutionFolder4.Image = 3;
            this.adxolSolutionFolder4.ImageList = this.imageList16x16;
            // 
            // adxTaskPaneDocumentSearch
            // 
            this.adxTaskPaneDocumentSearch.ControlProgID = "TelriLia.UserControlSearch";
            this.adxTaskPaneDocumentSearch.DockPosition = AddinExpress.MSO.ADXCTPDockPosition.adxCTPDockPositionTop;
            this.adxTaskPaneDocumentSearch.OutlookWindows = AddinExpress.MSO.ADXCTPOutlookWindow.adxCTPOutlookNewMailMessage;
            this.adxTaskPaneDocumentSearch.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook;
            this.adxTaskPaneDocumentSearch.Title = "IO Search";
            this.adxTaskPaneDocumentSearch.Visible = false;
            // 
            // adxTaskPaneMixedView1
            // 
            this.adxTaskPaneMixedView1.ControlProgID = "TelriLia.UserControlMultiSingleLayout1";
            this.adxTaskPaneMixedView1.DockPosition = AddinExpress.MSO.ADXCTPDockPosition.adxCTPDockPositionLeft;
            this.adxTaskPaneMixedView1.OutlookWindows = AddinExpress.MSO.ADXCTPOutlookWindow.adxCTPOutlookNewMailMessage;
            this.adxTaskPaneMixedView1.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook;
            this.adxTaskPaneMixedView1.Title = "MeltaRex";
            this.adxTaskPaneMixedView1.Visible = false;
            // 
            // adxRibbonTab3
            // 
            this.adxRibbonTab3.Caption = "MELTAREX";
            this.adxRibbonTab3.Controls.Add(this.adxRibbonGroup9);
            this.adxRibbonTab3.Id = "adxRibbonTab_8eb8857e1aee4bd29bcb678ce8dc542e";
            this.adxRibbonTab3.IdMso = "TabNewMailMessage";
            this.adxRibbonTab3.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose;
            // 
            // adxRibbonGroup9
            // 
            this.adxRibbonGroup9.Caption = "MeltaRex";
            this.adxRibbonGroup9.Controls.Add(this.adxBtnFileAfterSendingMessage);
            this.adxRibbonGroup9.Id = "adxRibbonGroup_454c1dd623ab4b91be7b4dbf7d30278d";
            this.adxRibbonGroup9.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroup9.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose;
            // 
            // adxBtnFileAfterSendingMessage
            // 
            this.adxBtnFileAfterSendingMessage.Caption = "Prompt For Filing";
            this.adxBtnFileAfterSendingMessage.Id = "adxRibbonButton_994f7abc174c4292b7721e245051518b";
            this.adxBtnFileAfterSendingMessage.Image = 2;
            this.adxBtnFileAfterSendingMessage.ImageList = this.imageList32x32;
            this.adxBtnFileAfterSendingMessage.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxBtnFileAfterSendingMessage.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailCompose;
            this.adxBtnFileAfterSendingMessage.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.adxBtnFileAfterSendingMessage.ToggleButton = true;
            this.adxBtnFileAfterSendingMessage.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxBtnFileAfterSendingMessage_OnClick);
            // 
            // adxRibbonButton18
            // 
            this.adxRibbonButton18.Caption = "File";
            this.adxRibbonButton18.Id = "adxRibbonButton_98eb054860264f87ad0e939fe65905ab";
            this.adxRibbonButton18.Image = 2;
            this.adxRibbonButton18.ImageList = this.imageList32x32;
            this.adxRibbonButton18.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton18.Ribbons = ((AddinExpress.MSO.ADXRibbons)(((AddinExpress.MSO.ADXRibbons.msrExcelWorkbook | AddinExpress.MSO.ADXRibbons.msrWordDocument) 
            | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer)));
            this.adxRibbonButton18.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            // 
            // adxRibbonTab4
            // 
            this.adxRibbonTab4.Caption = "MELTAREX";
            this.adxRibbonTab4.Controls.Add(this.adxRibbonGroup10);
            this.adxRibbonTab4.Id = "adxRibbonTab_fc91bbeef9614c0aaac186189236880d";
            this.adxRibbonTab4.IdMso = "TabReadMessage";
            this.adxRibbonTab4.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
            // 
            // adxRibbonGroup10
            // 
            this.adxRibbonGroup10.Caption = "MeltaRex";
            this.adxRibbonGroup10.Controls.Add(this.adxRibbonButton19);
            this.adxRibbonGroup10.Controls.Add(this.adxRibbonButton20);
            this.adxRibbonGroup10.Id = "adxRibbonGroup_0b5b6b576a8d439c9e0586bee592dd6d";
            this.adxRibbonGroup10.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonGroup10.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
            // 
            // adxRibbonButton19
            // 
            this.adxRibbonButton19.Caption = "File";
            this.adxRibbonButton19.Id = "adxRibbonButton_a8ef1496a9734be680801f1234b584db";
            this.adxRibbonButton19.Image = 2;
            this.adxRibbonButton19.ImageList = this.imageList32x32;
            this.adxRibbonButton19.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton19.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
            this.adxRibbonButton19.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.adxRibbonButton19.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton19_OnClick_1);
            // 
            // adxRibbonButton20
            // 
            this.adxRibbonButton20.Caption = "File Attachments Only";
            this.adxRibbonButton20.Id = "adxRibbonButton_5e72d2d124b542a0b253e7abc249a762";
            this.adxRibbonButton20.Image = 11;
            this.adxRibbonButton20.ImageList = this.imageList32x32;
            this.adxRibbonButton20.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton20.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
            this.adxRibbonButton20.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            this.adxRibbonButton20.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton20_OnClick);
            // 
            // adxRibbonButton23
            // 
            this.adxRibbonButton23.Caption = "Search";
            this.adxRibbonButton23.Id = "adxRibbonButton_0e92eae7703d4613ae7871851949eeb5";
            this.adxRibbonButton23.Image = 9;
            this.adxRibbonButton23.ImageList = this.imageList32x32;
            this.adxRibbonButton23.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton23.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.adxRibbonButton23.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonControlSizeLarge;
            // 
            // adxRibbonButton25
            // 
            this.adxRibbonButton25.Caption = "Log Path";
            this.adxRibbonButton25.Id = "adxRibbonButton_d64f2cdeb09845f38bf9f2f390646f5f";
            this.adxRibbonButton25.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonButton25.Ribbons = ((AddinExpress.MSO.ADXRibbons)(((AddinExpress.MSO.ADXRibbons.msrExcelWorkbook | AddinExpress.MSO.ADXRibbons.msrWordDocument) 
            | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer)));
            this.adxRibbonButton25.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton25_OnClick);
            // 
            // AddinModule
            // 
            this.AddinName = "PelsaRio Office Addins Msi";
            this.HandleShortcuts = true;
            this.RegisterForAllUsers = true;
            this.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaExcel | AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook | AddinExpress.MSO.ADXOfficeHostApp.ohaWord;
            this.TaskPanes.Add(this.adxTaskPaneDocumentView);
            this.TaskPanes.Add(this.adxTaskPaneDocumentPreview);
            this.TaskPanes.Add(this.adxTaskPaneDocumentProperties);
            this.TaskPanes.Add(this.adxTaskPaneDocumentFolders);
            this.TaskPanes.Add(this.adxTaskPaneDocumentSearch);
            this.TaskPanes.Add(this.adxTaskPaneMixedView1);
            this.AddinStartupComplete += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinStartupComplete);
            this.AddinBeginShutdown += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinBeginShutdown);
            this.OnKeyDown += new AddinExpress.MSO.ADXKeyDown_EventHandler(this.AddinModule_OnKeyDown);

        }

        /// <summary>
        /// Add-in Express asks for the container that owns the designer components. One is created
        /// on demand in case this is called before InitializeComponent has set it.
        /// </summary>
        public override IContainer GetContainer()
        {
            // Returns the same container on every later call, so the designer's components and
            // anything Add-in Express adds share one owner.
            if (components == null)
                components = new Container();
            return components;
        }
        /// <summary>
        /// Called by COM registration (regasm or installer). It hands the type to Add-in Express so
        /// the add-in's host registration entries are written.
        /// </summary>
        [ComRegisterFunction()]
        public static void AddinRegister(Type t)
        {
            // Must stay static and keep its attribute. COM registration finds it through
            // ComRegisterFunction, not through any call in this code.
            ADXAddinModule.ADXRegister(t);

        }
        /// <summary>
        /// The counterpart of AddinRegister. It removes the registration entries when the assembly
        /// is unregistered.
        /// </summary>
        [ComUnregisterFunction()]
        public static void AddinUnregister(Type t)
        {
            // Found through ComUnregisterFunction in the same way, so it must also stay static and
            // attributed.
            ADXAddinModule.ADXUnregister(t);
        }
        public override void UninstallControls()
        {
            // Adds nothing of its own and passes straight through to the base implementation.
            base.UninstallControls();
        }
        #endregion

        /// <summary>
        /// Host-specific worker chosen at startup. It stays null for any host other than Outlook,
        /// Excel or Word, and until AddinStartupComplete has run. Every handler below that
        /// dereferences it relies on startup having finished first.
        /// </summary>
        private AddinModuleManagerBase _addinModuleManager;

        /// <summary>
        /// Runs once the host has finished loading the add-in. Everything that needs the live host
        /// application object is deferred to here rather than done in the constructor.
        /// </summary>
        private void AddinModule_AddinStartupComplete(object sender, EventArgs e)
        {
            // The host version is published before any manager is built, so the managers and
            // utilities can already read it while they are being constructed.
            AddinModuleUtility.HostMajorVersion = HostMajorVersion;
            // HostType names the running application, and each supported host gets its own manager
            // built around the matching typed application object. For example, in Word HostType is
            // ohaWord, WordApp casts HostApplication to Word._Application, and
            // AddinModuleManagerWord receives that object.
            switch (HostType)
            {
                case AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook:
                    // The manager is assigned before SetupOutlook runs. SetupOutlook depends on
                    // that, because restoring the panes can call the manager's login check.
                    _addinModuleManager = new OutlookAddinModule(OutlookApp);
                    // Only Outlook gets task panes, pane event wiring and the send-time filing
                    // toggle. Excel and Word get just a manager.
                    SetupOutlook();
                    break;
                case AddinExpress.MSO.ADXOfficeHostApp.ohaExcel:
                    _addinModuleManager = new AddinModuleManagerExcel(ExcelApp);
                    break;
                case AddinExpress.MSO.ADXOfficeHostApp.ohaWord:
                    _addinModuleManager = new AddinModuleManagerWord(WordApp);
                    break;
            }
            // The ribbon check boxes are only synced when a manager exists, so an unexpected host
            // leaves both unpressed.
            if (_addinModuleManager != null)
            {
                // The value comes from the manager, so the check box shows the stored choice and
                // not the designer default.
                adxRibbonChkConnectOnStartup.Pressed = _addinModuleManager.GetConnectOnStartUpValue();
                // This line and the ToggleLogger call below both read the flag through
                // GetIsLoggingEnabled, so the check box and the live logger start in agreement.
                adxRibbonChkLog.Pressed = GetIsLoggingEnabled();

                // The logger is configured at startup from the stored flag, so logging follows the
                // saved choice without the user touching the check box.
                ToggleLogger(GetIsLoggingEnabled());
            }
        }
        /// <summary>
        /// Reads the logging flag fresh from the per-user registry settings each time instead of
        /// caching it, so a change saved elsewhere is picked up on the next call.
        /// </summary>
        private bool GetIsLoggingEnabled()
        {
            var settings = MeltaRex.Domain.Registry.RegistrySettingGetter.GetRegistryUserConnectionSettings();
            // A false value keeps logging off. ToggleLogger still builds a logger for the saved
            // folder in that case, with logging disabled.
            return settings.ComAddinLoggingEnabled;            
        }

        /// <summary>
        /// Outlook-only setup. Panes are restored from saved settings before their change handlers
        /// are attached, so the restore itself does not reach those handlers.
        /// </summary>
        private void SetupOutlook()
        {
            // Even if this returns early after a failed login, the pane handlers below are still
            // attached. Only the selection-change subscription inside it is skipped.
            ShowAndPositionTaskPanesFromRegistrySettings();

            // Each of the six panes gets a pair of handlers, one for visibility and one for dock
            // position. The layout buttons and menu toggles further down therefore reach these
            // handlers too.
            adxTaskPaneDocumentView.VisibleStateChange +=
                adxTaskPane1_VisibleStateChange;
            adxTaskPaneDocumentView.DockPositionStateChange +=
                adxTaskPaneDocumentView_DockPositionStateChange;

            adxTaskPaneDocumentPreview.VisibleStateChange +=
                adxTaskPane2_VisibleStateChange;
            adxTaskPaneDocumentPreview.DockPositionStateChange +=
                adxTaskPaneDocumentPreview_DockPositionStateChange;

            adxTaskPaneDocumentProperties.VisibleStateChange +=
                adxTaskPane3_VisibleStateChange;
            adxTaskPaneDocumentProperties.DockPositionStateChange +=
                adxTaskPaneDocumentProperties_DockPositionStateChange;

            adxTaskPaneDocumentFolders.VisibleStateChange +=
                adxTaskPane4_VisibleStateChange;
            adxTaskPaneDocumentFolders.DockPositionStateChange +=
                adxTaskPaneDocumentFolders_DockPositionStateChange;

            adxTaskPaneDocumentSearch.VisibleStateChange +=
                adxTaskPaneDocumentSearch_VisibleStateChange;
            adxTaskPaneDocumentSearch.DockPositionStateChange +=
                adxTaskPaneDocumentSearch_DockPositionStateChange;

            adxTaskPaneMixedView1.VisibleStateChange +=
                adxTaskPaneMixedView1_VisibleStateChange;
            adxTaskPaneMixedView1.DockPositionStateChange +=
                adxTaskPaneMixedView1_DockPositionStateChange;

            // Both "Prompt For Filing" toggles are seeded from the same registry value, so the
            // compose-window and explorer buttons start out in agreement.
            SetComposeMessageAdxBtnFileAfterSendingMessagePressed();
        }

        /// <summary>
        /// Two ribbon buttons in different Outlook windows represent the single "file after send"
        /// setting. They must always be set together.
        /// </summary>
        private void SetComposeMessageAdxBtnFileAfterSendingMessagePressed()
        {
            var registrySettings = MeltaRex.Domain.Registry.RegistrySettingGetter.GetRegistryUserConnectionSettings();
            // One settings read feeds both buttons, so they start with the same value. After that,
            // each toggle's click handler mirrors its state onto the other.
            adxBtnFileAfterSendingMessage.Pressed = registrySettings.OfficeAddinsFileToIOAfterSendMessage;
            adxRibbonButton22.Pressed = registrySettings.OfficeAddinsFileToIOAfterSendMessage;
        }

        /// <summary>
        /// Restores each task pane's dock position, size and visibility from the per-user registry
        /// settings. Any exception is shown to the user and swallowed, so a bad setting does not
        /// stop the add-in from starting.
        /// </summary>
        private void ShowAndPositionTaskPanesFromRegistrySettings()
        {
            // The try also wraps the login prompt, so an exception thrown during login ends up in
            // the same message box and startup carries on.
            try
            {
                // A single snapshot of the settings drives both the login decision and every pane
                // assignment below.
                var registrySettings = MeltaRex.Domain.Registry.RegistrySettingGetter.GetRegistryUserConnectionSettings();

                // A login is forced only if at least one pane is set to reopen, because the panes
                // need a connection to show content. With all panes hidden, Outlook starts without
                // prompting.
                if ((registrySettings.OfficeTaskPaneDocumentViewVisible
                     || registrySettings.OfficeTaskPaneDocumentFoldersVisible
                     || registrySettings.OfficeTaskPanePreviewVisible
                     || registrySettings.OfficeTaskPaneDocumentSearchVisible
                     || registrySettings.OfficeTaskPaneDocumentPropertiesVisible)
                     || registrySettings.OfficeTaskPaneMixedView1Visible)
                {
                    // For example, if only the preview pane is saved as visible, the condition is
                    // true and the user is asked to log in before any pane is placed. If all six
                    // flags are false, no prompt appears and every pane is set from the snapshot.
                    if (!_addinModuleManager.TryLoginToPelsaRio())
                    {
                        // A failed or cancelled login leaves every pane at its designer defaults
                        // (hidden). It also skips the selection-change subscription at the end, so
                        // the properties pane is not fed for this session.
                        return;
                    }
                }
                // The stored integer is cast straight to the dock-position enum, so it must hold
                // one of that enum's values.
                adxTaskPaneDocumentView.DockPosition = (ADXCTPDockPosition)registrySettings.OfficeTaskPaneDocumentViewDockPosition;
                // Missing sizes fall back to 0. For example, a pane with no saved width is
                // assigned Width 0 and Height 0.
                adxTaskPaneDocumentView.Width = registrySettings.OfficeTaskPaneDocumentViewWidth.GetValueOrDefault(0);
                adxTaskPaneDocumentView.Height = registrySettings.OfficeTaskPaneDocumentViewHeight.GetValueOrDefault(0);
                // For each pane, Visible is assigned last, after dock position and size, so a pane
                // meant to show opens in its stored place and at its stored size.
                adxTaskPaneDocumentView.Visible = registrySettings.OfficeTaskPaneDocumentViewVisible;

                adxTaskPaneDocumentFolders.DockPosition =
                    (ADXCTPDockPosition)registrySettings.OfficeTaskPaneDocumentFoldersDockPosition;
                adxTaskPaneDocumentFolders.Width = registrySettings.OfficeTaskPaneDocumentFoldersWidth.GetValueOrDefault(0);
                adxTaskPaneDocumentFolders.Height = registrySettings.OfficeTaskPaneDocumentFoldersHeight.GetValueOrDefault(0);
                adxTaskPaneDocumentFolders.Visible = registrySettings.OfficeTaskPaneDocumentFoldersVisible;

                adxTaskPaneDocumentPreview.DockPosition =
                    (ADXCTPDockPosition)registrySettings.OfficeTaskPanePreviewDockPosition;
                adxTaskPaneDocumentPreview.Width = registrySettings.OfficeTaskPanePreviewWidth.GetValueOrDefault(0);
                adxTaskPaneDocumentPreview.Height = registrySettings.OfficeTaskPanePreviewHeight.GetValueOrDefault(0);
                adxTaskPaneDocumentPreview.Visible = registrySettings.OfficeTaskPanePreviewVisible;

                adxTaskPaneDocumentSearch.DockPosition =
                    (ADXCTPDockPosition)registrySettings.OfficeTaskPaneDocumentSearchDockPosition;
                adxTaskPaneDocumentSearch.Width = registrySettings.OfficeTaskPaneDocumentSearchWidth.GetValueOrDefault(0);
                adxTaskPaneDocumentSearch.Height = registrySettings.OfficeTaskPaneDocumentSearchHeight.GetValueOrDefault(0);
                adxTaskPaneDocumentSearch.Visible = registrySettings.OfficeTaskPaneDocumentSearchVisible;

                adxTaskPaneDocumentProperties.DockPosition =
                    (ADXCTPDockPosition)registrySettings.OfficeTaskPaneDocumentPropertiesDockPosition;
                adxTaskPaneDocumentProperties.Width = registrySettings.OfficeTaskPaneDocumentPropertiesWidth.GetValueOrDefault(0);
                adxTaskPaneDocumentProperties.Height = registrySettings.OfficeTaskPaneDocumentPropertiesHeight.GetValueOrDefault(0);
                adxTaskPaneDocumentProperties.Visible = registrySettings.OfficeTaskPaneDocumentPropertiesVisible;

                adxTaskPaneMixedView1.DockPosition =
                    (ADXCTPDockPosition)registrySettings.OfficeTaskPaneMixedView1DockPosition;
                adxTaskPaneMixedView1.Width = registrySettings.OfficeTaskPaneMixedView1Width.GetValueOrDefault(0);
                adxTaskPaneMixedView1.Height = registrySettings.OfficeTaskPaneMixedView1Height.GetValueOrDefault(0);
                // A pane whose stored flag is false is set hidden here, which matches its designer
                // default.
                adxTaskPaneMixedView1.Visible = registrySettings.OfficeTaskPaneMixedView1Visible;

                // Subscribed last, only after the login check has passed and all panes are placed.
                adxOutlookEvents.ExplorerSelectionChange += adxOutlookEvents_ExplorerSelectionChange;
            }

            catch (Exception ex)
            {
                // Only the message text is shown and nothing is rethrown. Panes placed before the
                // failure keep their new settings, and later panes keep their designer defaults.
                // For example, if the folders pane's assignment throws, the document view is
                // already placed, and the preview, search, properties and mixed-view panes stay
                // hidden.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Typed view of the host. The "as" cast gives null, not an exception, when the host is
        /// something else, for example Excel while running inside Word.
        /// </summary>
        public Excel._Application ExcelApp
        {
            get
            {
                try
                {
                    // Accessing HostApplication is the only step here that could throw. The cast
                    // itself never does.
                    return HostApplication as Excel._Application;
                }
                catch (Exception exception)
                {
                    // Unlike the "as" cast, this catch rethrows, so the caller that read the
                    // property also receives the failure after the user has seen the message.
                    MessageBox.Show("IO Com addin cannot load: " + exception.Message);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same pattern as ExcelApp. It gives null outside Word.
        /// </summary>
        public Word._Application WordApp
        {
            get
            {
                try
                {
                    return HostApplication as Word._Application;
                }
                catch (Exception exception)
                {
                    MessageBox.Show("IO Com addin cannot load: " + exception.Message);
                    throw;
                }
            }
        }

        /// <summary>
        /// Read once at startup to build the Outlook manager. It gives null in Excel or Word.
        /// </summary>
        public Outlook._Application OutlookApp
        {
            get
            {
                try
                {
                    return HostApplication as Outlook._Application;
                }
                catch (Exception exception)
                {
                    MessageBox.Show("IO Com addin cannot load: " + exception.Message);
                    throw;
                }
            }
        }

        /// <summary>
        /// SupportedApps lists only Excel, Outlook and Word, so for this add-in this getter and the
        /// Project, FrontPage, Visio and Publisher getters below give null unless HostApplication
        /// itself throws.
        /// </summary>
        public PowerPoint._Application PowerPointApp
        {
            get
            {
                try
                {
                    return HostApplication as PowerPoint._Application;
                }
                catch (Exception exception)
                {
                    MessageBox.Show("IO Com addin cannot load: " + exception.Message);
                    throw;
                }
            }
        }

        public MSProject._MSProject MSProjectApp
        {
            get
            {
                try
                {
                    return HostApplication as MSProject._MSProject;
                }
                catch (Exception exception)
                {
                    MessageBox.Show("IO Com addin cannot load: " + exception.Message);
                    throw;
                }
            }
        }

        public FrontPage._Application FrontPageApp
        {
            get
            {
                try
                {
                    return HostApplication as FrontPage._Application;
                }
                catch (Exception exception)
                {
                    MessageBox.Show("IO Com addin cannot load: " + exception.Message);
                    throw;
                }
            }
        }

        public Visio.IVApplication VisioApp
        {
            get
            {
                try
                {
                    return HostApplication as Visio.IVApplication;
                }
                catch (Exception exception)
                {
                    MessageBox.Show("IO Com addin cannot load: " + exception.Message);
                    throw;
                }
            }
        }

        public Publisher._Application PublisherApp
        {
            get
            {
                try
                {
                    return HostApplication as Publisher._Application;
                }
                catch (Exception exception)
                {
                    MessageBox.Show("IO Com addin cannot load: " + exception.Message);
                    throw;
                }
            }
        }

        /// <summary>
        /// Every filing command follows the same pattern: try to log in first, and do nothing if
        /// that fails or is cancelled.
        /// </summary>
        private void adxCommandBarBtnCopyDirect_Click_2(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            // No arguments are passed, so the manager itself decides what the copy applies to.
            _addinModuleManager.CopyDirect();
        }

        private void adxCommandBarBtnCopyTakeup_Click(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.CopyToTakeUp();
        }

        private void adxCommandBarBtnMoveDirect_Click_1(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.MoveDirect();
        }

        private void adxCommandBarBtnMoveTakeup_Click(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.MoveToTakeUp();
        }


        /// <summary>
        /// Ribbon counterpart of the explorer-menu Move Direct entry. Both end in MoveDirect after
        /// the same login check.
        /// </summary>
        private void adxRibbonBtnMoveDirect_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.MoveDirect();
        }

        /// <summary>
        /// adxRibbonButton10 is the Copy button in the ribbon's "File to IO Add" group.
        /// </summary>
        private void adxRibbonButton10_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.CopyDirect();
        }

        /// <summary>
        /// Office-menu entries follow the same login-then-act pattern as the ribbon buttons they
        /// mirror.
        /// </summary>
        private void adxOfficeMenuCopyDirect_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.CopyDirect();
        }

        private void adxOfficeMenuMoveDirect_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.MoveDirect();
        }

        private void adxOfficeMenuCopyToTakeUp_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.CopyToTakeUp();
        }

        /// <summary>
        /// Context-menu entries. Each calls the same manager method as the matching explorer-menu
        /// entry.
        /// </summary>
        private void adxCommandBarBtnMenuCopyDirect_Click(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.CopyDirect();
        }

        private void adxCommandBarBtnMenuCopyToTakeUp_Click(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.CopyToTakeUp();
        }

        private void adxCommandBarBtnMenuMoveDirect_Click(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.MoveDirect();
        }

        private void adxCommandBarBtnMenuMoveToTakeUp_Click(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.MoveToTakeUp();
        }

        /// <summary>
        /// Automation options exist only for Outlook. In Excel or Word this click is silently
        /// ignored.
        /// </summary>
        private void adxCommandBarExplorerBtnAutomationOptions_Click(object sender)
        {
            // The type test comes first, so the cast on the next line cannot fail.
            if (!(_addinModuleManager is OutlookAddinModule)) return;
            ((OutlookAddinModule)_addinModuleManager).ShowAutomationOptions();
        }

        /// <summary>
        /// Automation is stopped before the host shuts down. This handler assumes a manager was
        /// created at startup.
        /// </summary>
        private void AddinModule_AddinBeginShutdown(object sender, EventArgs e)
        {
            // StopAutomation is the only shutdown work this class does.
            _addinModuleManager.StopAutomation();
        }

        /// <summary>
        /// Excel menu entries. The same manager calls are made through AddinModuleManagerExcel.
        /// </summary>
        private void adxCommandBarButton7_Click(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.CopyDirect();
        }

        private void adxCommandBarButton8_Click(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.CopyToTakeUp();
        }

        private void adxCommandBarButton6_Click(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.MoveDirect();
        }

        private void adxCommandBarButton9_Click_1(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.MoveToTakeUp();
        }

        /// <summary>
        /// Word menu entries, identical in shape to the Excel ones but reaching
        /// AddinModuleManagerWord.
        /// </summary>
        private void adxCommandBarButton10_Click(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.CopyDirect();
        }

        private void adxCommandBarButton11_Click(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.CopyToTakeUp();
        }

        private void adxCommandBarButton15_Click(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.MoveDirect();
        }

        private void adxCommandBarButton16_Click(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.MoveToTakeUp();
        }

        /// <summary>
        /// DirectAndIndex is reached from the explorer menu, the Office menu, the context menu, the
        /// Excel and Word menus, and two ribbon File buttons, each after the login check.
        /// </summary>
        private void adxCommandBarBtnCopyDirectAndIndex_Click(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.DirectAndIndex();
        }

        private void adxOfficeMenuCopyDirectAndIndex_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.DirectAndIndex();
        }

        private void adxCommandBarBtnMenuCopyDirectAndIndex_Click(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.DirectAndIndex();
        }

        private void adxCommandBarButton23_Click(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.DirectAndIndex();
        }

        private void adxCommandBarButton25_Click(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.DirectAndIndex();
        }

        /// <summary>
        /// Changing login details goes through the shared utility and needs no manager, so it also
        /// works when no login has been made yet.
        /// </summary>
        private void adxCommandBarButton17_Click(object sender)
        {
            // The three menu "Change Login Details" entries and the two ribbon login buttons all
            // end in this same utility call.
            AddinModuleUtility.ChangeLoginDetails();
        }

        private void adxCommandBarButton19_Click(object sender)
        {
            AddinModuleUtility.ChangeLoginDetails();
        }

        private void adxCommandBarButton21_Click(object sender)
        {
            AddinModuleUtility.ChangeLoginDetails();
        }

        /// <summary>
        /// The current Pressed state of the check box is passed through, and the manager persists
        /// it.
        /// </summary>
        private void adxRibbonCheckBox1_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            _addinModuleManager.ConnectOnStartupChanged(adxRibbonChkConnectOnStartup.Pressed);
        }

        /// <summary>
        /// The host check comes before the login, so Excel and Word users are never asked to log in
        /// for an action that does nothing there.
        /// </summary>
        private void adxRibbonBtnAutomation_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            if (!(_addinModuleManager is OutlookAddinModule)) return;
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            ((OutlookAddinModule)_addinModuleManager).ShowAutomationOptions();
        }

        /// <summary>
        /// Wired to both the Settings "Login Details" button and the Office-menu "Change Login
        /// Details" entry.
        /// </summary>
        private void adxRibbonButton1_OnClick_1(object sender, IRibbonControl control, bool pressed)
        {
            AddinModuleUtility.ChangeLoginDetails();
        }

        /// <summary>
        /// The ribbon's TakeUp Copy button.
        /// </summary>
        private void adxRibbonButton8_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.CopyToTakeUp();
        }

        /// <summary>
        /// Also wired to adxRibbonButton2, the Office-menu TakeUp Move entry, so both call
        /// MoveToTakeUp.
        /// </summary>
        private void adxRibbonButton9_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.MoveToTakeUp();
        }

        /// <summary>
        /// The button is disabled while the pane toggles, so repeated clicks cannot start
        /// overlapping toggles. The finally block re-enables it even if the toggle throws.
        /// </summary>
        private void adxRibbonBtnMultiWindow1_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            ((ADXRibbonButton)sender).Enabled = false;
            try
            {
                ShowMultiWindow1();
            }
            finally
            {
                ((ADXRibbonButton)sender).Enabled = true;
            }
        }

        /// <summary>
        /// Each click flips visibility: the first shows the pane, the second hides it.
        /// </summary>
        private void ShowMultiWindow1()
        {
            // The toggle works from the pane's current state, whatever set it. For example, if the
            // registry restore showed the pane, the first click hides it.
            adxTaskPaneMixedView1.Visible = !adxTaskPaneMixedView1.Visible;
        }

        /// <summary>
        /// Hides the panes whose content also appears inside the mixed view.
        /// </summary>
        private void HidePanesWhichExistOnMixedView1()
        {
            adxTaskPaneDocumentView.Visible = false;
            adxTaskPaneDocumentProperties.Visible = false;
            adxTaskPaneDocumentFolders.Visible = false;
        }

        private void adxRibbonButton13_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            ((ADXRibbonButton)sender).Enabled = false;
            try
            {
                ShowDocument();
            }
            finally
            {
                ((ADXRibbonButton)sender).Enabled = true;
            }
        }

        private void ShowDocument()
        {
            // A pane opened by a layout button is closed by the next Document click, because the
            // toggle reads the pane's live Visible value.
            adxTaskPaneDocumentView.Visible = !adxTaskPaneDocumentView.Visible;
        }

        private void adxRibbonButton14_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            ((ADXRibbonButton)sender).Enabled = false;
            try
            {
                ShowPreview();
            }
            finally
            {
                ((ADXRibbonButton)sender).Enabled = true;
            }
        }

        private void ShowPreview()
        {
            // Same toggle for the preview pane, with no login check.
            adxTaskPaneDocumentPreview.Visible = !adxTaskPaneDocumentPreview.Visible;
        }

        /// <summary>
        /// Unlike the other pane buttons, this one requires a login first, because the properties
        /// pane is filled from the store.
        /// </summary>
        private void adxRibbonButton16_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            // The login comes before the disable, so a failed login leaves the button enabled and
            // the pane unchanged.
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            ((ADXRibbonButton)sender).Enabled = false;
            try
            {
                ShowProperties();
            }
            finally
            {
                ((ADXRibbonButton)sender).Enabled = true;
            }
        }

        private void ShowProperties()
        {
            adxTaskPaneDocumentProperties.Visible = !adxTaskPaneDocumentProperties.Visible;
        }

        private void adxRibbonButton15_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            ((ADXRibbonButton)sender).Enabled = false;
            try
            {
                ShowFolder();
            }
            finally
            {
                ((ADXRibbonButton)sender).Enabled = true;
            }
        }

        private void ShowFolder()
        {
            // Toggles the folders pane from its current visibility.
            adxTaskPaneDocumentFolders.Visible = !adxTaskPaneDocumentFolders.Visible;
        }

        private void adxRibbonButton17_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            ((ADXRibbonButton)sender).Enabled = false;
            try
            {
                ShowSearch();
            }
            finally
            {
                ((ADXRibbonButton)sender).Enabled = true;
            }
        }

        private void ShowSearch()
        {
            // Toggles the search pane from its current visibility.
            adxTaskPaneDocumentSearch.Visible = !adxTaskPaneDocumentSearch.Visible;
        }

        /// <summary>
        /// Here the disable happens inside the try block, so the button is re-enabled even if that
        /// step throws.
        /// </summary>
        private void adxRibbonButton11_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            try
            {
                ((ADXRibbonButton)sender).Enabled = false;
                ShowLayout1();
            }
            finally
            {
                ((ADXRibbonButton)sender).Enabled = true;
            }
        }

        /// <summary>
        /// Layout 1 spreads the panes out: document view at the bottom, preview and properties on
        /// the right, folders on the left. Each dock position is set before Visible so the pane
        /// opens where it is meant to.
        /// </summary>
        private void ShowLayout1()
        {
            // Preview and properties both dock on the right in this layout, so they share that
            // side.
            adxTaskPaneDocumentView.DockPosition = ADXCTPDockPosition.adxCTPDockPositionBottom;
            adxTaskPaneDocumentView.Visible = true;

            adxTaskPaneDocumentPreview.DockPosition = ADXCTPDockPosition.adxCTPDockPositionRight;
            adxTaskPaneDocumentPreview.Visible = true;

            adxTaskPaneDocumentProperties.DockPosition = ADXCTPDockPosition.adxCTPDockPositionRight;
            adxTaskPaneDocumentProperties.Visible = true;

            adxTaskPaneDocumentFolders.DockPosition = ADXCTPDockPosition.adxCTPDockPositionLeft;
            adxTaskPaneDocumentFolders.Visible = true;
        }

        private void adxRibbonButton12_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            ((ADXRibbonButton)sender).Enabled = false;
            try
            {
                ShowLayout2();
            }
            finally
            {
                ((ADXRibbonButton)sender).Enabled = true;
            }
        }

        /// <summary>
        /// Layout 2 stacks all four panes on the right.
        /// </summary>
        private void ShowLayout2()
        {
            // Every pane docks right, so on that side all four stack together.
            adxTaskPaneDocumentView.DockPosition = ADXCTPDockPosition.adxCTPDockPositionRight;
            adxTaskPaneDocumentView.Visible = true;

            adxTaskPaneDocumentPreview.DockPosition = ADXCTPDockPosition.adxCTPDockPositionRight;
            adxTaskPaneDocumentPreview.Visible = true;

            adxTaskPaneDocumentProperties.DockPosition = ADXCTPDockPosition.adxCTPDockPositionRight;
            adxTaskPaneDocumentProperties.Visible = true;

            adxTaskPaneDocumentFolders.DockPosition = ADXCTPDockPosition.adxCTPDockPositionRight;
            adxTaskPaneDocumentFolders.Visible = true;
        }

        /// <summary>
        /// Stores the compose-window toggle and mirrors it onto the explorer toggle, so both
        /// buttons keep reflecting the one setting.
        /// </summary>
        private void adxBtnFileAfterSendingMessage_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            var registrySettings = MeltaRex.Domain.Registry.RegistrySettingGetter.GetRegistryUserConnectionSettings();
            // Only the settings object is updated and the other toggle mirrored. The pressed
            // argument is the clicked toggle's new state. For example, turning the compose toggle
            // on sets the setting to true and shows the explorer toggle pressed as well.
            registrySettings.OfficeAddinsFileToIOAfterSendMessage = pressed;
            adxRibbonButton22.Pressed = pressed;
        }

        /// <summary>
        /// The explorer-side twin of the handler above. It writes the same setting and mirrors it
        /// back onto the compose button.
        /// </summary>
        private void adxRibbonButton22_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            var registrySettings = MeltaRex.Domain.Registry.RegistrySettingGetter.GetRegistryUserConnectionSettings();
            // Same update from the explorer side. A later ItemSend reads the compose toggle, which
            // this line keeps in step.
            registrySettings.OfficeAddinsFileToIOAfterSendMessage = pressed;
            adxBtnFileAfterSendingMessage.Pressed = pressed;
        }

        /// <summary>
        /// Runs for every outgoing item. The prompt appears only while the compose toggle is
        /// pressed.
        /// </summary>
        private void adxOutlookEvents_ItemSend(object sender, ADXOlItemSendEventArgs e)
        {
            if (adxBtnFileAfterSendingMessage.Pressed)
            {
                // If the login fails, the handler returns without setting Cancel, so the item is
                // still sent, unfiled.
                if (!_addinModuleManager.TryLoginToPelsaRio()) return;

                // Cancel stops the send. No sends without filing. Yes files and then sends.
                var dialogResult = MeltaRex.Desktop.Ui.Managers.MessageManager.Show_Question_YesNoCancel("File e-mail into PelsaRio?");

                // The dialog returns one of three results. No is the case left unhandled here, so
                // the mail is sent without filing.
                if (DialogResult.Cancel == dialogResult)
                {
                    e.Cancel = true;
                }
                else if (DialogResult.Yes == dialogResult)
                {
                    // The flag is raised around the save so the manager can tell a send-time save
                    // apart from a normal one. The finally block clears it even when the save
                    // throws.
                    OutlookAddinModule.IsEmailBeingSent = true;
                    try
                    {
                        ((OutlookAddinModule)_addinModuleManager).SaveEmail(e.Item, false);
                    }
                    finally
                    {
                        OutlookAddinModule.IsEmailBeingSent = false;
                    }
                }
            }
        }

        private void adxRibbonBtnFileAttachments_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            // Goes through the shared attachments-only path used by the explorer-menu and
            // context-menu entries.
            FileAttachmentsOnly();
        }

        /// <summary>
        /// Passing true asks for attachments only. A null item leaves the manager to pick what to
        /// file.
        /// </summary>
        private void FileAttachmentsOnly()
        {
            ((OutlookAddinModule)_addinModuleManager).SaveEmail(null, true);
        }

        /// <summary>
        /// The explorer-menu layout and pane entries check the login first. The matching ribbon
        /// buttons, apart from Properties, toggle panes without it.
        /// </summary>
        private void adxCommandBarButton22_Click(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            // The menu entry is not disabled around the layout change the way the ribbon button
            // is.
            ShowLayout1();
        }

        private void adxCommandBarButton24_Click(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            ShowLayout2();
        }

        private void adxCommandBarButton26_Click(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            ShowMultiWindow1();
        }

        private void adxCommandBarButton27_Click(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            ShowDocument();
        }

        private void adxCommandBarButton28_Click(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            ShowPreview();
        }

        private void adxCommandBarButton29_Click(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            ShowProperties();
        }

        private void adxCommandBarButton30_Click(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            ShowFolder();
        }

        private void adxCommandBarButton31_Click(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            ShowSearch();
        }

        private void adxCommandBarButton32_Click_1(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            FileAttachmentsOnly();
        }

        private void adxCommandBarButton33_Click(object sender)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            FileAttachmentsOnly();
        }

        /// <summary>
        /// Inspector-ribbon button. It does nothing unless the open item is a mail item. The item
        /// itself is not passed, so the manager decides what gets saved.
        /// </summary>
        private void adxRibbonButton19_OnClick_1(object sender, IRibbonControl control, bool pressed)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            // This button sits on the read-message ribbon, so the control's Context is the
            // inspector window showing the item.
            var x = control.Context as Microsoft.Office.Interop.Outlook.Inspector;

            // CurrentItem can be something other than mail. The as cast then gives null and the
            // method stops without filing.
            var email = x.CurrentItem as Outlook.MailItem;

            if (email == null) return;
            ((OutlookAddinModule)_addinModuleManager).SaveEmail(null, false);
        }

        /// <summary>
        /// Same as the inspector File button, but files attachments only.
        /// </summary>
        private void adxRibbonButton20_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            // Same inspector lookup as the File button above.
            var x = control.Context as Microsoft.Office.Interop.Outlook.Inspector;

            var email = x.CurrentItem as Outlook.MailItem;

            if (email == null) return;
            ((OutlookAddinModule)_addinModuleManager).SaveEmail(null, true);
        }

        /// <summary>
        /// adxRibbonButton21 is the File button in the group added to Outlook's built-in TabMail.
        /// </summary>
        private void adxRibbonButton21_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.DirectAndIndex();
        }

        /// <summary>
        /// The File button in the main MELTAREX tab's first group.
        /// </summary>
        private void adxRibbonBtnCopyDirectAndIndex_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio()) return;
            _addinModuleManager.DirectAndIndex();
        }

        /// <summary>
        /// Runs on every selection change in the explorer, each time going through the login check
        /// before the properties pane is refreshed from the selection.
        /// </summary>
        private void adxOutlookEvents_ExplorerSelectionChange(object sender, object explorer)
        {
            if (!_addinModuleManager.TryLoginToPelsaRio())
            {
            }
            else if (_addinModuleManager != null)
            {
                ((OutlookAddinModule)_addinModuleManager).PopulatePropertiesWindowWithSelection();
            }
        }

        private void adxWordEvents_WindowActivate(object sender, object hostObj, object window)
        {
        }

        private void AddinModule_OnKeyDown(object sender, ADXKeyDownEventArgs e)
        {
            var key = e.VirtualKey;
        }

        private void adxOutlookEvents_NewMail(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Receives the entry IDs of newly arrived items and hands them to the manager's
        /// received-mail handling. This assumes the host is Outlook.
        /// </summary>
        private void adxOutlookEvents_NewMailEx(object sender, string entryIDCollection)
        {
            ((OutlookAddinModule)_addinModuleManager).OnRecievedEmail(entryIDCollection);
        }

        /// <summary>
        /// Runs the received-mail workflow on demand. The cast assumes the host is Outlook.
        /// </summary>
        private void btnRunOnEmailRecievedWorkflow_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            ((OutlookAddinModule)_addinModuleManager).RunEmailRecievedWorkflow();
        }

        private void adxRibbonButton24_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            ((ADXRibbonButton)sender).Enabled = false;
            try
            {
                ShowLog();
            }
            finally
            {
                ((ADXRibbonButton)sender).Enabled = true;
            }
        }

        private void ShowLog()
        {
            adxTaskPaneDocumentSearch.Visible = !adxTaskPaneDocumentSearch.Visible;
        }

        /// <summary>
        /// The flag is saved first, and then the live logger is switched to match.
        /// </summary>
        private void adxRibbonChkLog_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            var registrySettings = MeltaRex.Domain.Registry.RegistrySettingGetter.GetRegistryUserConnectionSettings();
            registrySettings.ComAddinLoggingEnabled = pressed;
            // The logger is rebuilt even when logging is being turned off, because ToggleLogger
            // calls CreateTxtFileLogger in every case.
            ToggleLogger(pressed);
        }

        /// <summary>
        /// The enabled flag is set before the logger is created with the saved folder, so the new
        /// logger starts in the right state.
        /// </summary>
        private void ToggleLogger(bool isEnabled)
        {
            var registrySettings = MeltaRex.Domain.Registry.RegistrySettingGetter.GetRegistryUserConnectionSettings();
            ZendaRex.Helper.Logger.TxtFileLogger.LoggingEnabled = isEnabled;
            // The folder comes from a fresh settings read. After the Log Path button saves a new
            // folder, the rebuilt logger therefore writes there.
            ZendaRex.Helper.Logger.TxtFileLogger.CreateTxtFileLogger(registrySettings.ComAddinLogFolder);
        }

        /// <summary>
        /// Lets the user choose a new log folder, starting from the current one.
        /// </summary>
        private void adxRibbonButton25_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            // A new dialog is created on each click and opened at the current saved log folder.
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            var registrySettings = MeltaRex.Domain.Registry.RegistrySettingGetter.GetRegistryUserConnectionSettings();
            fbd.SelectedPath = registrySettings.ComAddinLogFolder;
            // The setting changes only on OK. The logger is then rebuilt for the new folder,
            // keeping the saved enabled flag.
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                registrySettings.ComAddinLogFolder = fbd.SelectedPath;
                // The enabled flag is re-read, so choosing a folder never changes whether logging
                // is on. For example, with logging off, picking a folder saves it and rebuilds a
                // disabled logger pointed at that folder.
                ToggleLogger(GetIsLoggingEnabled());
            }
        }
    }
}
