using System;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualStyles
{
	/// <summary>
	/// Values that style entries may specify
	/// </summary>
	public enum VisualizationStyleEntryType
	{
		/// <summary>
		/// The entry value type is string
		/// </summary>
		[ReleasedEnumMember]
		String = 0,

		/// <summary>
		/// The entry value type is a 32 bit unsigned integer
		/// </summary>
		[ReleasedEnumMember]
		UDInt = 1,

		/// <summary>
		/// The entry value type is a 32 bit integer
		/// </summary>
		[ReleasedEnumMember]
		DInt = 2,

		/// <summary>
		/// The entry value type is .NET color value (serveral formats available)
		/// </summary>
		[ReleasedEnumMember]
		Color = 3,

		/// <summary>
		/// The entry value type is a Font descriptor 
		/// </summary>
		[ReleasedEnumMember]
		Font = 4,

		/// <summary>
		/// The entry value type is an image
		/// </summary>
		[ReleasedEnumMember]
		Image = 5,

	}

	/// <summary>
	/// A single typed value of a style. Value is interpreted according to Type, and Key is the
	/// lookup name used by TryGetEntry.
	/// </summary>
	[ReleasedInterface]
	public interface IVisualizationStyleEntry
	{
		string Key { get; }
		/// <summary>
		/// Key used for display; Key stays the lookup key.
		/// </summary>
		string LocalizedKey { get; }
		VisualizationStyleEntryType Type { get; }
		object Value { get; }

		/// <summary>
		/// Checks for markers such as StyleEntryAttributes.Hide.
		/// </summary>
		bool HasAttribute(string stAtribute);
	}

}
