using System.Data;
using System.Linq;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Views.AdminSuper.ExportSystem
{
    public class ExportTypes
    {

        /// <summary>
        /// Exports only the document property types that are not static and have category 0, as a
        /// single-table DataSet.
        /// </summary>
        internal static void ExportAllUserDefinedTypes()
        {
            
            var dataset = new DataSet();
            dataset.Tables.Add(ExportDocumentPropertyType());
            ExportHelper.ExportDataSetToFile(dataset);

            MessageManager.Show_Information("Export successful");
        }

       
        internal static DataTable ExportDocumentPropertyType()
        {
            //Create our NetTiers sevice we want to use
            var service = new DocumentPropertyTypeService();

            //Use the service to fetch all data from the database
            var tlist = service.GetAll();

            //apply predicate
            tlist = tlist.FindAll(delegate(DocumentPropertyType val)
            {
                //get all data except static data
                return ((val.PropertyTypeStatic == false) && (val.PropertyTypeCategoryId == (byte)PropType.EnumPropertyCategory.UserDefined));

            });

            
            //our netTiers entity then creates a dataset for us
            return tlist.ToDataSet(false).Tables[0].Copy();
        }
    }
}
