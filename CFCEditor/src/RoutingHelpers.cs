using System;

using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Utilities;


namespace PELTELOR.ElreVia.CFCEditor {
	#region Enums

	/// <summary>
	/// Describs the direction, a path segment reaches an item.
	/// </summary>
	internal enum Direction {

		/// <summary>Path segments reaches item from the left.</summary>
		FromLeft = 0,

		/// <summary>Path segments reaches item from the top.</summary>
		FromTop = 1,

		/// <summary>Path segments reaches item from the right.</summary>
		FromRight = 2,

		/// <summary>Path segments reaches item from the bottom.</summary>
		FromBottom = 3,

		/// <summary>Path segment is not connected to the item.</summary>
		None = 4
	}

	/// <summary>Type of the timout for reconnecting a routing or for single connection of connection type network.</summary>
	internal enum TimeoutType {
		/// <summary>Timout for a single connection whithin connection type netwoprk (varable).</summary>
		SingleConnection = 0,

		/// <summary>Timeout for whole routingion (constant)</summary>
		WholeRouting = 1
	}

	/// <summary>
	/// Byte that stores the directions, a connection is shaded from.
	/// </summary>
	[Flags]
	internal enum LineShadowMode : byte {
		/// <summary>Pin/ routing point is shaded from above.</summary>
		Above = 0x01,

		/// <summary>Pin/ routing point is shaded from below.</summary>
		Below = 0x02,

		/// <summary>Pin/ routing point is shaded from left.</summary>
		Left = 0x04,

		/// <summary>Pin/ routing point is shaded from right.</summary>
		Right = 0x08,

		/// <summary>Pin/ routing point is shaded from all cardinal directions.</summary>
		Full = 0x0F
	}

	#endregion
}
