using System;

namespace PELTELOR.ElreVia.Redundancy
{
	/// <summary>
	/// Told when the list of default redundant areas is replaced.
	/// </summary>
	public delegate void DefaultRedundantAreasChangedEventHandler(object sender, EventArgs e);
}
