/*
 * Lazily builds one instance of each plug-in type registered for IGeneratedObjectProtector, on the
 * first access to Protectors. The types are found through the component manager's plug-in cache
 * and created by its instance factory. Later accesses reuse the same list and return it wrapped
 * read-only.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.TaskEditor {
	internal class GeneratableObjectProtectors {
		List<IGeneratedObjectProtector> m_protectors;

		public IEnumerable<IGeneratedObjectProtector> Protectors {
			get {
				if (m_protectors == null) {
					IEnumerable<Guid> guids = ComponentManager.Singleton.PlugInCache.GetTypesFast(typeof(IGeneratedObjectProtector).FullName, null);
					m_protectors = new List<IGeneratedObjectProtector>();
					foreach (Guid guid in guids) {
						IGeneratedObjectProtector po = (IGeneratedObjectProtector)ComponentManager.Singleton.InstanceFactory.CreateInstance(guid, null);
						m_protectors.Add(po);
					}
				}
				return m_protectors.AsReadOnly();
			}
		}
	}
}
