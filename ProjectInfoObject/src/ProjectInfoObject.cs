using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.ProjectInfoObject
{
	/// <summary>
	/// The project-information object of a project: its values under their keys.
	/// </summary>
	public class ProjectInfoObject : GenericObject2, IObject, IProjectInfoObject
	{
		private readonly List<string> _keys = new List<string>();
		private readonly Dictionary<string, object> _values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

		public IMetaObject MetaObject { get; set; }

		public bool CanRename => false;

		public string[] Keys => _keys.ToArray();

		public bool ContainsValue(string stKey)
		{
			return stKey != null && _values.ContainsKey(stKey);
		}

		public object GetValue(string stKey)
		{
			object value;
			return stKey != null && _values.TryGetValue(stKey, out value) ? value : null;
		}

		public void PutValue(string stKey, object value)
		{
			if (stKey == null)
				throw new ArgumentNullException("stKey");
			if (value == null)
			{
				RemoveValue(stKey);
				return;
			}
			if (!_values.ContainsKey(stKey))
				_keys.Add(stKey);
			_values[stKey] = value;
		}

		public void RemoveValue(string stKey)
		{
			if (stKey != null && _values.Remove(stKey))
				_keys.RemoveAll(k => string.Equals(k, stKey, StringComparison.OrdinalIgnoreCase));
		}
	}
}
