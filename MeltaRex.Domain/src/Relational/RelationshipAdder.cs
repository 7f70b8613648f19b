/*
 * Wraps a single call that adds relationships: the constructor stores the session and input
 * arguments, and Execute passes both unchanged to RelationalRelationshipManager.AddRelationships.
 */
using System.Collections.Generic;
using MeltaRex.Domain.Context;

namespace MeltaRex.Domain.Relational
{
    public class RelationshipAdder
    {
        private readonly RelationalInputArgs _args;
        private readonly SessionBase _session;

        public List<IoItemIndexValue> Result;

        public RelationshipAdder(SessionBase session, RelationalInputArgs args)
        {
            _session = session;
            _args = args;
        }

        public void Execute()
        {
            RelationalRelationshipManager.AddRelationships(_session, _args);
        }
    }
}
