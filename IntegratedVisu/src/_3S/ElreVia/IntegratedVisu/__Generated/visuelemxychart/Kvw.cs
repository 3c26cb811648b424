/*
 * Kvw carries three Int16 settings, fixed at construction to 10, 20 and 10.
 */
using System;
using _3S.ElreVia.VisuInterfaceExtensions.Trace;

#line 4 "CFC_St_XYChart_trace.st"

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	#line 86 "CFC_St_XYChart_trace.st"
	public class Kvw {

		public System.Int16 xfw;
		
		public System.Int16 xfx;
		
		public System.Int16 xfy;

		public Kvw(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { 
			xfw = 10;
			xfx = 20;
			xfy = 10;
		}

		/// <summary>
		/// Does nothing beyond casting GlobalContext, which throws if it is not a __GlobalContext.
		/// </summary>
		public void __Init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
		}
	}
}
