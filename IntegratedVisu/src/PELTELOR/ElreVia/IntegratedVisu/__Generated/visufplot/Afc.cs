/*
 * Holds a two-float vector, hxh and hxi, which the cursor code uses as the x and y of drawing
 * points. Both constructors leave the fields at 0: the context constructor through arm and __init,
 * the parameterless one through default field values. __getDeepCopy builds its copy with the
 * parameterless constructor, and __MOVE then copies both floats into it.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	//
	// STRUCT VisuStructVector
	//
	public class Afc : IVisuStructVector {

		public float hxh;
		public float hxi;

		public Afc(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
			arm(false, false, GlobalContext);
		}

		/// <summary>Parameterless constructor for use as .NET generic type parameter</summary>
		public Afc() {}

		public virtual void __init (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
			this.hxh = (float) 0.0f; 
			this.hxi = (float) 0.0f; 
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
			Afc __getDeepCopy = new Afc();
			__getDeepCopy.__MOVE(this, GlobalContext);
			return (object) __getDeepCopy;
		}

		/// <summary>
		/// The cast throws InvalidCastException when obj is not an Afc.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Afc afc = (Afc) obj;
			this.hxh = (float) afc.hxh;
			this.hxi = (float) afc.hxi;
		}

		//
		// Action arm
		// 
		public virtual bool arm(bool bop, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool arm = false;
			return arm;
		}

		//
		// Property Set_m_rx
		//

		public void Set_m_rx(float m_rx) {
			// Set_m_rx writes hxh and Set_m_ry writes hxi, with no range check.
			hxh = m_rx;
		}
		//
		// Property Set_m_ry
		//

		public void Set_m_ry(float m_ry) {
			hxi = m_ry;
		}
	}
}
