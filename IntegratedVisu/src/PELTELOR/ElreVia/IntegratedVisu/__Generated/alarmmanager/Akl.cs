using System;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
	/// <summary>
	/// The base of the alarm manager's two-column description holder Anh (aalarmmanager.cs), with one int field, iwn, that
	/// no line reads. Anh uses nothing of it.
	/// </summary>
	public class Akl
	{
		public int iwn;
	}
}
