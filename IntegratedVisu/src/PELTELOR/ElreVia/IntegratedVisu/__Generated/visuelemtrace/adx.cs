/*
 * Holds a graph type's settings: a name string, two Int16 codes, two flags and two floats, plus
 * three Aae parts and a FilledColorScheme. The constructor runs arm, which runs __init, so a new
 * instance has an empty name, zeros, false flags and its own fresh sub-objects, and Initialize
 * then writes the defaults. __getDeepCopy builds a new instance and lets __MOVE overwrite it,
 * copying values and deep-copying every reference field except the immutable string. Acj keeps
 * this object by reference, and its Paint reads hew.
 */
#pragma warning disable 109
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
/// <summary>
/// Graph type config that Acj stores as hfi; gwx, hfb and hfc each hold a line style (qm) and a
/// colour-like part (on).
/// </summary>
public class Adx  : PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisu_FbGraphTypeConfig {
	public System.Int16 heu;
	public System.String hev;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aae gwx;
	/// <summary>
	/// Acj.Paint compares this field with Adp.Adq.
	/// </summary>
	public System.Int16 hew;
	public bool hex;
	public bool hey;
	public System.Single hez;
	public System.Single hfa;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aae hfb;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aae hfc;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ahd;
	public Adx(IGlobalContext GlobalContext) {
		__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
		// arm ignores both flags and only runs __init, so every field is reset here.
		arm(false,false,GlobalContext);
	}
	
	
	public virtual void __init(IGlobalContext GlobalContext){
		__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
		heu = 0;
		hev = "";
		gwx = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aae(GlobalContext);
		hew = 0;
		hex = false;
		hey = false;
		hez = 0f;
		hfa = 0f;
		hfb = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aae(GlobalContext);
		hfc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aae(GlobalContext);
		ahd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
	}
	
	/// <summary>
	/// The new instance already holds fresh sub-objects from __init; __MOVE replaces them with
	/// copies of this object's, so the result shares nothing mutable with the source.
	/// </summary>
	public virtual object __getDeepCopy(IGlobalContext GlobalContext){
		__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Adx result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Adx(GlobalContext);
		result.__MOVE((Adx)(this),GlobalContext);
		return result;
	}

	/// <summary>
	/// The cast throws InvalidCastException when obj is not an Adx, and a null sub-object in the
	/// source makes its __getDeepCopy call throw.
	/// </summary>
	public virtual void __MOVE(System.Object obj,IGlobalContext GlobalContext){
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Adx __in = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Adx)obj;
		heu = __in.heu;
		hev = __in.hev;
		gwx = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aae)__in.gwx.__getDeepCopy(GlobalContext);
		hew = __in.hew;
		hex = __in.hex;
		hey = __in.hey;
		hez = (Single)(__in.hez);
		hfa = (Single)(__in.hfa);
		hfb = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aae)__in.hfb.__getDeepCopy(GlobalContext);
		hfc = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aae)__in.hfc.__getDeepCopy(GlobalContext);
		ahd = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)__in.ahd.__getDeepCopy(GlobalContext);
	}
	
	public virtual bool arm(bool bez, bool baj, IGlobalContext GlobalContext) {
		__init(GlobalContext);
		bool arm = false;
		return arm;
	}
	
	public virtual void alb(IGlobalContext GlobalContext) {
	}
	
	//<summary>Initializes the element and its sub elements.</summary>
	//<param name="GlobalContext">.</param>
	//<param name="Returns">true if successful</param>
	public virtual bool Initialize(IGlobalContext GlobalContext) {
		bool Initialize = false;
		// Only some fields are written here: ahd and the vi of hfb and hfc keep whatever they held
		// before, and gwx keeps its own on and qm objects.
		heu = (Int16)((Int16)(1));
		hev = "LineType";
		gwx.vi = 1;
		// hfb and hfc receive copies of gwx's parts after this assignment, so they start with the
		// same value and later changes to gwx do not reach them.
		gwx.on.SecondaryColor = 16711680L;
		hfb.on = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)gwx.on.__getDeepCopy(GlobalContext);
		hfc.on = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)gwx.on.__getDeepCopy(GlobalContext);
		hfb.qm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)gwx.qm.__getDeepCopy(GlobalContext);
		hfc.qm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)gwx.qm.__getDeepCopy(GlobalContext);
		// hew defaults to Adp.Adq.
		hew = (Int16)((Int16)(Adp.Adq));
		hex = false;
		hey = false;
		hez = (float)(0);
		hfa = (float)(0);
		// The result is always true; a repeat call again replaces hfb's and hfc's on and qm with
		// new copies of gwx's current parts.
		Initialize = true;
		return Initialize;
	}
}
}
#pragma warning restore 109
