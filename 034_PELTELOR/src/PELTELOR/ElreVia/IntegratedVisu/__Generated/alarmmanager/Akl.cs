using System;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
	/// <summary>
	/// The base of the alarm manager's two-column description holder Anh (aalarmmanager.cs). No file of this tree
	/// declares it; the _3S tree holds it (visuelemsalarm/Akl.cs) as a class with one int field, iwn, that its
	/// constructor leaves at 0 and that no line reads. Anh uses nothing of it.
	/// </summary>
	public class Akl
	{
		public int iwn;
	}
}
