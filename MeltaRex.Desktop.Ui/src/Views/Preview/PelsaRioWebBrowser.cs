/*
 * Extends the WinForms browser used for document previews. One static timer is shared by every
 * instance. StartEFormReloadTimer subscribes this instance and polls once a second. Timer_Tick
 * reads a hidden isDesktopReload element in the loaded page and refreshes the desktop when it
 * reads "true". ClearWebBrowserPreview stops the timer and blanks the page.
 */
using System;
using System.Windows.Forms;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.FormManagement;

namespace MeltaRex.Desktop.Ui.Views.Preview
{
	internal class PelsaRioWebBrowser : WebBrowser
	{
		internal static bool PreviewLoading;
		static Timer _timer = new Timer();

		internal void ClearWebBrowserPreview()
		{
			_timer.Stop();

			// Navigates only when there is something to clear, meaning a non-blank URL or a loaded
			// document. Navigation errors are swallowed, and PreviewLoading is reset either way.
			if (this != null && !this.IsDisposed && this.Url != null && (this.Url.AbsoluteUri != "about:blank" || this.Document != null))
			{
				try
				{
					Navigate("about:blank");
				}
				catch (Exception)
				{
				}
				finally
				{
					PreviewLoading = false;
				}
			}
		}
		
		protected override void Dispose (bool disposing)
		{
			if (disposing)
				_timer.Tick -= new EventHandler(Timer_Tick);
			base.Dispose (disposing);
		}
		
		public PelsaRioWebBrowser()
		{
			// Set properties and events
			ScriptErrorsSuppressed = Convert.ToBoolean(DesktopContextBase.CurrentSession.User_Profile.UserProfileSettings.IsSuppressIEPreviewErrors);
			WebBrowserShortcutsEnabled = false;
			
			DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(PelsaRioWebBrowser_DocumentCompleted);
		}
		
		// For eForms reload Desktop form to refresh MRU rather than setting IsEdited
		internal void StartEFormReloadTimer()
		{
			// Removing the handler before adding it keeps this instance subscribed only once,
			// however often the timer is restarted.
			_timer.Tick -= new EventHandler(Timer_Tick);
			_timer.Tick += new EventHandler(Timer_Tick);
			_timer.Interval = 1000;
			_timer.Start();
		}
	
		void Timer_Tick(object sender, EventArgs e)
		{
			if (this.Document == null)
				return;

			// Get element
			HtmlElement isReloadElement = this.Document.All["isDesktopReload"];
				
			// Check for null
			if (isReloadElement == null)
				return;
			
			// Check if eform saved and refresh
			if (isReloadElement.GetAttribute("value") == "true")
			{
				// The value is reset to false before refreshing, so the next tick one second later
				// does not refresh again for the same save.
				isReloadElement.SetAttribute("value", "false");
				
				FormManager.RefreshDesktop();
			}	
		}
		
		void PelsaRioWebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
		}
		
		void PelsaRioWebBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
		{
		}
	}
}
