/*
 * Routes every user-facing dialog and error report of the desktop UI through one static class. The
 * question, warning and information helpers wrap MessageBox, usually with the application name as
 * caption and the top-most option. Friendly messages and errors open a modal view through
 * ShowDialog, which reads MainView.CurrentInstance on every call to decide whether the view gets
 * an owner and whether it must be queued onto the main window's thread. Process_Exception is the
 * main entry for failures: it sorts out connection-type problems and only reports them, and
 * otherwise logs through Write_Error to the error file before showing the friendly error view.
 * SendFileToRestServer uploads that same error file with a one-line summary of an exception.
 */
namespace MeltaRex.Desktop.Ui.Managers 
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;

    using Domain;
    using Domain.Context;
    using Domain.Managers;
    using Domain.UserInfo;

    using Context;

    using Views.FriendlyError;
    using Views.FriendlyMessage;
    using Views.Main;

    using log4net;

    public static class MessageManager 
    {
        /// <summary>
        /// Keeps the message box on top of other windows.
        /// </summary>
        private const MessageBoxOptions TopMostOption = (MessageBoxOptions)0x40000;

        #region Show Question
        /// <summary>
        /// Returns the button the user pressed; Yes is the default button.
        /// </summary>
        public static DialogResult Show_Question_YesNo(string message)
        {
            DialogResult result;
            result = MessageBox.Show(message, MessageStrings.Application_Name, 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, 
                MessageBoxDefaultButton.Button1, TopMostOption);
            return result;
        }

        /// <summary>
        /// Yes is the default; callers must also handle DialogResult.Cancel.
        /// </summary>
        public static DialogResult Show_Question_YesNoCancel(string message)
        {
            DialogResult result;
            result = MessageBox.Show(message, MessageStrings.Application_Name, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, TopMostOption);
            return result;
        }

        public static void ShowFriendlyMessage(string message)
        {

            // Goes through ShowDialog so it gets the same owner and thread handling as error
            // views.
            var friendlyMessage = new FriendlyMessageView(message);
            ShowDialog(friendlyMessage);
        }

        #endregion

        #region Show_Error
        /// <summary>
        /// Shows error
        /// </summary>
        /// <param name="exc">The exception.</param>
// ReSharper disable once InconsistentNaming
        public static void Show_Error(Exception exc)
        {
                // The view receives the exception object itself, so its inner exceptions and stack
                // trace stay available to it.
                var friendlyErrorView = new FriendlyErrorView(exc);
                ShowDialog(friendlyErrorView);
        }

        /// <summary>
        /// Shows error
        /// </summary>
        /// <param name="message">The message.</param>
        // ReSharper disable once InconsistentNaming
        public static void Show_Error(string message)
        {
            // Wraps plain text in an exception so the same view can be reused; that exception was
            // never thrown, so its StackTrace is null.
            var friendlyErrorView = new FriendlyErrorView(new Exception(message));
            ShowDialog(friendlyErrorView);
        }

        /// <summary>
        /// With no main window the view opens modally with no owner. Otherwise, on a non-UI thread,
        /// BeginInvoke queues the dialog on the main window's thread and this method returns at
        /// once without waiting for the user. On the UI thread the view is shown modally, owned by
        /// FormManager.GetDialogParentForm.
        /// </summary>
        private static void ShowDialog(Form view)
        {
            if (MainView.CurrentInstance == null)
            {
                view.ShowDialog();
            }
            else
            {
                if (MainView.CurrentInstance.InvokeRequired)
                    MainView.CurrentInstance.BeginInvoke(new Action(() => view.ShowDialog(FormManagement.FormManager.GetDialogParentForm())));
                else
                view.ShowDialog(FormManagement.FormManager.GetDialogParentForm());
            }
        }


        #endregion

        public static void Show_Access_Denied_Message()
        {
        }

        #region ' Show Information '

        /// <summary>
        /// Builds one text in this order: the outer message; then, if the first inner exception has
        /// both a message and a stack trace, that inner message and stack trace; then the outer
        /// stack trace. "Module.Method" of TargetSite is appended right after the stack trace with
        /// no separator. Only the first inner level is read. When the outer StackTrace is null,
        /// only the message is returned.
        /// </summary>
        internal static String GetFullErrorText(Exception iE)
        {
            if (iE.InnerException != null && iE.InnerException.Message != null && iE.InnerException.StackTrace != null)
                return String.Format("{0}{1}{2}{3}{4}{5}{6}",
                                     iE.Message, Environment.NewLine, iE.InnerException.Message, Environment.NewLine,
                                     iE.InnerException.StackTrace, Environment.NewLine, iE.StackTrace) + iE.TargetSite.Module + "." + iE.TargetSite.Name;
            else
                if (iE.StackTrace != null)
                    return String.Format("{0}{1}{2}", iE.Message, Environment.NewLine, iE.StackTrace) + iE.TargetSite.Module + "." + iE.TargetSite.Name;
                else
                    return iE.Message;
        }

        /// <summary>
        /// Uses the same text layout as GetFullErrorText, but passes "Module.Method" as the method
        /// name and an empty operation to the string overload instead of appending it.
        /// </summary>
        internal static void Write_Error(Exception iE)
        {
            if (iE.InnerException != null && iE.InnerException.Message != null && iE.InnerException.StackTrace != null)
                Write_Error(String.Format("{0}{1}{2}{3}{4}{5}{6}",
                                          iE.Message, Environment.NewLine, iE.InnerException.Message, Environment.NewLine,
                                          iE.InnerException.StackTrace, Environment.NewLine, iE.StackTrace),
                            iE.TargetSite.Module + "." + iE.TargetSite.Name, "");
            else
                Write_Error(String.Format("{0}{1}{2}", iE.Message, Environment.NewLine, iE.StackTrace), iE.TargetSite.Module + "." + iE.TargetSite.Name, "");
        }

        /// <summary>
        /// Write the error to the error file
        /// </summary>
        /// <param name="dataE"></param>
        /// <param name="methodName"></param>
        internal static void Write_Error(Exception dataE, String methodName, String operation)
        {
            // Inner exceptions are ignored here; only the message and stack trace of dataE are
            // logged.
            Write_Error(String.Format("{0}{1}{2}", dataE.Message, Environment.NewLine, dataE.StackTrace),
                        methodName, operation);
        }

        /// <summary>
        /// The innermost exception decides the SQL case, but the outer exception's message and the
        /// outer exception itself are used for the text checks, the log and the view. Example: a
        /// wrapped SqlException with Number 233, or any Number from 17000 up, shows only the
        /// connection-lost text and is not logged.
        /// </summary>
        public static void Process_Exception(Exception dataE)
        {
            // Handle exceptions.
            var e = dataE.GetBaseException();
            if (e is SqlException && (((SqlException)e).Number >= 17000 ||
                ((SqlException)e).Number == 233))
            {
                Show_Information(MessageStrings.Message_Connection_Lost);
            }
            else
            {

                // Problems recognised by their message text are reported to the user only; they
                // are neither written to the error file nor shown in the error view.
                if (CheckForDisconnectsFromErrorMessage(dataE.Message))
                    return;

                Write_Error(dataE);
                Show_Error(dataE);
            }
        }

        /// <summary>
        /// Checks the substrings in this order with a case-sensitive Contains, and the first match
        /// wins. The first two cases show the original message, the timeout case shows fixed text,
        /// and the disk and network cases go through the friendly error view. Returns false when no
        /// text matches, so the caller logs the error and shows it.
        /// </summary>
        private static bool CheckForDisconnectsFromErrorMessage(string message)
        {
            if (message.Contains("Cannot open database"))
            {
                Show_Information(message);
                return true;
            }
            else if (message.Contains("because it is being used by another process"))
            {
                Show_Information(message);
                return true;
            }
            else if (message.Contains("Timeout expired"))
            {
                Show_Information("The connection to your database has timed out");
                return true;
            }
            else if (message.Contains("Could not allocate space for object"))
            {
                Show_Error("The disk containing the MeltaRex database is full and no more files can be added. Please contact your IT administrator.");
                return true;
            }
            else if (message.Contains("A transport-level error has occurred when receiving results from the server") || message.Contains("A network-related or instance-specific error occurred while establishing a connection to SQL Server"))
            {
                Show_Error("MeltaRex has lost connection to the server or SQL database. Please contact your IT administrator.");
                return true;
            }
            return false;
        }

        internal static void SendFileToRestServer(Exception exc)
        {
            // The progress dialog stays open during the upload; the finally block always closes
            // it.
            var loadingDialog = new Managers.LoadingDialog.UiProgressBar();

            loadingDialog.ShowLoadingDialog(null, "Sending error report...");
            try
            {
                // This is the same file that Write_Error appends to, so the report carries the
                // local error history.
                var errorlog = new FileInfo(ConstsToRefactor.DefaultErrorFileFullPath);

                var dbVersion = string.Empty;

                // A failed version read leaves dbVersion empty and does not stop the report.
                try
                {
                    var bllDoc = new BLDocumentManager(DesktopContextBase.CurrentSession);
                    dbVersion = bllDoc.SelectDbVersionLatest();
                }
                catch (Exception)
                {
                    // can't read db version
                }
                

                var summaryInfo = "Version: " + SessionBase.ClientVersion + "\n DB Version: " + dbVersion + "\n Error: " + FlattenException(exc);
                // Caps the summary at 254 characters; for example, a 300-character summary keeps
                // its first 254 and drops the rest of the exception text.
                if (summaryInfo.Length > 254)
                {
                    summaryInfo = summaryInfo.Substring(0, 254);
                }

                // The login is empty when there is no session or no logged-in user.
                var userLogin = (DesktopContextBase.CurrentSession == null || DesktopContextBase.CurrentSession.Current_Login_User == null) ? string.Empty : DesktopContextBase.CurrentSession.Current_Login_User.User_Login_Name;
                var severNameInRegistry = Domain.Registry.RegistryConnector.Connection_Server_Name;
                var databaseNameInRegistry = Domain.Registry.RegistryConnector.Connection_Database_Name;

                // UserDomainName holds the user's domain, and that is what fills the computer part
                // of the title.
                var computerName = SystemInformation.UserDomainName;
                var windowsUserName = SystemInformation.UserName;
                var whoMessage = "";
                var fullTitle = whoMessage + " - " + severNameInRegistry + " - " +
                                databaseNameInRegistry
                                + " - " + userLogin
                                + " - " + computerName + @"\" + windowsUserName;



                // Form fields sent with the file; summary and title are the values built above.
                var inputs = new[]
                {
                    new KeyValuePair<string, string>("emailAddress", "support@errorreports.example"),
                    new KeyValuePair<string, string>("password", "<password>"),
                    new KeyValuePair<string, string>("summary", summaryInfo),
                    new KeyValuePair<string, string>("title", fullTitle)
                };
   
                new ZendaRex.Helper.WebCaller.UploadFileApiCall("http://errorreports.example:5002/api/Direct/UploadFileDirect", errorlog.FullName, inputs).Execute();

            }
            catch (Exception exc2)
            {
                // A failed upload is reported with the exception's message only and is not logged.
                Show_Information(exc2.Message);
            }
            finally
            {
                loadingDialog.Close();
            }

        }

        /// <summary>
        /// Walks from the outer to the innermost exception and adds each message and stack trace on
        /// its own line; a null stack trace adds just a line break. All line breaks then become
        /// spaces, so an unthrown "A" wrapping an unthrown "B" gives "A  B  ".
        /// </summary>
        public static string FlattenException(Exception exception)
        {
            var sb = new StringBuilder();
            while (exception != null)
            {
                sb.AppendLine(exception.Message);
                sb.AppendLine(exception.StackTrace);
                exception = exception.InnerException;
            }
            return sb.ToString().Replace(Environment.NewLine, " ");
        }

        /// <summary>
        /// Write the error to the error file
        /// </summary>
        /// <param name="errorDetails">The error details</param>
        /// <param name="methodName"></param>
        /// <param name="operation"></param>
        internal static void Write_Error(string errorDetails, string methodName, String operation)
        {
            // The login is taken from the current session when there is one and is empty
            // otherwise. Path, details, method, operation, login and Default_Max_Error all go to
            // BLErrorManager.Write_Error.
            UserInfo userInfo = null;
            if (DesktopContextBase.CurrentSession != null && DesktopContextBase.CurrentSession.Current_Login_User != null)
                userInfo = DesktopContextBase.CurrentSession.Current_Login_User;
            var userLogin = userInfo == null ? string.Empty : userInfo.User_Login_Name;
            // Set up an error log
            BLErrorManager.Write_Error(ConstsToRefactor.DefaultErrorFileFullPath, errorDetails, methodName, operation, userLogin, ConstsToRefactor.Default_Max_Error);
        }

        #region " Show Warning "

        /// <summary>
        /// The thread handling matches ShowDialog, with one difference: the queued cross-thread box
        /// has no owner, while the same-thread box is owned by GetDialogParentForm.
        /// </summary>
        internal static void Show_Warning(string message, string header)
        {
            var mainForm = MainView.CurrentInstance;
            if (mainForm == null)
            {
                MessageBox.Show(message, header, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, TopMostOption);
            }
            else
            {
                if (mainForm.InvokeRequired)
                    mainForm.BeginInvoke(new Action(() => MessageBox.Show(message, header, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, TopMostOption)));
                else
                MessageBox.Show(FormManagement.FormManager.GetDialogParentForm(), message, header,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        TopMostOption);
            }
        }

        /// <summary>
        /// Always uses the application name as caption, has no owner and runs on the calling
        /// thread.
        /// </summary>
        public static void Show_Warning(string message)
        {
            MessageBox.Show(message, MessageStrings.Application_Name, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1, TopMostOption);
        }
        #endregion


        /// <summary>
        /// Same as the single-argument version, but the caller supplies the caption.
        /// </summary>
        internal static DialogResult Show_Question_YesNo(string message, string header)
        {
            DialogResult result;
            result = MessageBox.Show(message, header, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, TopMostOption);
            return result;
        }

        /// <summary>
        /// Only the icon differs from Show_Question_YesNo; Yes is still the default.
        /// </summary>
        public static DialogResult Show_Question_YesNoWithExclamation(string message)
        {
            DialogResult result;
            result = MessageBox.Show(message, MessageStrings.Application_Name, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, TopMostOption);
            return result;
        }

        /// <summary>
        /// OK is the default button.
        /// </summary>
        internal static DialogResult Show_Question_OKCancel(string message)
        {
            DialogResult result;
            result = MessageBox.Show(message, MessageStrings.Application_Name, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, TopMostOption);
            return result;
        }



        /// <summary>
        /// Has no owner and no thread marshalling, unlike Show_Warning with a header.
        /// </summary>
        internal static void Show_Information(string message, string header)
        {
            MessageBox.Show(message, header, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, TopMostOption);
        }

        /// <summary>
        /// This is the box that Process_Exception and the disconnect checks use for connection
        /// messages.
        /// </summary>
        public static void Show_Information(string message)
        {
            MessageBox.Show(message, MessageStrings.Application_Name, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, TopMostOption);
        }

        #endregion

       

        internal static void WriteMethodNameToDebugOutput(String name)
        {
            // Debug.WriteLine is conditional on DEBUG, so release builds write nothing.
            Debug.WriteLine(name);
        }
    }
}
