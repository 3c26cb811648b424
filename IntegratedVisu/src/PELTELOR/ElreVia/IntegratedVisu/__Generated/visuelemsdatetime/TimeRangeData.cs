/*
 * Holds a default pair and a range pair of longs, two values placed inside that range, two offsets
 * and three ChildSlots values; DateTimeElementData keeps two of these structures. The context
 * constructor runs FbInit, which calls __init to set the constants, derive the two values from the
 * range and allocate the children. __getDeepCopy constructs such an instance and lets __MOVE copy
 * every long by value and replace each child with its own deep copy.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using System.Windows.Forms;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	public class TimeRangeData 
	{
		public long defaultStart;
		public long defaultEnd;
		public long rangeStart;
		public long rangeEnd;
		public long firstValue;
		public long secondValue;
		public long firstOffset;
		public long secondOffset;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots element1;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots element2;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots element3;

		#region Constructors
		public TimeRangeData (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext) GlobalContext;
			FbInit(false, false, GlobalContext);
		}
		#endregion
		//structure initialization function for Structure 
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext) GlobalContext;
			this.defaultStart = 1388534400000L;
			this.defaultEnd = 1388556000000L;
			// The range starts equal to the defaults. rangeStart and rangeEnd must be assigned
			// before the next two lines, which read them.
			this.rangeStart = 1388534400000L;
			this.rangeEnd = 1388556000000L;
			// With the initial range this gives 1388534400000 + 1000000 = 1388535400000.
			this.firstValue = (1000000L+rangeStart);
			// The span is 1388556000000 - 1388534400000 = 21600000, and half of it by integer
			// division is 10800000. Adding 1000000 and rangeStart gives 1388546200000.
			this.secondValue = (((1000000L+rangeStart)+(rangeEnd-rangeStart)/2));
			this.firstOffset = 0L;
			this.secondOffset = 0L;
			this.element1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			this.element2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			this.element3 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		}
		
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext) GlobalContext;
			// __MOVE overwrites both the children and the longs set by __init here, so the copy
			// keeps the source's values, not the defaults.
			TimeRangeData newInstanceOfStructure =  new TimeRangeData(GlobalContext);
			newInstanceOfStructure.__MOVE(this, GlobalContext);
			return newInstanceOfStructure;
		}
		//__MOVE-Functions for Structure
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// A null obj throws NullReferenceException on the first read. A null child in the
			// source throws only after all eight longs have been copied.
			TimeRangeData structValue = (TimeRangeData) obj;
			this.defaultStart = structValue.defaultStart;
			this.defaultEnd = structValue.defaultEnd;
			this.rangeStart = structValue.rangeStart;
			this.rangeEnd = structValue.rangeEnd;
			this.firstValue = structValue.firstValue;
			this.secondValue = structValue.secondValue;
			this.firstOffset = structValue.firstOffset;
			this.secondOffset = structValue.secondOffset;
			this.element1 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) structValue.element1.__getDeepCopy(GlobalContext);
			this.element2 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) structValue.element2.__getDeepCopy(GlobalContext);
			this.element3 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) structValue.element3.__getDeepCopy(GlobalContext);
		}
		public virtual bool FbInit(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// structure initializer code in ST language 
			this.__init(GlobalContext);
			bool result = false;
			return result;
		}
    }
}
