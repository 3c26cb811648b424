/*
 * Holds two flags and two short values, all false or 0 after __init, and copies them by value.
 * Unlike the other structures here, it also has a parameterless constructor that skips __init.
 * __getDeepCopy uses that constructor because __MOVE overwrites every field anyway.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using System.Windows.Forms;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	public class FieldStateData 
	{
		public bool firstFlag;
		public bool secondFlag;
		public short firstValue;
		public short secondValue;

		#region Constructors
		public FieldStateData (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext) GlobalContext;
			FbInit(false, false, GlobalContext);
		}
		/// <summary>
		/// Leaves the fields at the language defaults, false and 0, which are the same values
		/// __init sets.
		/// </summary>
		public FieldStateData()
		{
		}
		#endregion
		//structure initialization function for Structure 
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext) GlobalContext;
			this.firstFlag = false;
			this.secondFlag = false;
			this.firstValue = 0;
			this.secondValue = 0;
		}
		
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext) GlobalContext;
			// No context is needed here: all four fields are value types, so __MOVE sets each one
			// directly and nothing is allocated first.
			FieldStateData newInstanceOfStructure =  new FieldStateData();
			newInstanceOfStructure.__MOVE(this, GlobalContext);
			return newInstanceOfStructure;
		}
		//__MOVE-Functions for Structure
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// A null obj throws NullReferenceException on the first read, and an obj of another
			// type throws InvalidCastException.
			FieldStateData structValue = (FieldStateData) obj;
			this.firstFlag = structValue.firstFlag;
			this.secondFlag = structValue.secondFlag;
			this.firstValue = structValue.firstValue;
			this.secondValue = structValue.secondValue;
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
