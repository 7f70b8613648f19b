/*
 * Saves an edited document's info and properties, then may move the document out of an index queue
 * node. Execute first updates the info row and saves the user-defined, workflow and sub-property
 * values. It throws on the first failure, so later steps are skipped. It then rebuilds the file
 * description and saves the document-info category. The manager comes from the caller when one is
 * passed, so the work can run on the caller's transaction; otherwise it is built on the session.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Transactions;
using MeltaRex.Domain.UserLog;
using System.Collections.Generic;

namespace MeltaRex.Domain.Docs.UseCases
{ 
    public class DocPropsAndInfoSaver
    {
        private readonly BLDocumentManager _dManager;
        private readonly List<KeyValuePair<short, short>> _displayNameTypeList;
        private Doc _docInfo;
        private bool _documentWasMovedFromIndexQueue;
        private string _errorMessage;
        private bool _moveIfInIndexQueue;
        private SessionBase _session;
        private bool _updateDocumentActive;

        /// <summary>
        /// Chains to the other constructor with a null manager, then replaces that manager with one
        /// built from the session, so this form never uses a caller's manager.
        /// </summary>
        public DocPropsAndInfoSaver(SessionBase session, Doc docInfo, bool updateDocumentActive,
            bool moveIfInIndexQueue, List<KeyValuePair<short, short>> displayNameTypeList = null)
            : this(session, docInfo, updateDocumentActive, moveIfInIndexQueue, displayNameTypeList, null)
        {
            _dManager = new BLDocumentManager(session);
        }

        public DocPropsAndInfoSaver(SessionBase session, Doc docInfo, bool updateDocumentActive,
            bool moveIfInIndexQueue, List<KeyValuePair<short, short>> displayNameTypeList, BLDocumentManager transManager)
        {
            _displayNameTypeList = displayNameTypeList;
            _session = session;
            _docInfo = docInfo;
            _updateDocumentActive = updateDocumentActive;
            _moveIfInIndexQueue = moveIfInIndexQueue;
            _dManager = transManager;
        }


        public void Execute()
        {
            _errorMessage = string.Empty;
            _documentWasMovedFromIndexQueue = false;

            // A failed info update throws, and so does a failed property save further down,
            // which skips all remaining steps.
            if (!_dManager.Update_Document_Info(_docInfo, _updateDocumentActive))
                throw new System.Exception("Update_Document_Info");

            if (!_dManager.SavePropValuesToDoc(_docInfo, PropType.EnumPropertyCategory.UserDefined, null))
                throw new System.Exception("SavePropValuesToDoc UserDefined");
            if (!_dManager.SavePropValuesToDoc(_docInfo, PropType.EnumPropertyCategory.Workflow, null))
                throw new System.Exception("SavePropValuesToDoc Workflow");
            if (!_dManager.SavePropValuesToDoc(_docInfo, PropType.EnumPropertyCategory.SubProperty, null))
                throw new System.Exception("SavePropValuesToDoc SubProperty");


            _docInfo.GenerateFileDescription(_displayNameTypeList);

            List<PropValueAndType> propValueAndTypes = new List<PropValueAndType>();

            // When the active flag is not being updated, the document-info save gets only the
            // Document_Active value, if the document has one, and otherwise an empty list.
            if (!_updateDocumentActive)
            {
                var prop = _docInfo.PropValueAndTypes.Find(val => val.Property_Type_Category == PropType.EnumPropertyCategory.DocumentInfo && val.Property_Type_System_Name == "Document_Active");
                if (prop != null) propValueAndTypes.Add(prop);
            }

            _dManager.SavePropValuesToDoc(_docInfo, PropType.EnumPropertyCategory.DocumentInfo, propValueAndTypes);


            if (_moveIfInIndexQueue && _docInfo.PropValueAndTypes.Count > 0)
            {
                //The document has properties so move it out of the index queue, if this setting is true

                DocNodes.DocNode oldDocNode = _dManager.Read_Document_Group_Node_ByDocumentID(_docInfo.Document_ID);

                // A document with no node record, or whose node name lacks Index Queue, stays
                // where it is. The match is a case-sensitive substring test.
                if (oldDocNode != null)

                    if (oldDocNode.Node_System_Name.Contains("Index Queue"))
                    {
                        // The target node's system name is the group owner plus " Documents": an
                        // owner of Sales gives Sales Documents. If no node has that name, the
                        // document stays in the queue.
                        var newDocNode = _dManager.Read_Document_Group_Node_BySystemName((_docInfo.Special_Group_Owner + " Documents"));
                        if (newDocNode != null)
                        {
                            // Unlinks the document from the queue node, then links it to the
                            // owner's node. The flag below records that the move happened.
                            _dManager.Delete_Document_Group_Node_Document_Record(_docInfo.Document_ID, oldDocNode.Node_ID, true);
                            _dManager.Insert_Document_Group_Node_Document_Record(newDocNode.Node_ID, _docInfo.Document_ID, string.Empty);
                            _documentWasMovedFromIndexQueue = true;
                        }
                    }
            }
        }
    }
}
