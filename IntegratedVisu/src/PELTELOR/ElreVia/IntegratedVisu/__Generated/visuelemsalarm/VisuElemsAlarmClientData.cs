/*
 * Holds a count, an array of long values and an Rsm object, and gives them defaults and copy
 * support. The constructor runs FB_init, which calls __init to set Count to 0, build Values and
 * create a fresh Data. __getDeepCopy builds an object with these defaults and then overwrites it
 * through __MOVE. The copy gets a cloned Values array and a deep-copied Data, so it never shares
 * either with its source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public class VisuElemsAlarmClientData
	{
		public int Count;
		public long[] Values;
		public Rsm Data;
		
		public VisuElemsAlarmClientData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __TemporaryFunctions = (__GlobalContext)GlobalContext;
			this.FB_init(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Reinitializes the fields of this object.
		/// </summary>
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __TemporaryFunctions = (__GlobalContext)GlobalContext;
			this.Count = 0;
			int[] dimensions = new int[1];
			dimensions[0] = 1;
			// Values is built by __CREATE_13 from a one-element dimensions array that holds 1, so
			// it starts as a one-dimensional array.
			this.Values = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_13(dimensions, GlobalContext);
			this.Data = new Rsm(GlobalContext);
		}
		
		/// <summary>
		/// Returns a deep copy of this object.
		/// </summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __TemporaryFunctions = (__GlobalContext)GlobalContext;
			VisuElemsAlarmClientData copiedObject = new VisuElemsAlarmClientData(GlobalContext);
			copiedObject.__MOVE(this, GlobalContext);
			return copiedObject;
		}
		
		/// <summary>
		/// Copies all values from a given object db this object.
		/// </summary>
		public virtual void __MOVE(
			object obj, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// obj must be a VisuElemsAlarmClientData; any other type throws InvalidCastException
			// here.
			VisuElemsAlarmClientData sourceObject = (VisuElemsAlarmClientData)obj;
			this.Count = sourceObject.Count;
			// Values is copied into a new array and
			// Data is deep copied.
			this.Values = sourceObject.Values == null ? null : (long[])sourceObject.Values.Clone();
			// sourceObject.Data must not be null, because __getDeepCopy is called on it without a
			// check.
			this.Data = (Rsm)sourceObject.Data.__getDeepCopy(GlobalContext);
		}
		
		public virtual bool FB_init(
			bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// FB_init resets every field through __init and returns false whatever bInitRetains
			// and bInCopyCode hold.
			this.__init(GlobalContext);
			bool FB_init = false;
			return FB_init;
		}
		
		public virtual void Initialize(
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		public virtual bool FB_exit(
			bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool FB_exit = false;
			return FB_exit;
		}
		
		public virtual void FB_reinit(
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		public virtual bool SetClientData(
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool SetClientData = false;
			return SetClientData;
		}
	} // VisuElemsAlarmClientData
}
