using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.PagedPropValueGroup;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.NetTiers.Data;
using MeltaRex.NetTiers.Data.Bases;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;
using log4net;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;

namespace MeltaRex.Domain.Relational
{
    /// <summary>
    /// Builds, checks and removes relationship groups, where a group ties together property values
    /// from the property types of one relationship chain.
    /// </summary>
    class RelationalRelationshipManager
    {
        internal static void DeleteRelationship(int groupId)
        {
            var trans = DataRepository.Provider.CreateTransaction();
            trans.BeginTransaction();
            // The group row is deleted by id inside the transaction. Whether its value rows go
            // with it depends on the provider or the database and is not handled here.
            DataRepository.Provider.DocumentPropertyTypeRelationshipGroupProvider.Delete(trans, groupId);
            trans.Commit();
        }

        private static List<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue> GetListToAddTwoWay(Cache.RelationshipChain chain, List<IoItemIndexValue> selectedIndexesOnDocumentList)
        {
            var xTypeList = new TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue>();
            // Get items to add
            foreach (var propTypeRel in chain.PropTypes)
            {
                // More than one selected value can share a property type, and each one becomes its
                // own row.
                var foundIndexesInRelationship = selectedIndexesOnDocumentList.FindAll(val => val.PropertyTypeId == propTypeRel.TypeId);
                // None of the items in this relationship were selected on the document being edited, continue to the next relationship
                if (!foundIndexesInRelationship.Any())
                    continue;
                foreach (var oneFoundIndex in foundIndexesInRelationship)
                {
                    // The group id is set to -1 here and replaced with the real id once the group
                    // is inserted in AddRelationshipToDatabase.
                    var newXType = DocumentPropertyTypeRelationshipXdocumentPropertyValueServiceBase.CreateDocumentPropertyTypeRelationshipXdocumentPropertyValue(chain.RelationshipId, -1, oneFoundIndex.ValueId, propTypeRel.TypeId);
                    if (newXType != null)
                        xTypeList.Add(newXType);
                }
            }
            // Distinct uses the entity's own equality, so duplicates are dropped only as far as
            // that equality treats them as equal.
            return xTypeList.Distinct().ToList();
        }

        /// <summary>
        /// Each chain in the cache is handled on its own, so one call can create several groups, at
        /// most one per chain.
        /// </summary>
        internal static void AddRelationships(SessionBase session, RelationalInputArgs relationalInput)
        {
            foreach (var chain in session.SqlDataCache.GetRelationshipChains())
            {
                // One entry for each value for each property in the chain. This entry also has groupId for relationship to be created.
                List<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue> listToAdd = GetListToAddTwoWay(chain, relationalInput.GetItemsInChainId(chain.ChainId));

                // Nothing to add. i.e. none of the proptypes selected used to edit document are part of this chain, do not add to database
                if (listToAdd.Count == 0)
                    continue;

                AddRelationshipToDatabase(listToAdd, chain);
            }
        }

        private static void AddRelationshipToDatabase(List<MeltaRex.NetTiers.Entities.DocumentPropertyTypeRelationshipXdocumentPropertyValue> listToAdd, MeltaRex.Domain.Cache.RelationshipChain chain)
        {
            // Empty input creates no empty group.
            if (listToAdd == null || listToAdd.Count == 0)
                return;
            var idList = new List<int>();
            listToAdd.ForEach(val => idList.Add(val.ValueId));
            // Only the type id of the first entry is passed on, so the existence check is anchored
            // on that entry's property type.
            if (DoesRelationshipAlreadyExist(idList, listToAdd[0].TypeId, chain))
                return;

            var trans = DataRepository.Provider.CreateTransaction();
            trans.BeginTransaction();

            // The group has to be inserted first so that its generated Id can be stamped on every
            // value row before the rows are saved.
            var newGroup = DocumentPropertyTypeRelationshipGroupServiceBase.CreateDocumentPropertyTypeRelationshipGroup(String.Empty);
            DataRepository.Provider.DocumentPropertyTypeRelationshipGroupProvider.Insert(trans, newGroup);
            listToAdd.ForEach(val => val.GroupId = newGroup.Id);

            var relationshipCollection = new TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue>(listToAdd);

            // Get any entries without a valid value id and leave them out
            var removeValues = new TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue>();
            // Rows whose value id is zero or negative are collected first and removed afterwards,
            // because removing items while enumerating the collection would throw.
            foreach (var oneNull in relationshipCollection)
                if (oneNull.ValueId <= 0)
                    removeValues.Add(oneNull);
            foreach (var oneRemove in removeValues)
                relationshipCollection.Remove(oneRemove);

            DataRepository.Provider.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.Save(trans, relationshipCollection);  // save it

            trans.Commit();
        }

