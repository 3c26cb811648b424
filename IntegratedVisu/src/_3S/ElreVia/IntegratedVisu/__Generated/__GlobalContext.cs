/*
 * Holds one public reference for each of a set of global component instances and a root element
 * container, and keeps a registry of extension global contexts looked up by string key.
 * AddExtensionInstance creates the registry on first use and keeps only the first context added
 * for each key. GetGlobalInstances returns null until something has been registered.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated {
  using _3S.ElreVia.ConvertedIECCode;
  using _3S.ElreVia.VisuGenerated;
  using _3S.ElreVia.IntegratedVisu.__Generated.__PublicAccess;

  public partial class __GlobalContext : IGlobalContext3, IGlobalContext2, _3S.ElreVia.VisuGenerated.IVisuGlobalContextProxy8, _3S.ElreVia.VisuGenerated.IVisuGlobalContextProxy7, _3S.ElreVia.VisuGenerated.IVisuGlobalContextProxy6, _3S.ElreVia.VisuGenerated.IVisuGlobalContextProxy5, _3S.ElreVia.VisuGenerated.IVisuGlobalContextProxy4, _3S.ElreVia.VisuGenerated.IVisuGlobalContextProxy3, _3S.ElreVia.VisuGenerated.IVisuGlobalContextProxy2, _3S.ElreVia.VisuGenerated.IVisuGlobalContextProxy, _3S.ElreVia.VisuGenerated.IVisuGlobalContextAccess6, _3S.ElreVia.VisuGenerated.IVisuGlobalContextAccess5, _3S.ElreVia.VisuGenerated.IVisuGlobalContextAccess4, _3S.ElreVia.VisuGenerated.IVisuGlobalContextAccess3, _3S.ElreVia.VisuGenerated.IVisuGlobalContextAccess2, _3S.ElreVia.VisuGenerated.IVisuGlobalContextAccess, _3S.ElreVia.ConvertedIECCode.IGlobalContext, _3S.ElreVia.VisuInterfaceExtensions.Trace.IVisuGlobalContextTraceAccess, _3S.ElreVia.VisuInterfaceExtensions.AlarmTable.IVisuGlobalContextAlarmTableAccess2, _3S.ElreVia.VisuInterfaceExtensions.AlarmTable.IVisuGlobalContextAlarmTableAccess3 {
    
    public __VisualizationInstanceClass __theglobalvisualizationinstance__;
    public __Visuelembase Visuelembase;
    public __Stringutils Stringutils;
    public __Cmplog Cmplog;
    public __Cmpvisuhandler Cmpvisuhandler;
    public __Visuinterfaces Visuinterfaces;
    public __Cmperrors2interfaces Cmperrors2interfaces;
    public __Visuinputs Visuinputs;
    public __Visuelems Visuelems;
    public __Visuelemmeter Visuelemmeter;
    public __Visuelemsspecialcontrols Visuelemsspecialcontrols;
    public __Visuelemswincontrols Visuelemswincontrols;
    public __Visuelemtexteditor Visuelemtexteditor;
    public __Visufplot Visufplot;
    public __Visuelemtrace Visuelemtrace;
    public __Cmptracemgr Cmptracemgr;
    public __Visuelemsalarm Visuelemsalarm;
    public __Alarmmanager Alarmmanager;
    public __Visuelemcamdisplayer Visuelemcamdisplayer;
    public __Visuelem3dpath Visuelem3dpath;
    public __Visuelemsdatetime Visuelemsdatetime;
    public __Visuelemxychart Visuelemxychart;
    public __Cmpdynamictext Cmpdynamictext;
    public __Standard Standard;
    public __Floatingpointutils Floatingpointutils;
    public __Standard64 Standard64;
    public VisuElementContainer Plc_prg;
    
    private long __dwFlags;
    
    /// <summary>
    /// Stays null until the first AddExtensionInstance call, so every read of it must check for
    /// null first.
    /// </summary>
    private System.Collections.Hashtable _extensionInstances;
    
    /// <summary>
    /// A repeated key is ignored without error, so the first context registered under a name is
    /// kept. A null key makes the Hashtable throw ArgumentNullException.
    /// </summary>
    public void AddExtensionInstance(string stExtension, _3S.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
      // Creating the table lazily leaves instances that never register an extension without one.
      if ((_extensionInstances == null)) {
	_extensionInstances = new System.Collections.Hashtable();
      }
      // For example, adding "X" with context A and then "X" with context B leaves A stored, and
      // later lookups of "X" return A.
      if ((_extensionInstances.ContainsKey(stExtension) == false)) {
	_extensionInstances.Add(stExtension, globalContext);
      }
    }
    
    /// <summary>
    /// The Hashtable indexer yields null for a key it does not hold, so an unknown extension name
    /// returns null rather than throwing.
    /// </summary>
    public _3S.ElreVia.ConvertedIECCode.IGlobalContext GetGlobalInstances(string stExtension) {
      if ((_extensionInstances != null)) {
	return ((_3S.ElreVia.ConvertedIECCode.IGlobalContext)(_extensionInstances[stExtension]));
      }
      else {
	// This branch is reached only when no extension has been added yet.
	return null;
      }
    }
  }
}
