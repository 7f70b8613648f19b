/*
 * Two savers replace security access on objects through BLSecurityManager instances built on the
 * session, without a transaction of their own. SecurityAccessSaver_Multi clears all access on
 * every given object and then saves each access entry to each object. SecurityAccessSaver works on
 * the first object only: it deletes the listed entries and then saves the new ones.
 */
using System.Collections.Generic;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.SecurityAccess.Entities;

namespace MeltaRex.Domain.SecurityAccess.UseCases
{

    public class SecurityAccessSaver_Multi
    {
        private readonly List<Entities.SecurityAccess> _deletions;
        private readonly List<Entities.SecurityAccess> _saveList;
        private readonly List<SecurityObject> _securityObjects;
        private readonly SessionBase _session;

        public SecurityAccessSaver_Multi(SessionBase session, List<Entities.SecurityAccess> saveList, List<SecurityObject> securityObjects, List<Entities.SecurityAccess> deletions)
        {
            _session = session;
            _saveList = saveList;
            _securityObjects = securityObjects;
            _deletions = deletions;
        }
        public void Execute()
        {
            BLSecurityManager securityManager = new BLSecurityManager(_session);

            // Clearing comes first so the saves below are the only access left. With 2 entries and
            // 3 objects, that is 3 clears followed by 6 saves.
            DeleteAllSecurityOnObject();

            foreach (Entities.SecurityAccess access in _saveList)
                foreach (SecurityObject securityObject in _securityObjects)
                {
                    // The same access instance is reused with a new Object_ID for each save, so
                    // afterwards it holds the last object's id.
                    access.Object_ID = securityObject.Id;
                    securityManager.Save_Security_Access(access);
                }
        }

        private void DeleteAllSecurityOnObject()
        {
            BLSecurityManager securityManager = new BLSecurityManager(_session);
            foreach (SecurityObject securityObject in _securityObjects)
                securityManager.DeleteAllSecurityAccessForObject(securityObject.Id, securityObject.Type);
        }
    }

    public class SecurityAccessSaver
    {
        private readonly List<Entities.SecurityAccess> _deletions;
        private readonly List<Entities.SecurityAccess> _saveList;
        private readonly List<SecurityObject> _securityObjects;
        private readonly SessionBase _session;

        public SecurityAccessSaver(SessionBase session, List<Entities.SecurityAccess> saveList, List<SecurityObject> securityObjects, List<Entities.SecurityAccess> deletions)
        {
            _session = session;
            _saveList = saveList;
            _securityObjects = securityObjects;
            _deletions = deletions;
        }
        public void Execute()
        {
            // Only the first object is used; an empty list makes the indexer throw
            // ArgumentOutOfRangeException.
            SecurityObject securityObject = _securityObjects[0];

            BLSecurityManager securityManager = new BLSecurityManager(_session);
            // A null deletions list skips deleting. Each deletion gets the object's id before the
            // delete, and all deletions run before the saves.
            if (_deletions != null)
                foreach (Entities.SecurityAccess x in _deletions)
                {
                    x.Object_ID = securityObject.Id;
                    securityManager.Delete_Security_Access(x);
                }

            foreach (Entities.SecurityAccess access in _saveList)
            {
                access.Object_ID = securityObject.Id;
                securityManager.Save_Security_Access(access);
            }
        }
    }
}
