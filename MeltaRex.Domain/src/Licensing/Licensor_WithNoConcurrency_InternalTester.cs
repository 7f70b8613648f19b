/*
 * Licensor_WithNoConcurrency subclass on the given session that copies another licensor's session
 * id into itself. It makes the protected CheckUserHasTakenSessionLicense callable from outside as
 * CheckUserHasTakenLicense.
 */
using MeltaRex.Domain.Context;

namespace MeltaRex.Domain.Licensing
{
    public class Licensor_WithNoConcurrency_InternalTester : Licensor_WithNoConcurrency
    {
        private readonly Licensor_WithNoConcurrency _licensor;

        public Licensor_WithNoConcurrency_InternalTester(SessionBase session, Licensor_WithNoConcurrency licensor)
            : base(session)
        {
            // The licensor argument is read only for its session id.
            SetSessionId(licensor.GetSessionId());
        }

        public bool CheckUserHasTakenLicense(string username)
        {
            return CheckUserHasTakenSessionLicense(username);
        }
    }
}
