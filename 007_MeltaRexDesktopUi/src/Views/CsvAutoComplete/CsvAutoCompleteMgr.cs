using System;
using MeltaRex.Domain.Forms.Entities;
using System.Windows.Forms;
using MeltaRex.NetTiers.Services.FormServices;
using MeltaRex.Domain.Forms;
using MeltaRex.NetTiers.Services.FormDetailServices;
using MeltaRex.System.NetTiers.Services.EntityPropertyTypeServices;
using MeltaRex.Domain.PersonDetail.Entities;
using MeltaRex.System.ApplicationSettings;
using MeltaRex.Domain.Document.Entities;
using MeltaRex.Data._dSystemsView;
using MeltaRex.Domain.Systems_View.Entities;
using MeltaRex.PresentationTransfer.IoLog;
using MeltaRex.NetTiers.Services.IoLogServices;
using MeltaRex.Domain.Reference.Entities;
using MeltaRex.Domain.Logging;
using MeltaRex.Domain.Logging.Managers;
using MeltaRex.Domain.Abstract;
using MeltaRex.Domain.Shared;
using MeltaRex.NetTiers.Services.EntityPropertyServices;
using MeltaRex.Helpers;
using MeltaRex.Desktop.Ui.Base;
using MeltaRex.Desktop.Ui.Controls;
using MeltaRex.Desktop.Ui.Shared;
using MeltaRex.Domain.PersonOrgGrp.Entities;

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
    /// Maps one column of an imported spreadsheet-style file to an entity property type, together
    /// with the action to take for that column.
    /// </summary>
    class CsvMeltaRexAction
    {
        /// <summary>
        /// Holds the column name as it appears in the file; the record itself does no trimming or
        /// case folding.
        /// </summary>
        public string CsvColumnName { get; set; }
        /// <summary>
        /// Defaults to zero when left unset, so a mapping without an assigned property type still
        /// carries a value.
        /// </summary>
        public int PropTypeId { get; set; }
        /// <summary>
        /// Free text; nothing here restricts it to a fixed set of values.
        /// </summary>
        public string Action { get; set; }
    }


}
