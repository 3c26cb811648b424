/*
 * Holds three parallel 2001-element buffers of points and floats plus a string. They are allocated
 * only when __Init is called, and the constructor leaves every field null.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	public class Ltd {
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] ltc;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D[] lte;
		public float[] ltf;
		public __IecString ltg;
		public Ltd(IGlobalContext GlobalContext) {
		}
		public void __Init(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			visuelemmeter.Ltd l = this;
			int i;
			int[] j = new int[1];
			j[0] = 2001;
			// ltc and lte each get a fresh object in every slot from 0 to 2000, so no two slots
			// share a point. ltf keeps whatever values __CREATE_12 fills in.
			l.ltc = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[]) (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(j, GlobalContext));
			i = 0;
			for (; i < 2001; i++) {
				ltc[i] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			}
			visuelemmeter.Ltd m = this;
			j = new int[1];
			j[0] = 2001;
			m.lte = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D[]) (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_2(j, GlobalContext));
			i = 0;
			for (; i < 2001; i++) {
				lte[i] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			}
			visuelemmeter.Ltd n = this;
			j = new int[1];
			j[0] = 2001;
			n.ltf = (float[]) (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_12(j, GlobalContext));
			// ltg starts as an empty string. Calling __Init again replaces all four fields with
			// new objects.
			ltg = new __IecString("");
		}
	}
}
