using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.ProjectInfoObject
{
	/// <summary>
	/// The information of a project (title, version, author, library settings...): values stored
	/// under keys.
	/// </summary>
	public interface IProjectInfoObject : IObject
	{
		/// <summary>The keys that have a value, in the order they were first set.</summary>
		string[] Keys { get; }

		bool ContainsValue(string stKey);

		/// <summary>The value under the key; null when there is none.</summary>
		object GetValue(string stKey);

		/// <summary>Sets the value under the key; a value of null removes it.</summary>
		void PutValue(string stKey, object value);

		void RemoveValue(string stKey);
	}
}
