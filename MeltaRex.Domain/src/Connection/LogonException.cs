/*
 * A thin Exception subclass that takes only a message and adds no fields, giving logon errors
 * their own catchable type.
 */
using System;

namespace MeltaRex.Domain.Connection
{
    public class LogonException : Exception
    {
        public LogonException(string message) : base(message)
        {
        }
    }
}
