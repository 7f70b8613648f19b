/*
 * Hosts Windows shell preview handlers inside a control. Open checks the file, and
 * GetPreviewHandlerGUID looks up the handler's class id in the registry by file extension.
 * GetPreviewHandler creates or reuses a COM instance for that id and initialises it with the file,
 * and ShowPreview binds it to this control's window and renders it. UnloadPreviewHandler releases
 * one handler's preview and stream, while UnloadPreviewHandlers also frees every cached COM object
 * and empties the cache.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Microsoft.Win32;
using MeltaRex.Desktop.Ui.Views.Preview;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Views.Status;
using MeltaRex.DataInterface;

namespace MeltaRex.Desktop.Ui.Views.Preview
{
	#region PreviewHandlerHost
	/// <summary>
	/// A Windows Forms control to display Vista previewers.
	/// </summary>
	public class PreviewHandlerHost2 : System.Windows.Forms.Control
	{
		/// <summary>
		/// Interface id passed as riid to SHCreateItemFromParsingName so that it returns an
		/// IShellItem.
		/// </summary>
		internal const string GUID_ISHELLITEM = "43826d1e-e718-42ee-bc55-a1e261c37bfe";

		[DllImport("shell32.dll", CharSet = CharSet.Unicode, PreserveSig = false)]
		private static extern void SHCreateItemFromParsingName(
			[In][MarshalAs(UnmanagedType.LPWStr)] string pszPath,
			[In] IntPtr pbc,
			[In][MarshalAs(UnmanagedType.LPStruct)] Guid riid,
			[Out][MarshalAs(UnmanagedType.Interface, IidParameterIndex = 2)] out IShellItem ppv);


		/// <summary>
		/// The handler most recently shown successfully. ForceResize and
		/// UnloadCurrentPreviewHandler act on it.
		/// </summary>
		PreviewComHandler _currentComHandler;
		string            _filename = String.Empty;
		/// <summary>
		/// Holds at most one entry per class id, because GetPreviewHandler looks for an existing
		/// entry before creating a new one.
		/// </summary>
		private List<PreviewComHandler> _previewHandlerComObjectList = new List<PreviewComHandler>();

		#region Members

		/// <summary>
		/// Pairs a handler's COM instance with its class id and, for stream-based handlers, the
		/// open file stream it was initialised with.
		/// </summary>
		public class PreviewComHandler
		{
			public Guid? GuidData;
			public Stream HandlerStream;
			public object ExternalComInstance = null;

			internal void CloseCurrentStream()
			{
				// Close Stream
				if (HandlerStream != null)
				{
					HandlerStream.Close();
					HandlerStream = null;
				}
			}
		}
		#endregion


		#region Constructor

		public PreviewHandlerHost2()
		{
			BackColor = Color.White;

			Size = new Size(320, 240);

			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.UserPaint, true);
		}

		[DefaultValue("White")]
		public override Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			base.Dispose (disposing);
		}

		/// <summary>
		/// Tries two registry places. The first is the shellex subkey under the extension key
		/// itself, for example HKCR\.pdf for "report.pdf". The second is the same subkey under the
		/// class name stored as that key's default value. A registry exception, or finding neither
		/// key, yields Guid.Empty, which GetPreviewHandler reports as no preview available.
		/// </summary>
		internal static Guid GetPreviewHandlerGUID(string filename)
		{
            try
            {
                RegistryKey root = Registry.ClassesRoot.OpenSubKey(Path.GetExtension(filename));
                if (root != null)
                {
                    var key = root.OpenSubKey(@"shellex\{8895b1c6-b41f-4c1c-a562-0d564250836f}");
                    if (key != null)
                        return new Guid(Convert.ToString(key.GetValue(null)));

                    string defaultDefinition = Convert.ToString(root.GetValue(null));

                    if (defaultDefinition != null)
                    {
                        key = Registry.ClassesRoot.OpenSubKey(defaultDefinition + @"\shellex\{8895b1c6-b41f-4c1c-a562-0d564250836f}");
                        if (key != null)
                            return new Guid(Convert.ToString(key.GetValue(null)));
                    }
                }
            }
            catch (Exception) 
            { 
                // Work around registry issues not allowing open subkey because of policy
            }

			return Guid.Empty;
		}

		/// <summary>
		/// Passes the control's current client rectangle to the shown handler so the preview fills
		/// the new size. Errors are ignored.
		/// </summary>
		internal void ForceResize()
		{
			try
			{
                if (_currentComHandler == null)
                    return;

                if (_currentComHandler.ExternalComInstance is IPreviewHandler)
                {
                    Rectangle r = ClientRectangle;
                    ((IPreviewHandler)_currentComHandler.ExternalComInstance).SetRect(ref r);
                }
            }
			catch (Exception) 
			{
			}
		}

		/// <summary>
		/// errorMessage stays null when a preview is shown. A missing file or a failed handler
		/// lookup sets it, and nothing is rendered.
		/// </summary>
		public void Open(string filename, out string errorMessage)
		{
			errorMessage = null;
			
			_filename = filename;
			
			// Validates 'filename'
			if (String.IsNullOrEmpty(filename) || !File.Exists(filename))
			{
				errorMessage = "Preview file not found.";
			}
			else
			{
				PreviewComHandler handler = GetPreviewHandler(filename, out errorMessage);
				
				if (handler == null)
					return;
					
				ShowPreview(handler);
			}
		}

		private void ShowPreview(PreviewComHandler handler)
		{
			try
			{
				if (handler == null) return;

				if (handler.ExternalComInstance is IPreviewHandler)
				{
					Rectangle r = ClientRectangle;
					((IPreviewHandler)handler.ExternalComInstance).SetWindow(this.Handle, ref r);
					((IPreviewHandler)handler.ExternalComInstance).DoPreview();

					// Set only after SetWindow and DoPreview both return, so a failed render
					// leaves the previous current handler in place.
					_currentComHandler = handler;	
				}
			}
			catch (Exception)
			{ }
		}

		public void UnloadCurrentPreviewHandler()
		{
			UnloadPreviewHandler(_currentComHandler);
		}
		
		private PreviewComHandler GetPreviewHandler(string filename, out string errorMessage)
		{
			errorMessage = null;
			
			Guid guid = GetPreviewHandlerGUID(filename);

			PreviewComHandler handler = null;

			if (guid != Guid.Empty)
			{
				#region PreviewHandler FactoryGuid
				// Get handler from cache if it exists
				try
				{
					// Find guid
					handler = _previewHandlerComObjectList.Find(val => val.GuidData.Value == guid);
					
					// On a cache miss, the COM class is created from its class id and added to the
					// cache before initialisation, so a later failure still leaves it in the list.
					if (handler == null) // Need to create new handler
					{
						handler = new PreviewComHandler();
						
						// Setup handler new obj type details
						handler.GuidData = guid;
						Type type = Type.GetTypeFromCLSID(guid);
                        handler.ExternalComInstance = Activator.CreateInstance(type);

						// Add to handler cache
						_previewHandlerComObjectList.Add(handler);
					}
					
					// Initialise stream or init file
					#region Initialise PreviewHandler
					
					if (handler.ExternalComInstance is IInitializeWithFile)
					{
						((IInitializeWithFile)handler.ExternalComInstance).Initialize(filename, 0);
					}
					else if (handler.ExternalComInstance is IInitializeWithStream)
					{
						// The file is opened read-only and shared with other readers and writers.
						// The stream stays open until UnloadPreviewHandler closes it.
						handler.HandlerStream = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
						StreamWrapper wrapper = new StreamWrapper(handler.HandlerStream);
						((IInitializeWithStream)handler.ExternalComInstance).Initialize(wrapper, 0);
					}
					else if (handler.ExternalComInstance is IInitializeWithItem)
					{	
						// File, stream and item initialisation are tried in that order, and the
						// first interface the handler exposes is used.
						IShellItem item;
						SHCreateItemFromParsingName(filename, IntPtr.Zero, new Guid(GUID_ISHELLITEM), out item);
              			((IInitializeWithItem)handler.ExternalComInstance).Initialize(item, 0);
					}	
					
					#endregion
				}
				catch (Exception ex)
				{
					// Unloading here closes any stream opened above before the error text, which
					// includes the exception message, is returned.
					UnloadPreviewHandler(handler);

					errorMessage = "Preview could not be generated.\n" + ex.Message;
					
					return null;
				}
				#endregion 
			}
			else
			{
				errorMessage = "No preview available.";
				return null;
			}

			return handler;
		}
		
		public void UnloadPreviewHandlers()
		{
			// Each cached instance is unloaded and then released with FinalReleaseComObject, each
			// step in its own try so that one failure does not stop the rest.
			foreach (PreviewComHandler handler in _previewHandlerComObjectList)
			{
                if (handler.ExternalComInstance == null)
                    continue;

				// Unload - Called before destroying the previewer object
				try
				{
					UnloadPreviewHandler(handler);
				}
				catch (Exception) { }
				
				// Release object
				try
				{
    				if (handler.ExternalComInstance != null)
					{
					    // Free COM Object
					    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(handler.ExternalComInstance);
    					
					    // Assign to Null - Safety
					    handler.ExternalComInstance = null;
					}
				}
				catch (Exception) { }
			}
			
			// Clear cache
			_previewHandlerComObjectList.Clear();
		}


		/// <summary>
		/// Calls Unload on the COM object and closes its stream, but keeps the instance cached for
		/// reuse. Every error is swallowed.
		/// </summary>
		public void UnloadPreviewHandler(PreviewComHandler handler)
		{
			try
			{
				if (handler == null) 
					return;
				

				#region IPreviewHandler
				
				if (handler.ExternalComInstance is IPreviewHandler)
				{
					// Unload - Called before destroying the previewer object
					try
					{
						((IPreviewHandler)handler.ExternalComInstance).Unload();
					}
					catch (Exception) { }
				}
				
				#endregion
				
				#region Dispose of Stream
				
				if (handler.HandlerStream != null)
				{
					try
					{
						// Close Stream
						handler.HandlerStream.Close();
						handler.HandlerStream = null;
					}
					catch (Exception) { }
				}
				
				#endregion
			}
			catch (Exception) { }
		}


        #region InitializeComponent
		
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// PreviewHandlerHost2
			// 
			this.BackColor = Color.FromArgb(237, 244, 253);
            this.ResumeLayout(false);
		}

		#endregion

	}
	#endregion
}