        /// <summary>
        /// Checks to see if the indexIdList matches a relationship already in the chain.
        /// </summary>
        /// <returns>True: exact same relationship already exists in the chain, do not add this to the database.
        /// False: Does not already exist, add to the database</returns>
        private static bool DoesRelationshipAlreadyExist(List<int> indexIdList, int typeId, Cache.RelationshipChain chain)
        {
            // The pt is dereferenced below, so typeId must belong to one of the chain's property
            // types or a NullReferenceException follows.
            DocumentPropertyTypeRelationship pt = chain.PropTypes.Find((val) => val.TypeId == typeId);

            if (indexIdList.Count > 0)
            {
                var trans = DataRepository.Provider.CreateTransaction();
                trans.BeginTransaction();
                // Get all rows with this propType / indexId combination (if any)
                var dt = DataRepository.Provider.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.GetExistingRelationships(trans, typeId, (long)(indexIdList[0]), pt.Id, indexIdList.Count);

                trans.Commit();

                // Does not exist at all
                if (dt.Tables[0].Rows.Count == 0)
                    return false;

                // What we need to do here is to see all of the indexIds we are adding exist in each Group of data returned from query above.
                // Not valid to simply make sure we have the same combination of indexIds but to also make sure each relationship does not have extra (i.e. "A" defines a superset of "A"+"B"
                int prevGroupId = 0;
                List<int> indexSearchList = new List<int>();
                // Groups are detected by a change in GroupId, so rows of the same group must come
                // back next to each other.
                foreach (DataRowView oneNewRow in dt.Tables[0].DefaultView)
                {
                    // We have a new group to check
                    if (prevGroupId != Convert.ToInt32(oneNewRow["GroupId"]))
                    {
                        prevGroupId = Convert.ToInt32(oneNewRow["GroupId"]);
                        indexSearchList.Clear();
                        // Every new group starts again from a full copy of the wanted ids. For
                        // example, ids [5,7] match a group whose rows are 5 and 7, but not a group
                        // whose rows are only 5.
                        foreach (var val in indexIdList)
                            indexSearchList.Add(val);
                    }
                    if (indexSearchList.Contains(Convert.ToInt32(oneNewRow["ValueId"])))
                    {
                        indexSearchList.Remove(Convert.ToInt32(oneNewRow["ValueId"]));
                        if (indexSearchList.Count == 0)
                            return true;
                    }
                }
            }
            return false;
        }

        internal static bool DeleteRelationshipFromDatabase(SessionBase session, List<IoItemIndexValue> valueList)
        {
            if (valueList == null || valueList.Count == 0)
            {
                // Throwing a WarningException here means an empty selection never reaches the
                // confirmation prompt.
                throw (new WarningException("No relationships selected to delete"));
            }

            var deleteItems = string.Empty;
            valueList.ForEach(val => { deleteItems += val.DisplayName + ","; });
            deleteItems = deleteItems.Trim(',');

            if (session.UiController.AskYesNoQuestion("Are you sure want to delete the selected relationship from the database (" + deleteItems + ") ?", "Confirm delete"))
            {
                // FInd all rows with a valueId in the delete list
                string orCriteria = string.Empty;
                // The value ids are joined with commas, for example "3,8,12", and handed to the
                // builder as the match value for the ValueId column.
                valueList.ForEach(val => { orCriteria += (val.ValueId + ","); });

                DocumentPropertyTypeRelationshipXdocumentPropertyValueParameterBuilder builder = new DocumentPropertyTypeRelationshipXdocumentPropertyValueParameterBuilder();
                builder.Clear();
                orCriteria = orCriteria.Trim(',');
                builder.Append(DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.ValueId, orCriteria);

                using (TransactionManager transactionManager2 = DataRepository.Provider.CreateTransaction())
                {
                    transactionManager2.BeginTransaction();
                    // Every value row that carries any of the selected value ids is fetched,
                    // whichever group it belongs to.
                    TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> delVals = DataRepository.Provider.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.Find(transactionManager2, builder);

                    // First we have to get a list of all groups that contain one of the values we want to delete
                    var grp = delVals.GroupBy(item => item.GroupId).ToList();

                    foreach (var oneGroup in grp)
                    {
                        // Get all rows (i.e. doc props) for this grouid and see if the number of rows is the same as the number of values we are trying to delete. If it is then we know
                        // that this group consits actually only of the values we are trying to delete and therefore can delete the entire group.
                        var justGroup = oneGroup.ToList();
                        var completeGroup = ((DocumentPropertyTypeRelationshipXdocumentPropertyValueProviderBaseCore)(DataRepository.Provider.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider)).GetByGroupId(transactionManager2, oneGroup.Key).ToList();
                        // A group is deleted whole only when its matching rows are as many as the
                        // selected values and the group holds no other rows. Groups that share only
                        // some of the values are left in place.
                        if (justGroup.Count == valueList.Count && completeGroup.Count == justGroup.Count)
                            DataRepository.Provider.DocumentPropertyTypeRelationshipGroupProvider.Delete(oneGroup.Key);
                    }
                    transactionManager2.Commit();
                }
                return true;
            }
            return false;
        }

