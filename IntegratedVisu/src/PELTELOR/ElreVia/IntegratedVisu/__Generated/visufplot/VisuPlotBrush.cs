/*
 * Stores a brush color in hys and keeps only its low 32 bits, masking it both when SetColor stores
 * it and when GetColor returns it. Construction zeroes the color through arm and __init, and
 * __getDeepCopy gives an independent copy through __MOVE.
 */
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	//
	// CLASS VisuPlotBrush
	//
	public class VisuPlotBrush : IBrush {

		public long hys;

		public VisuPlotBrush(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
			arm(false, false, GlobalContext);
		}

		public virtual void __init (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
			this.hys = (long) 0L; 
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
			VisuPlotBrush __getDeepCopy = new VisuPlotBrush(GlobalContext);
			__getDeepCopy.__MOVE(this, GlobalContext);
			return (object) __getDeepCopy;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			VisuPlotBrush agb = (VisuPlotBrush) obj;
			this.hys = (long) agb.hys;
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
		// Method SetColor
		//
		public virtual void SetColor(long color, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Example: SetColor(-1) stores 4294967295, since the mask keeps the 32 low bits of the
			// two's-complement value and clears the upper ones.
			hys = color & 4294967295L;
		}

		//
		// Method GetColor
		//
		public virtual long GetColor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			long GetColor = default(long);
			// Masking again on read keeps the result within 0 to 4294967295, even when hys was
			// written directly without SetColor.
			GetColor = hys & 4294967295L;
			return GetColor;
		}

		#region FBBody_Interface
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { }
		#endregion

	}
}
