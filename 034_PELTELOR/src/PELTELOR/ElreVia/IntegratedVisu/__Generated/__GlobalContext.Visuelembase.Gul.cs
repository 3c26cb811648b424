// The element base library's holder Gul with its methods alb and gse (PlcProgram.Initialize runs alb first): DataBinding.Refresh (visuelembase/DataBinding.cs, moved in
// from _3S) calls gse after it takes a new snapshot of the element count, the pool's capacity and the two settings,
// the global refresh on a changed configuration. No line of either tree declares the holder, names its class or
// gives the method's work (the _3S copy calls it under the same old names), and the constructor
// (__GlobalContext.2.2.cs) does not create it: it stands here, created with the holder, under its old names, and
// gse keeps the caller's flow (the snapshot taken) without further work.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class Gul
	{
		/// <summary>
		/// The holder's first setup step (PlcProgram.Initialize runs it before the library's drm); no line gives its body.
		/// </summary>
		public void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		/// <summary>The refresh after a configuration change (DataBinding.Refresh); no line gives its body.</summary>
		public void gse(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Gul Gul = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Gul();
		}
	}
}
