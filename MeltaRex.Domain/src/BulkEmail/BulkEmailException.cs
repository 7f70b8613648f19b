/*
 * Exception type that carries only a message; it has no access modifier, so it is internal to its
 * assembly.
 */
using System;
namespace MeltaRex.Domain.BulkEmail
{
    class BulkEmailException : Exception
    {
        public BulkEmailException(string message) : base(message) { }
    }
}
