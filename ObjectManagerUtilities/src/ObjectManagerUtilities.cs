/*
 * Queries a project's parent links through the object manager. It can list the stubs of one type,
 * optionally limited to the descendants of an object. It can also find the nearest object of a
 * type at or above a given one. Both walk parent guids upward until they reach the empty guid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.ObjectManagerUtilities
{
    [TypeGuid("{41892AE0-6612-4007-9931-DD544013765F}")]
    [SystemInterface("PELTELOR.ElreVia.ObjectManagerUtilities.IObjectManagerUtilities")]
    public class ObjectManagerUtilities : IObjectManagerUtilities
    {
        public List<IMetaObjectStub> GetAllMetaObjectStubs(int nProjectHandle, Type objectType, Guid parentGuid)
        {
            IObjectManager om = SystemInstances.ObjectMgr;
            return om.GetAllObjects(nProjectHandle).Select(g => om.GetMetaObjectStub(nProjectHandle, g))
                .Where(stub => objectType.IsAssignableFrom(stub.ObjectType) && IsBelow(om, nProjectHandle, stub, parentGuid)).ToList();
        }

        public List<IMetaObjectStub> GetAllMetaObjectStubs(int nProjectHandle, Type objectType) => GetAllMetaObjectStubs(nProjectHandle, objectType, Guid.Empty);

        /// <summary>
        /// Starts at the stub's parent, so the object parentGuid itself is not counted as below it;
        /// an empty parentGuid admits every stub.
        /// </summary>
        private static bool IsBelow(IObjectManager om, int nProjectHandle, IMetaObjectStub stub, Guid parentGuid)
        {
            if (parentGuid == Guid.Empty)
                return true;
            for (Guid guid = stub.ParentObjectGuid; guid != Guid.Empty; guid = om.GetMetaObjectStub(nProjectHandle, guid).ParentObjectGuid)
                if (guid == parentGuid)
                    return true;
            return false;
        }

        public IMetaObjectStub FindOwningObject(int nProjectHandle, Guid objectGuid, Type ownerType)
        {
            IObjectManager om = SystemInstances.ObjectMgr;
            // Starts at the object itself and stops at the top or at a guid that is no object,
            // returning null in those cases.
            for (Guid guid = objectGuid; guid != Guid.Empty && om.ExistsObject(nProjectHandle, guid); )
            {
                IMetaObjectStub stub = om.GetMetaObjectStub(nProjectHandle, guid);
                if (ownerType.IsAssignableFrom(stub.ObjectType))
                    return stub;
                guid = stub.ParentObjectGuid;
            }
            return null;
        }
    }
}
