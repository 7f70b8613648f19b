/*
 * Cache object that returns its Tag cast to Doc when the item type is Doc, and null for any other
 * type.
 */
using ZendaRex.Helper.Desktop.Controls;
using MeltaRex.Domain.Docs.Entities;

namespace MeltaRex.Domain.CacheObjects.Entities
{
	class MeltaRexCacheObject : CacheObject,IDocContainble
	{
        public Doc GetDoc()
        {
            if (base.CacheItemType == CacheItemStructEnum.Doc)
                return (Doc) Tag;

            return null;
        }
    }
}
