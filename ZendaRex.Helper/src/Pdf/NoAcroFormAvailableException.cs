/*
 * Exception thrown when a PDF has no interactive form to fill.
 */
using System;

namespace ZendaRex.Helper.Pdf
{
    public class NoAcroFormAvailableException : Exception
    {
        public NoAcroFormAvailableException(string noAcroformAvailable) : base(noAcroformAvailable)
        {
        }
    }
}
