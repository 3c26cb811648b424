/*
 * Finds the image pool that holds a given image id, searching outward from the object given to
 * Initialize, which has to run first. SearchForImagePool checks ever wider circles of siblings,
 * then the whole project, and returns the first pool whose GetImageFromID finds the id, or null.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ImagePool;

namespace PELTELOR.ElreVia.VisualPaintCommands
{
    [TypeGuid("{9FA073FA-1519-4c3e-9695-624712FC4C88}")]
    public class ImagePoolSearcher : IImagePoolSearcher2
    {
        private int _nProjectHandle;
        private Guid _objectGuid;

        public void Initialize(int nProjectHandle, Guid objectGuid, bool bIncludeLibraries)
        {
            _nProjectHandle = nProjectHandle;
            _objectGuid = objectGuid;
        }

        public IImagePoolObject SearchForImagePool(string stId)
        {
            IObjectManager om = SystemInstances.ObjectMgr;
            for (Guid guid = _objectGuid, parent; guid != Guid.Empty; guid = parent)
            {
                parent = om.GetMetaObjectStub(_nProjectHandle, guid).ParentObjectGuid;
                // For V below application A below device D, A's children (V included) are checked
                // first, then D's; at D the parent is empty, so nothing is checked there.
                Guid[] siblings = parent == Guid.Empty ? new Guid[0] : om.GetMetaObjectStub(_nProjectHandle, parent).SubObjectGuids;
                IImagePoolObject pool = Find(siblings, stId);
                if (pool != null)
                    return pool;
            }
            // As a last resort every object of the project is loaded and asked, in the object
            // manager's order.
            return Find(om.GetAllObjects(_nProjectHandle), stId);
        }

        private IImagePoolObject Find(Guid[] guids, string stId)
        {
            return guids.Select(g => SystemInstances.ObjectMgr.GetObjectToRead(_nProjectHandle, g).Object as IImagePoolObject)
                .FirstOrDefault(pool => pool != null && pool.GetImageFromID(stId) != null);
        }
    }
}
