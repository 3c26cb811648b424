// Stand-in for the IDE platform: the providers of new instances that the component model injects.
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.ComponentModel
{
    internal class InstanceProviders<T> : ISingleInstanceProvider<T>, IMultipleInstancesProvider<T>
    {
        /// <summary>The loaded [TypeGuid] classes that are T.</summary>
        private static IEnumerable<Guid> Guids => ComponentManager.Singleton.GetTypeGuids(typeof(T));

        private readonly Guid _specificTypeGuid;

        public InstanceProviders()
        {
        }

        /// <summary>The provider of the class of this type GUID alone.</summary>
        public InstanceProviders(Guid specificTypeGuid)
        {
            _specificTypeGuid = specificTypeGuid;
        }

        public Guid TypeGuid => _specificTypeGuid != Guid.Empty ? _specificTypeGuid : Guids.FirstOrDefault();

        public T Create()
        {
            Guid guid = TypeGuid;
            return guid == Guid.Empty || !Guids.Contains(guid) ? default(T) : (T)ComponentManager.Singleton.CreateInstance(guid);
        }

        IEnumerable<T> IMultipleInstancesProvider<T>.Create() => Guids.Select(g => (T)ComponentManager.Singleton.CreateInstance(g)).ToList();
    }
}