        internal static bool DeleteIndexFromRelationship(SessionBase session, IoItemIndexValue indexToRemove, List<IoItemIndexValue> indexList)
        {
            if (indexToRemove == null)
                throw (new WarningException("No relationships selected to delete"));

            // We need to make sure that we do not remove any index value in indexList that is not appropriate. Remove those that are not in the
            // same prop type chain as indexToRemove
            List<PropType> propTypes = session.DbConnSettings.SqlDataCache.GetRelationalPropTypesInChainByPropTypeId((int)indexToRemove.PropertyTypeId);
            // The list is narrowed to property types in the same chain as indexToRemove, so values
            // from other chains are neither shown in the prompt nor searched.
            indexList = indexList.FindAll(val => propTypes.Exists(val2 => val.PropertyTypeId == val2.Type_ID));

            var deleteItems = string.Empty;
            indexList.ForEach(val => { deleteItems += val.DisplayName + ","; });
            deleteItems = deleteItems.Trim(',');

            if (session.UiController.AskYesNoQuestion("Do you want to delete index: " + indexToRemove.DisplayName + " from relationship (" + deleteItems + ") ?", "Confirm delete"))
            {
                string orCriteria = string.Empty;
                indexList.ForEach(val => { orCriteria += (val.ValueId + ","); });

                DocumentPropertyTypeRelationshipXdocumentPropertyValueParameterBuilder builder = new DocumentPropertyTypeRelationshipXdocumentPropertyValueParameterBuilder();
                builder.Clear();
                builder.Append(DocumentPropertyTypeRelationshipXdocumentPropertyValueColumn.ValueId, orCriteria.Trim(','));

                TransactionManager transactionManager = DataRepository.Provider.CreateTransaction();
                transactionManager.BeginTransaction();
                TList<DocumentPropertyTypeRelationshipXdocumentPropertyValue> delVals = DataRepository.Provider.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider.Find(transactionManager, builder);
                // Each step commits on its own, so a failure partway through can leave a group
                // deleted without being recreated.
                transactionManager.Commit();

                // Distinct stops a group from being processed twice when the same row comes back
                // more than once.
                var distinctList = delVals.Distinct().ToList();

                // First we have to get a list of all groups that contain one of the values we want to delete
                var grp = distinctList.GroupBy(item => item.GroupId).ToList();

                foreach (var oneGroup in grp)
                {
                    // Get the entire group and first see if that group contains the indexToRemove value, which really it should
                    transactionManager.BeginTransaction();
                    // The full group is reloaded because delVals holds only the rows that match
                    // indexList, not the group's other members.
                    var completeGroup = ((DocumentPropertyTypeRelationshipXdocumentPropertyValueProviderBaseCore)(DataRepository.Provider.DocumentPropertyTypeRelationshipXdocumentPropertyValueProvider)).GetByGroupId(transactionManager, oneGroup.Key).ToList();
                    transactionManager.Commit();

                    if (!(completeGroup.Exists(val => val.ValueId == indexToRemove.ValueId)))
                        continue;
                    
                    // Skip groups that contain none of the indexes in indexList
                    if (!(completeGroup.Exists(val => indexList.Exists(val2 => val.ValueId == val2.ValueId))))
                        continue;

                    // Remove indexToRemove from the query. Now we know we are RE creating a relationship
                    completeGroup.RemoveAll(val => val.ValueId == indexToRemove.ValueId);

                    // Remove the original relationship
                    transactionManager.BeginTransaction();
                    // The group cannot be edited in place. It is deleted and then rebuilt from the
                    // members that remain.
                    DataRepository.Provider.DocumentPropertyTypeRelationshipGroupProvider.Delete(transactionManager, oneGroup.Key);
                    transactionManager.Commit();

                    // If the completeGroup is empty the entire relationship has been deleted. Do not create a new one
                    if (completeGroup.Count > 0)
                    {
                        var newIoList = IoItemIndexValue.ConvertFromRelationshipXValue(session, completeGroup, false);
                        var newRelArgs = new RelationalInputArgs(session, null, newIoList, RelationalEventSourceEnum.DELETE);
                        // Rebuilding goes through the normal add path, which skips the insert if
                        // an identical group already exists in the chain.
                        AddRelationships(session, newRelArgs);
                    }
                }
                return true;
            }

            return false;
        }
    }
}
