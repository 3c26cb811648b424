using System;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath {
	/// <summary>
	/// The path's piece buffer bound: PathElement3D draws a path in pieces of at most
	/// xxj points, in a buffer of 101 with the slot xxj kept for the last point.
	/// </summary>
	public class Visu3DPathPoint {
		public ushort xxj;
		public Visu3DPathPoint(IGlobalContext GlobalContext) {}
		public void __Init(IGlobalContext GlobalContext) {
			xxj = 100;
		}
	}
}
