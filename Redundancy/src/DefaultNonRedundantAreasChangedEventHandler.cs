using System;

namespace PELTELOR.ElreVia.Redundancy
{
	/// <summary>
	/// Told when the list of default non-redundant areas is replaced.
	/// </summary>
	public delegate void DefaultNonRedundantAreasChangedEventHandler(object sender, EventArgs e);
}
