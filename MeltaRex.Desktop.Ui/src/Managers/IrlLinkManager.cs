using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MeltaRex.Desktop.Ui.Context;
using MeltaRex.Desktop.Ui.Managers.FormManagement;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.Registry;
using MeltaRex.Domain.SearchCriteria;

namespace MeltaRex.Desktop.Ui.Managers
{
    /// <summary>
    /// IRL links: a link names a document by its Document_ID or Legacy_ID, and the key the user
    /// assigned (RegistryConnector.ILinkKey) opens the window for entering one.
    /// </summary>
    internal static class IrlLinkManager
    {
        internal static void ProcessKeyboardInput(EventArgs e)
        {
            var keyEvent = e as KeyEventArgs;
            if (keyEvent == null || DesktopContextBase.CurrentSession == null)
                return;
            var iLinkKey = RegistryConnector.ILinkKey;
            if (!string.IsNullOrEmpty(iLinkKey) && keyEvent.KeyData.ToString() == iLinkKey)
                FormManager.Open_FormEnterILink();
        }

        /// <summary>
        /// Shows in the document view the document whose system property (Document_ID or
        /// Legacy_ID) holds the id, and selects it.
        /// </summary>
        internal static void OpenIrLSearch(int id, string systemPropertyName)
        {
            var session = DesktopContextBase.CurrentSession;
            var propType = new BLDocumentManager(session).Read_Document_Property_Type_BySystemName_FromCache(systemPropertyName,
                PropType.Static_Type_Enum.ALL, PropType.EnumPropertyCategory.DocumentInfo);
            var criteria = new List<SearchCriteria> { new SearchCriteria(session, propType, ValueSearchByTypeEnum.ByValue, id.ToString()) };
            FormManager.LoadDocumentViewBySearchCriteria(criteria, true);
        }
    }
}
