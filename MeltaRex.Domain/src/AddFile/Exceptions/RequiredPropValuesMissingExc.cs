/*
 * An exception type that carries only a message, which it passes unchanged to its InfoExc base.
 */
using System;
using MeltaRex.Domain.FormView;

namespace MeltaRex.Domain.AddFile.Exceptions
{
    public class RequiredPropValuesMissingExc : InfoExc
    {
        public RequiredPropValuesMissingExc(String message) : base(message)
        {
        }
    }
}
