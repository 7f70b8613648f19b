/*
 * Handles email items in a Doc list: it copies parent-email metadata onto attachments and saves
 * attachments as separate files under a node.
 */
using MeltaRex.Domain.Docs.Entities;
using System.Collections.Generic;

namespace MeltaRex.Desktop.Ui.Managers.AddFiles.V002
{
    internal interface IDocFilerXComAddin
    {
        void CopyEmailMetadataFromParentEmailToAttachment(List<Doc> item);

        void SaveOutlookAttachmentsAsSeparateFiles(List<Doc> list, int nodeId);
    }
}
