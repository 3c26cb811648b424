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

        public Guid TypeGuid => Guids.FirstOrDefault();

        public T Create()
        {
            Guid guid = TypeGuid;
            return guid == Guid.Empty ? default(T) : (T)ComponentManager.Singleton.CreateInstance(guid);
        }

        IEnumerable<T> IMultipleInstancesProvider<T>.Create() => Guids.Select(g => (T)ComponentManager.Singleton.CreateInstance(g)).ToList();
    }
}
