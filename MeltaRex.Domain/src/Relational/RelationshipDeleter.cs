/*
 * Removes one index property from a list of relationship properties. The constructor captures the
 * session, the property and the list, and Execute delegates the work to
 * RelationalRelationshipManager.DeleteIndexFromRelationship.
 */
using System.Collections.Generic;
using MeltaRex.Domain.Context;

namespace MeltaRex.Domain.Relational
{
    public class RelationshipDeleter
    {
        private readonly IoItemIndexValue _propertyToRemove;
        private readonly SessionBase _session;
        private List<IoItemIndexValue> _relationshipProperties;

        public bool IsSuccessful;


        public RelationshipDeleter(SessionBase session, IoItemIndexValue propertyToRemove, List<IoItemIndexValue> relationshipProperties)
        {
            _session = session;
            _relationshipProperties = relationshipProperties;
            _propertyToRemove = propertyToRemove;
        }

        public void Execute()
        {
            // IsSuccessful only carries the manager's return value, so it reads false until
            // Execute has run.
            IsSuccessful = RelationalRelationshipManager.DeleteIndexFromRelationship(_session, _propertyToRemove, _relationshipProperties);
        }
    }
}
