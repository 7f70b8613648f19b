using ZendaRex.Helper.Conversion;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.DocNodes.Entities;
using MeltaRex.Domain.DocNodes.UseCases;
using MeltaRex.Domain.DocPermissions.UseCase;
using MeltaRex.Domain.DocPermissions.UseCase.Helper;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Docs.UseCases;
using MeltaRex.Domain.Docs.UseCases.Helpers;
using MeltaRex.Domain.Files;
using MeltaRex.Domain.MasterDocFiles.Entities;
using MeltaRex.Domain.Query;
using MeltaRex.Domain.Query.UseCases;
using MeltaRex.Domain.Query.UseCases.Where;
using MeltaRex.Domain.Utilities;

namespace MeltaRex.Domain.WindowsService
{
    /// <summary>
    /// Has no fields or methods. The parameterless constructor is its only member.
    /// </summary>
    public class Helper
    {
        public Helper()
        {
        }

    }
}
