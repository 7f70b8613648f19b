/*
 * Holds a presenter for the CSV auto-complete view whose overridden lifecycle methods do nothing,
 * and a small settings type for CSV columns.
 */
using System;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Controls;

namespace MeltaRex.Desktop.Ui.Views.CsvAutoComplete
{
    public class CsvAutoCompletePresenter : MeltaRexAbstractPresenter
    {
        UcCsvAutoCompleteView _view = null;

        public override void InitalizeControl()
        {
            
        }
        public override void RefreshControl()
        {
        }

        public override void ReInitalizeControl()
        {
          
        }



    }
    class CsvAutoCompletePresenterTest
    {
    }
    /// <summary>
    /// Pairs a CSV column name with a property type id and an action held as a plain string.
    /// </summary>
    class CsvMeltaRexAction
    {
        public string CsvColumnName { get; set; }
        public int PropTypeId { get; set; }
        public string Action { get; set; }
    }


}
