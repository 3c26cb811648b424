/*
 * Builds the single shared context object in one constructor, in a fixed order of phases. First it
 * creates 25 library containers. It then hangs nested objects on those containers, each of which
 * receives the context itself, and fills fixed scalar fields and a 256-entry table. A second pass
 * calls __Init(this) on each nested object, and Plc_prg is created last. The class implements many
 * context, proxy and access interfaces, so this one instance can be passed to any code that asks
 * for one of them. Containers must exist before anything is stored on them, every nested object
 * must exist before any __Init runs, and Plc_prg sees the finished context.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated
{
	using _3S.ElreVia.VisuGenerated;
	
	public partial class __GlobalContext : _3S.ElreVia.ConvertedIECCode.IGlobalContext3, _3S.ElreVia.VisuGenerated.IVisuGlobalContextProxy8, _3S.ElreVia.VisuGenerated.IVisuGlobalContextProxy7, _3S.ElreVia.ConvertedIECCode.IGlobalContext2, _3S.ElreVia.VisuGenerated.IVisuGlobalContextProxy6, _3S.ElreVia.VisuGenerated.IVisuGlobalContextProxy5, _3S.ElreVia.VisuGenerated.IVisuGlobalContextProxy4, _3S.ElreVia.VisuGenerated.IVisuGlobalContextProxy3, _3S.ElreVia.VisuGenerated.IVisuGlobalContextProxy2, _3S.ElreVia.VisuGenerated.IVisuGlobalContextProxy, _3S.ElreVia.VisuGenerated.IVisuGlobalContextAccess6, _3S.ElreVia.VisuGenerated.IVisuGlobalContextAccess5, _3S.ElreVia.VisuGenerated.IVisuGlobalContextAccess4, _3S.ElreVia.VisuGenerated.IVisuGlobalContextAccess3, _3S.ElreVia.VisuGenerated.IVisuGlobalContextAccess2, _3S.ElreVia.VisuGenerated.IVisuGlobalContextAccess, _3S.ElreVia.ConvertedIECCode.IGlobalContext, _3S.ElreVia.VisuInterfaceExtensions.Trace.IVisuGlobalContextTraceAccess, _3S.ElreVia.VisuInterfaceExtensions.AlarmTable.IVisuGlobalContextAlarmTableAccess2, _3S.ElreVia.VisuInterfaceExtensions.AlarmTable.IVisuGlobalContextAlarmTableAccess3
	{
		/// <summary>
		/// Starts as null. The constructor below never assigns it, so right after construction it
		/// is still null, and anything that reads it must allow for that until some other member
		/// fills it.
		/// </summary>
		private System.Collections.Hashtable _extensionInstances = null;
		
		/// <summary>
		/// Takes no arguments and does all setup inline. Every nested object receives this same
		/// instance, so they all share one context and reach each other's state only through it. If
		/// any step throws, construction fails and no partly built context is returned to the
		/// caller.
		/// </summary>
		public __GlobalContext()
		{
			// Phase one creates the containers with parameterless constructors. All 25 must exist
			// before the next phase, because each later assignment writes a property on one of
			// them. Moving a container below its first use would cause a NullReferenceException at
			// that assignment.
			this.Visuelembase = new __Visuelembase();
			this.Stringutils = new __Stringutils();
			this.Cmplog = new __Cmplog();
			this.Cmpvisuhandler = new __Cmpvisuhandler();
			this.Visuinterfaces = new __Visuinterfaces();
			this.Cmperrors2interfaces = new __Cmperrors2interfaces();
			this.Visuinputs = new __Visuinputs();
			this.Visuelems = new __Visuelems();
			this.Visuelemmeter = new __Visuelemmeter();
			this.Visuelemsspecialcontrols = new __Visuelemsspecialcontrols();
			this.Visuelemswincontrols = new __Visuelemswincontrols();
			this.Visuelemtexteditor = new __Visuelemtexteditor();
			this.Visufplot = new __Visufplot();
			this.Visuelemtrace = new __Visuelemtrace();
			this.Cmptracemgr = new __Cmptracemgr();
			this.Visuelemsalarm = new __Visuelemsalarm();
			this.Alarmmanager = new __Alarmmanager();
			this.Visuelemcamdisplayer = new __Visuelemcamdisplayer();
			this.Visuelem3dpath = new __Visuelem3dpath();
			this.Visuelemsdatetime = new __Visuelemsdatetime();
			this.Visuelemxychart = new __Visuelemxychart();
			this.Cmpdynamictext = new __Cmpdynamictext();
			this.Standard = new __Standard();
			this.Floatingpointutils = new __Floatingpointutils();
			this.Standard64 = new __Standard64();
			// Phase two attaches 71 nested objects to the containers, and each constructor
			// receives this context. They are only constructed here, not initialized. Their __Init
			// calls come in a separate pass further down, so at this point a nested object can
			// hold the context reference but cannot rely on its siblings being ready.
			this.Visuelembase.DictionaryAccess = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBaseDctHandler(this);
			this.Visuelembase.Constants = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementConstants(this);
			this.Visuelembase.Actions = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuContext(this);
			// Stringutils has its own Constants property, separate from Visuelembase.Constants two
			// lines above. The two properties are of different types, so the same name on
			// different containers refers to different objects.
			this.Stringutils.Constants = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.SentinelHolder(this);
			this.Visuelembase.DebugFlags = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBaseDkkHandler(this);
			this.Visuelembase.Codes = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ResultCodes(this);
			this.Cmplog.Ecs = new _3S.ElreVia.IntegratedVisu.__Generated.cmplog.ComponentLogEcsHandler(this);
			this.Cmplog.Ecw = new _3S.ElreVia.IntegratedVisu.__Generated.cmplog.ComponentLogEcwHandler(this);
			// Fd is stored on Cmpvisuhandler and is initialized in the __Init pass like the
			// others. Nothing else about it can be read from this constructor.
			this.Cmpvisuhandler.Fd = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.EventKind(this);
			this.Visuelembase.States = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.InfoCodes(this);
			this.Visuelembase.Esi = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBaseEsiHandler(this);
			this.Visuelembase.Fjn = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCounters(this);
			this.Visuinterfaces.Fkj = new _3S.ElreVia.IntegratedVisu.__Generated.visuinterfaces.VisuInterfacesFkjHandler(this);
			this.Visuelembase.Fpv = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBaseFpvHandler(this);
			this.Visuelembase.Fsf = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBaseFsfHandler(this);
			this.Visuinterfaces.Fso = new _3S.ElreVia.IntegratedVisu.__Generated.visuinterfaces.VisuInterfacesFsoHandler(this);
			this.Visuelembase.Ftb = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBaseFtbHandler(this);
			this.Cmperrors2interfaces.Gcj = new _3S.ElreVia.IntegratedVisu.__Generated.cmperrors2interfaces.ErrorsToInterfacesGcjHandler(this);
			this.Visuelembase.Got = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ResultCodes2(this);
			this.Visuelembase.Gwb = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBaseGwbHandler(this);
			this.Visuelembase.Gzw = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBaseGzwHandler(this);
			// Cu is assigned here and initialized in the later pass. The constructor shows nothing
			// more about it.
			this.Visuelembase.Cu = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBaseCuHandler(this);
			this.Visuelembase.Hqc = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.MathConstants(this);
			this.Visuelembase.Htg = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBaseHtgHandler(this);
			// Fg and Iez both belong to Visuinputs. Fg's __Init call comes near the end of the
			// initialization pass, just before Iez.
			this.Visuinputs.Fg = new _3S.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuInputsFgHandler(this);
			this.Visuinputs.Iez = new _3S.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuInputsIezHandler(this);
			this.Visuelems.Jgu = new _3S.ElreVia.IntegratedVisu.__Generated.visuelems.VisuElementsJguHandler(this);
			// Visuelemmeter gets six handlers. One of them is named Kmr, and
			// Visuelemsspecialcontrols also has a property named Kmr, holding a different type.
			// Each is a separate property on its own container and receives its own __Init call
			// below.
			this.Visuelemmeter.Kgz = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemmeter.VisuElementMeterKgzHandler(this);
			this.Visuelemmeter.Kmd = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemmeter.VisuElementMeterKmdHandler(this);
			this.Visuelemmeter.Kml = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemmeter.VisuElementMeterKmlHandler(this);
			this.Visuelemmeter.Kmr = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemmeter.VisuElementMeterKmrHandler(this);
			this.Visuelemmeter.Kmv = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemmeter.VisuElementMeterKmvHandler(this);
			this.Visuelemmeter.Kno = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemmeter.VisuElementMeterKnoHandler(this);
			this.Visuelemsspecialcontrols.Kmr = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.SpecialControlsKmrHandler(this);
			this.Visuelemsspecialcontrols.Lim = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.SpecialControlsLimHandler(this);
			// The name Lpy appears on four containers: Visuelemswincontrols here,
			// Visuelemtexteditor, Visufplot and Visuelemxychart. Each holds a different type. A
			// search for Lpy alone therefore finds four unrelated objects, so always qualify it by
			// its container.
			this.Visuelemswincontrols.Lpy = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlsLpyHandler(this);
			this.Visuelemswincontrols.Nyw = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.WinControlsNywHandler(this);
			this.Visuelemtexteditor.Lpy = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorSettings(this);
			this.Visuelemtexteditor.Pez = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.TextEditorPezHandler(this);
			this.Visufplot.Pkz = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.VisuPlotPkzHandler(this);
			this.Visufplot.Pnl = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.VisuPlotPnlHandler(this);
			this.Visufplot.Qju = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.VisuPlotQjuHandler(this);
			// The three Visuelemtrace helpers are not created together. PlotAxisHelper and
			// TraceRangeHelper are created here, and TraceColorHelper a few statements later,
			// after the Stringutils handler. They are initialized in a consecutive group in the
			// second pass.
			this.Visuelemtrace.PlotAxisHelper = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.PlotAxisHelper(this);
			this.Visuelemtrace.TraceRangeHelper = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceRangeHelper(this);
			// The lowercase property name ahd is used as it stands. Its __Init call is among the
			// last in the pass.
			this.Visufplot.ahd = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.VisuPlotAhdHandler(this);
			this.Cmptracemgr.Rhc = new _3S.ElreVia.IntegratedVisu.__Generated.cmptracemgr.TraceManagerRhcHandler(this);
			this.Cmptracemgr.Rhi = new _3S.ElreVia.IntegratedVisu.__Generated.cmptracemgr.TraceManagerRhiHandler(this);
			this.Stringutils.Rqi = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.StringUtilsRqiHandler(this);
			this.Visuelemtrace.TraceColorHelper = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceColorHelper(this);
			this.Visuelemsalarm.Qzz = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.VisuElementsAlarmQzzHandler(this);
			this.Visuelemsalarm.Szw = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.VisuElementsAlarmSzwHandler(this);
			this.Visuelemsalarm.Tuq = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.VisuElementsAlarmTuqHandler(this);
			// Alarmmanager receives two objects, Context and Formats. Context is the very first
			// object initialized in the __Init pass, and Formats is the sixth. Both therefore come
			// ahead of most of the other objects.
			this.Alarmmanager.Context = new _3S.ElreVia.IntegratedVisu.__Generated.alarmmanager.AlarmManagerState(this);
			this.Alarmmanager.Formats = new _3S.ElreVia.IntegratedVisu.__Generated.alarmmanager.AlarmTextTable(this);
			// The name aco also appears on Visuelem3dpath two statements below, with a different
			// type. Each gets its own __Init call.
			this.Visuelemcamdisplayer.aco = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.CamDisplayerAcoHandler(this);
			this.Visuelemcamdisplayer.Uup = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.CamDisplayerUupHandler(this);
			this.Visuelem3dpath.aco = new _3S.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Element3dPathAcoHandler(this);
			this.Visuelem3dpath.Vcf = new _3S.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Element3dPathVcfHandler(this);
			this.Visuelemsdatetime.Vsx = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.VisuElementsDateTimeVsxHandler(this);
			this.Visuelemsdatetime.Vwe = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.VisuElementsDateTimeVweHandler(this);
			this.Visuelemsdatetime.Woz = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.VisuElementsDateTimeWozHandler(this);
			this.Visuelemxychart.Xco = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartXcoHandler(this);
			this.Visufplot.Lpy = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.VisuPlotLpyHandler(this);
			this.Visufplot.xnx = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.VisuPlotXnxHandler(this);
			this.Visuelemxychart.Lpy = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartLpyHandler(this);
			this.Visuelemxychart.Ygm = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartYgmHandler(this);
			this.Visuelemxychart.Ygo = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartYgoHandler(this);
			this.Visuelemxychart.Ygp = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartYgpHandler(this);
			this.Visuelemxychart.Yhb = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartYhbHandler(this);
			this.Visuelemxychart.Yip = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartYipHandler(this);
			this.Visuelemxychart.Yjr = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartYjrHandler(this);
			// Phase three assigns plain values. 4294967295 does not fit in a signed 32-bit int.
			// The field must therefore be an unsigned 32-bit or wider type for this assignment to
			// compile.
			this.Visuelembase.__Djn__djp = 4294967295;
			// The container is read into a local so the array can be created once and stored on
			// it. The element writes that follow go back through this.Visuelembase and reach the
			// same array object.
			__Visuelembase visuelembase = this.Visuelembase;
			// A dimensions array of length 1 with the value 256 asks __CREATE_11 for a
			// one-dimensional array of 256 elements, indices 0 to 255. __CREATE_11 also receives
			// the context.
			int[] dimensions = new int[1];
			dimensions[0] = 256;
			visuelembase.__Djn__djq = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_11(dimensions, this);
			// The table is filled with 256 fixed literals, one per index from 0 to 255, each
			// written exactly once. Several entries exceed 2147483647, for example 3993919788 at
			// index 2. The element type must therefore be unsigned 32-bit or wider. Any code that
			// reads the table depends on each literal being at its exact index, so do not reorder
			// or edit the entries.
			this.Visuelembase.__Djn__djq[0] = 0;
			this.Visuelembase.__Djn__djq[1] = 1996959894;
			this.Visuelembase.__Djn__djq[2] = 3993919788;
			this.Visuelembase.__Djn__djq[3] = 2567524794;
			this.Visuelembase.__Djn__djq[4] = 124634137;
			this.Visuelembase.__Djn__djq[5] = 1886057615;
			this.Visuelembase.__Djn__djq[6] = 3915621685;
			this.Visuelembase.__Djn__djq[7] = 2657392035;
			this.Visuelembase.__Djn__djq[8] = 249268274;
			this.Visuelembase.__Djn__djq[9] = 2044508324;
			this.Visuelembase.__Djn__djq[10] = 3772115230;
			this.Visuelembase.__Djn__djq[11] = 2547177864;
			this.Visuelembase.__Djn__djq[12] = 162941995;
			this.Visuelembase.__Djn__djq[13] = 2125561021;
			this.Visuelembase.__Djn__djq[14] = 3887607047;
			this.Visuelembase.__Djn__djq[15] = 2428444049;
			this.Visuelembase.__Djn__djq[16] = 498536548;
			this.Visuelembase.__Djn__djq[17] = 1789927666;
			this.Visuelembase.__Djn__djq[18] = 4089016648;
			this.Visuelembase.__Djn__djq[19] = 2227061214;
			this.Visuelembase.__Djn__djq[20] = 450548861;
			this.Visuelembase.__Djn__djq[21] = 1843258603;
			this.Visuelembase.__Djn__djq[22] = 4107580753;
			this.Visuelembase.__Djn__djq[23] = 2211677639;
			this.Visuelembase.__Djn__djq[24] = 325883990;
			this.Visuelembase.__Djn__djq[25] = 1684777152;
			this.Visuelembase.__Djn__djq[26] = 4251122042;
			this.Visuelembase.__Djn__djq[27] = 2321926636;
			this.Visuelembase.__Djn__djq[28] = 335633487;
			this.Visuelembase.__Djn__djq[29] = 1661365465;
			this.Visuelembase.__Djn__djq[30] = 4195302755;
			this.Visuelembase.__Djn__djq[31] = 2366115317;
			this.Visuelembase.__Djn__djq[32] = 997073096;
			this.Visuelembase.__Djn__djq[33] = 1281953886;
			this.Visuelembase.__Djn__djq[34] = 3579855332;
			this.Visuelembase.__Djn__djq[35] = 2724688242;
			this.Visuelembase.__Djn__djq[36] = 1006888145;
			this.Visuelembase.__Djn__djq[37] = 1258607687;
			this.Visuelembase.__Djn__djq[38] = 3524101629;
			this.Visuelembase.__Djn__djq[39] = 2768942443;
			this.Visuelembase.__Djn__djq[40] = 901097722;
			this.Visuelembase.__Djn__djq[41] = 1119000684;
			this.Visuelembase.__Djn__djq[42] = 3686517206;
			this.Visuelembase.__Djn__djq[43] = 2898065728;
			this.Visuelembase.__Djn__djq[44] = 853044451;
			this.Visuelembase.__Djn__djq[45] = 1172266101;
			this.Visuelembase.__Djn__djq[46] = 3705015759;
			this.Visuelembase.__Djn__djq[47] = 2882616665;
			this.Visuelembase.__Djn__djq[48] = 651767980;
			this.Visuelembase.__Djn__djq[49] = 1373503546;
			this.Visuelembase.__Djn__djq[50] = 3369554304;
			this.Visuelembase.__Djn__djq[51] = 3218104598;
			this.Visuelembase.__Djn__djq[52] = 565507253;
			this.Visuelembase.__Djn__djq[53] = 1454621731;
			this.Visuelembase.__Djn__djq[54] = 3485111705;
			this.Visuelembase.__Djn__djq[55] = 3099436303;
			this.Visuelembase.__Djn__djq[56] = 671266974;
			this.Visuelembase.__Djn__djq[57] = 1594198024;
			this.Visuelembase.__Djn__djq[58] = 3322730930;
			this.Visuelembase.__Djn__djq[59] = 2970347812;
			this.Visuelembase.__Djn__djq[60] = 795835527;
			this.Visuelembase.__Djn__djq[61] = 1483230225;
			this.Visuelembase.__Djn__djq[62] = 3244367275;
			this.Visuelembase.__Djn__djq[63] = 3060149565;
			this.Visuelembase.__Djn__djq[64] = 1994146192;
			this.Visuelembase.__Djn__djq[65] = 31158534;
			this.Visuelembase.__Djn__djq[66] = 2563907772;
			this.Visuelembase.__Djn__djq[67] = 4023717930;
			this.Visuelembase.__Djn__djq[68] = 1907459465;
			this.Visuelembase.__Djn__djq[69] = 112637215;
			this.Visuelembase.__Djn__djq[70] = 2680153253;
			this.Visuelembase.__Djn__djq[71] = 3904427059;
			this.Visuelembase.__Djn__djq[72] = 2013776290;
			this.Visuelembase.__Djn__djq[73] = 251722036;
			this.Visuelembase.__Djn__djq[74] = 2517215374;
			this.Visuelembase.__Djn__djq[75] = 3775830040;
			this.Visuelembase.__Djn__djq[76] = 2137656763;
			this.Visuelembase.__Djn__djq[77] = 141376813;
			this.Visuelembase.__Djn__djq[78] = 2439277719;
			this.Visuelembase.__Djn__djq[79] = 3865271297;
			this.Visuelembase.__Djn__djq[80] = 1802195444;
			this.Visuelembase.__Djn__djq[81] = 476864866;
			this.Visuelembase.__Djn__djq[82] = 2238001368;
			this.Visuelembase.__Djn__djq[83] = 4066508878;
			this.Visuelembase.__Djn__djq[84] = 1812370925;
			this.Visuelembase.__Djn__djq[85] = 453092731;
			this.Visuelembase.__Djn__djq[86] = 2181625025;
			this.Visuelembase.__Djn__djq[87] = 4111451223;
			this.Visuelembase.__Djn__djq[88] = 1706088902;
			this.Visuelembase.__Djn__djq[89] = 314042704;
			this.Visuelembase.__Djn__djq[90] = 2344532202;
			this.Visuelembase.__Djn__djq[91] = 4240017532;
			this.Visuelembase.__Djn__djq[92] = 1658658271;
			this.Visuelembase.__Djn__djq[93] = 366619977;
			this.Visuelembase.__Djn__djq[94] = 2362670323;
			this.Visuelembase.__Djn__djq[95] = 4224994405;
			this.Visuelembase.__Djn__djq[96] = 1303535960;
			this.Visuelembase.__Djn__djq[97] = 984961486;
			this.Visuelembase.__Djn__djq[98] = 2747007092;
			this.Visuelembase.__Djn__djq[99] = 3569037538;
			this.Visuelembase.__Djn__djq[100] = 1256170817;
			this.Visuelembase.__Djn__djq[101] = 1037604311;
			this.Visuelembase.__Djn__djq[102] = 2765210733;
			this.Visuelembase.__Djn__djq[103] = 3554079995;
			this.Visuelembase.__Djn__djq[104] = 1131014506;
			this.Visuelembase.__Djn__djq[105] = 879679996;
			this.Visuelembase.__Djn__djq[106] = 2909243462;
			this.Visuelembase.__Djn__djq[107] = 3663771856;
			this.Visuelembase.__Djn__djq[108] = 1141124467;
			this.Visuelembase.__Djn__djq[109] = 855842277;
			this.Visuelembase.__Djn__djq[110] = 2852801631;
			this.Visuelembase.__Djn__djq[111] = 3708648649;
			this.Visuelembase.__Djn__djq[112] = 1342533948;
			this.Visuelembase.__Djn__djq[113] = 654459306;
			this.Visuelembase.__Djn__djq[114] = 3188396048;
			this.Visuelembase.__Djn__djq[115] = 3373015174;
			this.Visuelembase.__Djn__djq[116] = 1466479909;
			this.Visuelembase.__Djn__djq[117] = 544179635;
			this.Visuelembase.__Djn__djq[118] = 3110523913;
			this.Visuelembase.__Djn__djq[119] = 3462522015;
			this.Visuelembase.__Djn__djq[120] = 1591671054;
			this.Visuelembase.__Djn__djq[121] = 702138776;
			this.Visuelembase.__Djn__djq[122] = 2966460450;
			this.Visuelembase.__Djn__djq[123] = 3352799412;
			this.Visuelembase.__Djn__djq[124] = 1504918807;
			this.Visuelembase.__Djn__djq[125] = 783551873;
			this.Visuelembase.__Djn__djq[126] = 3082640443;
			this.Visuelembase.__Djn__djq[127] = 3233442989;
			this.Visuelembase.__Djn__djq[128] = 3988292384;
			this.Visuelembase.__Djn__djq[129] = 2596254646;
			this.Visuelembase.__Djn__djq[130] = 62317068;
			this.Visuelembase.__Djn__djq[131] = 1957810842;
			this.Visuelembase.__Djn__djq[132] = 3939845945;
			this.Visuelembase.__Djn__djq[133] = 2647816111;
			this.Visuelembase.__Djn__djq[134] = 81470997;
			this.Visuelembase.__Djn__djq[135] = 1943803523;
			this.Visuelembase.__Djn__djq[136] = 3814918930;
			this.Visuelembase.__Djn__djq[137] = 2489596804;
			this.Visuelembase.__Djn__djq[138] = 225274430;
			this.Visuelembase.__Djn__djq[139] = 2053790376;
			this.Visuelembase.__Djn__djq[140] = 3826175755;
			this.Visuelembase.__Djn__djq[141] = 2466906013;
			this.Visuelembase.__Djn__djq[142] = 167816743;
			this.Visuelembase.__Djn__djq[143] = 2097651377;
			this.Visuelembase.__Djn__djq[144] = 4027552580;
			this.Visuelembase.__Djn__djq[145] = 2265490386;
			this.Visuelembase.__Djn__djq[146] = 503444072;
			this.Visuelembase.__Djn__djq[147] = 1762050814;
			this.Visuelembase.__Djn__djq[148] = 4150417245;
			this.Visuelembase.__Djn__djq[149] = 2154129355;
			this.Visuelembase.__Djn__djq[150] = 426522225;
			this.Visuelembase.__Djn__djq[151] = 1852507879;
			this.Visuelembase.__Djn__djq[152] = 4275313526;
			this.Visuelembase.__Djn__djq[153] = 2312317920;
			this.Visuelembase.__Djn__djq[154] = 282753626;
			this.Visuelembase.__Djn__djq[155] = 1742555852;
			this.Visuelembase.__Djn__djq[156] = 4189708143;
			this.Visuelembase.__Djn__djq[157] = 2394877945;
			this.Visuelembase.__Djn__djq[158] = 397917763;
			this.Visuelembase.__Djn__djq[159] = 1622183637;
			this.Visuelembase.__Djn__djq[160] = 3604390888;
			this.Visuelembase.__Djn__djq[161] = 2714866558;
			this.Visuelembase.__Djn__djq[162] = 953729732;
			this.Visuelembase.__Djn__djq[163] = 1340076626;
			this.Visuelembase.__Djn__djq[164] = 3518719985;
			this.Visuelembase.__Djn__djq[165] = 2797360999;
			this.Visuelembase.__Djn__djq[166] = 1068828381;
			this.Visuelembase.__Djn__djq[167] = 1219638859;
			this.Visuelembase.__Djn__djq[168] = 3624741850;
			this.Visuelembase.__Djn__djq[169] = 2936675148;
			this.Visuelembase.__Djn__djq[170] = 906185462;
			this.Visuelembase.__Djn__djq[171] = 1090812512;
			this.Visuelembase.__Djn__djq[172] = 3747672003;
			this.Visuelembase.__Djn__djq[173] = 2825379669;
			this.Visuelembase.__Djn__djq[174] = 829329135;
			this.Visuelembase.__Djn__djq[175] = 1181335161;
			this.Visuelembase.__Djn__djq[176] = 3412177804;
			this.Visuelembase.__Djn__djq[177] = 3160834842;
			this.Visuelembase.__Djn__djq[178] = 628085408;
			this.Visuelembase.__Djn__djq[179] = 1382605366;
			this.Visuelembase.__Djn__djq[180] = 3423369109;
			this.Visuelembase.__Djn__djq[181] = 3138078467;
			this.Visuelembase.__Djn__djq[182] = 570562233;
			this.Visuelembase.__Djn__djq[183] = 1426400815;
			this.Visuelembase.__Djn__djq[184] = 3317316542;
			this.Visuelembase.__Djn__djq[185] = 2998733608;
			this.Visuelembase.__Djn__djq[186] = 733239954;
			this.Visuelembase.__Djn__djq[187] = 1555261956;
			this.Visuelembase.__Djn__djq[188] = 3268935591;
			this.Visuelembase.__Djn__djq[189] = 3050360625;
			this.Visuelembase.__Djn__djq[190] = 752459403;
			this.Visuelembase.__Djn__djq[191] = 1541320221;
			this.Visuelembase.__Djn__djq[192] = 2607071920;
			this.Visuelembase.__Djn__djq[193] = 3965973030;
			this.Visuelembase.__Djn__djq[194] = 1969922972;
			this.Visuelembase.__Djn__djq[195] = 40735498;
			this.Visuelembase.__Djn__djq[196] = 2617837225;
			this.Visuelembase.__Djn__djq[197] = 3943577151;
			this.Visuelembase.__Djn__djq[198] = 1913087877;
			this.Visuelembase.__Djn__djq[199] = 83908371;
			this.Visuelembase.__Djn__djq[200] = 2512341634;
			this.Visuelembase.__Djn__djq[201] = 3803740692;
			this.Visuelembase.__Djn__djq[202] = 2075208622;
			this.Visuelembase.__Djn__djq[203] = 213261112;
			this.Visuelembase.__Djn__djq[204] = 2463272603;
			this.Visuelembase.__Djn__djq[205] = 3855990285;
			this.Visuelembase.__Djn__djq[206] = 2094854071;
			this.Visuelembase.__Djn__djq[207] = 198958881;
			this.Visuelembase.__Djn__djq[208] = 2262029012;
			this.Visuelembase.__Djn__djq[209] = 4057260610;
			this.Visuelembase.__Djn__djq[210] = 1759359992;
			this.Visuelembase.__Djn__djq[211] = 534414190;
			this.Visuelembase.__Djn__djq[212] = 2176718541;
			this.Visuelembase.__Djn__djq[213] = 4139329115;
			this.Visuelembase.__Djn__djq[214] = 1873836001;
			this.Visuelembase.__Djn__djq[215] = 414664567;
			this.Visuelembase.__Djn__djq[216] = 2282248934;
			this.Visuelembase.__Djn__djq[217] = 4279200368;
			this.Visuelembase.__Djn__djq[218] = 1711684554;
			this.Visuelembase.__Djn__djq[219] = 285281116;
			this.Visuelembase.__Djn__djq[220] = 2405801727;
			this.Visuelembase.__Djn__djq[221] = 4167216745;
			this.Visuelembase.__Djn__djq[222] = 1634467795;
			this.Visuelembase.__Djn__djq[223] = 376229701;
			this.Visuelembase.__Djn__djq[224] = 2685067896;
			this.Visuelembase.__Djn__djq[225] = 3608007406;
			this.Visuelembase.__Djn__djq[226] = 1308918612;
			this.Visuelembase.__Djn__djq[227] = 956543938;
			this.Visuelembase.__Djn__djq[228] = 2808555105;
			this.Visuelembase.__Djn__djq[229] = 3495958263;
			this.Visuelembase.__Djn__djq[230] = 1231636301;
			this.Visuelembase.__Djn__djq[231] = 1047427035;
			this.Visuelembase.__Djn__djq[232] = 2932959818;
			this.Visuelembase.__Djn__djq[233] = 3654703836;
			this.Visuelembase.__Djn__djq[234] = 1088359270;
			this.Visuelembase.__Djn__djq[235] = 936918000;
			this.Visuelembase.__Djn__djq[236] = 2847714899;
			this.Visuelembase.__Djn__djq[237] = 3736837829;
			this.Visuelembase.__Djn__djq[238] = 1202900863;
			this.Visuelembase.__Djn__djq[239] = 817233897;
			this.Visuelembase.__Djn__djq[240] = 3183342108;
			this.Visuelembase.__Djn__djq[241] = 3401237130;
			this.Visuelembase.__Djn__djq[242] = 1404277552;
			this.Visuelembase.__Djn__djq[243] = 615818150;
			this.Visuelembase.__Djn__djq[244] = 3134207493;
			this.Visuelembase.__Djn__djq[245] = 3453421203;
			this.Visuelembase.__Djn__djq[246] = 1423857449;
			this.Visuelembase.__Djn__djq[247] = 601450431;
			this.Visuelembase.__Djn__djq[248] = 3009837614;
			this.Visuelembase.__Djn__djq[249] = 3294710456;
			this.Visuelembase.__Djn__djq[250] = 1567103746;
			this.Visuelembase.__Djn__djq[251] = 711928724;
			this.Visuelembase.__Djn__djq[252] = 3020668471;
			this.Visuelembase.__Djn__djq[253] = 3272380065;
			this.Visuelembase.__Djn__djq[254] = 1510334235;
			this.Visuelembase.__Djn__djq[255] = 755167117;
			// A run of 105 fields, __Bf__dlw through __Bf__dpw, receives the consecutive values 0
			// to 104. Because the values rise by one with no gaps, any field in the run can be
			// found from __Bf__dlw plus its position. For example, __Bf__dmf is ten places after
			// __Bf__dlw and holds 9.
			this.Visuelembase.__Bf__dlw = 0;
			this.Visuelembase.__Bf__dlx = 1;
			this.Visuelembase.__Bf__dly = 2;
			this.Visuelembase.__Bf__dlz = 3;
			this.Visuelembase.__Bf__dma = 4;
			this.Visuelembase.__Bf__dmb = 5;
			this.Visuelembase.__Bf__dmc = 6;
			this.Visuelembase.__Bf__dmd = 7;
			this.Visuelembase.__Bf__dme = 8;
			this.Visuelembase.__Bf__dmf = 9;
			this.Visuelembase.__Bf__dmg = 10;
			this.Visuelembase.__Bf__dmh = 11;
			this.Visuelembase.__Bf__dmi = 12;
			this.Visuelembase.__Bf__dmj = 13;
			this.Visuelembase.__Bf__dmk = 14;
			this.Visuelembase.__Bf__dml = 15;
			this.Visuelembase.__Bf__dmm = 16;
			this.Visuelembase.__Bf__dmn = 17;
			this.Visuelembase.__Bf__dmo = 18;
			this.Visuelembase.__Bf__dmp = 19;
			this.Visuelembase.__Bf__dmq = 20;
			this.Visuelembase.__Bf__dmr = 21;
			this.Visuelembase.__Bf__dms = 22;
			this.Visuelembase.__Bf__dmt = 23;
			this.Visuelembase.__Bf__dmu = 24;
			this.Visuelembase.__Bf__dmv = 25;
			this.Visuelembase.__Bf__dmw = 26;
			this.Visuelembase.__Bf__dmx = 27;
			this.Visuelembase.__Bf__dmy = 28;
			this.Visuelembase.__Bf__dmz = 29;
			this.Visuelembase.__Bf__dna = 30;
			this.Visuelembase.__Bf__dnb = 31;
			this.Visuelembase.__Bf__dnc = 32;
			this.Visuelembase.__Bf__dnd = 33;
			this.Visuelembase.__Bf__dne = 34;
			this.Visuelembase.__Bf__dnf = 35;
			this.Visuelembase.__Bf__dng = 36;
			this.Visuelembase.__Bf__dnh = 37;
			this.Visuelembase.__Bf__dni = 38;
			this.Visuelembase.__Bf__dnj = 39;
			this.Visuelembase.__Bf__dnk = 40;
			this.Visuelembase.__Bf__dnl = 41;
			this.Visuelembase.__Bf__dnm = 42;
			this.Visuelembase.__Bf__dnn = 43;
			this.Visuelembase.__Bf__dno = 44;
			this.Visuelembase.__Bf__dnp = 45;
			this.Visuelembase.__Bf__dnq = 46;
			this.Visuelembase.__Bf__dnr = 47;
			this.Visuelembase.__Bf__dns = 48;
			this.Visuelembase.__Bf__dnt = 49;
			this.Visuelembase.__Bf__dnu = 50;
			this.Visuelembase.__Bf__dnv = 51;
			this.Visuelembase.__Bf__dnw = 52;
			this.Visuelembase.__Bf__dnx = 53;
			this.Visuelembase.__Bf__dny = 54;
			this.Visuelembase.__Bf__dnz = 55;
			this.Visuelembase.__Bf__doa = 56;
			this.Visuelembase.__Bf__dob = 57;
			this.Visuelembase.__Bf__doc = 58;
			this.Visuelembase.__Bf__dod = 59;
			this.Visuelembase.__Bf__doe = 60;
			this.Visuelembase.__Bf__dof = 61;
			this.Visuelembase.__Bf__dog = 62;
			this.Visuelembase.__Bf__doh = 63;
			this.Visuelembase.__Bf__doi = 64;
			this.Visuelembase.__Bf__doj = 65;
			this.Visuelembase.__Bf__dok = 66;
			this.Visuelembase.__Bf__dol = 67;
			this.Visuelembase.__Bf__dom = 68;
			this.Visuelembase.__Bf__don = 69;
			this.Visuelembase.__Bf__doo = 70;
			this.Visuelembase.__Bf__dop = 71;
			this.Visuelembase.__Bf__doq = 72;
			this.Visuelembase.__Bf__dor = 73;
			this.Visuelembase.__Bf__dos = 74;
			this.Visuelembase.__Bf__dot = 75;
			this.Visuelembase.__Bf__dou = 76;
			this.Visuelembase.__Bf__dov = 77;
			this.Visuelembase.__Bf__dow = 78;
			this.Visuelembase.__Bf__dox = 79;
			this.Visuelembase.__Bf__doy = 80;
			this.Visuelembase.__Bf__doz = 81;
			this.Visuelembase.__Bf__dpa = 82;
			this.Visuelembase.__Bf__dpb = 83;
			this.Visuelembase.__Bf__dpc = 84;
			this.Visuelembase.__Bf__dpd = 85;
			this.Visuelembase.__Bf__dpe = 86;
			this.Visuelembase.__Bf__dpf = 87;
			this.Visuelembase.__Bf__dpg = 88;
			this.Visuelembase.__Bf__dph = 89;
			this.Visuelembase.__Bf__dpi = 90;
			this.Visuelembase.__Bf__dpj = 91;
			this.Visuelembase.__Bf__dpk = 92;
			this.Visuelembase.__Bf__dpl = 93;
			this.Visuelembase.__Bf__dpm = 94;
			this.Visuelembase.__Bf__dpn = 95;
			this.Visuelembase.__Bf__dpo = 96;
			this.Visuelembase.__Bf__dpp = 97;
			this.Visuelembase.__Bf__dpq = 98;
			this.Visuelembase.__Bf__dpr = 99;
			this.Visuelembase.__Bf__dps = 100;
			this.Visuelembase.__Bf__dpt = 101;
			this.Visuelembase.__Bf__dpu = 102;
			this.Visuelembase.__Bf__dpv = 103;
			this.Visuelembase.__Bf__dpw = 104;
			// These four fields hold 1, 2, 4 and 8. Each is a distinct single bit, so any
			// combination of them ORed together stays distinct. For example, 1 | 4 gives 5, which
			// none of the four equals on its own.
			this.Visuelembase.__Bf__dpx = 1;
			this.Visuelembase.__Bf__dpy = 2;
			this.Visuelembase.__Bf__dpz = 4;
			this.Visuelembase.__Bf__dqa = 8;
			// The value is 106. It does not continue the 0 to 104 run above, which ends at 104 in
			// __Bf__dpw.
			this.Visuelembase.__Bf__dqb = 106;
			// Two more groups follow: 1 to 7 here and 1 to 6 next. Values repeat across the __Bf
			// groups, and 1 appears in four of them. A __Bf value alone does not tell which group
			// it came from.
			this.Visuelembase.__Bf__dqc = 1;
			this.Visuelembase.__Bf__dqd = 2;
			this.Visuelembase.__Bf__dqe = 3;
			this.Visuelembase.__Bf__dqf = 4;
			this.Visuelembase.__Bf__dqg = 5;
			this.Visuelembase.__Bf__dqh = 6;
			this.Visuelembase.__Bf__dqi = 7;
			this.Visuelembase.__Bf__dqj = 1;
			this.Visuelembase.__Bf__dqk = 2;
			this.Visuelembase.__Bf__dql = 3;
			this.Visuelembase.__Bf__dqm = 4;
			this.Visuelembase.__Bf__dqn = 5;
			this.Visuelembase.__Bf__dqo = 6;
			// Three flags start false before the __Init pass runs, so any __Init that reads them
			// sees false.
			this.Visuelembase.__Eia__eic = false;
			this.Visuelembase.__Eia__eid = false;
			this.Visuelembase.__Bg__sr__fje = false;
			// __Fxx__fxl is created with the context like the phase-two objects, but it is created
			// here among the plain values. It is not among the __Init calls that follow.
			this.Visuelembase.__Fxx__fxl = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBaseDrzHandler(this);
			// The __IecString is created without the context argument, unlike the handler objects
			// around it.
			this.Visuelembase.__gaw__gbb = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			// These five fields on wincontrols, texteditor and datetime are explicitly set to null
			// before the initialization pass. That pass therefore sees them as null.
			this.Visuelemswincontrols.__Myt__nam = null;
			this.Visuelemtexteditor.__Odq__otd = null;
			this.Visuelemtexteditor.__Odq__ote = null;
			this.Visuelemsdatetime.__Whq__wlj = null;
			this.Visuelemsdatetime.__Whq__wlk = null;
			// The second pass calls __Init(this) exactly once on each of the 71 objects attached
			// in phase two, in a different order from their construction. Alarmmanager.Context,
			// DebugFlags, Fso, Actions, Fsf, Formats and Qju come first. After them the calls are
			// grouped roughly by container. All scalar fields and the table are already set by
			// now, so an __Init can read them. If one __Init depends on state set by another,
			// changing this order changes the result.
			this.Alarmmanager.Context.__Init(this);
			this.Visuelembase.DebugFlags.__Init(this);
			this.Visuinterfaces.Fso.__Init(this);
			this.Visuelembase.Actions.__Init(this);
			this.Visuelembase.Fsf.__Init(this);
			this.Alarmmanager.Formats.__Init(this);
			this.Visufplot.Qju.__Init(this);
			// From Gcj onward the calls run through Cmperrors2interfaces, Cmplog, Cmptracemgr,
			// Cmpvisuhandler, Stringutils and then the Visu containers. Each container's objects
			// are kept together.
			this.Cmperrors2interfaces.Gcj.__Init(this);
			this.Cmplog.Ecs.__Init(this);
			this.Cmplog.Ecw.__Init(this);
			this.Cmptracemgr.Rhc.__Init(this);
			this.Cmptracemgr.Rhi.__Init(this);
			this.Cmpvisuhandler.Fd.__Init(this);
			this.Stringutils.Constants.__Init(this);
			this.Stringutils.Rqi.__Init(this);
			this.Visuelem3dpath.aco.__Init(this);
			this.Visuelem3dpath.Vcf.__Init(this);
			this.Visuelembase.States.__Init(this);
			this.Visuelembase.Cu.__Init(this);
			this.Visuelembase.Codes.__Init(this);
			this.Visuelembase.DictionaryAccess.__Init(this);
			this.Visuelembase.Constants.__Init(this);
			this.Visuelembase.Esi.__Init(this);
			this.Visuelembase.Fjn.__Init(this);
			this.Visuelembase.Fpv.__Init(this);
			this.Visuelembase.Ftb.__Init(this);
			this.Visuelembase.Got.__Init(this);
			this.Visuelembase.Gwb.__Init(this);
			this.Visuelembase.Gzw.__Init(this);
			this.Visuelembase.Hqc.__Init(this);
			this.Visuelembase.Htg.__Init(this);
			// The two aco objects are initialized at separate points: the one on Visuelem3dpath
			// earlier, and this one on Visuelemcamdisplayer here. Each __Init acts only on its own
			// instance.
			this.Visuelemcamdisplayer.aco.__Init(this);
			this.Visuelemcamdisplayer.Uup.__Init(this);
			this.Visuelemmeter.Kgz.__Init(this);
			this.Visuelemmeter.Kmd.__Init(this);
			this.Visuelemmeter.Kml.__Init(this);
			this.Visuelemmeter.Kmr.__Init(this);
			this.Visuelemmeter.Kmv.__Init(this);
			this.Visuelemmeter.Kno.__Init(this);
			this.Visuelems.Jgu.__Init(this);
			this.Visuelemsalarm.Qzz.__Init(this);
			this.Visuelemsalarm.Szw.__Init(this);
			this.Visuelemsalarm.Tuq.__Init(this);
			this.Visuelemsdatetime.Vsx.__Init(this);
			this.Visuelemsdatetime.Vwe.__Init(this);
			this.Visuelemsdatetime.Woz.__Init(this);
			// This Kmr belongs to Visuelemsspecialcontrols. The meter's Kmr was initialized in the
			// group just above.
			this.Visuelemsspecialcontrols.Kmr.__Init(this);
			this.Visuelemsspecialcontrols.Lim.__Init(this);
			this.Visuelemswincontrols.Lpy.__Init(this);
			this.Visuelemswincontrols.Nyw.__Init(this);
			this.Visuelemtexteditor.Lpy.__Init(this);
			this.Visuelemtexteditor.Pez.__Init(this);
			this.Visuelemtrace.PlotAxisHelper.__Init(this);
			this.Visuelemtrace.TraceRangeHelper.__Init(this);
			this.Visuelemtrace.TraceColorHelper.__Init(this);
			this.Visuelemxychart.Lpy.__Init(this);
			this.Visuelemxychart.Xco.__Init(this);
			this.Visuelemxychart.Ygm.__Init(this);
			this.Visuelemxychart.Ygo.__Init(this);
			this.Visuelemxychart.Ygp.__Init(this);
			this.Visuelemxychart.Yhb.__Init(this);
			this.Visuelemxychart.Yip.__Init(this);
			this.Visuelemxychart.Yjr.__Init(this);
			this.Visufplot.ahd.__Init(this);
			this.Visufplot.Lpy.__Init(this);
			this.Visufplot.Pkz.__Init(this);
			this.Visufplot.Pnl.__Init(this);
			this.Visufplot.xnx.__Init(this);
			// Visuinputs and Visuinterfaces.Fkj close the pass. After Fkj, every phase-two object
			// has had its __Init call.
			this.Visuinputs.Fg.__Init(this);
			this.Visuinputs.Iez.__Init(this);
			this.Visuinterfaces.Fkj.__Init(this);
			// Fpc and Gny are created only after the whole __Init pass. They did not exist while
			// any __Init ran, and they receive no __Init call in this constructor.
			this.Visuelembase.Fpc = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBaseFpcHandler(this);
			this.Visuelembase.Gny = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBaseGnyHandler(this);
			// Plc_prg is created last and receives the context. By then all containers, nested
			// objects, fields and __Init calls are complete, so its constructor can reach any of
			// them through the context.
			this.Plc_prg = new VisuElementContainer(this);
		}
	}
}
