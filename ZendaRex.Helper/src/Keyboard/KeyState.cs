/*
 * Reports whether Num Lock or Caps Lock is currently toggled on, using the Windows Forms key-lock
 * query.
 */
using System;
using System.Windows.Forms;

namespace ZendaRex.Helper.Keyboard
{
    public class KeyState
    {
        public static Boolean IsNumLockOn()
        {
            return Control.IsKeyLocked(Keys.NumLock);
        }

        public static Boolean IsCapslockOn()
        {
            return Control.IsKeyLocked(Keys.CapsLock);
        }
    }
}
