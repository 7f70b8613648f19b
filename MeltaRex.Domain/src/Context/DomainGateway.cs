/*
 * Gives a session a licensing entry point: the constructor binds a Licensor_WithNoConcurrency to
 * that session and exposes it through the public Licensor field.
 */
using MeltaRex.Domain.Licensing;

namespace MeltaRex.Domain.Context
{
    public class DomainGateway
    {
        public ILicensable Licensor;

        public DomainGateway(SessionBase session)
        {
            this.Licensor = new Licensor_WithNoConcurrency(session);
        }
    }
}
