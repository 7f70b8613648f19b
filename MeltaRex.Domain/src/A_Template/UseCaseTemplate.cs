/*
 * Keeps the session passed to its constructor and offers a parameterless Execute method whose body
 * is empty.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.SecurityAccess.Entities;
using MeltaRex.Domain.Transactions;

namespace MeltaRex.Domain.A_Template
{
    public class UseCaseTemplate
    {
        SessionBase _session;
        public UseCaseTemplate(SessionBase session)
        {
            _session = session;
        }

        public void Execute()
        {
        }
    }
}
