/*
 * Binds external data source records to the shared named-records form: the base class calls the
 * overrides here to list, name, create, delete, show and save records, and each override goes to
 * one ExternalDataSourceService instance. The type combo is filled with every
 * ExternalDataSourceTypeEnumList value before the first refresh, so that ShowRecord can select an
 * enum item in it.
 */
using System;
using System.Collections;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.Management
{
    /// <summary>
    /// Keeps the external data sources: an ODBC connection (UDL connection string) with the SQL
    /// statement that reads it, or a web endpoint. Opened on a data source's name, it returns the
    /// selected one's name.
    /// </summary>
    public partial class FormSetExternalDatasource : FormNamedRecordsBase
    {
        /// <summary>
        /// Shared by every override for the form's lifetime.
        /// </summary>
        private readonly ExternalDataSourceService _service = new ExternalDataSourceService();

        public FormSetExternalDatasource(string externalDatasourceName)
        {
            InitializeComponent();
            Base.ThemeState.ThemeSettings.SetThemeForForm(this);
            // The items are the boxed enum values themselves, so ShowRecord and SaveRecord can
            // cast SelectedItem straight to and from the enum.
            foreach (var type in Enum.GetValues(typeof(ExternalDataSourceTypeEnumList)))
                cmbType.Items.Add(type);
            // Runs last so that the combo already holds the types when a record is shown.
            RefreshRecords(externalDatasourceName);
        }

        public string ExternalDatasourceName
        {
            get { return GetGeneratedValue(); }
        }

        protected override IList GetRecords()
        {
            return _service.GetAllWithTransaction();
        }

        protected override string GetName(object record)
        {
            return ((ExternalDataSource)record).Name;
        }

        protected override bool NameExists(string name)
        {
            return _service.CheckIfNameAlreadyExistsWithTransaction(name);
        }

        protected override void CreateRecord(string name)
        {
            // A new record starts as an ODBC source with an empty connection string and empty SQL
            // text, and Url is left unset.
            _service.InsertWithTransaction(new ExternalDataSource
            {
                Name = name,
                TypeId = (short)ExternalDataSourceTypeEnumList.ODBC_Datasource,
                UdlConnectionString = string.Empty,
                SqlCommandText = string.Empty
            });
        }

        protected override void DeleteRecord(object record)
        {
            _service.DeleteWithTransaction(((ExternalDataSource)record).Id);
        }

        protected override void ShowRecord(object record)
        {
            var dataSource = (ExternalDataSource)record;
            cmbType.SelectedItem = (ExternalDataSourceTypeEnumList)dataSource.TypeId;
            txtConnectionString.Text = dataSource.UdlConnectionString;
            txtSqlCommandText.Text = dataSource.SqlCommandText;
            txtUrl.Text = dataSource.Url;
        }

        protected override void SaveRecord(object record)
        {
            var dataSource = (ExternalDataSource)record;
            // A null selection keeps the stored TypeId rather than overwriting it. The text fields
            // are always copied, so a cleared box saves an empty string.
            if (cmbType.SelectedItem != null) dataSource.TypeId = (short)(ExternalDataSourceTypeEnumList)cmbType.SelectedItem;
            dataSource.UdlConnectionString = txtConnectionString.Text;
            dataSource.SqlCommandText = txtSqlCommandText.Text;
            dataSource.Url = txtUrl.Text;
            _service.SaveWithTransaction(dataSource);
        }
    }
}
