/*
 * Fills a target property type on documents by concatenating the values each document holds for a
 * list of source types, joined by a separator. Execute takes the document IDs from an empty
 * search-anywhere query and reads each document in turn. For each one it builds the combined text
 * and finds or creates a value with that display text under the target type. It then swaps the
 * document's existing target value for that value. A cancellable loading dialog tracks progress
 * and is closed in finally even when an exception escapes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.UseCase;
using MeltaRex.Domain.ProgressBar;
using ZendaRex.Helper.Sql;

namespace MeltaRex.Domain.PropTypes
{
    public class PropTypesJoiner
    {
        #region Private Fields

        private string _dateTimeFormat;
        private bool _isOnlyCreatePropValueIfAllPropTypesMatch;
        private PropType _newPropType;
        private List<PropType> _propTypesToJoin;
        private string _seperator;
        private SessionBase _session;

        #endregion Private Fields

        #region Public Constructors

        public PropTypesJoiner(SessionBase session, 
                               PropType newPropType, 
                               List<PropType> propTypesToJoin, 
                               string seperator,
                               bool isOnlyCreatePropValueIfAllPropTypesMatch,
                               string dateTimeFormat)
        {
            _session = session;
            _propTypesToJoin = propTypesToJoin;
            _newPropType = newPropType;
            _seperator = seperator;
            _isOnlyCreatePropValueIfAllPropTypesMatch = isOnlyCreatePropValueIfAllPropTypesMatch;
            _dateTimeFormat = dateTimeFormat;
        }

        #endregion Public Constructors

        #region Public Methods

        public void Execute()
        {
            var mgr = new BLDocumentManager(_session);

            var loadingController = _session.UiController.CreateLoadingDialog();

            try
            {
                // The empty search text supplies the ID list, and its count sets the dialog's
                // total.
                var ids = mgr.Select_Document_Info_Ids_BySearchAnywhere(String.Empty, null, true, 1, 1, PropType.PropertyDataTypeEnum.TEXT, false, SqlEnums.EnumSqlInstalled.FULL_TEXT_INSTALLED, false, false, _dateTimeFormat);

                loadingController.ShowLoadingDialog(ids.Count, "Updating..");
                foreach (var id in ids)
                {
                    if (loadingController.Cancelled())
                    {
                        //IMPOSSIBLE TO ROLLBACK CHANGES!
                        break;
                    }

                    bool foundMismatch = false;
                    loadingController.Step(id.ToString());
                    var doc = mgr.Read_Document_Info_ByID(id);

                    string newPropValue = string.Empty;
                    // The order of _propTypesToJoin decides the order of the parts in the combined
                    // text.
                    foreach (var propTypeToJoin in _propTypesToJoin)
                    {
                        var propsValues = doc.PropValueAndTypes.FindAll(val => val.Property_Type_ID == propTypeToJoin.Type_ID);

                        //create or replace
                        if (propsValues.Count == 0)
                        {
                            // In strict mode, one missing source type skips the whole document.
                            // Otherwise the gap still adds one separator: sources A, B, C with ';'
                            // and B missing give 'a;;c;'.
                            if (_isOnlyCreatePropValueIfAllPropTypesMatch)
                            {
                                foundMismatch = true;
                                break;
                            }
                            else
                            {
                                newPropValue += _seperator;
                                continue;
                            }
                        }

                        // Several values of one source type are each appended in list order, each
                        // followed by the separator.
                        foreach (var prop in propsValues)
                        {
                            string val = string.Empty;
                            // Dates are formatted with _dateTimeFormat. A null date or null
                            // display name appends an empty string, but the separator is still
                            // added.
                            if (prop.Property_Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                            {
                                if(prop.Value_DateTime != null)
                                    val = prop.Value_DateTime.Value.ToString(_dateTimeFormat);
                            }
                            else
                            {
                                if (prop.Value_Display_Name != null)
                                    val = prop.Value_Display_Name;
                            }
                            newPropValue += val + _seperator;
                        }
                        
                    }

                    // The document is left untouched when strict mode found a missing source.
                    if (foundMismatch)
                        continue;

                    // Trim removes only whitespace, so a trailing separator stays unless it is
                    // whitespace. With ' - ', 'x - y - ' becomes 'x - y'; with ',', 'x,y,' stays
                    // as it is.
                    newPropValue = newPropValue.Trim();
                    // All-whitespace text is skipped. With separator ' ' and every source missing,
                    // '   ' trims to '' and nothing is saved; with ',', ',,,' is saved.
                    if (string.IsNullOrWhiteSpace(newPropValue))
                    {
                        continue;
                    }

                    // Looks up an existing value by its exact display text under the target type,
                    // so documents with identical combined text share one value record.
                    var propValue =  mgr.Read_Document_Property_Value_ByDisplayName(_newPropType.Type_ID, newPropValue, false);
                    if (propValue == null)
                    {
                        // Creates the value with the target type's data type and then uses it for
                        // this document.
                        var newValue = new PropValue(_session, newPropValue, _newPropType.Type_ID);
                        var inserter = new PropValueInserter(_session, newValue, _newPropType.Type_Data_Type);
                        inserter.Execute();
                        propValue = newValue;
                    }

                    // Find returns only the first value of the target type, so only that one is
                    // deleted before the new link is saved.
                    var existingProp = doc.PropValueAndTypes.Find(val => val.Property_Type_ID == _newPropType.Type_ID);

                    if (existingProp != null)
                        mgr.Delete_Document_Property_Record(doc.Document_ID, existingProp.Value_ID, string.Empty);

                    mgr.Save_Document_Property_Record(doc.Document_ID, propValue.Value_ID, string.Empty, string.Empty);
                }
            }
            finally
            {
                // Runs on normal completion, on cancellation and on exceptions alike.
                loadingController.Close();
            }
        }

        #endregion Public Methods
    }
}
