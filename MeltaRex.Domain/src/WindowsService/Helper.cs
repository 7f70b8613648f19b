/*
 * Declares a public class whose only member is an empty parameterless constructor.
 */
using ZendaRex.Helper.Conversion;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Docs.UseCases;

namespace MeltaRex.Domain.WindowsService
{
    public class Helper
    {
        public Helper()
        {
        }

    }
}
