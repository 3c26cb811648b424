// Stand-in for the IDE platform: a factory of the project navigator. The platform makes one of each
// loaded factory once the system instances are there. A factory decorates the nodes of the objects
// (a mark after the name, GetDecoration) and asks the navigator (the window's project tree, the
// object list) to draw the nodes anew whose decoration changed (UpdateDecorations).
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core.Navigation
{
    public abstract class AbstractNavigatorFactory
    {
        private static readonly List<AbstractNavigatorFactory> s_all = new List<AbstractNavigatorFactory>();

        /// <summary>The objects of a project whose nodes are to be drawn anew.</summary>
        public static event Action<int, Guid[]> DecorationsUpdated;

        /// <summary>Makes one of each loaded factory (once).</summary>
        public static void CreateAll()
        {
            if (s_all.Count > 0)
                return;
            ComponentManager cm = ComponentManager.Singleton;
            foreach (Guid typeGuid in cm.GetTypeGuids(typeof(AbstractNavigatorFactory)))
                s_all.Add(cm.CreateInstance<AbstractNavigatorFactory>(typeGuid));
        }

        /// <summary>The marks of all factories for the object's node, each after a space; empty for none.</summary>
        public static string Decorations(IMetaObjectStub mos)
        {
            return string.Concat(s_all.Select(f => f.GetDecoration(mos)).Where(st => !string.IsNullOrEmpty(st)).Select(st => " " + st));
        }

        /// <summary>The mark of the object's node; null or empty for none.</summary>
        public abstract string GetDecoration(IMetaObjectStub mos);

        public void UpdateDecorations(int nProjectHandle, Guid[] objectGuids)
        {
            DecorationsUpdated?.Invoke(nProjectHandle, objectGuids);
        }
    }
}
