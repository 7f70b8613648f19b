using System;

namespace ZendaRex.Helper.ExceptionHandling
{
    /// <summary>
    /// Thrown by the helpers with a message meant for the user.
    /// </summary>
    public class ZendaRexException : Exception
    {
        public ZendaRexException(string message) : base(message)
        {
        }
    }
}
