/*
 * Hands out the next automatic id for a property type from its counter row. Execute reads the row
 * in a serializable transaction, advances it by IncrementAmount, saves it, wraps the number with
 * the optional prefix and postfix, and commits. Only after the commit does it fill the text and
 * value returned by GetNewId and GetNewPropValue, which stay null before Execute.
 */
using System;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.NetTiers;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.PropTypes
{
    public class PropTypeNewAutoIdGetter
    {
        private readonly bool _isEForm;
        private PropValueAndType _propValue;
        private SessionBase _session;
        private string _textNewId;
        private PropType _type;


        public PropTypeNewAutoIdGetter(SessionBase session, PropType type, bool isEForm)
        {
            _type = type;
            _isEForm = isEForm;
            _session = session;
        }


        public string GetNewId()
        {
            return _textNewId;
        }

        public PropValueAndType GetNewPropValue()
        {
            return _propValue;
        }

        public void Execute()
        {
            using (TransactionManager tran = DataRepository.Provider.CreateTransaction())
            {
                // Serializable isolation keeps two concurrent callers from both using the same
                // NextAutoId read to hand out one id twice.
                tran.BeginTransaction(System.Data.IsolationLevel.Serializable);


                DocumentPropertyTypeAutoId entity = DataRepository.Provider.DocumentPropertyTypeAutoIdProvider.GetByPropTypeId(tran, _type.Type_ID);


                // Returns without committing or setting results when the counter is eForm-only
                // and the caller is not eForm, so both getters stay null.
                if (entity.IsEformOnly && !_isEForm) return; //if it is not for this context then do not increment

                // With NextAutoId 10, IncrementAmount 5 and prefix "A-", the row is saved as 15
                // and the text becomes "A-15". A whitespace-only prefix or postfix is skipped.
                var nextAutoId = entity.NextAutoId + entity.IncrementAmount;
                entity.NextAutoId = nextAutoId;
                DataRepository.Provider.DocumentPropertyTypeAutoIdProvider.Save(tran, entity);

                string nextId = nextAutoId.ToString();
                if (!string.IsNullOrWhiteSpace(entity.Prefix))
                    nextId = entity.Prefix + nextId;

                if (!string.IsNullOrWhiteSpace(entity.Postfix))
                    nextId += entity.Postfix;
                tran.Commit();

                _textNewId = nextId;
                // Value_Int holds the bare number, while the value text includes the prefix and
                // postfix.
                _propValue = new PropValueAndType(_session, nextId, _type) { Value_Int = nextAutoId };

            }
        }
    }
}
