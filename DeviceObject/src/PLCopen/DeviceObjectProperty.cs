using System;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DeviceObject.PLCopen
{

	/// <summary>
	/// Holds a value only while the project is in memory: it exposes no serializable names, so the
	/// value is dropped on save and comes back as the type default only if rebuilt elsewhere.
	/// </summary>
	internal class DeviceObjectProperty<T> : IObjectProperty
	{
		private T _data;

		/// <param name="data">The data held by this property.</param>
        internal DeviceObjectProperty(T data)
		{
			Data = data;
		}

		/// <summary>
		/// Gets/Sets the data held by this property
		/// </summary>
		public T Data
		{
			get { return _data; }
			set { _data = value; }
		}
		#region IObjectProperty Members

		/// <summary>
		/// Returns an array containing the names of the serializable values.
		/// </summary>
		public string[] SerializableValueNames 
		{
			// Empty list means the serializer asks for no values.
			get { return new string[]{}; }
		}

		/// <summary>
		/// Gets the serializable value with specified name.
		/// </summary>
		/// <param name="stValueName">The name of the value.</param>
		public object GetSerializableValue(string stValueName)
		{
			return null;
		}

		/// <summary>
		/// Sets the value with specified name.
		/// </summary>
		/// <param name="stValueName">Name of the value.</param>
		/// <param name="value">The value that should be set.</param>
		public void SetSerializableValue(string stValueName, object value)
		{
		}

		/// <summary>
		/// Prepares the object for serialization.
		/// </summary>
		public void BeforeSerialize()
		{
		}

		/// <summary>
		/// Does the cleanup after deserialization.
		/// </summary>
		public void AfterDeserialize()
		{
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Creates a clone of this object.
		/// </summary>
		/// <returns>A clone of this object.</returns>
		public object Clone()
		{
			// Copies only the reference for reference types, so a clone shares the held object
			// with the original.
			return new DeviceObjectProperty<T>(Data);
		}

		#endregion

		#region IComparable Members

		/// <summary>
		/// Compares this object with another one. Always returns 0.
		/// </summary>
		/// <param name="obj">The object the compare with.</param>
		public int CompareTo(object obj)
		{
			// Every instance ranks equal to any object, including null and other types, so sorting
			// or change detection never tells two of these apart.
			return 0;
		}

		#endregion
	}
}
