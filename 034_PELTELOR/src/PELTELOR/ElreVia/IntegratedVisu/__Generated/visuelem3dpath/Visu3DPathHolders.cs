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

	/// <summary>
	/// The unit axes of the model space: xxs X, xxt Y, xxu Z. The element pans and turns the view
	/// along them, draws them and fits the view to the planes they span.
	/// </summary>
	public class Visu3DPathRoute {
		public Path3dElementXqy xxs;
		public Path3dElementXqy xxt;
		public Path3dElementXqy xxu;
		public Visu3DPathRoute(IGlobalContext GlobalContext) {}
		public void __Init(IGlobalContext GlobalContext) {
			xxs = new Path3dElementXqy(GlobalContext);
			xxs.epy = 1.0;
			xxt = new Path3dElementXqy(GlobalContext);
			xxt.epz = 1.0;
			xxu = new Path3dElementXqy(GlobalContext);
			xxu.xqz = 1.0;
		}
	}
}
