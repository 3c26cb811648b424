using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.UnitConversionEditor.UnitConversionCompare
{
    /// <summary>An object of a project, fetched from the object manager to read or to modify.</summary>
    internal class ObjectProvider : IObjectProvider
    {
        private readonly int _nProjectHandle;
        private readonly Guid _objectGuid;

        internal ObjectProvider(int nProjectHandle, Guid objectGuid)
        {
            _nProjectHandle = nProjectHandle;
            _objectGuid = objectGuid;
        }

        public IObject GetToRead() => SystemInstances.ObjectMgr.GetObjectToRead(_nProjectHandle, _objectGuid).Object;

        public IObject GetToModify() => SystemInstances.ObjectMgr.GetObjectToModify(_nProjectHandle, _objectGuid).Object;
    }
}
