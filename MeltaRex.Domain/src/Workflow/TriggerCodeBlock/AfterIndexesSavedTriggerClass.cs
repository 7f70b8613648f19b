/*
 * Filters a batch of just-saved documents through the trigger's options and reports whether any
 * remain. ProcessOptionsAndCheckRequiredAreTrue walks each saved document and runs every option of
 * five filter kinds from TriggerOptionList against it. It keeps the document only if none of those
 * options fails, and stores the kept list in _filteredDocuments. GetFilteredDocuments returns that
 * stored list, so it must be called after ProcessOptionsAndCheckRequiredAreTrue; before that call
 * it returns null.
 */
using System.Collections.Generic;
using System.Linq;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.Domain.Workflow.TriggerOptionCodeBlock;

namespace MeltaRex.Domain.Workflow.TriggerCodeBlock {
    public class AfterIndexesSavedTriggerClass : MeltaRex.Domain.Workflow.Engine.TriggerClass {
        /// <summary>
        /// Set only by ProcessOptionsAndCheckRequiredAreTrue, and each call replaces it with a
        /// fresh list.
        /// </summary>
        private List<Docs.Entities.Doc> _filteredDocuments;

        public AfterIndexesSavedTriggerClass(SessionBase state, List<Docs.Entities.Doc> documentsSaved) : base(state) {
            WorkflowTriggerEnumData = NetTiers.Entities.WorkflowTriggerEnumList.AfterIndexesSaved;
            Name = "After Indexes Saved";
            _documentsSaved = documentsSaved;
        }

        private List<Doc> _documentsSaved { get; set; }

        public List<Doc> GetFilteredDocuments() {
            return _filteredDocuments;
        }

        /// <summary>
        /// Returns true when at least one saved document passes every option, and false for an
        /// empty batch or when every document is rejected. Within one kind the loop stops at the
        /// first failing option. A failure does not skip the later kinds, so their filters still
        /// run and log for a document that is already rejected.
        /// </summary>
        public override bool ProcessOptionsAndCheckRequiredAreTrue() {
            var documents = _documentsSaved;
            var filteredDocuments = new List<Doc>();
            var fail = false;
            foreach (Doc doc in documents) {
                // Reset for each document so that one rejection does not carry over to the next.
                fail = false;
                var containedValues = doc.PropValueAndTypes;

                // The three contains kinds test the document's full PropValueAndTypes list, while
                // the two changed kinds below test PropValuesAddedTracker instead.
                var optionContPropTypeAndValues = TriggerOptionList.FindAll(val => val is ContainsPropertyTypeAndValueFilter);
                if (optionContPropTypeAndValues.Any()) {
                    foreach (TriggerOptionClass item in optionContPropTypeAndValues) {
                        if (!ContainsPropertyTypeAndValueFilter.FilterByContainsPropertyTypeAndValue(_session, containedValues, item, _session.Current_User_ID)) {
                            fail = true;
                            break;
                        }
                    }
                }

                var optionContPropTypes = TriggerOptionList.FindAll(val => val is ContainsPropertyTypeFilter);
                if (optionContPropTypes.Any()) {
                    foreach (TriggerOptionClass item in optionContPropTypes) {
                        // This filter returns the matching values rather than a bool, and an empty
                        // list counts as a failure.
                        if (!ContainsPropertyTypeFilter.FilterByContainsPropertyType(_session, containedValues, item, null).Any()) {
                            fail = true;
                            break;
                        }
                    }
                }

                var optionContValueTypes = TriggerOptionList.FindAll(val => val is ContainsPropertyValueFilter);
                if (optionContValueTypes.Any()) {
                    foreach (TriggerOptionClass item in optionContValueTypes) {
                        if (!ContainsPropertyValueFilter.FilterByContainsPropertyValue(_session, containedValues, item, _session.Current_User_ID)) {
                            fail = true;
                            break;
                        }
                    }
                }

                var changedOptionTypes = TriggerOptionList.FindAll(val => val is ChangedPropertyTypeFilter);
                if (changedOptionTypes.Any()) {
                    foreach (TriggerOptionClass item in changedOptionTypes) {
                        if (!ChangedPropertyTypeFilter.FilterByChangedPropertyType(_session, doc.PropValuesAddedTracker, item, null).Any()) {
                            fail = true;
                            break;
                        }
                    }
                }

                var changedOptionValues = TriggerOptionList.FindAll(val => val is ChangedPropertyValueFilter);
                if (changedOptionValues.Any()) {
                    foreach (TriggerOptionClass item in changedOptionValues) {
                        if (!ChangedPropertyValueFilter.FilterByChangedPropertyValue(_session, doc.PropValuesAddedTracker, item, _session.Current_User_ID)) {
                            fail = true;
                            break;
                        }
                    }
                }

                // A document is kept only when every option of every kind passed; when
                // TriggerOptionList holds none of these kinds, every document is kept.
                if (fail) {
                    continue;
                }

                filteredDocuments.Add(doc);
            }

            _filteredDocuments = filteredDocuments;
            if (_filteredDocuments.Any()) {
                return true;
            }

            return false;
        }
    }
}
