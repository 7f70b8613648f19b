/*
 * Command object with an empty Execute, and its Result list stays null unless it is assigned from
 * outside.
 */
using ZendaRex.Helper.Patterns;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.UserLog
{
    public class GetUserLogDocumentEntityTypesApiCall: ICommandPattern
    {
        public TList<UserLogOperationTypeEnum> Result;

        public void Execute()
        {
        }
    }
}
