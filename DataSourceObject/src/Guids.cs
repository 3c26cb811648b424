/*
 * Holds fixed Guid identifiers as static readonly fields, created once when the class initializes,
 * so every reader shares the same values.
 */
using System;

namespace PELTELOR.ElreVia.DataSourceObject
{
	public static class Guids
	{
		/// <summary>
		/// The first two are built from numeric parts and the rest from braced strings; both Guid
		/// constructors give ordinary values that compare equal by content.
		/// </summary>
		public static readonly Guid TaskObject = new Guid(0x98a2708a, 0x9b18, 0x4f31, 0x82, 0xed, 0xa1, 0x46, 0x5b, 0x24, 0xfa, 0x2d);
		public static readonly Guid TaskConfigObject = new Guid(0xae1de277, 0xa207, 0x4a28, 0x9e, 0xfb, 0x45, 0x6c, 0x6, 0xbd, 0x52, 0xf3);
		public static readonly Guid FlatVisualElemList = new Guid("{E9944537-8140-42d4-AEA4-CE359EE646D6}");
		public static readonly Guid VisualObjectSearchAlgorithms = new Guid("{BDF35711-9D78-4929-A9B3-FBEA729D6915}");
        public static readonly Guid BuildMessageCategory = new Guid("{97F48D64-A2A3-4856-B640-75C046E37EA9}");
	}
}
