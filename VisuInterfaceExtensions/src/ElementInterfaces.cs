// Interfaces between the visualisation host and the generated element code. The generated classes
// implement them; members are declared where a caller in the build calls them.
namespace PELTELOR.ElreVia.VisuInterfaceExtensions
{
    public interface IVisuFbAnalyzeTwoDimensionalArray { }
    public interface IVisuStructTwoDimensionalArrayElementCallParam { }
}
namespace PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable
{
    public interface IAlarmDataBlock { }
    public interface IAlarmDataBlock2
    {
        /// <summary>
        /// IsValidIndex takes the same row and firstVisibleRow pair as GetAlarmMetaObjectStub in
        /// both base versions. IAlarmDataBlock2 derives from neither IAlarmDataBlock nor a base
        /// interface, so code holding one of those reaches it only through a type test or cast.
        /// Like every method in these interfaces, it takes the IGlobalContext as its last
        /// parameter.
        /// </summary>
        bool IsValidIndex(short row, short firstVisibleRow, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    /// <summary>
    /// First version of the alarm data block view. Rows are short, so row numbers stop at 32767.
    /// The stub comes back as IAlarmMetaObjectStub, whose GetID yields a string.
    /// </summary>
    public interface IAlarmDataBlockBase
    {
        /// <summary>
        /// HasAlarms and GetCountRows have the same signatures as in IAlarmDataBlockBase2, so a
        /// class implementing both interfaces can serve each pair with one public method.
        /// </summary>
        bool HasAlarms(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        short GetCountRows(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        /// <summary>
        /// A row is located by two values, row and firstVisibleRow. This method differs from
        /// IAlarmDataBlockBase2's only in its return type, and C# cannot overload on return type
        /// alone, so a class implementing both must implement at least one of them explicitly.
        /// </summary>
        IAlarmMetaObjectStub GetAlarmMetaObjectStub(short row, short firstVisibleRow, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    /// <summary>
    /// Does not derive from IAlarmDataBlockBase. It repeats HasAlarms and GetCountRows and returns
    /// IAlarmMetaObjectStub3, which holds in one interface what IAlarmMetaObjectStub and
    /// IAlarmMetaObjectStub2 split between them.
    /// </summary>
    public interface IAlarmDataBlockBase2
    {
        bool HasAlarms(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        short GetCountRows(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        IAlarmMetaObjectStub3 GetAlarmMetaObjectStub(short row, short firstVisibleRow, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    /// <summary>
    /// First stub version. GetID returns a string here but a long in IAlarmMetaObjectStub3, so code
    /// moving between versions has to convert the identifier. A class implementing both versions
    /// needs an explicit implementation of one GetID.
    /// </summary>
    public interface IAlarmMetaObjectStub
    {
        string GetAlarmGroup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        string GetID(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        short GetState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        long GetChecksum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        /// <summary>
        /// SetAcknowledge is the only member of this stub that writes; each of the others reads.
        /// </summary>
        void SetAcknowledge(bool acknowledge, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        /// <summary>
        /// The current value comes as an ITypedValue, so its boxed object and its long type code
        /// travel together.
        /// </summary>
        ITypedValue GetCurrentValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    /// <summary>
    /// Four timestamps, each a long. This interface derives from nothing, so an
    /// IAlarmMetaObjectStub reference reaches them only by a type test, and that test succeeds only
    /// where the object implements both interfaces.
    /// </summary>
    public interface IAlarmMetaObjectStub2
    {
        long GetTimestampActive(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        long GetTimestampInactive(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        long GetTimestampAcknowledge(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        long GetTimestampLast(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    /// <summary>
    /// Combines IAlarmMetaObjectStub's members (with GetID changed to long),
    /// IAlarmMetaObjectStub2's four timestamps and two fixed latch-variable getters. Further latch
    /// variables by index are declared separately in
    /// IAlarmMetaObjectStubSupportsAdditionalLatchVariables.
    /// </summary>
    public interface IAlarmMetaObjectStub3
    {
        string GetAlarmGroup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        long GetID(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        short GetState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        long GetChecksum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        void SetAcknowledge(bool acknowledge, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        ITypedValue GetCurrentValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        long GetTimestampActive(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        long GetTimestampInactive(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        long GetTimestampAcknowledge(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        long GetTimestampLast(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        ITypedValue GetLatchVar1Value(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        ITypedValue GetLatchVar2Value(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    /// <summary>
    /// Separate from every stub version, so a stub reference reaches it only through a type test.
    /// </summary>
    public interface IAlarmMetaObjectStubSupportsAdditionalLatchVariables
    {
        /// <summary>
        /// The latch variable is chosen by a short index here, whereas GetLatchVar1Value and
        /// GetLatchVar2Value are fixed methods. Each result is an ITypedValue.
        /// </summary>
        ITypedValue GetLatchVarValue(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    public interface IAlarmMetaObjectStubSupportsMultiline
    {
        /// <summary>
        /// The row span is a short. The interface derives from nothing, so code holding any stub
        /// version reaches __setRowSpan and __getRowSpan only through a type test.
        /// </summary>
        void __setRowSpan(short rowSpan, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        /// <summary>The row span that the table stored with __setRowSpan (Visuelemsalarm.wvm reads it back).</summary>
        short __getRowSpan(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    public interface IAlarmReader3 { }
    /// <summary>
    /// Scrolling state of an alarm table: the first visible row and two visible-row counts, all
    /// short. __setFirstVisibleRow returns bool rather than void, so each call reports an outcome
    /// to its caller.
    /// </summary>
    public interface IAlarmScrollingHelper
    {
        short __getFirstVisibleRow(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        bool __setFirstVisibleRow(short row, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        short __getCountVisibleRows(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        /// <summary>
        /// Has the same signature as __getCountVisibleRows, but nothing here ties the two values
        /// together, so one should not stand in for the other.
        /// </summary>
        short __getCountVisibleRowsForChecksum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    /// <summary>
    /// The only scrolling extension that derives from its base, so an IAlarmScrollingHelper3
    /// reference reaches the four base members directly. __getFirstVisibleRow2 returns an int and
    /// can report a first row above short's 32767, while __setFirstVisibleRow still takes a short.
    /// </summary>
    public interface IAlarmScrollingHelper3 : IAlarmScrollingHelper
    {
        int __getFirstVisibleRow2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    public interface IAlarmStub { }
    public interface IGeneratedAlarmTableAssemblyObjectFactory2 { }
    /// <summary>
    /// A value paired with a long type code. GetType here takes an IGlobalContext, so on an
    /// implementing class it overloads object.GetType() and does not replace it. GetType() with no
    /// argument still returns the System.Type; only GetType(context) yields the long code.
    /// </summary>
    public interface ITypedValue
    {
        /// <summary>
        /// The value is returned as object, so value types arrive boxed and the caller unboxes or
        /// converts them.
        /// </summary>
        object GetValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        long GetType(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    public interface IVisuStructAlarmDisplayOptions { }
    public interface IVisuStructAlarmElementCallError { }
    public interface IVisuStructAlarmTableElementCallParam2 { }
    public interface IVisuStructAlarmTableElementCallParam3 { }
    public interface IVisuStructAlarmTableElementCallParam4 { }
    public interface IVisuStructAlarmTableElementCallParam5 { }
    public interface IVisuStructAlarmTableElementCallParam6 { }
}
namespace PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot
{
    /// <summary>
    /// Sets ranges across the given axes and diagrams in one call. Both arrive as the custom
    /// enumerables declared below rather than as lists.
    /// </summary>
    public interface IAxisScaler
    {
        void SetAxisRanges(IPlotAxisEnumerable axes, IPlotDiagramEnumerable diagrams, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IAxisScaler2 { }
    /// <summary>
    /// First formatter version: it turns a float value, with its axis range, into text as char[],
    /// and valid is passed as a BoolWrapper instead of a bool.
    /// </summary>
    public interface IAxisValueFormatter
    {
        char[] TValueToStr(float value, float range, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper valid, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Does not derive from IAxisValueFormatter. TValueToStr2 widens value and range to double and
    /// adds an int format. SetTickMarkDistances takes major and minor as short and returns a short.
    /// </summary>
    public interface IAxisValueFormatter2
    {
        short SetTickMarkDistances(short major, short minor, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        char[] TValueToStr2(double value, double range, int format, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper valid, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Colour is a long, read and written. IPen declares SetColor and GetColor with the same
    /// signatures, so a class implementing both IBrush and IPen can satisfy both with one pair of
    /// methods.
    /// </summary>
    public interface IBrush
    {
        void SetColor(long color, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long GetColor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// BeginDrawing takes an int rectangle (x, y, width, height) and returns an IDrawContext.
    /// IPlot.Initialize and IPlotAxis.Initialize2 each receive an IDisplayDriver.
    /// </summary>
    public interface IDisplayDriver
    {
        IDrawContext BeginDrawing(int x, int y, int width, int height, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Base drawing surface. The polygon methods take their points as an array plus a separate
    /// short pointCount. Clip and unclip rectangles are VisuGenerated.IVisuStructSimpleRectangle,
    /// while FillRect takes FPlot.IVisuStructRect, so the two rectangle types are not
    /// interchangeable.
    /// </summary>
    public interface IDrawContext
    {
        void DrawLine(IPen pen, IVisuStructVector start, IVisuStructVector end, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void FillPolygon(IBrush brush, IVisuStructVector[] points, short pointCount, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void DrawText(string text, IVisuStructVector position, IFont font, IBrush brush, short horizontalFlags, short verticalFlags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void AddClipRect(PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle rect, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void AddUnclipRect(PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle rect, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// Clear takes a long colour, the same type that IBrush and IPen use.
        /// </summary>
        void Clear(long color, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void DrawPolygon(IPen pen, IVisuStructVector[] points, short pointCount, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void FillRect(IBrush brush, IVisuStructRect rect, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// IDrawContext2 through IDrawContext5 derive from nothing, not even IDrawContext. Code holding
    /// an IDrawContext therefore reaches their methods only by a type test, and the drawing class
    /// has to name each version it implements. DrawText2 takes the text as char[] plus a wide flag
    /// instead of a string.
    /// </summary>
    public interface IDrawContext2
    {
        void DrawText2(char[] text, bool wide, IVisuStructVector position, IFont font, IBrush brush, short horizontalFlags, short verticalFlags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// DrawText3 takes DrawText2's parameters plus a short lineCount.
    /// </summary>
    public interface IDrawContext3
    {
        void DrawText3(char[] text, bool wide, IVisuStructVector position, IFont font, IBrush brush, short horizontalFlags, short verticalFlags, short lineCount, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// DrawLine2 and DrawPolygon2 add a short lineWidth. DrawText4 adds rotate to DrawText3's
    /// parameters, and IsTextRotationSupported sits in the same interface, so a caller can ask
    /// before passing rotate as true.
    /// </summary>
    public interface IDrawContext4
    {
        void DrawLine2(IPen pen, IVisuStructVector start, IVisuStructVector end, short lineWidth, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void DrawPolygon2(IPen pen, IVisuStructVector[] points, short pointCount, short lineWidth, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void DrawText4(char[] text, bool wide, IVisuStructVector position, IFont font, IBrush brush, short horizontalFlags, short verticalFlags, short lineCount, bool rotate, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool IsTextRotationSupported(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IDrawContext5
    {
        /// <summary>A circle around (centerX, centerY); the plot's markers are drawn with it.</summary>
        void DrawCircle(short centerX, short centerY, short radius, long color, short lineWidth, short lineStyle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// lineWidth and lineStyle are long here but short in DrawCircle. Passing DrawCircle's
        /// values into this method widens them implicitly; going the other way needs an explicit
        /// cast. version and clipToBounds come with each call.
        /// </summary>
        void FillPolygon2(short fillMode, IBrush brush, long lineWidth, long lineStyle, IVisuStructGradientColor gradient, IVisuStructVector[] points, short pointCount, short version, bool clipToBounds, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Initialize binds the cursor to an axis with an int index. Draw takes a drawing context, a
    /// pen and a short size. SetSelected has no matching getter.
    /// </summary>
    public interface IFCursor
    {
        void Draw(IDrawContext drawContext, IPen pen, short size, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void Initialize(int index, IPlotAxis axis, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void SetSelected(bool selected, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Read-only font description: flags as long, name as string, size as float. No setters are
    /// declared.
    /// </summary>
    public interface IFont
    {
        long GetFlags(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        string GetName(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        float GetSize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Pen state: colour (long) and dashing (short), each with a setter and a getter, plus the
    /// brush behind the pen through GetBrush.
    /// </summary>
    public interface IPen
    {
        /// <summary>Takes the colour, width and dashing of a pen configuration.</summary>
        void ApplyConfig(IVisuStructPenConfig config, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void SetColor(long color, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long GetColor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void SetDashing(short dashing, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short GetDashing(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IBrush GetBrush(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// SetXRange, ComputeMinMaxY and GetErrorText repeat IPlotData's signatures exactly, so a class
    /// implementing both interfaces serves each pair with one method.
    /// </summary>
    public interface IPlot
    {
        /// <summary>
        /// Initialize takes the plot configuration and the display driver together.
        /// </summary>
        void Initialize(IVisuStructPlotConfig config, IDisplayDriver displayDriver, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void SetXRange(IVisuStructInterval range, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IVisuStructInterval ComputeMinMaxY(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// Draw takes the transform from the caller, so the plot does not have to store one to
        /// draw.
        /// </summary>
        void Draw(IDrawContext drawContext, IVisuStructCSTransform2D transform, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        string GetErrorText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// IPlot2, IPlot3 and IPlot4 derive from nothing, so an IPlot reference reaches IsVisible,
    /// GetYAxis and Draw2 only through a type test.
    /// </summary>
    public interface IPlot2
    {
        bool IsVisible(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IPlot3
    {
        /// <summary>
        /// Returns the Trace namespace's IAdditionalYAxis, the same type that
        /// ITraceMgrVariable4.GetYAxis returns.
        /// </summary>
        PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxis GetYAxis(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IPlot4
    {
        /// <summary>
        /// Draw2 takes Draw's parameters plus an IPlotAxis.
        /// </summary>
        void Draw2(IDrawContext drawContext, IVisuStructCSTransform2D transform, IPlotAxis axis, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// An axis whose values are float here; IPlotAxis3 adds long counterparts. GlobalToAxis goes
    /// from a point to a float and AxisToGlobal from a float to a point. DrawTickMarksAndGrid
    /// receives the diagrams as an enumerable.
    /// </summary>
    public interface IPlotAxis
    {
        IVisuStructPlotAxisConfig GetConfig(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short GetAxisType(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IVisuStructVector GetPos(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        float GetMinVal(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IFont GetFont(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// Initialize2 takes the axis configuration with the display driver, while SetConfig later
        /// takes the configuration alone.
        /// </summary>
        void Initialize2(IVisuStructPlotAxisConfig config, IDisplayDriver displayDriver, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void SetConfig(IVisuStructPlotAxisConfig config, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void SetPos(IVisuStructVector position, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void SetLength(float length, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        float GetLength(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IVisuStructVector GetDelta(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IVisuStructVector GetOrigin(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void SetRange(IVisuStructInterval range, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        float GetRange(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void SetUseTickMarkFixedDistance(bool useFixedDistance, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        float GlobalToAxis(IVisuStructVector point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IVisuStructVector AxisToGlobal(float value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void DrawAxis(IDrawContext drawContext, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void DrawTickMarksAndGrid(IDrawContext drawContext, IPlotDiagramEnumerable diagrams, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void DrawDescription(IDrawContext drawContext, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Pens for the major and minor tick marks and their grid lines, the label brush, and label
    /// measuring. MeasureAxisLabels takes a VisuGenerated.IStringApproxMeasurer, a caller-supplied
    /// short[] labelSizes and a float spacing, and returns a short.
    /// </summary>
    public interface IPlotAxis2
    {
        IBrush GetLabelBrush(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IPen GetMajorTickMarkPen(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IPen GetMajorTickMarkGridPen(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IPen GetMinorTickMarkPen(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IPen GetMinorTickMarkGridPen(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short MeasureAxisLabels(PELTELOR.ElreVia.VisuGenerated.IStringApproxMeasurer measurer, short[] labelSizes, float spacing, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Long counterparts of GetMinVal, SetRange, GetRange and GlobalToAxis, with
    /// IVisuStructLintInterval in place of IVisuStructInterval. GetMinVal2 and GetRange2 match
    /// IPlotAxisConfigurationProvider's signatures, so one method can serve both interfaces.
    /// </summary>
    public interface IPlotAxis3
    {
        long GetMinVal2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void SetRange2(IVisuStructLintInterval range, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long GetRange2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long GlobalToAxis2(IVisuStructVector point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// A read-only source of axis settings. GetPos, GetDelta and GetLength match IPlotAxis's
    /// signatures. It declares GetMaxVal2, which no IPlotAxis version has, and it has no float
    /// minimum or range.
    /// </summary>
    public interface IPlotAxisConfigurationProvider
    {
        IVisuStructPlotAxisConfig GetConfiguration(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IVisuStructVector GetPos(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IVisuStructVector GetDelta(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        float GetLength(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long GetMinVal2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long GetMaxVal2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long GetRange2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool IsTickMarkFixedDistance(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// These enumerables and enumerators follow neither the System.Collections interfaces nor the
    /// foreach pattern: GetEnumerator and MoveNext take a context, and elements come from
    /// GetCurrent rather than a Current property. Callers therefore loop with explicit MoveNext and
    /// GetCurrent calls.
    /// </summary>
    public interface IPlotAxisEnumerable
    {
        IPlotAxisEnumerator GetEnumerator(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IPlotAxisEnumerator
    {
        void Reset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool MoveNext(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IPlotAxis GetCurrent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Background drawing with a main colour and an alternate colour, both long.
    /// </summary>
    public interface IPlotAxisHasBackground
    {
        void SetDrawBackground(bool drawBackground, long backgroundColor, long alternateColor, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Plots attached directly to an axis. AddPlot here takes no plot configuration, unlike
    /// IPlotDiagram.AddPlot. RemoveAllPlots is the only removal declared.
    /// </summary>
    public interface IPlotAxisHasPlotData
    {
        void AddPlot(IPlot plot, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void RemoveAllPlots(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IPlotEnumerator GetPlotEnumerator(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Data points with REAL coordinates. The count and the indexes are int, while axis and
    /// alarm-row indexes elsewhere are short.
    /// </summary>
    public interface IPlotData
    {
        /// <summary>The data point at index (x and y as REAL).</summary>
        IVisuStructVector GetDataPoint(int index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        int GetCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void SetXRange(IVisuStructInterval range, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IVisuStructInterval ComputeMinMaxY(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        string GetErrorText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Does not derive from IPlotData. GetDataPointX and GetDataPointY return the LINT x and the
    /// REAL y separately, so a caller can read one coordinate without building a vector.
    /// </summary>
    public interface IPlotData2
    {
        /// <summary>The data point at index with a LINT x value.</summary>
        IVisuStructLINT_REAL_Vector GetDataPoint2(int index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long GetDataPointX(int index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        float GetDataPointY(int index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// A diagram: its rectangle (minimum corner and size as vectors), its X and Y axes, its plots,
    /// the drawing of background and plots, and a selected flag with getter and setter.
    /// </summary>
    public interface IPlotDiagram
    {
        IVisuStructVector GetMinCorner(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IVisuStructVector GetSize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IVisuStructPlotDiagramConfig GetConfig(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void SetConfig(IVisuStructPlotDiagramConfig config, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IPlotAxis GetAxisX(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IPlotAxis GetAxisY(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// AddPlot carries the plot's configuration. RemoveAllPlots is the only removal declared;
        /// no single plot can be removed.
        /// </summary>
        void AddPlot(IPlot plot, IVisuStructPlotConfig config, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void RemoveAllPlots(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IPlotEnumerable GetPlots(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void DrawBackground(IDrawContext drawContext, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void DrawPlots(IDrawContext drawContext, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool IsSelected(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void SetSelected(bool selected, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Only the X axis can be replaced; no diagram version declares a SetAxisY.
    /// </summary>
    public interface IPlotDiagram2
    {
        void SetAxisX(IPlotAxis axis, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Y axes beyond GetAxisY are enumerated as IPlotAxis objects through IPlotAxisEnumerator and
    /// drawn with DrawAdditionalYAxes. SetAdditionalYAxisObserver takes a single observer, not a
    /// list.
    /// </summary>
    public interface IPlotDiagram3
    {
        bool HasAdditionalYAxes(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IPlotAxisEnumerator GetAdditionalYAxes(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void SetAdditionalYAxisObserver(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxisObserver observer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void DrawAdditionalYAxes(IDrawContext drawContext, IPlotDiagramEnumerable diagrams, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// Takes the caller's labelSizes and axisWidths arrays, with axisCount and maxWidth, and
        /// returns a short.
        /// </summary>
        short MeasureAdditionalYAxesLabels(PELTELOR.ElreVia.VisuGenerated.IStringApproxMeasurer measurer, short[] labelSizes, float spacing, short[] axisWidths, short axisCount, short maxWidth, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IPlotDiagramEnumerable
    {
        IPlotDiagramEnumerator GetEnumerator(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IPlotDiagramEnumerator
    {
        bool MoveNext(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IPlotDiagram GetCurrent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void Reset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IPlotEnumerable
    {
        IPlotEnumerator GetEnumerator(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IPlotEnumerator
    {
        void Reset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool MoveNext(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IPlot GetCurrent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface ITrendTimeAxisValueFormatter { }
    public interface ITrendTimeAxisValueFormatter2 { }
    /// <summary>
    /// UDINT values are enumerated here. GetCurrent returns a long, which holds the whole unsigned
    /// 32-bit UDINT range.
    /// </summary>
    public interface IUDINTEnumerable
    {
        IUDINTEnumerator GetEnumerator(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IUDINTEnumerator
    {
        void Reset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool MoveNext(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long GetCurrent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// ScaleAxes takes only the context. IVisuFbFPlot2 to IVisuFbFPlot4 declare no members.
    /// </summary>
    public interface IVisuFbFPlot
    {
        void ScaleAxes(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IVisuFbFPlot2 { }
    public interface IVisuFbFPlot3 { }
    public interface IVisuFbFPlot4 { }
    public interface IVisuStructCSTransform2D { }
    /// <summary>
    /// Does not derive from IVisuStructCSTransform2D. ApplyToPoint maps one point of an IPlotData,
    /// chosen by int index, and ApplyToPoint2 maps a given LINT/REAL vector; both yield an
    /// IVisuStructVector.
    /// </summary>
    public interface IVisuStructCSTransform2D2
    {
        IVisuStructVector ApplyToPoint(IPlotData data, int index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IVisuStructVector ApplyToPoint2(IVisuStructLINT_REAL_Vector point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IVisuStructCSTransform2D3
    {
        /// <summary>
        /// The Y axis origin, as a short.
        /// </summary>
        short GetOriginAxisY(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// The structures from here on declare no members, so they only type references and nothing is
    /// called through them without a cast.
    /// </summary>
    public interface IVisuStructGradientColor { }
    public interface IVisuStructInterval { }
    public interface IVisuStructLINT_REAL_Vector { }
    public interface IVisuStructLintInterval { }
    public interface IVisuStructPenConfig { }
    public interface IVisuStructPlotAxisConfig { }
    public interface IVisuStructPlotConfig { }
    public interface IVisuStructPlotDiagramConfig { }
    public interface IVisuStructRect { }
    public interface IVisuStructVector { }
}
namespace PELTELOR.ElreVia.VisuInterfaceExtensions.Trace
{
    public interface IVisuStructElementCallError { }
    /// <summary>
    /// The single member that the holders of IPlot3 and ITraceMgrVariable4 results can call on an
    /// additional Y axis.
    /// </summary>
    public interface IAdditionalYAxis
    {
        bool HasVisibleVariables(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// BeforePositionCalculation takes the axis count, XPositionCalculated an axis index with its x
    /// position, and DefaultYAxisXPositionCalculated the default Y axis's position. All are short.
    /// </summary>
    public interface IAdditionalYAxisObserver
    {
        void BeforePositionCalculation(short axisCount, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void XPositionCalculated(short axisIndex, short xPosition, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void DefaultYAxisXPositionCalculated(short xPosition, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IAxisScalerSupportsMultipleYAxes { }
    /// <summary>
    /// Axis limits as float, each with a setter, plus SetRange with a single float, a short mode
    /// and a fixed-spacing flag.
    /// </summary>
    public interface IAxisSettings
    {
        float GetMinVal(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        float GetMaxVal(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void SetMinVal(float value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void SetMaxVal(float value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        float GetRange(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void SetRange(float range, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short GetMode(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool IsTickMarkFixedSpacing(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IAxisSettings3 { }
    /// <summary>
    /// Does not derive from IAxisSettings. It gives long limits, read only, with no setters.
    /// </summary>
    public interface IAxisSettings4
    {
        long GetMinVal2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long GetMaxVal2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Decides, for a long error code, whether that error is shown. IErrorContainer2.GetErrorCount2
    /// takes such a checker.
    /// </summary>
    public interface IErrorChecker
    {
        bool IsErrorToVisualize(long errorCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Errors are read as strings through a first/next pair. GetNextError takes no position
    /// argument, so the reading position is not held by the caller.
    /// </summary>
    public interface IErrorContainer
    {
        short GetErrorCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        string GetFirstError(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        string GetNextError(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IErrorContainer2
    {
        /// <summary>
        /// GetErrorCount2 differs from GetErrorCount by the IErrorChecker it receives.
        /// </summary>
        short GetErrorCount2(IErrorChecker checker, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IGeneratedTraceAssemblyObjectFactory3 { }
    public interface IGeneratedTraceAssemblyObjectFactory4 { }
    public interface ILintVector { }
    /// <summary>
    /// REAL values addressed by long index. AddReal and SetReal both return a long.
    /// </summary>
    public interface IRealVector
    {
        void Clear(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        long AddReal(float fValue, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        long SetReal(long lIndex, float fValue, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    /// <summary>
    /// A vector of IRealVector objects. SetReal takes the vector index lVector, then the index
    /// lIndex inside it, both long, and returns nothing, unlike IRealVector.SetReal.
    /// </summary>
    public interface IRealVector2Dim
    {
        void AddRealVector(IRealVector vector, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        void SetReal(long lVector, long lIndex, float fValue, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    /// <summary>
    /// Clear here has the same signature as IRealVector.Clear and ISubDivisionConfigVector.Clear.
    /// </summary>
    public interface IStringVector
    {
        void Clear(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        void AddString(string stValue, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    public interface ISubDivisionConfigVector
    {
        void Clear(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        void AddSubDivisionConfig(IVisu_FbSubDivisionConfig config, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    /// <summary>
    /// Only the label font name can be changed after creation; the other settings are passed to
    /// CreateIVisu_FbSubDivisionConfig.
    /// </summary>
    public interface IVisu_FbSubDivisionConfig
    {
        void SetLabelFontName(string stFontName, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    /// <summary>Creates the trace library's blocks and structures.</summary>
    public interface IGeneratedTraceAssemblyObjectFactory
    {
        /// <summary>
        /// The factory's products feed its later calls. Pens from CreateIVisuStructElementPen go to
        /// CreateIVisu_FbSubDivisionConfig and CreateIVisu_FbGraphTypeConfig. Vectors from
        /// CreateIRealVector, CreateISubDivisionConfigVector and CreateIStringVector go to
        /// CreateIVisu_FbAxisSystemConfig, whose result CreateIVisu_FbAxisSystem takes.
        /// </summary>
        ISubDivisionConfigVector CreateISubDivisionConfigVector(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        IStringVector CreateIStringVector(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        IRealVector CreateIRealVector(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        /// <summary>
        /// Combines the VisuGenerated colour and look structures with a short width into the trace
        /// pen type.
        /// </summary>
        IVisuStructElementPen CreateIVisuStructElementPen(short sWidth, PELTELOR.ElreVia.VisuGenerated.IVisuStructColors colors, PELTELOR.ElreVia.VisuGenerated.IVisuStructElementLook look, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        IVisu_FbSubDivisionConfig CreateIVisu_FbSubDivisionConfig(PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint direction, IVisuStructElementPen pen, short sSize, float fDivision, float fDistance, short sLabelAlignmentType, short sTypeOfLabel, PELTELOR.ElreVia.VisuGenerated.IVisuStructFont labelFont, PELTELOR.ElreVia.VisuGenerated.IVisuStructColors labelTextColor, PELTELOR.ElreVia.VisuGenerated.IVisuStructTextProperties labelFormat, bool bGrid, IVisuStructElementPen gridPen, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        IVisu_FbAxisSystemConfig CreateIVisu_FbAxisSystemConfig(IRealVector frontiersX, IRealVector frontiersY, PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint positionDescription, PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint directionDescription, ISubDivisionConfigVector subDivisionsX, ISubDivisionConfigVector subDivisionsY, short sForceFrontiers, PELTELOR.ElreVia.VisuGenerated.IVisuStructElementLook look, short sPaintArrow, short sArrowSize, IStringVector descriptionsX, IStringVector descriptionsY, short sDescriptionXStyle, short sDescriptionYStyle, PELTELOR.ElreVia.VisuGenerated.IVisuStructFont styleX, PELTELOR.ElreVia.VisuGenerated.IVisuStructFont styleY, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        /// <summary>
        /// bX is passed together with the axis-system configuration.
        /// </summary>
        IVisu_FbAxisSystem CreateIVisu_FbAxisSystem(bool bX, IVisu_FbAxisSystemConfig config, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        IVisu_FbGraphTypeConfig CreateIVisu_FbGraphTypeConfig(short sType, string stTypeName, IVisuStructElementPen pen, short sLabeled, bool bActivateMaxWarning, bool bActivateMinWarning, float fMaximumWarning, float fMinimumWarning, IVisuStructElementPen penMaxMin, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        /// <summary>
        /// The line graph is created without arguments. IVisu_FbLineGraph.Initialize then takes an
        /// axis system, a graph configuration and a plot library, and IVisu_FbPlotLib.AddGraph
        /// takes the same axis system and configuration with the graph.
        /// </summary>
        IVisu_FbLineGraph CreateIVisu_FbLineGraph(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    /// <summary>
    /// Derives from IGeneratedTraceAssemblyObjectFactory, so it offers every creator above plus
    /// CreateIRealVector2Dim, whose result is the type IVisu_FbPlotLib2.FillData takes.
    /// </summary>
    public interface IGeneratedTraceAssemblyObjectFactory2 : IGeneratedTraceAssemblyObjectFactory
    {
        IRealVector2Dim CreateIRealVector2Dim(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    /// <summary>
    /// The packet flags come back as a long.
    /// </summary>
    public interface ITraceMgrPacket
    {
        long GetPacketFlags(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Colours are int here, while FPlot's IBrush and IPen use long, so passing one of these
    /// colours to IBrush.SetColor widens implicitly.
    /// </summary>
    public interface ITraceMgrVariable
    {
        short GetGraphType(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        int GetGraphColor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool IsActivateMinWarning(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool IsActivateMaxWarning(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        float GetMinWarningArea(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        float GetMaxWarningArea(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        int GetMinColor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        int GetMaxColor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// ITraceMgrVariable2 to ITraceMgrVariable8 derive from nothing, and
    /// ITraceMgrVariableEnumerator.GetCurrent returns ITraceMgrVariable, so each later member is
    /// reached from an enumerated variable only by a type test.
    /// </summary>
    public interface ITraceMgrVariable2
    {
        string GetVariableName(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface ITraceMgrVariable3
    {
        /// <summary>
        /// Same signature as IPlot2.IsVisible. The matching setter is in ITraceMgrVariable6.
        /// </summary>
        bool IsVisible(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>A trace variable's additional Y axis, to which the diagram attaches its plot.</summary>
    public interface ITraceMgrVariable4
    {
        IAdditionalYAxis GetYAxis(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface ITraceMgrVariableEnumerable { }
    /// <summary>
    /// Uses the same explicit Reset, MoveNext and GetCurrent loop as the FPlot enumerators.
    /// </summary>
    public interface ITraceMgrVariableEnumerator
    {
        void Reset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool MoveNext(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        ITraceMgrVariable GetCurrent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Line style and width are short here. DrawCircle takes these as short, while FillPolygon2
    /// takes them as long.
    /// </summary>
    public interface ITraceMgrVariable5
    {
        short GetLineStyle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short GetLineWidth(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface ITraceMgrVariable6
    {
        void SetVisibility(bool visible, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>A trace variable's curve: its type and its area filling (type, colour, alpha), as the trace's plot configuration reads them.</summary>
    public interface ITraceMgrVariable7
    {
        /// <summary>
        /// The filling colour is int and the alpha is short.
        /// </summary>
        short GetCurveType(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short GetCurveFillingType(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        int GetCurveFillingColor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short GetCurveFillingAlpha(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>A trace variable's gradient filling (read for filling type 2).</summary>
    public interface ITraceMgrVariable8
    {
        /// <summary>
        /// Returns the base IVisuStructTraceGradientColor, which declares no members. Its colours,
        /// centre and angle are read through IVisuStructTraceGradientColor2, which does not derive
        /// from it, so a type test is needed.
        /// </summary>
        IVisuStructTraceGradientColor GetCurveFillingGradient2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IVisuFbConfigurationHelper { }
    public interface IVisuFbConfigurationHelper2 { }
    public interface IVisuFbOnlineHelper { }
    public interface IVisuFbOnlineHelper2 { }
    public interface IVisuStructElementCallParamTrace2 { }
    public interface IVisuStructElementCallParamTrace3 { }
    public interface IVisuStructElementCallParamTrace4 { }
    public interface IVisuStructElementCallParamTrace5 { }
    public interface IVisuStructElementCallParamTrace6 { }
    public interface IVisuStructElementCallParamTrace7 { }
    public interface IVisuStructElementCallParamTrace8 { }
    public interface IVisuStructElementCallParamTrace9 { }
    public interface IVisuStructElementPen { }
    public interface IVisuStructTraceGradientColor { }
    /// <summary>
    /// Two int colours, each with a short transparency, plus angle, centre, gradient type, a
    /// two-colour flag and two brightness values.
    /// </summary>
    public interface IVisuStructTraceGradientColor2
    {
        int GetColor1(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short GetTranspColor1(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        int GetColor2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short GetTranspColor2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short GetAngle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short GetCenterX(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short GetCenterY(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short GetGradientType(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool GetUseTwoColors(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short GetBrightness(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        int GetColorBrightness(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// Each int index yields an FPlot.IVisuStructInterval.
    /// </summary>
    public interface IVisuTracePlotData
    {
        PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval GetTimeRange(int index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IVisuTracePlotData2 { }
    public interface IVisu_FbAxisSystem
    {
        /// <summary>
        /// EditProperties takes the configuration type that CreateIVisu_FbAxisSystemConfig returns.
        /// </summary>
        void EditProperties(IVisu_FbAxisSystemConfig config, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    public interface IVisu_FbAxisSystemConfig { }
    public interface IVisu_FbGraphTypeConfig { }
    public interface IVisu_FbLineGraph
    {
        void Initialize(IVisu_FbAxisSystem axisSystem, IVisu_FbGraphTypeConfig config, IVisu_FbPlotLib plotLib, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    /// <summary>The plot of a trace element: its look, axes and graphs.</summary>
    public interface IVisu_FbPlotLib
    {
        /// <summary>
        /// The __set members only write. IVisu_FbPlotLib declares no getters, so none of this state
        /// can be read back through it.
        /// </summary>
        void __setBindAllAxisX(bool bValue, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        void __setSelected(bool bValue, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        void __setBackColor(PELTELOR.ElreVia.VisuGenerated.IVisuStructColors colors, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        void __setBackColorOnSelection(PELTELOR.ElreVia.VisuGenerated.IVisuStructColors colors, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        void __setVisibleEx(bool bValue, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        void __setAppearanceName(string stValue, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        void __setInitialized(bool bValue, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        void __setOnline(bool bValue, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        /// <summary>
        /// An axis system is added by AddAxis. AddGraph takes an axis system again together with
        /// the graph and its configuration.
        /// </summary>
        void AddAxis(IVisu_FbAxisSystem axisSystem, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        void AddGraph(IVisu_FbAxisSystem axisSystem, IVisu_FbGraphTypeConfig config, IVisu_FbLineGraph graph, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    /// <summary>
    /// Derives from IVisu_FbPlotLib. FillData takes two IRealVector2Dim objects, the type that
    /// IGeneratedTraceAssemblyObjectFactory2 creates.
    /// </summary>
    public interface IVisu_FbPlotLib2 : IVisu_FbPlotLib
    {
        /// <summary>The values of graph nIndex: x (time stamps) and y, in vector 0 of each.</summary>
        void FillData(int nIndex, IRealVector2Dim xData, IRealVector2Dim yData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
}
namespace PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart
{
    public interface IGeneratedXYChartAssemblyObjectFactory { }
    /// <summary>
    /// Counts of axes and curves are short, and so is each per-index access to an axis's or curve's
    /// structure, working data, provider and locality flag.
    /// </summary>
    public interface IXYChartDataProvider
    {
        short GetNumberOfAxes(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        short GetNumberOfCurves(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        short GetUpdateType(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        IXYChartVisuStruct GetPntData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        IXYChartVisuStructAxis GetPntAxis(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        IXYChartVisuStructCurve GetPntCurve(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        IXYChartStructWorkingDataAxis GetPntWorkingDataAxis(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        IXYChartStructWorkingDataCurve GetPntWorkingDataCurve(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        IXYChartDataProviderCurve GetDataProviderCurve(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        /// <summary>
        /// Returns IXYChartGenericVariable, while IXYChartDataProviderAxis.GetVariableItf, with the
        /// same parameters, returns IXYChartGenericVariable2. A class implementing both needs an
        /// explicit implementation of one. IXYChartDataProviderCurve's GetVariableItf matches this
        /// one.
        /// </summary>
        IXYChartGenericVariable GetVariableItf(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        bool IsElementVarLocal(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        bool IsAxisVarLocal(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        bool IsCurveVarLocal(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        IXYChartFont GetAxisFontLabel(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        /// <summary>
        /// A level line and its font are addressed by two shorts, index and level.
        /// </summary>
        IXYChartVisuStructLevelLine GetLineLevelStruct(short index, short level, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        IXYChartFont GetLineLevelFont(short index, short level, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    /// <summary>The data provider's access to an axis's own provider (XYChartElement's Initialize2 stores it in the axis's working data).</summary>
    public interface IXYChartDataProvider2
    {
        IXYChartDataProviderAxis GetDataProviderAxis(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    /// <summary>An axis's own provider: its range variables (0 the minimum, 1 the maximum; XYChartElement.Painting writes and .RedrawCheck reads them).</summary>
    public interface IXYChartDataProviderAxis
    {
        IXYChartGenericVariable2 GetVariableItf(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    /// <summary>
    /// Per-curve data: REAL values through the GetData pair and long raw values through the
    /// GetRawData pair, all by int index. GetLowerBorder and GetUpperBorder take a short index and
    /// return an int, the type of the data index.
    /// </summary>
    public interface IXYChartDataProviderCurve
    {
        IXYChartGenericVariable GetVariableItf(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        IXYChartGenericVariable GetFirstDataXItf(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        IXYChartGenericVariable GetFirstDataYItf(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        float GetDataXUnchecked(int index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        float GetDataYUnchecked(int index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        long GetRawDataXUnchecked(int index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        long GetRawDataYUnchecked(int index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        int GetLowerBorder(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        int GetUpperBorder(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    public interface IXYChartFont { }
    /// <summary>
    /// Typed access to one variable: REAL is read and written, UDINT and BOOL are only read. UDINT
    /// comes back as long so its unsigned range fits.
    /// </summary>
    public interface IXYChartGenericVariable
    {
        float GetValueREAL(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        void SetValueREAL(float value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        long GetValueUDINT(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        bool GetValueBOOL(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    /// <summary>
    /// Does not derive from IXYChartGenericVariable, so an axis range variable from
    /// IXYChartDataProviderAxis exposes only GetValueDINT without a type test.
    /// </summary>
    public interface IXYChartGenericVariable2
    {
        int GetValueDINT(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    /// <summary>The string measure that the XY chart hands a label's text and font when no measuring client is at hand (its MeasureText).</summary>
    public interface IXYChartStringApproxMeasure
    {
        /// <summary>
        /// Results come back two ways: the char[] return and three ShortWrapper parameters for the
        /// x and y lengths and the next character offset. The font arrives as short[] and the
        /// string as char[] with an explicit short length.
        /// </summary>
        char[] XYChartMeasureStringApproximately(short[] pFont, char[] pString, bool bMeasureFont, short nStringLen, string sStringWinCodePage, short wFontWidth, long dwFontFlags, short nFontPitch, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper pnXStringLen, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper pnYStringLen, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper pnNextCharacterOffset, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    public interface IXYChartStructAxisClientSpecific { }
    public interface IXYChartStructCurveClientSpecific { }
    public interface IXYChartStructElementCallParam { }
    public interface IXYChartStructWorkingDataAxis { }
    public interface IXYChartStructWorkingDataCurve { }
    public interface IXYChartVisuStruct { }
    public interface IXYChartVisuStructAxis { }
    public interface IXYChartVisuStructAxis2 { }
    public interface IXYChartVisuStructCurve { }
    public interface IXYChartVisuStructGradient { }
    public interface IXYChartVisuStructLevelLine { }
}
