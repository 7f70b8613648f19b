/*
 * Applies a tab-delimited review sheet to stored index values, one row at a time. Each row names
 * an index value by ID and carries optional auto names, manual names or a correction. Manual names
 * win over auto names, and the chosen pair is handed to PropValuesSplitter.SplitIndexes. A row
 * with only a correction goes through ReplaceIndexValue instead. One transaction object is made
 * for the whole run and committed only after the last row, while ReplaceIndexValue opens and
 * commits its own transaction for each correction.
 */
using System;
using System.Data;
using ZendaRex.Helper.Csv;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.Transactions;

namespace MeltaRex.Domain.PropValues.UseCase
{
    public class PropValueAdvancedExcelUpdater
    {
        private readonly MeltaRex.Domain.Context.SessionBase _session;
        private readonly string _filePath;
        /// <summary>
        /// Passed straight to SplitIndexes as its previewOnly flag; corrections do not read it.
        /// </summary>
        private readonly bool _chkNameSplitOnlyOuputToTextfile;

        public PropValueAdvancedExcelUpdater(SessionBase session, string filePath, bool chkNameSplitOnlyOuputToTextfile)
        {
            _session = session;
            _filePath = filePath;
            _chkNameSplitOnlyOuputToTextfile = chkNameSplitOnlyOuputToTextfile;
        }

        public void Execute()
        {
            var transaction = new Transaction(_session);
            var doclManager = new BLDocumentManager(transaction);
            var csv = new CsvImportManager();
            var dt = csv.ReadTabDelimitedFileToDataTable(_filePath);

            foreach (DataRow row in dt.Rows)
            {
                // Skips rows with no ID and rows that repeat the header text, so a sheet whose
                // header appears again further down still loads.
                if (row["Index ID"].ToString().Trim() == string.Empty ||
                    row["Index ID"].ToString() == "Index ID")
                {
                    continue;                    
                }
                // Convert.ToInt64 throws on text that is not a whole number, which ends the run
                // before the commit below is reached.
                var indexId = Convert.ToInt64(row["Index ID"].ToString().Trim());
                var autoName1 = row["Auto New Index 1"].ToString().Trim();
                var autoName2 = row["Auto New Index 2"].ToString().Trim();
                var manName1 = row["Manual Index 1"].ToString().Trim();
                var manName2 = row["Manual Index 2"].ToString().Trim();
                var correctiom = row["Correction"].ToString().Trim();
                // A row with only the second-name columns filled is skipped, since the splits
                // below are chosen by the first names.
                if (autoName1 == string.Empty && manName1 == string.Empty && correctiom==string.Empty)
                {
                    continue;  //Nothing to split just ok
                }
                // An ID that is not found in the store is passed over without error.
                PropValue indexValue = doclManager.Read_Document_Property_Value_ByID(indexId);
                if (indexValue == null)
                {
                    continue;
                }
                // Example: a row with Manual Index 1 "A. Smith" and Auto New Index 1 "Smith" is
                // split on the manual pair only, and its auto pair and correction are not used.
                if (manName1 != string.Empty)
                {
                    PropValuesSplitter.SplitIndexes(_session, indexValue, indexValue.Property_Type_ID, manName1, manName2, _chkNameSplitOnlyOuputToTextfile);
                }
                else if (autoName1 != string.Empty)
                {
                    PropValuesSplitter.SplitIndexes(_session, indexValue, indexValue.Property_Type_ID, autoName1, autoName2, _chkNameSplitOnlyOuputToTextfile);
                }
                else if (correctiom != string.Empty)
                {
                    var type = doclManager.Read_Document_Property_Type_ByID(indexValue.Property_Type_ID);
                    DateTime? newDateTimeValue = null;
                    if (type.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                        newDateTimeValue = DateTime.Parse(correctiom);
                    if(!ReplaceIndexValue(type, indexValue, correctiom,newDateTimeValue))
                        throw new Exception("ReplaceIndexValue");
                }
            }
            // Reached only if no row threw.
            transaction.Commit_Transaction();

        }

        /// <summary>
        /// Rewrites one index value to newValue, or folds it into another value of the same type
        /// that already holds newValue. With no match, the value is changed in place and saved
        /// through PropValueUpdater. With a match, the value's documents are merged onto that match
        /// and the old value is deleted, both inside one new transaction. Returns true on every
        /// path that does not throw.
        /// </summary>
        private bool ReplaceIndexValue(PropType type, PropValue value, string newValue, DateTime? newDateTimeValue)
        {
            var doclManager = new BLDocumentManager(_session);
            PropValue existValue = null;
            if (type.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                existValue = doclManager.Read_Document_Property_Value_ByDateTime(type.Type_ID, newDateTimeValue);
            else
                existValue = doclManager.Read_Document_Property_Value_ByDisplayName(type.Type_ID, newValue, true);
            
            // Example: correcting value 17 to "Smith" when "Smith" is already stored as value 42
            // takes the else branch, calls MergeDocumentPropertyValue(17, 42) and then deletes 17.
            if (existValue == null)
            {
                if (type.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME)
                {
                    value.Value_DateTime = newDateTimeValue;
                    // The display name is rebuilt from the parsed date in ISO 8601 form rather
                    // than kept as the sheet's own text.
                    value.Value_Display_Name = newDateTimeValue.Value.ToString(ZendaRex.Helper.DateAndTime.DateTimeHelper.Universal_DateTime_Format_ISO8601);
                }
                else
                {
                    value.Value_Display_Name = newValue;
                    var error = string.Empty;
                    // Fills the typed field from the new text; a conversion failure throws with
                    // the converter's message.
                    if(!value.TrySetDatatypeFromDisplayValue(type.Type_Data_Type, newValue, out error, false))
                        throw new Exception(error); 
                }
                Transaction trans = new Transaction(_session);
                BLDocumentManager blDocumentManager = new BLDocumentManager(trans);
                trans.Start_Transaction();
                var updater = new PropValueUpdater(_session, value);
                updater.Execute();
                trans.Commit_Transaction();
            }
            else
            {
                // If the lookup finds the value itself, the correction names its current content,
                // and merging a value into itself is refused.
                if (value.Value_ID == existValue.Value_ID)
                {
                    throw new Exception("Index found is the same as exists. Cannot replace.");
                }

                Transaction trans = new Transaction(_session);
                BLDocumentManager blDocumentManager = new BLDocumentManager(trans);
                trans.Start_Transaction();
                blDocumentManager.MergeDocumentPropertyValue(value.Value_ID, existValue.Value_ID);
                var deleter = new PropValueDeleter_WithTrans(_session, value.Value_ID);
                deleter.Execute();
                trans.Commit_Transaction();                
              
            }
            return true;
        }
    }
}
