/*
 * Declares the Outlook operations an implementer must supply: moving lists of document-info items,
 * and returning delegates that act on one item with a workflow or a string.
 */
using System;
using System.Collections.Generic;
using MeltaRex.NetTiers.Entities;
using MeltaRex.Domain.Office;

namespace TelriLia.OutlookAddin
{

    public interface IOutlookAutomatable
    {
        void MoveItemsDirect(List<OfficeDocInfo> items, bool b);
        void MoveItemsToTakeUp(List<OfficeDocInfo> items);

        Action<OfficeDocInfo, Workflow> GetWorkflowFileEmailDelegate();
        Action<OfficeDocInfo, string>  GetMoveEmailDelegate();
    }

}
