/*
 * Defines the data structures and drawing helpers of a function plot: a two-float vector, a plot
 * configuration with nested settings, a pen and brush holding a 32-bit color, markers that draw at
 * a point, and a holder that reads data points from a plot data source. The data classes share one
 * lifecycle: the constructor taking a context calls arm, arm calls __init to reset the fields, and
 * __getDeepCopy builds a fresh instance and fills it through __MOVE. __MOVE deep-copies some
 * nested fields and copies others, such as data sources, markers and pen views, by reference.
 * Warnings 219 (assigned but unused locals such as _Cfplot_up) and 162 (unreachable code) are
 * suppressed.
 */
#pragma warning disable 219,162
namespace _3S.ElreVia.IntegratedVisu.__Generated.visufplot
{
	/// <summary>
	/// Two-float vector used for positions and offsets; Set_m_rx writes pgu and Set_m_ry writes
	/// pgv, so callers using those setter names reach these short field names.
	/// </summary>
	public class Pgt : _3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector {
	public float pgu; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pgt
	public float pgv; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pgt
		/// <summary>
		/// Each constructor taking a context casts it to __GlobalContext, so passing any other
		/// IGlobalContext implementation throws InvalidCastException before arm runs.
		/// </summary>
		public Pgt(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		/// <summary>
		/// Leaves pgu and pgv at the language default of 0 without calling arm; __getDeepCopy uses
		/// it because __MOVE overwrites both fields right afterwards.
		/// </summary>
		public Pgt() 
		{}
		/// <summary>
		/// Resets both coordinates to 0, so a vector built with a context and one reset later
		/// through arm end in the same state.
		/// </summary>
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			pgu = 0F; // element of Pgt
			pgv = 0F; // element of Pgt
		} // __init
		 
		/// <summary>
		/// Returns an independent copy: the parameterless constructor skips __init and __MOVE then
		/// copies pgu and pgv, so later changes to either vector do not reach the other.
		/// </summary>
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			Pgt retVar = new Pgt();
			retVar.__MOVE(this,GlobalContext);
			return retVar;
		} // __getDeepCopy
		
