/*
 * Base for the application's BackgroundWorkers. A run that ends with an error is logged, the
 * optional UI callback is invoked and the exception is passed to MessageManager, all before the
 * RunWorkerCompleted handlers are raised. Subclasses set Name and UserControlStatus. A completion
 * without an error goes straight to the standard BackgroundWorker.
 */
using System.ComponentModel;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Views.Status;

namespace MeltaRex.Desktop.Ui.Managers.BackgroundWorker
{
    public class BaseBackgroundWorker : System.ComponentModel.BackgroundWorker
    {
        public delegate void EnableUiControlsOnErrorDelegate(UserControlStatus status);

        public EnableUiControlsOnErrorDelegate _enableUiControlsOnErrorDelegate;

        /// <summary>
        /// Resolved in a static initializer, so every subclass logs under BaseBackgroundWorker.
        /// </summary>
        static readonly log4net.ILog Log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public UserControlStatus UserControlStatus { get; set; }
        public string Name { get; set; }

        protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Log.Error(e.Error.Message, e.Error);

                BackgroundWorkerManager.RemoveRunningWorker(this);

                if (_enableUiControlsOnErrorDelegate != null)
                {
                    _enableUiControlsOnErrorDelegate(UserControlStatus);
                }
                MessageManager.Process_Exception(e.Error);
            }
            base.OnRunWorkerCompleted(e);
        }
    }
}
