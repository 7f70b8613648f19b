/*
 * Application message filter that closes registered lookup drop-downs on a left mouse press. Views
 * join a static registry through Register. On each press, every registered view is hidden and
 * removed unless the focused control is in its exempt list; if nothing has focus, all of them are
 * hidden. Null entries are just dropped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZendaRex.Helper.DebugTools;
using MeltaRex.Desktop.Ui.Controls.InfiniteLookUp.Base;

namespace MeltaRex.Desktop.Ui.Context {
    public class GlobalMouseDownEventFilter:IMessageFilter {

        static List<UcInfiniteLookUpView> GlobalDropDownAutoCloseRegistry=new List<UcInfiniteLookUpView>();
        int WM_LBUTTONDOWN=0x0201; //513


        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool IsChild(IntPtr hWndParent,IntPtr hWnd);

        public bool PreFilterMessage(ref Message m) {
            if (m.Msg==WM_LBUTTONDOWN) {
                Control clickedControl=Helper.GetFocusedControl();
                // Removals are collected first because the registry can't change while the foreach
                // runs over it.
                var tmp=new List<UcInfiniteLookUpView>();
                foreach (UcInfiniteLookUpView item in GlobalDropDownAutoCloseRegistry) {
                    if (item==null) {
                        tmp.Add(item);
                    } else if (clickedControl==null) {
                        item.HideLookUp();
                        tmp.Add(item);
                    } else if (!item.ClickedControlsThatDontCloseThisDropdown.Exists(val => val==clickedControl)) {
                        item.HideLookUp();
                        tmp.Add(item);
                    }
                }
                foreach (var item in tmp) GlobalDropDownAutoCloseRegistry.Remove(item);
            }
            // Returning false lets every message, including the click, continue to its control.
            return false;
        }

        /// <summary>
        /// Duplicates are skipped, so a view is hidden at most once per press. Once hidden it
        /// leaves the registry and must register again.
        /// </summary>
        public static void Register(UcInfiniteLookUpView view) {
            if (!GlobalDropDownAutoCloseRegistry.Contains(view)) GlobalDropDownAutoCloseRegistry.Add(view);
        }
    }
}
