/*
 * Lazily creates one instance of each plug-in type the component manager's cache lists under T's
 * full name, then serves that same cached list to both enumerators.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.POUEditor
{
	/// <summary>
	/// Factory to create and store instances of plugins.
	/// </summary>
	internal class HookCollection<T> : IEnumerable<T>
	{
		/// <summary>
		/// Stays null until Collection is first read, so plug-ins are only created when first
		/// enumerated.
		/// </summary>
		private List<T> _collection;

		/// <summary>
		/// Gets the plugin instances.
		/// </summary>
		/// <value>The collection.</value>
		internal IEnumerable<T> Collection
		{
			get
			{
				if (_collection == null)
				{
					IEnumerable<Guid> plugins = ComponentManager.Singleton.PlugInCache.GetTypesFast(typeof(T).FullName, (VersionConstraint)null);
					_collection = new List<T>();
					foreach (Guid guid in plugins)
					{
						object instance = ComponentManager.Singleton.InstanceFactory.CreateInstance(guid, (VersionConstraint)null);
						// The cast throws if a created instance is not a T.
						_collection.Add((T)instance);
					}
				}
				return _collection;
			}
		}

		#region IEnumerable<T> Members

		public IEnumerator<T> GetEnumerator()
		{
			return Collection.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		/// <summary>
		/// Non-generic enumeration reads the same cached list.
		/// </summary>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return Collection.GetEnumerator();
		}

		#endregion
	}
}
