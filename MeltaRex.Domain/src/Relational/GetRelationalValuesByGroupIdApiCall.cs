/*
 * Loads every value linked to one relationship group and converts the stored rows into
 * IoItemIndexValue items, which are exposed through Result. Nothing is loaded until Execute is
 * called, and Result stays null until then.
 */
using System.Collections.Generic;
using System.Linq;
using Entities = MeltaRex.NetTiers.Entities;
using MeltaRex.Domain.Context;
using MeltaRex.NetTiers.Services;
using MeltaRex.NetTiers.Entities;


namespace MeltaRex.Domain.Relational
{
    public class GetRelationalValuesByGroupIdApiCall
    {
        private readonly SessionBase _conn;
        public List<IoItemIndexValue> Result;
        private int _groupId;
        public GetRelationalValuesByGroupIdApiCall(SessionBase session, int groupId)
        {
            _conn = session;
            _groupId = groupId;
        }
        public void Execute()
        {
            var svc2 = new DocumentPropertyTypeRelationshipXdocumentPropertyValueService();
            var relationshipValues = svc2.GetByGroupId(_groupId);
            // The related DocumentPropertyValue rows are deep-loaded without their children. This
            // happens before the conversion, which needs the rows' values and not only their ids.
            svc2.DeepLoad(relationshipValues, true, NetTiers.Data.DeepLoadType.ExcludeChildren, typeof(DocumentPropertyValue));
            Result = IoItemIndexValue.ConvertFromRelationshipXValue(_conn, relationshipValues.ToList(), true);
        }
    }
}
