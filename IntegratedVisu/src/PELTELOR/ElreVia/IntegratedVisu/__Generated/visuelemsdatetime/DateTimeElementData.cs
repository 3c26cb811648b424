/*
 * Groups a point value from the handler namespace with two input-state records and two time-range
 * records into one structure that is built and copied as a unit. The context constructor runs
 * FbInit, which calls __init to allocate every child with the same context. __getDeepCopy builds a
 * fresh instance that way and then lets __MOVE replace each child with the deep copy that child
 * returns for the source.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using System.Windows.Forms;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	public class DateTimeElementData 
	{
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint handlerData;
		public InputStateData firstInput;
		public InputStateData secondInput;
		public TimeRangeData firstRange;
		public TimeRangeData secondRange;

		#region Constructors
		/// <summary>
		/// The context must be a __GlobalContext or null, or the cast throws InvalidCastException;
		/// with no parameterless constructor, every instance goes through FbInit.
		/// </summary>
		public DateTimeElementData (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext) GlobalContext;
			FbInit(false, false, GlobalContext);
		}
		#endregion
		//structure initialization function for Structure 
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext) GlobalContext;
			this.handlerData = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			this.firstInput = new InputStateData(GlobalContext);
			this.secondInput = new InputStateData(GlobalContext);
			this.firstRange = new TimeRangeData(GlobalContext);
			this.secondRange = new TimeRangeData(GlobalContext);
		}
		
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext) GlobalContext;
			// The constructor has already allocated fresh children; __MOVE overwrites all five, so
			// the copy reflects the source rather than the defaults.
			DateTimeElementData newInstanceOfStructure =  new DateTimeElementData(GlobalContext);
			newInstanceOfStructure.__MOVE(this, GlobalContext);
			return newInstanceOfStructure;
		}
		//__MOVE-Functions for Structure
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// A null obj passes this cast but throws NullReferenceException on the first field
			// read. Fields are replaced one by one, so a throw partway leaves the earlier ones
			// already overwritten.
			DateTimeElementData structValue = (DateTimeElementData) obj;
			this.handlerData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) structValue.handlerData.__getDeepCopy(GlobalContext);
			this.firstInput = (InputStateData) structValue.firstInput.__getDeepCopy(GlobalContext);
			this.secondInput = (InputStateData) structValue.secondInput.__getDeepCopy(GlobalContext);
			this.firstRange = (TimeRangeData) structValue.firstRange.__getDeepCopy(GlobalContext);
			this.secondRange = (TimeRangeData) structValue.secondRange.__getDeepCopy(GlobalContext);
		}
		public virtual bool FbInit(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// structure initializer code in ST language 
			this.__init(GlobalContext);
			// Always returns false, whatever the two flags hold.
			bool result = false;
			return result;
		}
    }
}
