// Stand-in for the IDE platform: the provider that the component model injects for a shared single instance.
using System.Linq;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.ComponentModel
{
    internal class SharedSingleInstanceProvider<T> : ISharedSingleInstanceProvider<T>
    {
        /// <summary>The system instance served under the type's name, else the first one (or the
        /// engine's message service) that is a T; null when none is.</summary>
        public T Value
        {
            get
            {
                ComponentManager cm = ComponentManager.Singleton;
                object instance = cm.GetSystemInstance(typeof(T).FullName)
                    ?? cm.SystemInstanceObjects.Concat(new object[] { SystemInstances.MessageService }).FirstOrDefault(o => o is T);
                return instance is T ? (T)instance : default(T);
            }
        }
    }
}