		/// <summary>
		/// obj must be a Pgt; another type makes the cast throw InvalidCastException, and null
		/// throws NullReferenceException on the first field read.
		/// </summary>
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Pgt togetcpy = (Pgt)obj;
			pgu = (float)togetcpy.pgu;
			pgv = (float)togetcpy.pgv;
		} // __MOVE
		 
		/// <summary>
		/// retain and checksum are not read; the method resets the fields through __init and always
		/// returns false, and every class below repeats this same arm pattern.
		/// </summary>
		public virtual bool arm(bool retain, bool checksum, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool arm = false;
			return arm;
		} // arm
		public void @Set_m_rx(float @m_rx) {
			pgu = @m_rx;
		}
		public void @Set_m_ry(float @m_ry) {
			pgv = @m_ry;
		}
	}
	/// <summary>
	/// Five short constants numbered 0 to 4 with no instance state, so only the constant values
	/// matter to users of this class.
	/// </summary>
	public class Pho {
		public const short Php = 0; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pho
		public const short Phq = 1; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pho
		public const short esg = 2; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pho
		public const short Phr = 3; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pho
		public const short Phs = 4; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pho
		public Pho() 
		{}
	}
	/// <summary>
	/// Plot configuration: the data source pil held by reference, the pen configuration pim, two
	/// Pjb structures pja and pjd, a Pjm structure pjl, and several short and long settings.
	/// </summary>
	public class Pik : _3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotConfig {
	public _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData pil; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pik
	public _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pin pim; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pik
	public short pir; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pik
	public short piu; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pik
	public short piv; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pik
	public _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pjb pja; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pik
	public _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pjb pjd; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pik
	public short pje; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pik
	public short pjh; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pik
	public long pjk; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pik
	public Pjm pjl;

		/// <summary>
		/// Building through arm allocates every nested structure (pim, pja, pjd, pjl) before the
		/// constructor returns, so none of them is null on a fresh Pik.
		/// </summary>
		public Pik(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		/// <summary>
		/// All numeric settings start at 0 except piu, which starts at 1; pil stays null until
		/// Set_m_plotdata is called.
		/// </summary>
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			pil = null;
			pim = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pin(GlobalContext);
			pir = 0;
			piu = 1;
			piv = 0;
			pja = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pjb(GlobalContext);
			pjd = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pjb(GlobalContext);
			pje = 0;
			pjh = 0;
			pjk = 0L;
			pjl = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pjm(GlobalContext);
		} // __init
		 
		/// <summary>
		/// Unlike Pgt this uses the context constructor, so __init first allocates fresh nested
		/// structures and __MOVE then replaces them with deep copies of the source's.
		/// </summary>
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			Pik retVar = new Pik(GlobalContext);
			retVar.__MOVE(this,GlobalContext);
			return retVar;
		} // __getDeepCopy
		
		/// <summary>
		/// pil is copied by reference, so source and copy share one plot data object, while pim,
		/// pja, pjd and pjl are deep-copied through their own __getDeepCopy; changing a copy's pen
		/// settings therefore leaves the source untouched, and a null nested field in the source
		/// throws NullReferenceException.
		/// </summary>
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Pik togetcpy = (Pik)obj;
			pil = (_3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData)togetcpy.pil;
			pim = (Pin)togetcpy.pim.__getDeepCopy(GlobalContext);
			pir = (short)togetcpy.pir;
			piu = (short)togetcpy.piu;
			piv = (short)togetcpy.piv;
			pja = (Pjb)togetcpy.pja.__getDeepCopy(GlobalContext);
			pjd = (Pjb)togetcpy.pjd.__getDeepCopy(GlobalContext);
			pje = (short)togetcpy.pje;
			pjh = (short)togetcpy.pjh;
			pjk = (long)togetcpy.pjk;
			pjl = (Pjm)togetcpy.pjl.__getDeepCopy(GlobalContext);
		} // __MOVE
		 
		public virtual bool arm(bool retain, bool checksum, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool arm = false;
			return arm;
		} // arm
		/// <summary>
		/// Stores the data source by reference only; __MOVE later hands the same reference on to
		/// every copy.
		/// </summary>
		public void @Set_m_plotdata(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData @m_plotdata) {
			pil = @m_plotdata;
		}
	}
	/// <summary>
	/// Pen configuration consumed by Plf.ApplyConfig: pio is passed to SetColor and pip to
	/// SetDashing, and both default to 0.
	/// </summary>
	public class Pin : _3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPenConfig {
	public long pio; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pin
	public short pip; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pin

		public Pin(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			pio = 0L;
			pip = 0;
		} // __init
		 
		/// <summary>
		/// The copy is a context-built Pin whose two value fields are then overwritten, so it
		/// shares no state with the source.
		/// </summary>
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			Pin retVar = new Pin(GlobalContext);
			retVar.__MOVE(this,GlobalContext);
			return retVar;
		} // __getDeepCopy
		
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Pin togetcpy = (Pin)obj;
			pio = (long)togetcpy.pio;
			pip = (short)togetcpy.pip;
		} // __MOVE
		 
		public virtual bool arm(bool retain, bool checksum, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool arm = false;
			return arm;
		} // arm
	}
	/// <summary>
	/// Three short constants numbered 0 to 2 with no instance state.
	/// </summary>
	public class Pis {
		public const short gt = 0; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pis
		public const short jql = 1; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pis
		public const short Pit = 2; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pis
		public Pis() 
		{}
	}
	/// <summary>
	/// Five short constants; gt and esg reuse names from Pis and Pho, and esg is 1 here but 2 in
	/// Pho, so each use must be qualified by the class name to get the intended value.
	/// </summary>
	public class Piw {
		public const short gt = 0; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Piw
		public const short esg = 1; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Piw
		public const short Pix = 2; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Piw
		public const short Piy = 3; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Piw
		public const short Piz = 4; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Piw
		public Piw() 
		{}
	}
	/// <summary>
	/// Structure of a flag, a float and a long, embedded twice in Pik as pja and pjd; __init resets
	/// them to false, 0 and 0.
	/// </summary>
	public class Pjb {
	public bool pjc; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pjb
	public float iqj; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pjb
	public long pio; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pjb
		public Pjb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		/// <summary>
		/// Used by __getDeepCopy; skipping __init is harmless there because __MOVE sets all three
		/// fields immediately.
		/// </summary>
		public Pjb() 
		{}
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			pjc = false; // element of Pjb
			iqj = 0F; // element of Pjb
			pio = 0L; // element of Pjb
		} // __init
		 
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			Pjb retVar = new Pjb();
			retVar.__MOVE(this,GlobalContext);
			return retVar;
		} // __getDeepCopy
		
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Pjb togetcpy = (Pjb)obj;
			pjc = (bool)togetcpy.pjc;
			iqj = (float)togetcpy.iqj;
			pio = (long)togetcpy.pio;
		} // __MOVE
		 
		public virtual bool arm(bool retain, bool checksum, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool arm = false;
			return arm;
		} // arm
	}
	/// <summary>
	/// Implements the FPlot gradient color interface, holding two nested objects asp and ws next to
	/// short and long values that all reset to 0.
	/// </summary>
	public class Pjm : _3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructGradientColor {
	public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea asp; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pjm
	public long dzw; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pjm
	public short wr; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pjm
	public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V ws; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pjm
	public short pjn; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pjm
	public short asc; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pjm
	public short asd; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pjm
	public long pjo; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pjm

		public Pjm(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		/// <summary>
		/// asp and ws are replaced with new objects on each reset, so an __init call drops any
		/// earlier nested state instead of clearing it in place.
		/// </summary>
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			asp = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea(GlobalContext);
			dzw = 0L;
			wr = 0;
			ws = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
			pjn = 0;
			asc = 0;
			asd = 0;
			pjo = 0L;
		} // __init
		 
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			Pjm retVar = new Pjm(GlobalContext);
			retVar.__MOVE(this,GlobalContext);
			return retVar;
		} // __getDeepCopy
		
		/// <summary>
		/// asp and ws are deep-copied through their own __getDeepCopy and cast back; the six value
		/// fields are copied directly.
		/// </summary>
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Pjm togetcpy = (Pjm)obj;
			asp = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea)togetcpy.asp.__getDeepCopy(GlobalContext);
			dzw = (long)togetcpy.dzw;
			wr = (short)togetcpy.wr;
			ws = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)togetcpy.ws.__getDeepCopy(GlobalContext);
			pjn = (short)togetcpy.pjn;
			asc = (short)togetcpy.asc;
			asd = (short)togetcpy.asd;
			pjo = (long)togetcpy.pjo;
		} // __MOVE
		 
		public virtual bool arm(bool retain, bool checksum, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool arm = false;
			return arm;
		} // arm
	}
	/// <summary>
	/// Marker derived from Pjw with no fields of its own; its drawing method pjx has an empty body.
	/// </summary>
	public class Pkj : Pjw {
		public Pkj(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
		} // __init
		 
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			Pkj retVar = new Pkj(GlobalContext);
			retVar.__MOVE(this,GlobalContext);
			return retVar;
		} // __getDeepCopy
		
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Pkj togetcpy = (Pkj)obj;
		} // __MOVE
		 
		public virtual bool arm(bool retain, bool checksum, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool arm = false;
			return arm;
		} // arm
		public virtual void Initialize(_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pik plotConfig, _3S.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver displayDriver, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			plotConfig = (_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pik)plotConfig.__getDeepCopy(GlobalContext);
		}
		public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		/// <summary>
		/// Empty, so choosing this marker produces no output for any position or color.
		/// </summary>
		public virtual void pjx(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pgt position, long color, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
	}
	/// <summary>
	/// Brush that stores one color in pio, kept within the low 32 bits by masking on both write and
	/// read.
	/// </summary>
	public class Pko : _3S.ElreVia.VisuInterfaceExtensions.FPlot.IBrush {
	public long pio; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pko

		public Pko(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			pio = 0L;
		} // __init
		 
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			Pko retVar = new Pko(GlobalContext);
			retVar.__MOVE(this,GlobalContext);
			return retVar;
		} // __getDeepCopy
		
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Pko togetcpy = (Pko)obj;
			pio = (long)togetcpy.pio;
		} // __MOVE
		 
		public virtual bool arm(bool retain, bool checksum, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool arm = false;
			return arm;
		} // arm
		public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		/// <summary>
		/// The mask 4294967295 keeps only the low 32 bits of color; for example -1 is stored as
		/// 4294967295 and 4294967296 is stored as 0.
		/// </summary>
		public virtual void SetColor(long color, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			pio = (long)(color & 4294967295L);
		}
		/// <summary>
		/// Masks again on read, so the result lies between 0 and 4294967295 even if the public pio
		/// field was set directly.
		/// </summary>
		public virtual long GetColor(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			long retVal = 0L;
			retVal = (long)(pio & 4294967295L);
			return retVal;
		}
	}
	/// <summary>
	/// Marker that draws two line segments per point: plc and pld are the offset vectors, ple is
	/// the pen object and plj the IPen view used for drawing.
	/// </summary>
	public class Plb : Pjw {
	public _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pgt plc; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Plb
	public _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pgt pld; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Plb
	public _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Plf ple; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Plb
	public _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPen plj;

		public Plb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			plc = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pgt(GlobalContext);
			pld = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pgt(GlobalContext);
			ple = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Plf(GlobalContext);
			// plj refers to the same Plf as ple, so configuring plj in Initialize or pjx changes
			// ple as well.
			plj = ple;
		} // __init
		 
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			Plb retVar = new Plb(GlobalContext);
			retVar.__MOVE(this,GlobalContext);
			return retVar;
		} // __getDeepCopy
		
		/// <summary>
		/// plc, pld and ple become deep copies, while plj is assigned the source's reference rather
		/// than a copy.
		/// </summary>
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Plb togetcpy = (Plb)obj;
			plc = (_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pgt)togetcpy.plc.__getDeepCopy(GlobalContext);
			pld = (_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pgt)togetcpy.pld.__getDeepCopy(GlobalContext);
			ple = (_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Plf)togetcpy.ple.__getDeepCopy(GlobalContext);
			plj = (_3S.ElreVia.VisuInterfaceExtensions.FPlot.IPen)togetcpy.plj;
		} // __MOVE
		 
		public virtual bool arm(bool retain, bool checksum, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool arm = false;
			return arm;
		} // arm
		/// <summary>
		/// Must run before pjx: it sets plc to (2, 2) and pld to (2, -2) and loads color and
		/// dashing from the configuration's pim into the pen; before this call both offsets are (0,
		/// 0). A null plotConfig throws NullReferenceException at the deep copy.
		/// </summary>
		public virtual void Initialize(_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pik plotConfig, _3S.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver displayDriver, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			plotConfig = (_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pik)plotConfig.__getDeepCopy(GlobalContext);
			float offset = 2F;
			plc.pgu = (float)offset;
			plc.pgv = (float)offset;
			pld.pgu = (float)offset;
			pld.pgv = (float)(0F - offset);
			// plotConfig is by now the local deep copy and ApplyConfig copies pim again, so the
			// pen keeps no reference to the caller's configuration.
			plj.ApplyConfig((_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPenConfig)plotConfig.pim, GlobalContext);
		}
		public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		/// <summary>
		/// The color argument replaces the configured pen color on each call, while the dashing
		/// from Initialize stays. For each offset vector one line runs from plk(position, offset)
		/// to pkx(position, offset), both computed by the Visufplot object reached through the
		/// global context; for a position of (10, 20) the first line uses offset (2, 2) and the
		/// second (2, -2).
		/// </summary>
		public virtual void pjx(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pgt position, long color, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			plj.SetColor(color, GlobalContext);
			drawContext.DrawLine(plj, (_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)_Cfplot_up.Visufplot.plk(position, plc, GlobalContext), (_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)_Cfplot_up.Visufplot.pkx(position, plc, GlobalContext), GlobalContext);
			drawContext.DrawLine(plj, (_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)_Cfplot_up.Visufplot.plk(position, pld, GlobalContext), (_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)_Cfplot_up.Visufplot.pkx(position, pld, GlobalContext), GlobalContext);
		}
	}
	/// <summary>
	/// Pen implementing IPen: pio holds a 32-bit color, pip a dashing value, and plh a brush that
	/// GetBrush brings in line with the pen color.
	/// </summary>
	public class Plf : _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPen {
	public short pip; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Plf
	public long pio; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Plf
	public _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pko plh; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Plf

		public Plf(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			pip = 0;
			pio = 0L;
			plh = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pko(GlobalContext);
		} // __init
		 
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			Plf retVar = new Plf(GlobalContext);
			retVar.__MOVE(this,GlobalContext);
			return retVar;
		} // __getDeepCopy
		
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Plf togetcpy = (Plf)obj;
			pip = (short)togetcpy.pip;
			pio = (long)togetcpy.pio;
			plh = (_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pko)togetcpy.plh.__getDeepCopy(GlobalContext);
		} // __MOVE
		 
		public virtual bool arm(bool retain, bool checksum, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool arm = false;
			return arm;
		} // arm
		public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		/// <summary>
		/// Returns the same Pko instance on every call after copying the pen's current color into
		/// it, so a brush obtained earlier takes the new color once this method runs again after
		/// SetColor.
		/// </summary>
		public virtual _3S.ElreVia.VisuInterfaceExtensions.FPlot.IBrush GetBrush(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			_3S.ElreVia.VisuInterfaceExtensions.FPlot.IBrush retVal = null;
			plh.SetColor(pio, GlobalContext);
			retVal = (_3S.ElreVia.VisuInterfaceExtensions.FPlot.IBrush)plh;
			return retVal;
		}
		public virtual void SetDashing(short dashing, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			pip = (short)dashing;
		}
		/// <summary>
		/// Same low-32-bit mask as Pko.SetColor, so a color that already fits in 32 bits passes
		/// through pen and brush unchanged.
		/// </summary>
		public virtual void SetColor(long color, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			pio = (long)(color & 4294967295L);
		}
		/// <summary>
		/// penConfig must be a Pin: another IVisuStructPenConfig implementation makes the cast
		/// throw InvalidCastException, and null throws NullReferenceException. The config is
		/// deep-copied, then its pio goes through SetColor and its pip through SetDashing, so a Pin
		/// with pio 255 and pip 1 leaves this pen at color 255 and dashing 1.
		/// </summary>
		public virtual void ApplyConfig(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPenConfig penConfig, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			penConfig = (_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPenConfig)((_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pin)penConfig).__getDeepCopy(GlobalContext);
			SetColor((long)((_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pin)penConfig).pio, GlobalContext);
			SetDashing((short)((_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pin)penConfig).pip, GlobalContext);
		}
		/// <summary>
		/// Returns pip as stored; unlike the color, dashing is neither masked nor range-checked on
		/// write or read.
		/// </summary>
		public virtual short GetDashing(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short retVal = 0;
			retVal = (short)pip;
			return retVal;
		}
		public virtual long GetColor(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			long retVal = 0L;
			retVal = (long)(pio & 4294967295L);
			return retVal;
		}
	}
	/// <summary>
	/// Circle marker whose value cti is 0 after construction and 5 once Initialize has run.
	/// </summary>
	public class Plm : Pjw {
	public short cti; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Plm

		public Plm(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			cti = 0;
		} // __init
		 
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			Plm retVar = new Plm(GlobalContext);
			retVar.__MOVE(this,GlobalContext);
			return retVar;
		} // __getDeepCopy
		
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Plm togetcpy = (Plm)obj;
			cti = (short)togetcpy.cti;
		} // __MOVE
		 
		public virtual bool arm(bool retain, bool checksum, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool arm = false;
			return arm;
		} // arm
		/// <summary>
		/// Sets cti to 5 whatever plotConfig holds; pjx passes this value to DrawCircle.
		/// </summary>
		public virtual void Initialize(_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pik plotConfig, _3S.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver displayDriver, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			plotConfig = (_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pik)plotConfig.__getDeepCopy(GlobalContext);
			cti = 5;
		}
		public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		/// <summary>
		/// Draws only when drawContext also implements IDrawContext5; with any other context, or
		/// null, the call returns without output. Each coordinate goes through REAL_TO_INT, and
		/// cti, color and the fixed values 1 and 0 are passed on unchanged.
		/// </summary>
		public virtual void pjx(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pgt position, long color, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext5 drawContext5 = null;
			if((drawContext5 = drawContext as _3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext5) != null) {
			drawContext5.DrawCircle(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)position.pgu), _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)position.pgv), (short)cti, color, (short)1, (short)0, GlobalContext);
			}
		}
	}
	/// <summary>
	/// Same drawing as Plm, but Initialize sets cti to 3 instead of 5, so DrawCircle receives a
	/// different value for the same position and color.
	/// </summary>
	public class Plq : Pjw {
	public short cti; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Plq

		public Plq(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			cti = 0;
		} // __init
		 
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			Plq retVar = new Plq(GlobalContext);
			retVar.__MOVE(this,GlobalContext);
			return retVar;
		} // __getDeepCopy
		
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Plq togetcpy = (Plq)obj;
			cti = (short)togetcpy.cti;
		} // __MOVE
		 
		public virtual bool arm(bool retain, bool checksum, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool arm = false;
			return arm;
		} // arm
		public virtual void Initialize(_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pik plotConfig, _3S.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver displayDriver, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			plotConfig = (_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pik)plotConfig.__getDeepCopy(GlobalContext);
			cti = 3;
		}
		public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		/// <summary>
		/// As in Plm, a context lacking IDrawContext5 gets no output at all; there is no line-based
		/// path for it.
		/// </summary>
		public virtual void pjx(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pgt position, long color, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext5 drawContext5 = null;
			if((drawContext5 = drawContext as _3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext5) != null) {
			drawContext5.DrawCircle(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)position.pgu), _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)position.pgv), (short)cti, color, (short)1, (short)0, GlobalContext);
			}
		}
	}
	/// <summary>
	/// Holds what a plot needs to read and mark data: the marker pka, a pen ple seen through plj,
	/// the data source pmc, its optional IPlotData2 view pmd, and the flag pme recording whether
	/// that view exists.
	/// </summary>
	public class Pmb {
	public _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pjw pka; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pmb
	public _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Plf ple; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pmb
	public _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPen plj; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pmb
	public _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData pmc; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pmb
	public _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData2 pmd; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pmb
	public bool pme; // element of _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pmb

		public Pmb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		/// <summary>
		/// pka, pmc and pmd start null, so Initialize and pmf must run before pmh or any drawing
		/// through the marker.
		/// </summary>
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			pka = null;
			ple = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Plf(GlobalContext);
			plj = ple;
			pmc = null;
			pmd = null;
			pme = false;
		} // __init
		 
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext _Cfplot_up = (__GlobalContext)GlobalContext;
			Pmb retVar = new Pmb(GlobalContext);
			retVar.__MOVE(this,GlobalContext);
			return retVar;
		} // __getDeepCopy
		
		/// <summary>
		/// Only ple is deep-copied; the marker, pen view, data source and its IPlotData2 view are
		/// shared with the source, and pme is copied so it matches the copied pmd.
		/// </summary>
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Pmb togetcpy = (Pmb)obj;
			pka = (_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pjw)togetcpy.pka;
			ple = (_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Plf)togetcpy.ple.__getDeepCopy(GlobalContext);
			plj = (_3S.ElreVia.VisuInterfaceExtensions.FPlot.IPen)togetcpy.plj;
			pmc = (_3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData)togetcpy.pmc;
			pmd = (_3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData2)togetcpy.pmd;
			pme = (bool)togetcpy.pme;
		} // __MOVE
		 
		public virtual bool arm(bool retain, bool checksum, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool arm = false;
			return arm;
		} // arm
		/// <summary>
		/// Stores the marker by reference and resets the pen from a fresh Pin whose pio and pip are
		/// both 0, leaving pen color and dashing at 0 until something reconfigures them.
		/// </summary>
		public virtual void Initialize(_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pjw marker, _3S.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver displayDriver, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pin defaultPen = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pin(GlobalContext);
			pka = marker;
			plj.ApplyConfig((_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPenConfig)defaultPen, GlobalContext);
		}
		/// <summary>
		/// Caches the IPlotData2 test once so pmh need not repeat it per point: pmd gets the cast
		/// result or null, and pme is true only when pmd is non-null. Passing null leaves pmc and
		/// pmd null and pme false.
		/// </summary>
		public virtual void pmf(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData plotData, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			pmc = plotData;
			pme = !((pmd = pmc as _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData2) == null);
		}
		/// <summary>
		/// Reads point index from the source set by pmf. With IPlotData2 the returned object is
		/// cast straight to Pmj; otherwise the IPlotData point is cast to Pgt, its pgu converted by
		/// REAL_TO_LINT into pmk and its pgv copied unchanged, so (12.0, 3.5) yields pmk 12 and pgv
		/// 3.5. Calling this before pmf throws NullReferenceException since pmc is null.
		/// </summary>
		public virtual _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pmj pmh(int index, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Both structures are allocated up front and each branch replaces one of them, so
			// callers see only the returned Pmj.
			_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pmj dataPoint = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pmj(GlobalContext);
			_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pgt point = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pgt(GlobalContext);
			if(pme) {
				// The cast through object lets the interface result be converted to the concrete
				// Pmj; if the source returns any other type, InvalidCastException is thrown.
				dataPoint = (_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pmj)(object)pmd.GetDataPoint2(index, GlobalContext);
			}
			else {
				point = (_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Pgt)(object)pmc.GetDataPoint(index, GlobalContext);
				dataPoint.pmk = (long)_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_LINT((float)point.pgu);
				dataPoint.pgv = (float)point.pgv;
			}
			return dataPoint;
		}
		public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
	}
}
