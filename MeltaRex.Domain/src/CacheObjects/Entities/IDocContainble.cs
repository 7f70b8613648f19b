using MeltaRex.Domain.Docs.Entities;

namespace MeltaRex.Domain.CacheObjects.Entities
{
    /// <summary>
    /// A cached item that may hold a document.
    /// </summary>
    interface IDocContainble
    {
        Doc GetDoc();
    }
}
