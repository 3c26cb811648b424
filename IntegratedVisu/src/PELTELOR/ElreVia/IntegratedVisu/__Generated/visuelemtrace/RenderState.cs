namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	/// <summary>
	/// The trend's paint snapshots: mzd the window of the current paint, mzm the one of the paint
	/// before, which TrendElement compares to see whether the shown window moved.
	/// </summary>
	public class RenderState
	{
		public ViewRange mzd;
		public ViewRange mzm;
		public RenderState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			mzd = new ViewRange(GlobalContext);
			mzm = new ViewRange(GlobalContext);
		}
	}
}
