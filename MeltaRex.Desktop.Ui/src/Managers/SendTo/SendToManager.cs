/*
 * Lists the files in the current user's Send To folder together with their small shell icons, for
 * display as send-to targets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using ZendaRex.Helper.List;
using ZendaRex.Helper.UnManagedCode;
using System.Runtime.InteropServices;
using static ZendaRex.Helper.UnManagedCode.UnManagedCodeManager;

namespace MeltaRex.Desktop.Ui.Managers.SendTo
{
    internal class SendToManager
    {
        internal List<SendToClass> GetSendToObjects()
        {
            List<SendToClass> sendToInfos = new List<SendToClass>();

            try
            {
                SHFILEINFO shinfo = new SHFILEINFO();

                string sendToFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.SendTo);

                if (!Directory.Exists(sendToFolder))
                {
                    // A missing folder gives an empty list.
                    return new ZendaRexList<SendToClass>();
                }

                foreach (string item in Directory.GetFiles(sendToFolder))
                {

                    SendToClass copyMenuInfo = new SendToClass();

                    // SHGetFileInfo with the icon flags puts an icon handle in shinfo.hIcon, and
                    // the same struct is reused for each file.
                    IntPtr hImgSmall = Win32.SHGetFileInfo(
                        item,
                        0,
                        ref shinfo,
                        (uint)Marshal.SizeOf(shinfo),
                        (uint)Win32.SHGFI.SHGFI_ICON
                        | (uint)Win32.SHGFI.SHGFI_SMALLICON);

                    // The icon is copied to a Bitmap before DestroyIcon releases the handle, so
                    // the stored image does not depend on that handle.
                    Icon myIcon = System.Drawing.Icon.FromHandle(shinfo.hIcon);

                    copyMenuInfo.Image = myIcon.ToBitmap();

                    copyMenuInfo.Filename = item;

                    Win32.DestroyIcon(shinfo.hIcon);

                    sendToInfos.Add(copyMenuInfo);
                }

            }
            catch (Exception)
            {   
            }

            // Any exception ends the scan, and the entries gathered up to that point are returned.
            return sendToInfos;
        }
       
    }
}
