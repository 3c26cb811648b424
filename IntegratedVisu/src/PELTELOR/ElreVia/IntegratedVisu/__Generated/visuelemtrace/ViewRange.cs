namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	/// <summary>
	/// The trend's time window, as TrendElement reads it: rvv/rvw the shown window (start, end),
	/// rvx the cursor time, rvy/rvz the data range (start, end), all LINT times; rwa true while the
	/// window ends before the data end; rwb the tick of the last notification; rdv the
	/// position that OnIndexChanged last handed to the trace. The trend keeps a
	/// current and a previous one and snapshots them with __getDeepCopy.
	/// </summary>
	public class ViewRange
	{
		public long rvv;
		public long rvw;
		public long rvx;
		public long rvy;
		public long rvz;
		public bool rwa;
		public long rwb;
		public short rdv;
		public ViewRange(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			rvv = 0;
			rvw = 0;
			rvx = 0;
			rvy = 0;
			rvz = 0;
			rwa = false;
			rwb = 0;
			rdv = 0;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			ViewRange copy = new ViewRange(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			ViewRange source = (ViewRange)obj;
			rvv = source.rvv;
			rvw = source.rvw;
			rvx = source.rvx;
			rvy = source.rvy;
			rvz = source.rvz;
			rwa = source.rwa;
			rwb = source.rwb;
			rdv = source.rdv;
		}
	}
}
