using System.Collections.Generic;
using System.Drawing;

using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>The graphics editor control of the CFC editor; it keeps where the padlocks of locked connections are drawn.</summary>
	internal class CFCGfxEdControl : GfxEdControl
	{
		/// <summary>The padlock rectangle (canvas) of each pin whose connection is locked, by the pin's id.</summary>
		internal Dictionary<long, Rectangle> PadLockRectangles { get; } = new Dictionary<long, Rectangle>();
	}
}
