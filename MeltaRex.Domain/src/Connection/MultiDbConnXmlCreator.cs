/*
 * Turns a list of MultiDbConnSettings into an XML string through UserProfile.SerializeToXml. The
 * list is stored as given, so changes made to it later appear in the next GenerateXml result.
 */
using System.Collections.Generic;
using MeltaRex.Domain.UserProfile;

namespace MeltaRex.Domain.Connection
{
    public class MultiDbConnXmlCreator
    {
        private readonly List<MultiDbConnSettings> _conns;

        public MultiDbConnXmlCreator(List<MultiDbConnSettings> conns)
        {
            _conns = conns;
        }

        public string GenerateXml()
        {
            return UserProfile.UserProfile.SerializeToXml(_conns);
        }
    }
}
