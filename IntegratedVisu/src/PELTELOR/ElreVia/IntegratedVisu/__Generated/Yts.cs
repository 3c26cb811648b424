/*
 * Holds two integer fields that start at zero. The context constructor runs arm, which resets both
 * fields through __init and returns false. __getDeepCopy builds a fresh instance and copies both
 * fields into it through __MOVE.
 */
using PELTELOR.ElreVia;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
namespace visuelembase
{
	public class Yts {
		public int ytt;
		public int ytu;
		public Yts(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext) GlobalContext;

			arm(false, false, GlobalContext);
		}
		/// <summary>
		/// Leaves both fields at the int default of zero without calling __init; __getDeepCopy uses
		/// it before __MOVE overwrites them.
		/// </summary>
		public Yts() { }
		//INIT
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			ytt = (int)0;
			ytu = (int)0;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			Yts _temp = new visuelembase.Yts();
			_temp.__MOVE(this, GlobalContext);
			return _temp;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Throws InvalidCastException if obj is not a Yts.
			Yts f = (Yts) obj;
			ytt = f.ytt;
			ytu = f.ytu;
		}
		//FB ARM
		public virtual bool arm(bool dqc, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// PARAMETER INITIALISATION
			__init(GlobalContext);
			//MODULE BODY
			bool result = false;
			return result;
		}
	}
}
}
