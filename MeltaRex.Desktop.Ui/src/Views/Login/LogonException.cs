/*
 * Exception for logon failures that carries only a message string.
 */
using System;


namespace MeltaRex.Desktop.Ui.Views.Login
{
    public class LogonException : Exception
    {
        public LogonException(string message)
            :base(message)
        {
        }
    }
}
