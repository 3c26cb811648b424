/*
 * Builds the runtime objects behind visualization structures and elements, and binds each one to
 * the IGlobalContext it is given. The typed Create methods each construct one concrete class, copy
 * their arguments onto its properties and return it through the requested interface, so every call
 * yields a new object. CreateArray, CreateInstance and CreateComplexInput instead choose a class
 * from a type name, matched without regard to case. When no local name matches, they ask the
 * factories registered through AddExtensionInstance and return the first non-null answer. The only
 * shared state is that extension table, so an extension must be registered before any lookup that
 * should reach it.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.__PublicAccess
{
	using PELTELOR.ElreVia.ConvertedIECCode;
		using PELTELOR.ElreVia.VisuGenerated;
	
    /// <summary>Public factory for creating this project's convert classes</summary>
    public class __PublicObjectFactory : PELTELOR.ElreVia.ConvertedIECCode.IGeneratedAssemblyObjectFactory, PELTELOR.ElreVia.ConvertedIECCode.IGeneratedAssemblyObjectFactoryExtensible, PELTELOR.ElreVia.VisuGenerated.IVisuGeneratedAssemblyObjectFactory, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IGeneratedTraceAssemblyObjectFactory4, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IGeneratedTraceAssemblyObjectFactory3, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IGeneratedAlarmTableAssemblyObjectFactory2, PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IGeneratedXYChartAssemblyObjectFactory
    {
/// <summary>AddExtensionInstance.</summary>
public void AddExtensionInstance(string stExtension,PELTELOR.ElreVia.ConvertedIECCode.IGeneratedAssemblyObjectFactory generatedObjectFactory)
{
			// The table is created on the first registration only. A factory that never registers
			// an extension keeps it null, and the three lookup methods then skip their fallback
			// step entirely.
			if (_extensionInstances == null)
				_extensionInstances = new System.Collections.Hashtable();

			// A name that is already present is ignored, not replaced: registering the same
			// stExtension twice keeps the first factory. Hashtable rejects a null key, so a null
			// stExtension makes ContainsKey throw ArgumentNullException.
			if (!_extensionInstances.ContainsKey(stExtension))
				_extensionInstances.Add(stExtension, generatedObjectFactory);
}



/// <summary>CreateIVisuStructFont.</summary>
public PELTELOR.ElreVia.VisuGenerated.IVisuStructFont CreateIVisuStructFont(short ahb,long agl,long ahd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		// Each call constructs a new FontSettings bound to globalcontext. Nothing is cached, so
		// two calls with the same values give two separate objects.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(globalcontext);

			// The three values map by position: ahb goes to Height, agl to Style and ahd to Color.
			// For example, (12, 1, 255) yields Height 12, Style 1 and Color 255.
			newClass.Height = ahb;
	newClass.Style = agl;
	newClass.Color = ahd;
	return newClass;
}



/// <summary>CreateIVisuStructTextProperties.</summary>
public PELTELOR.ElreVia.VisuGenerated.IVisuStructTextProperties CreateIVisuStructTextProperties(short ahz,short aia, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		// This follows the same pattern as the font creator but takes two values: ahz becomes
		// Style and aia becomes Size.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(globalcontext);

			newClass.Style = ahz;
	newClass.Size = aia;
	return newClass;
}



/// <summary>CreateIVisuStructPoint.</summary>
public PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint CreateIVisuStructPoint(short vf,short vg, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		// The result is the concrete VisuPoint class. CreateIVisuStructSimpleRectangle casts its
		// corners to this class, so points meant for rectangles should come from here or from
		// CreateInstance with "visustructpoint".
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(globalcontext);

			// vf goes to X and vg goes to Y, so (10, 20) gives a point with X 10 and Y 20.
			newClass.X = vf;
	newClass.Y = vg;
	return newClass;
}



/// <summary>CreateIVisuStructElementLook.</summary>
public PELTELOR.ElreVia.VisuGenerated.IVisuStructElementLook CreateIVisuStructElementLook(short vi,long agw,long agx, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		// ElementLook takes vi as Version and the two long values as ValueA and ValueB, in
		// argument order.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(globalcontext);

			newClass.Version = vi;
	newClass.ValueA = agw;
	newClass.ValueB = agx;
	return newClass;
}



/// <summary>CreateIVisuStructColors.</summary>
public PELTELOR.ElreVia.VisuGenerated.IVisuStructColors CreateIVisuStructColors(long qv,long agp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		// qv becomes PrimaryColor and agp becomes SecondaryColor. This method passes both through
		// without any conversion.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(globalcontext);

			newClass.PrimaryColor = qv;
	newClass.SecondaryColor = agp;
	return newClass;
}



/// <summary>CreateIVisuStructSimpleRectangle.</summary>
public PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle CreateIVisuStructSimpleRectangle(PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint vn,PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint vo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(globalcontext);

			// Both corners are cast through object to VisuPoint, so vn and vo must be VisuPoint
			// instances, such as those from CreateIVisuStructPoint. Any other IVisuStructPoint
			// implementation makes this cast throw InvalidCastException.
			newClass.TopLeft = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(object)vn);
	// This method does not check the order of the two corners, so a pair passed in swapped is
	// assigned as given.
	newClass.BottomRight = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(object)vo);
	return newClass;
}



/// <summary>CreateIVisuStructDialogOutputInfo.</summary>
public PELTELOR.ElreVia.VisuGenerated.IVisuStructDialogOutputInfo CreateIVisuStructDialogOutputInfo(object fer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		// fer is typed object and reaches PieceValue without any cast or check in this method.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogOutputInfo newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogOutputInfo(globalcontext);

			newClass.PieceValue = fer;
	return newClass;
}



/// <summary>CreateIVisuStructDialogOutputInfoList.</summary>
public PELTELOR.ElreVia.VisuGenerated.IVisuStructDialogOutputInfoList CreateIVisuStructDialogOutputInfoList(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		// The list is returned exactly as its constructor leaves it; this method adds nothing to
		// it.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogOutputInfoList newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogOutputInfoList(globalcontext);

		return newClass;
}



/// <summary>CreateIVisu_InternCommandParameters.</summary>
public PELTELOR.ElreVia.VisuGenerated.IVisu_InternCommandParameters CreateIVisu_InternCommandParameters(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CommandParameters newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CommandParameters(globalcontext);

			// Because of the cast through object, qo must be a ClientData2 instance. Any other
			// IVisuStructClientData implementation throws InvalidCastException here.
			newClass.Target = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(object)qo);
	return newClass;
}



/// <summary>CreateIVisuFbInputBase2.</summary>
public PELTELOR.ElreVia.VisuGenerated.IVisuFbInputBase2 CreateIVisuFbInputBase2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		// Returns a VisuFbInputBase with only the global context supplied. This creator and the
		// other parameterless creators below differ only in the class they build and the interface
		// they return it as.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase(globalcontext);

		return newClass;
}



/// <summary>CreateIVisuStructVector.</summary>
public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector CreateIVisuStructVector(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(globalcontext);

		return newClass;
}



/// <summary>CreateIVisuStructInterval.</summary>
public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval CreateIVisuStructInterval(float rov,float row, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		// rov becomes Start and row becomes End. This method enforces no ordering, so (5.0, 2.0)
		// is assigned with Start above End.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval(globalcontext);

			newClass.Start = rov;
	newClass.End = row;
	return newClass;
}



/// <summary>CreateIRealVector.</summary>
public PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IRealVector CreateIRealVector(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		// RealList is handed out as IRealVector; CreateILintVector is the matching creator for
		// LintList.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList(globalcontext);

		return newClass;
}



/// <summary>CreateIVisuTracePlotData.</summary>
public PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuTracePlotData CreateIVisuTracePlotData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		// CreateIVisuTracePlotData and CreateIVisuTracePlotData2 return different classes,
		// PlotSeries here and PlotTraceData there. The interface the caller asks for decides which
		// class it gets.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.PlotSeries newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.PlotSeries(globalcontext);

		return newClass;
}



/// <summary>CreateIAxisScaler.</summary>
public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IAxisScaler CreateIAxisScaler(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings rrr,PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings rrs, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		// rrr and rrs are assigned to PrimaryAxisSettings and YAxisSettings without a cast, so any
		// IAxisSettings implementation is accepted. CreateIAxisScaler2 fills a TraceAxisScaler the
		// same way.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.AxisRangeScaler newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.AxisRangeScaler(globalcontext);

			newClass.PrimaryAxisSettings = rrr;
	newClass.YAxisSettings = rrs;
	return newClass;
}



/// <summary>CreateIVisuFbOnlineHelper.</summary>
public PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuFbOnlineHelper CreateIVisuFbOnlineHelper(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		// OnlinePlotHelper backs IVisuFbOnlineHelper, while CreateIVisuFbOnlineHelper2 builds a
		// TraceOnlineHelper instead.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.OnlinePlotHelper newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.OnlinePlotHelper(globalcontext);

		return newClass;
}



/// <summary>CreateIVisuStructPlotDiagramConfig.</summary>
public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotDiagramConfig CreateIVisuStructPlotDiagramConfig(long rwi,long rwj,bool rwk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		// rwi becomes BackgroundColor, rwj becomes SelectedBackgroundColor and rwk becomes
		// UseBackgroundColor. The two colours are assigned independently of the flag.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotDiagramConfig newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotDiagramConfig(globalcontext);

			newClass.BackgroundColor = rwi;
	newClass.SelectedBackgroundColor = rwj;
	newClass.UseBackgroundColor = rwk;
	return newClass;
}



/// <summary>CreateICharBufferString.</summary>
public PELTELOR.ElreVia.VisuInterfaceExtensions.StringUtils.ICharBufferString CreateICharBufferString(int sds,long muw, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		// Unlike the other typed creators, this one passes its values to the constructor as well
		// as the global context.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(sds,muw, globalcontext);

			// The fields are then assigned again from the same arguments. After this method,
			// declaredLength equals sds and stringType equals muw, whatever the constructor did
			// with them; for example, (80, 0) leaves declaredLength 80 and stringType 0.
			newClass.declaredLength = sds;
	newClass.stringType = muw;
	return newClass;
}



/// <summary>CreateILintVector.</summary>
public PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ILintVector CreateILintVector(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.LintList newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.LintList(globalcontext);

		return newClass;
}



/// <summary>CreateIVisuStructLintInterval.</summary>
public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLintInterval CreateIVisuStructLintInterval(long thu,long thv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		// thu becomes Min and thv becomes Max. As with the float interval, the pair is neither
		// ordered nor validated here.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.LongInterval newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.LongInterval(globalcontext);

			newClass.Min = thu;
	newClass.Max = thv;
	return newClass;
}



/// <summary>CreateIVisuTracePlotData2.</summary>
public PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuTracePlotData2 CreateIVisuTracePlotData2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.PlotTraceData newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.PlotTraceData(globalcontext);

		return newClass;
}



/// <summary>CreateIAxisScaler2.</summary>
public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IAxisScaler2 CreateIAxisScaler2(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings rrr,PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings rrs, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		// This uses the same wiring as CreateIAxisScaler, but builds a TraceAxisScaler and returns
		// it as IAxisScaler2.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceAxisScaler newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceAxisScaler(globalcontext);

			newClass.PrimaryAxisSettings = rrr;
	newClass.YAxisSettings = rrs;
	return newClass;
}



/// <summary>CreateIPlotAxis3.</summary>
public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis3 CreateIPlotAxis3(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.VisuPlotAxis newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.VisuPlotAxis(globalcontext);

		return newClass;
}



/// <summary>CreateIAxisValueFormatter2.</summary>
public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IAxisValueFormatter2 CreateIAxisValueFormatter2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		// Callers asking for IAxisValueFormatter2 receive a TrendTimeFormatter, and this method
		// assigns nothing on it.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.TrendTimeFormatter newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.TrendTimeFormatter(globalcontext);

		return newClass;
}



/// <summary>CreateIVisuFbOnlineHelper2.</summary>
public PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuFbOnlineHelper2 CreateIVisuFbOnlineHelper2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceOnlineHelper newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceOnlineHelper(globalcontext);

		return newClass;
}



/// <summary>CreateIVisuStructAlarmDisplayOptions.</summary>
public PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IVisuStructAlarmDisplayOptions CreateIVisuStructAlarmDisplayOptions(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		// Alarm display options keep whatever state the AlarmDisplayOptions constructor gives
		// them, because this method assigns nothing.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmDisplayOptions newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmDisplayOptions(globalcontext);

		return newClass;
}



/// <summary>CreateIXYChartStructAxisClientSpecific.</summary>
public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStructAxisClientSpecific CreateIXYChartStructAxisClientSpecific(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		// The XY chart creators from here on each build one class from the visuelemxychart
		// namespace and set no properties. Any configuration therefore happens on the returned
		// object.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxis newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxis(globalcontext);

		return newClass;
}



/// <summary>CreateIXYChartStructCurveClientSpecific.</summary>
public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStructCurveClientSpecific CreateIXYChartStructCurveClientSpecific(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartCurve newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartCurve(globalcontext);

		return newClass;
}



/// <summary>CreateIXYChartVisuStructLevelLine.</summary>
public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartVisuStructLevelLine CreateIXYChartVisuStructLevelLine(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartLevelLine newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartLevelLine(globalcontext);

		return newClass;
}



/// <summary>CreateIXYChartVisuStructAxis.</summary>
public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartVisuStructAxis CreateIXYChartVisuStructAxis(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisVisuSettings newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisVisuSettings(globalcontext);

		return newClass;
}



/// <summary>CreateIXYChartStructWorkingDataAxis.</summary>
public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStructWorkingDataAxis CreateIXYChartStructWorkingDataAxis(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData(globalcontext);

		return newClass;
}



/// <summary>CreateIXYChartVisuStructCurve.</summary>
public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartVisuStructCurve CreateIXYChartVisuStructCurve(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveVisuData newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveVisuData(globalcontext);

		return newClass;
}



/// <summary>CreateIXYChartStructWorkingDataCurve.</summary>
public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStructWorkingDataCurve CreateIXYChartStructWorkingDataCurve(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData(globalcontext);

		return newClass;
}



/// <summary>CreateIXYChartVisuStruct.</summary>
public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartVisuStruct CreateIXYChartVisuStruct(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartStyle newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartStyle(globalcontext);

		return newClass;
}



/// <summary>CreateIXYChartFont.</summary>
public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartFont CreateIXYChartFont(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalcontext)
{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartFont newClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartFont(globalcontext);

		return newClass;
}



/// <summary>CreateArray.</summary>
public object[] CreateArray(string stTypeName, int iLength, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
		// null stands for "no local name matched", and the extension fallback below depends on
		// that.
		object[] newArray = null;

			// Both sides are lowered with the invariant culture, so the match ignores case:
			// "visustructpoint" and "VISUSTRUCTPOINT" select the same branch. A null stTypeName
			// throws NullReferenceException at this first comparison.
			if ((stTypeName.ToLowerInvariant().Equals("VisuFbAnalyzeTextVarsConverted".ToLowerInvariant())))
	{
		// The array's runtime element type is the concrete class. Although it is returned as
		// object[], storing a value of another type into it later throws
		// ArrayTypeMismatchException. A negative iLength throws OverflowException when the array
		// is allocated.
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement[iLength];
		// Every slot gets its own new instance bound to GlobalContext, so the returned array holds
		// no null entries. With iLength 0 the loop does not run, and an empty, non-null array is
		// returned.
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);;
		}
	}
	else if ((stTypeName.ToLowerInvariant().Equals("VisuStructPoint".ToLowerInvariant())))
	{
		// The same allocate-then-fill pattern repeats for each name below; only the element class
		// changes.
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[iLength];
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);;
		}
	}
	else if ((stTypeName.ToLowerInvariant().Equals("VisuStructDialogOutputInfo".ToLowerInvariant())))
	{
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogOutputInfo[iLength];
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogOutputInfo(GlobalContext);;
		}
	}
	else if ((stTypeName.ToLowerInvariant().Equals("VisuFbElemSimple".ToLowerInvariant())))
	{
		// This name table differs from the one in CreateInstance. Names such as VisuFbElemSimple,
		// VisuFbPlot and __IecString are known only here, while visustructfont is known only to
		// CreateInstance, so an array of visustructfont can only come from an extension.
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement[iLength];
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement(GlobalContext);;
		}
	}
	else if ((stTypeName.ToLowerInvariant().Equals("VisuFbElemButton".ToLowerInvariant())))
	{
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ButtonElement[iLength];
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ButtonElement(GlobalContext);;
		}
	}
	else if ((stTypeName.ToLowerInvariant().Equals("VisuStructTab".ToLowerInvariant())))
	{
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.TextImageItem[iLength];
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.TextImageItem(GlobalContext);;
		}
	}
	else if ((stTypeName.ToLowerInvariant().Equals("VisuStructColorArea".ToLowerInvariant())))
	{
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterSegment[iLength];
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterSegment(GlobalContext);;
		}
	}
	else if ((stTypeName.ToLowerInvariant().Equals("VisuFbAnalyzeBoolVar".ToLowerInvariant())))
	{
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable[iLength];
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);;
		}
	}
	else if ((stTypeName.ToLowerInvariant().Equals("VisuFbTableColumnSimple".ToLowerInvariant())))
	{
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.TableColumnControl[iLength];
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.TableColumnControl(GlobalContext);;
		}
	}
	else if ((stTypeName.ToLowerInvariant().Equals("VisuFbRadioButtonEntry".ToLowerInvariant())))
	{
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.RadioButtonEntry[iLength];
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.RadioButtonEntry(GlobalContext);;
		}
	}
	else if ((stTypeName.ToLowerInvariant().Equals("VisuFbTableColumnSimpleComboBoxArray".ToLowerInvariant())))
	{
		// VisuFbTableColumnSimple and VisuFbTableColumnSimpleComboBoxArray share a prefix but are
		// different full names. Equals compares the whole string, so each name selects its own
		// class.
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.TableColumn[iLength];
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.TableColumn(GlobalContext);;
		}
	}
	else if ((stTypeName.ToLowerInvariant().Equals("VisuFbPlot".ToLowerInvariant())))
	{
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Plot[iLength];
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Plot(GlobalContext);;
		}
	}
	else if ((stTypeName.ToLowerInvariant().Equals("VisuFbPlotAxis".ToLowerInvariant())))
	{
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxis[iLength];
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxis(GlobalContext);;
		}
	}
	else if ((stTypeName.ToLowerInvariant().Equals("VisuFbPlotDiagram".ToLowerInvariant())))
	{
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotDiagram[iLength];
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotDiagram(GlobalContext);;
		}
	}
	else if ((stTypeName.ToLowerInvariant().Equals("VisuFbAnalyzeStringVar".ToLowerInvariant())))
	{
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding[iLength];
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);;
		}
	}
	else if ((stTypeName.ToLowerInvariant().Equals("VisuStructMethodCall".ToLowerInvariant())))
	{
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.MethodCallStruct[iLength];
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.MethodCallStruct(GlobalContext);;
		}
	}
	else if ((stTypeName.ToLowerInvariant().Equals("VisuFbNativeElement".ToLowerInvariant())))
	{
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.VisuNativeElement[iLength];
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.VisuNativeElement(GlobalContext);;
		}
	}
	else if ((stTypeName.ToLowerInvariant().Equals("VisuFbAnalyzeColumnColorVar".ToLowerInvariant())))
	{
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.ColorVariableElement[iLength];
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.ColorVariableElement(GlobalContext);;
		}
	}
	else if ((stTypeName.ToLowerInvariant().Equals("VisuFbAlarmTableColumn".ToLowerInvariant())))
	{
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmTableHeaderColumn[iLength];
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmTableHeaderColumn(GlobalContext);;
		}
	}
	else if ((stTypeName.ToLowerInvariant().Equals("VisuFbAlarmBannerColumn".ToLowerInvariant())))
	{
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmListItem[iLength];
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmListItem(GlobalContext);;
		}
	}
	else if ((stTypeName.ToLowerInvariant().Equals("VisuFbCamDisplayer".ToLowerInvariant())))
	{
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.CamDisplayerElement[iLength];
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer.CamDisplayerElement(GlobalContext);;
		}
	}
	else if ((stTypeName.ToLowerInvariant().Equals("VisuFb3DPathViewElement".ToLowerInvariant())))
	{
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.PathElement3D[iLength];
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.PathElement3D(GlobalContext);;
		}
	}
	else if ((stTypeName.ToLowerInvariant().Equals("VisuStructTime".ToLowerInvariant())))
	{
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.TimeStruct[iLength];
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.TimeStruct(GlobalContext);;
		}
	}
	else if ((stTypeName.ToLowerInvariant().Equals("VisuFbRuler".ToLowerInvariant())))
	{
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotGraph[iLength];
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotGraph(GlobalContext);;
		}
	}
	else if ((stTypeName.ToLowerInvariant().Equals("VisuFbLabelSimple".ToLowerInvariant())))
	{
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.ColoredText[iLength];
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.ColoredText(GlobalContext);;
		}
	}
	else if ((stTypeName.ToLowerInvariant().Equals("VisuFbAnalyzeParameter".ToLowerInvariant())))
	{
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableElement2[iLength];
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableElement2(GlobalContext);;
		}
	}
	else if ((stTypeName.ToLowerInvariant().Equals("VisuFbAnalyzeTimeVar".ToLowerInvariant())))
	{
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.AnalyzeTimeVar[iLength];
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.AnalyzeTimeVar(GlobalContext);;
		}
	}
	else if ((stTypeName.ToLowerInvariant().Equals("__IecString".ToLowerInvariant())))
	{
		// __IecString is the last local name, and any name not matched by this point falls through
		// to the extensions.
		newArray = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[iLength];
		for (int iCreatePtrClass = 0; iCreatePtrClass < iLength; iCreatePtrClass++)
		{
			newArray[iCreatePtrClass] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(GlobalContext);;
		}
	}
			// The fallback runs only when no local name matched and at least one extension is
			// registered. A local match returns without consulting any extension, even when it is
			// an empty array for iLength 0.
			if ((_extensionInstances != null) && (null == newArray))
			{
				// Hashtable enumeration order follows hashing, not registration order. When two
				// extensions know the same name, the order of the AddExtensionInstance calls does
				// not decide which one answers.
				foreach (PELTELOR.ElreVia.ConvertedIECCode.IGeneratedAssemblyObjectFactory oneExtension in _extensionInstances.Values)
				{
					// stTypeName and iLength are passed on unchanged, so each extension applies
					// its own case handling.
					newArray = oneExtension.CreateArray(stTypeName, iLength, GlobalContext);
					
					// The first non-null array ends the search. If every extension returns null,
					// newArray is still null after the loop.
					if (newArray != null)
						return newArray;
				}
			}
		// null here means neither this factory nor any registered extension knows the name. The
		// method reports that as a null result, not as an exception.
		return newArray;
}



/// <summary>CreateInstance.</summary>
public PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider CreateInstance(string stTypeName, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
		// As in CreateArray, null stands for a miss and triggers the extension fallback.
		PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider newInstance = null;
// The name is lowered once with the invariant culture and then compared to lowercase literals, so
// "VisuStructFont" becomes "visustructfont" and matches. A null name throws NullReferenceException
// here.
string     typeName = stTypeName.ToLowerInvariant();

			if (typeName.Equals("visufbanalyzetextvarsconverted"))
	{
		newInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
	}
	else if (typeName.Equals("visustructfont"))
	{
		newInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
	}
	else if (typeName.Equals("visustructpoint"))
	{
		newInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
	}
	else if (typeName.Equals("visustructtab"))
	{
		newInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.TextImageItem(GlobalContext);
	}
	else if (typeName.Equals("visustructcolorarea"))
	{
		newInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterSegment(GlobalContext);
	}
	else if (typeName.Equals("visufbanalyzearrayvarconverted"))
	{
		// visufbanalyzearrayvarconverted is recognised only for single instances; CreateArray has
		// no branch for it.
		newInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineValueSource(GlobalContext);
	}
	else if (typeName.Equals("visufbanalyzeboolvar"))
	{
		newInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
	}
	else if (typeName.Equals("visufbtablecolumnsimple"))
	{
		newInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.TableColumnControl(GlobalContext);
	}
	else if (typeName.Equals("visufbradiobuttonentry"))
	{
		newInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.RadioButtonEntry(GlobalContext);
	}
	else if (typeName.Equals("visufbtablecolumnsimplecomboboxarray"))
	{
		newInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.TableColumn(GlobalContext);
	}
	else if (typeName.Equals("visufbanalyzestringvar"))
	{
		newInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
	}
	else if (typeName.Equals("visufbelemruntimetrace"))
	{
		// Two trace names map to different classes: "visufbelemruntimetrace" creates TraceElement
		// and "visufbelemtrend" creates TrendElement.
		newInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceElement(GlobalContext);
	}
	else if (typeName.Equals("visufbelemtrend"))
	{
		newInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TrendElement(GlobalContext);
	}
	else if (typeName.Equals("visustructmethodcall"))
	{
		newInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.MethodCallStruct(GlobalContext);
	}
	else if (typeName.Equals("visufbanalyzecolumncolorvar"))
	{
		newInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.ColorVariableElement(GlobalContext);
	}
	else if (typeName.Equals("visufbactivealarmsdatablock"))
	{
		// The active-alarm and alarm-storage names select two different classes, AlarmDataBlock
		// and AlarmDataBlock2.
		newInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmDataBlock(GlobalContext);
	}
	else if (typeName.Equals("visufbalarmstoragedatablock"))
	{
		newInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmDataBlock2(GlobalContext);
	}
	else if (typeName.Equals("visufbalarmtablecolumn"))
	{
		newInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmTableHeaderColumn(GlobalContext);
	}
	else if (typeName.Equals("visufbalarmbannercolumn"))
	{
		newInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmListItem(GlobalContext);
	}
	else if (typeName.Equals("visustructtime"))
	{
		newInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.TimeStruct(GlobalContext);
	}
	else if (typeName.Equals("visufbanalyzeparameter"))
	{
		newInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableElement2(GlobalContext);
	}
	else if (typeName.Equals("visufbanalyzetimevar"))
	{
		newInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.AnalyzeTimeVar(GlobalContext);
	}
			// The fallback follows the same rule as in CreateArray: extensions are asked only
			// after a local miss, and only when at least one is registered.
			if ((_extensionInstances != null) && (null == newInstance))
			{
				foreach (PELTELOR.ElreVia.ConvertedIECCode.IGeneratedAssemblyObjectFactory oneExtension in _extensionInstances.Values)
				{
					// The original stTypeName is forwarded, not the lowered copy, so each
					// extension decides for itself how case is treated.
					newInstance = oneExtension.CreateInstance(stTypeName, GlobalContext);
					
					// The first extension that returns non-null wins, in Hashtable enumeration
					// order.
					if (newInstance != null)
						return newInstance;
				}
			}
		return newInstance;
}



/// <summary>CreateComplexInput.</summary>
public PELTELOR.ElreVia.VisuGenerated.IComplexInputGenericAccess CreateComplexInput(string stTypeName, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
		// Complex inputs have their own short list of names and their own fallback, which goes
		// through CreateComplexInput on the extensions.
		PELTELOR.ElreVia.VisuGenerated.IComplexInputGenericAccess newInstance = null;
string     typeName = stTypeName.ToLowerInvariant();

			// Only two input names are known locally, and each maps to a different class.
			// Supporting another name here means adding another branch.
			if (typeName.Equals("visu_tapinput"))
	{
		newInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.ToggleVariableInput(GlobalContext);
	}
	else if (typeName.Equals("visu_toggleinput"))
	{
		newInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.ToggleInputVariable(GlobalContext);
	}
			if ((_extensionInstances != null) && (null == newInstance))
			{
				// The loop variable is declared as IVisuGeneratedAssemblyObjectFactory, so foreach
				// casts each stored value to that interface. Every extension this loop reaches
				// must implement it, or the cast throws InvalidCastException.
				foreach (PELTELOR.ElreVia.VisuGenerated. IVisuGeneratedAssemblyObjectFactory oneExtension in _extensionInstances.Values)
				{
					newInstance = oneExtension.CreateComplexInput(stTypeName, GlobalContext);
					
					// The first non-null input ends the search; otherwise the method returns null
					// after the loop.
					if (newInstance != null)
						return newInstance;
				}
			}
		return newInstance;
}
	
		#region state
		#endregion state
		
				#region extensions
			/// <summary>
			/// Maps extension names to their factories. It stays null until the first
			/// AddExtensionInstance call and is read by all three name-based lookups as their
			/// fallback.
			/// </summary>
			private System.Collections.Hashtable _extensionInstances = null;
			#endregion extentsions
	}

}
