/*
 * Groups short constants for display mode, orientation and alignment; stored short codes are
 * compared against these values, and none of the classes carries state, so their constructors do
 * nothing.
 */
using System;
using Math = System.Math;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	/// <summary>
	/// Display mode codes. Off is 0, Text is 1 and Numeric is 2.
	/// </summary>
	public class DisplayModes
	{
		public const short Off = 0;
		public const short Text = 1;
		public const short Numeric = 2;
		public DisplayModes()
		{
		}

	}

	public class Orientations
	{
		public const short Horizontal = 0;
		public const short Vertical = 1;
		public Orientations()
		{
		}

	}

	public class Alignments
	{
		public const short Left = 0;
		public const short Center = 1;
		public const short Right = 2;
		public Alignments()
		{
		}

	}

}
