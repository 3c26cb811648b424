using PELTELOR.ElreVia.ConvertedIECCode;
using System.Xml.Serialization;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	/// <summary>
	/// Holds the entry array jfa and the count gud; the constructor resets both through arm, so a
	/// new instance starts with jfa set to the shared value E.yd and gud at zero.
	/// </summary>
	public class Pnm
	{
		public visuelembase.Pnn[] jfa;
		public short gud;
		/// <summary>
		/// Initializes a new instance of this function block
		/// </summary>
		/// <param name="GlobalContext">A reference to the global context.</param>
		public Pnm(IGlobalContext GlobalContext)
		{
			__GlobalContext __gc__ = (__GlobalContext) GlobalContext;
			arm(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Performs the initialization of the external unit.
		/// </summary>
		/// <param name="GlobalContext">A reference to the global context.</param>
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __gc__ = (__GlobalContext) GlobalContext;
			// jfa starts out as the shared E.yd value cast to an array, not as a freshly allocated
			// array, so code that checks it by reference against E.yd can tell it has not been set
			// yet.
			jfa = (visuelembase.Pnn[]) __gc__.Visuelembase.Constants2.NullObject;
			gud = 0;
		}
		
		/// <summary>
		/// Performs a deep copy of this instance.
		/// </summary>
		/// <param name="GlobalContext">A reference to the global context.</param>
		/// <returns>The deep copy of this instance.</returns>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __gc__ = (__GlobalContext) GlobalContext;
			Pnm retVal = new Pnm(GlobalContext);
			// __MOVE copies only the references, so the copy and the source share one jfa array; a
			// change to an element through either one shows in both.
			retVal.__MOVE(this, GlobalContext);
			return retVal;
		}
		
		/// <summary>
		/// MOVE operation
		/// </summary>
		/// <param name="obj">A structure variable of type visuelemsalarm.Pnm.</param>
		/// <param name="GlobalContext">A reference to the global context.</param>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Pnm __casted = (Pnm) obj;
			
			jfa = __casted.jfa;
			
			gud = __casted.gud;
		}
		
		/// <summary>
		/// ARM operation
		/// </summary>
		/// <param name="warmRestart"><code>true</code> if warm restart</param>
		/// <param name="coldRestart"><code>true</code> if cold restart</param>
		/// <param name="GlobalContext">A reference to the global context.</param>
		/// <returns>Always <code>false</code>.</returns>
		public virtual bool arm(bool warmRestart, bool coldRestart, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool retVal = false;
			return retVal;
		}
	}
}
