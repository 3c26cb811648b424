using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	/// <summary>
	/// The range selector's state (DateRangeSelector.state, DateTimeChangeTracker.Current). Its
	/// members are those that the two classes read and write, under their names and in their types: the press point
	/// kca, the character widths stp, the measuring flags stq (measured) and str (requested), the date and time
	/// formats tnd/tne, the pressed and dragged parts of this cycle (ydu) and of the last paint (yeq), the lower
	/// bound of this cycle (ovl) and of the last paint (ovu), and yfb, stq as the last update saw it.
	/// </summary>
	public class RangeSelectorState
	{
		public cmpvisuhandler.VisuPoint kca;
		public short[] stp;
		public bool stq;
		public bool str;
		public __IecString tnd;
		public __IecString tne;
		public SelectionSnapshot ydu;
		public SelectionSnapshot yeq;
		public TimeRangeData ovl;
		public TimeRangeData ovu;
		public bool yfb;
		public RangeSelectorState(IGlobalContext GlobalContext) { __init(GlobalContext); }
		public virtual void __init(IGlobalContext GlobalContext)
		{
			kca = new cmpvisuhandler.VisuPoint(GlobalContext);
			stp = null;
			stq = false;
			str = false;
			tnd = new __IecString();
			tne = new __IecString();
			ydu = new SelectionSnapshot(GlobalContext);
			yeq = new SelectionSnapshot(GlobalContext);
			ovl = new TimeRangeData(GlobalContext);
			ovu = new TimeRangeData(GlobalContext);
			yfb = false;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			RangeSelectorState result = new RangeSelectorState(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			RangeSelectorState src = (RangeSelectorState)obj;
			kca = (cmpvisuhandler.VisuPoint)src.kca.__getDeepCopy(GlobalContext);
			stp = src.stp;
			stq = src.stq;
			str = src.str;
			tnd.__MOVE(src.tnd);
			tne.__MOVE(src.tne);
			ydu = (SelectionSnapshot)src.ydu.__getDeepCopy(GlobalContext);
			yeq = (SelectionSnapshot)src.yeq.__getDeepCopy(GlobalContext);
			ovl = (TimeRangeData)src.ovl.__getDeepCopy(GlobalContext);
			ovu = (TimeRangeData)src.ovu.__getDeepCopy(GlobalContext);
			yfb = src.yfb;
		}
	}

	/// <summary>
	/// The parts of the range selector that a press or drag holds (the type that DateRangeSelector's casts name):
	/// the pressed flags ydw..yee that the paint tests, the drag states of the window (yef) and of
	/// its two date pointers (yel, yem), and the regions of the window (yen) and of the two date labels (yeo, yep).
	/// </summary>
	public class SelectionSnapshot
	{
		public bool ydw;
		public bool ydx;
		public bool ydy;
		public bool ydz;
		public bool yea;
		public bool yeb;
		public bool yec;
		public bool yed;
		public bool yee;
		public DragState yef;
		public DragState yel;
		public DragState yem;
		public ChildSlots yen;
		public ChildSlots yeo;
		public ChildSlots yep;
		public SelectionSnapshot(IGlobalContext GlobalContext) { __init(GlobalContext); }
		public virtual void __init(IGlobalContext GlobalContext)
		{
			ydw = ydx = ydy = ydz = yea = yeb = yec = yed = yee = false;
			yef = new DragState(GlobalContext);
			yel = new DragState(GlobalContext);
			yem = new DragState(GlobalContext);
			yen = new ChildSlots(GlobalContext);
			yeo = new ChildSlots(GlobalContext);
			yep = new ChildSlots(GlobalContext);
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			SelectionSnapshot result = new SelectionSnapshot(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			SelectionSnapshot src = (SelectionSnapshot)obj;
			ydw = src.ydw; ydx = src.ydx; ydy = src.ydy; ydz = src.ydz; yea = src.yea;
			yeb = src.yeb; yec = src.yec; yed = src.yed; yee = src.yee;
			yef = (DragState)src.yef.__getDeepCopy(GlobalContext);
			yel = (DragState)src.yel.__getDeepCopy(GlobalContext);
			yem = (DragState)src.yem.__getDeepCopy(GlobalContext);
			yen = (ChildSlots)src.yen.__getDeepCopy(GlobalContext);
			yeo = (ChildSlots)src.yeo.__getDeepCopy(GlobalContext);
			yep = (ChildSlots)src.yep.__getDeepCopy(GlobalContext);
		}
	}
}
