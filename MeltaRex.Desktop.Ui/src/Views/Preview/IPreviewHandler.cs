/*
 * Declares the Windows Shell preview-handler COM interfaces. A handler is first initialized
 * through one of IInitializeWithFile, IInitializeWithStream or IInitializeWithItem. It is then
 * given a host window and rectangle with SetWindow and draws with DoPreview. SetRect resizes it,
 * and Unload releases the content.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Views.Preview
{
    [ComImport, Guid("8895b1c6-b41f-4c1c-a562-0d564250836f"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    interface IPreviewHandler
    {
        void SetWindow(nint hwnd, ref Rectangle rect);
        void SetRect(ref Rectangle rect);
        void DoPreview();
        void Unload();
        void SetFocus();
        void QueryFocus(out nint phwnd);
        /// <summary>
        /// PreserveSig hands back the raw HRESULT instead of throwing, because S_FALSE only means
        /// the handler did not take the key message.
        /// </summary>
        [PreserveSig]
        uint TranslateAccelerator(ref Message pmsg);
    }

    [ComImport, Guid("b7d14566-0509-4cce-a71f-0a554233bd9b"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    interface IInitializeWithFile
    {
        /// <summary>
        /// grfMode carries STGM access flags, such as read-only.
        /// </summary>
        void Initialize([MarshalAs(UnmanagedType.LPWStr)] string pszFilePath, uint grfMode);
    }

    [ComImport, Guid("b824b49d-22ac-4161-ac8a-9916e8fa3f7f"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    interface IInitializeWithStream
    {
        void Initialize(IStream pstream, uint grfMode);
    }

    [ComImport, Guid("7f73be3f-fb79-493c-a6c7-7ee14e245841"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    interface IInitializeWithItem
    {
        void Initialize(IShellItem psi, uint grfMode);
    }

    /// <summary>
    /// Only passed from SHCreateItemFromParsingName to IInitializeWithItem; none of its methods is
    /// called, so none is declared.
    /// </summary>
    [ComImport, Guid(PreviewHandlerHost2.GUID_ISHELLITEM), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    interface IShellItem
    {
    }
}
