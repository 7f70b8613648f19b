using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MeltaRex.Desktop.Ui.Views.Preview
{
    /// <summary>
    /// COM interface declared as IUnknown-based, so methods bind by vtable position. Reordering the
    /// members would call the wrong native method.
    /// </summary>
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
        /// PreserveSig returns the raw HRESULT as uint instead of turning failure codes into
        /// exceptions.
        /// </summary>
        [PreserveSig]
        uint TranslateAccelerator(ref Message pmsg);
    }

}
