/*
 * Models one straight plot axis that maps the whole-number range MinValue..MaxValue onto a segment
 * Length units long starting at Position. The segment runs along +X when Config.AxisKind is 0 and
 * along -Y for any other kind. AxisToGlobal2 and GlobalToAxis2 convert between axis values and
 * points using GetDelta and GetRange2, and the float-based members wrap these long-based ones.
 * DrawAxis, DrawDescription and DrawTickMarksAndGrid do the drawing; the tick drawing hands this
 * object and ConfigProvider to a PlotAxis2 renderer through chart components shared in the global
 * context. Initialize sets config, position, length and pen styles. Initialize2 leaves a fresh
 * position vector and length 0, so SetPos and SetLength are needed afterwards to give the axis an
 * extent.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.VisuGenerated;

	using FPlotExtension = PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;

	
	public class VisuPlotAxis : FPlotExtension.IPlotAxis3, FPlotExtension.IPlotAxis2, FPlotExtension.IPlotAxis, IPlotFlagProvider, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisConfigurationProvider
	{
		/// <summary>
		/// Axis settings: AxisKind picks the direction, Title feeds the label font and the
		/// measuring text, Offset colours the axis pen and label brush, and Limits and
		/// DefaultLimits hold the tick pen configurations (see SetConfig).
		/// </summary>
		public PlotAxisConfig Config;
		public PlotVector Position;
		public float Length = ((float)(0.0f));
		public FPlotExtension.IDisplayDriver DisplayDriver = null;
		/// <summary>
		/// Initialize resets both bounds to 0, so the range stays zero until SetRange or SetRange2
		/// succeeds; AxisToGlobal2 and GetOrigin guard against that zero range.
		/// </summary>
		public long MinValue = ((long)(0));
		public long MaxValue = ((long)(0));
		/// <summary>
		/// Owned drawing objects. The interface fields below start out pointing at them and are
		/// what configuring and drawing actually use.
		/// </summary>
		public PlotPen AxisPenInstance;
		public PlotPen MajorTickPenInstance;
		public PlotPen MajorTickGridPenInstance;
		public PlotPen MinorTickPenInstance;
		public PlotPen MinorTickGridPenInstance;
		public PlotBrush LabelBrushInstance;
		public FontInfo LabelFontInstance;
		/// <summary>
		/// Initialize and SetConfig configure pens through these fields, so a pen swapped in here
		/// receives the configuration instead of the owned instance.
		/// </summary>
		public FPlotExtension.IPen AxisPen = null;
		public FPlotExtension.IPen MajorTickPen = null;
		public FPlotExtension.IPen MajorTickGridPen = null;
		public FPlotExtension.IPen MinorTickPen = null;
		public FPlotExtension.IPen MinorTickGridPen = null;
		public FPlotExtension.IBrush LabelBrush = null;
		public FPlotExtension.IFont LabelFont = null;
		public bool TickMarkFixedDistance = ((bool)(false));
		public FPlotExtension.IAxisValueFormatter2 AxisValueFormatter = null;
		public PlotAxis2 TickMarkRendererInstance;
		/// <summary>
		/// Handed to the tick renderer's DrawAxis; __init sets it to this object.
		/// </summary>
		public FPlotExtension.IPlotAxisConfigurationProvider ConfigProvider = null;
		/// <summary>
		/// Forwarded by DrawTickMarksAndGrid: TickMarkStyle as MinLabelSpacing, TickMarkVisible as
		/// UseMilliseconds and DrawLevel as LabelAlignment.
		/// </summary>
		public short TickMarkStyle = ((short)(0));
		public bool TickMarkVisible = ((bool)(false));
		public short DrawLevel = ((short)(1));
		
		public VisuPlotAxis(IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			
			// ResetState runs __init, so a new axis already owns its config, pens, renderer and
			// font objects, with ConfigProvider set to itself.
			ResetState(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Rebuilds every owned object and re-links the interface fields to them, discarding any
		/// pen, formatter or provider set before; range and length return to zero.
		/// </summary>
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			Config = new PlotAxisConfig(GlobalContext);
			Position = new PlotVector(GlobalContext);
			Length = ((float)(0.0f));
			DisplayDriver = null;
			MinValue = ((long)(0));
			MaxValue = ((long)(0));
			AxisPenInstance = new PlotPen(GlobalContext);
			MajorTickPenInstance = new PlotPen(GlobalContext);
			MajorTickGridPenInstance = new PlotPen(GlobalContext);
			MinorTickPenInstance = new PlotPen(GlobalContext);
			MinorTickGridPenInstance = new PlotPen(GlobalContext);
			LabelBrushInstance = new PlotBrush(GlobalContext);
			LabelFontInstance = new FontInfo(GlobalContext);
			AxisPen = AxisPenInstance;
			MajorTickPen = MajorTickPenInstance;
			MajorTickGridPen = MajorTickGridPenInstance;
			MinorTickPen = MinorTickPenInstance;
			MinorTickGridPen = MinorTickGridPenInstance;
			LabelBrush = LabelBrushInstance;
			LabelFont = LabelFontInstance;
			TickMarkFixedDistance = ((bool)(false));
			AxisValueFormatter = null;
			TickMarkRendererInstance = new PlotAxis2(GlobalContext);
			ConfigProvider = this;
			TickMarkStyle = ((short)(0));
			TickMarkVisible = ((bool)(false));
			DrawLevel = ((short)(1));
			
			
			
			
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			VisuPlotAxis _new = new visufplot.VisuPlotAxis(GlobalContext);
			// __MOVE copies the instance objects deeply. Interface fields (AxisPen and the others)
			// that pointed at the source's own instances are set to the copy's instances; fields
			// that had been given other objects are copied as references.
			_new.__MOVE(this, GlobalContext);
			return _new;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			VisuPlotAxis _from = (VisuPlotAxis)obj;
			// DisplayDriver and AxisValueFormatter stay shared with the source, while Config,
			// Position, the owned pens, brush and font, and the tick renderer get deep copies.
			Config = (PlotAxisConfig)_from.Config.__getDeepCopy(GlobalContext);
			Position = (PlotVector)_from.Position.__getDeepCopy(GlobalContext);
			Length = (float)_from.Length;
			DisplayDriver = _from.DisplayDriver;
			MinValue = _from.MinValue;
			MaxValue = _from.MaxValue;
			AxisPenInstance = (PlotPen)_from.AxisPenInstance.__getDeepCopy(GlobalContext);
			MajorTickPenInstance = (PlotPen)_from.MajorTickPenInstance.__getDeepCopy(GlobalContext);
			MajorTickGridPenInstance = (PlotPen)_from.MajorTickGridPenInstance.__getDeepCopy(GlobalContext);
			MinorTickPenInstance = (PlotPen)_from.MinorTickPenInstance.__getDeepCopy(GlobalContext);
			MinorTickGridPenInstance = (PlotPen)_from.MinorTickGridPenInstance.__getDeepCopy(GlobalContext);
			LabelBrushInstance = (PlotBrush)_from.LabelBrushInstance.__getDeepCopy(GlobalContext);
			LabelFontInstance = (FontInfo)_from.LabelFontInstance.__getDeepCopy(GlobalContext);
			AxisPen = object.ReferenceEquals(_from.AxisPen, _from.AxisPenInstance) ? AxisPenInstance : _from.AxisPen;
			MajorTickPen = object.ReferenceEquals(_from.MajorTickPen, _from.MajorTickPenInstance) ? MajorTickPenInstance : _from.MajorTickPen;
			MajorTickGridPen = object.ReferenceEquals(_from.MajorTickGridPen, _from.MajorTickGridPenInstance) ? MajorTickGridPenInstance : _from.MajorTickGridPen;
			MinorTickPen = object.ReferenceEquals(_from.MinorTickPen, _from.MinorTickPenInstance) ? MinorTickPenInstance : _from.MinorTickPen;
			MinorTickGridPen = object.ReferenceEquals(_from.MinorTickGridPen, _from.MinorTickGridPenInstance) ? MinorTickGridPenInstance : _from.MinorTickGridPen;
			LabelBrush = object.ReferenceEquals(_from.LabelBrush, _from.LabelBrushInstance) ? LabelBrushInstance : _from.LabelBrush;
			LabelFont = object.ReferenceEquals(_from.LabelFont, _from.LabelFontInstance) ? LabelFontInstance : _from.LabelFont;
			TickMarkFixedDistance = _from.TickMarkFixedDistance;
			AxisValueFormatter = _from.AxisValueFormatter;
			TickMarkRendererInstance = (PlotAxis2)_from.TickMarkRendererInstance.__getDeepCopy(GlobalContext);
			// A source that served as its own provider yields a copy that serves as its own, so
			// the copy never reads its configuration from the source.
			ConfigProvider = object.ReferenceEquals(_from.ConfigProvider, _from) ? this : _from.ConfigProvider;
			TickMarkStyle = _from.TickMarkStyle;
			TickMarkVisible = _from.TickMarkVisible;
			DrawLevel = _from.DrawLevel;
			
			
			
		}
		
		public virtual bool ResetState(bool retain, bool inCopy, IGlobalContext GlobalContext)
		{
			// retain and inCopy are not read: every reset is a full __init, and the method returns
			// false in all cases.
			__init(GlobalContext);
			
			bool resetResult = ((bool)(false));
			
			
			return resetResult;
			
		}
		
		public virtual FPlotExtension.IFont GetFont(IGlobalContext GlobalContext)
		{
			FPlotExtension.IFont _result = null;
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			
			_result = LabelFont;
			return _result;
			
		}
		
		public virtual void SetRange(FPlotExtension.IVisuStructInterval range, IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			// range must really be a PlotInterval, or the cast throws InvalidCastException.
			// Copying leaves the caller's interval untouched.
			range = (PlotInterval)((PlotInterval)range).__getDeepCopy(GlobalContext);
			if (_context.Visufplot.IsInvalidInterval((visufplot.PlotInterval)range, GlobalContext))
			{
				// On an invalid interval the message is logged and the previous MinValue and
				// MaxValue stay in place.
				_context.Visuelembase.LogMessage(new __IecString(38, "VisuFbPlotAxis.SetRange: invalid range"), _context.Cmplog.EventFlags.FlagC, GlobalContext);
			}
			else
			{
				// The float bounds become whole numbers, e.g. Start 0.0 and End 100.0 give
				// MinValue 0 and MaxValue 100; fractional parts are not kept.
				MinValue = __ConversionFunctions.REAL_TO_LINT(((visufplot.PlotInterval)range).Start);
				MaxValue = __ConversionFunctions.REAL_TO_LINT(((visufplot.PlotInterval)range).End);
			}
		}
		
		public virtual float GlobalToAxis(FPlotExtension.IVisuStructVector point, IGlobalContext GlobalContext)
		{
			point = (PlotVector)((PlotVector)point).__getDeepCopy(GlobalContext);
			float _result = ((float)(0.0f));
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			
			// The work is done in long by GlobalToAxis2, so this float result never has a
			// fractional part.
			_result = (float)GlobalToAxis2((visufplot.PlotVector)point, GlobalContext);
			return _result;
			
		}
		
		public virtual void SetRange2(FPlotExtension.IVisuStructLintInterval range, IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			// Same validation as SetRange, but the bounds are stored without conversion; an
			// invalid interval is logged and ignored.
			range = (LongInterval)((LongInterval)range).__getDeepCopy(GlobalContext);
			if (_context.Visufplot.IsInvalidLongInterval((LongInterval)range, GlobalContext))
			{
				_context.Visuelembase.LogMessage(new __IecString(39, "VisuFbPlotAxis.SetRange2: invalid range"), _context.Cmplog.EventFlags.FlagC, GlobalContext);
			}
			else
			{
				MinValue = ((LongInterval)range).Min;
				MaxValue = ((LongInterval)range).Max;
			}
		}
		
		public virtual float GetMinVal(IGlobalContext GlobalContext)
		{
			float _result = ((float)(0.0f));
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			
			// Converting long to float loses exactness above 2^24 in magnitude, e.g. 16777217
			// reads back as 16777216.
			_result = (float)MinValue;
			return _result;
			
		}
		
		public virtual long GetMinVal2(IGlobalContext GlobalContext)
		{
			long _result = ((long)(0));
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			
			_result = MinValue;
			return _result;
			
		}
		
		public virtual float GetMaxVal(IGlobalContext GlobalContext)
		{
			float _result = ((float)(0.0f));
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			
			_result = (float)MaxValue;
			return _result;
			
		}
		
		public virtual bool IsTickMarkFixedDistance(IGlobalContext GlobalContext)
		{
			bool _result = ((bool)(false));
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			
			_result = TickMarkFixedDistance;
			return _result;
			
		}
		
		public virtual FPlotExtension.IVisuStructPlotAxisConfig GetConfig(IGlobalContext GlobalContext)
		{
			FPlotExtension.IVisuStructPlotAxisConfig _result = new visufplot.PlotAxisConfig(GlobalContext);
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			
			// Returns a deep copy, so callers cannot change the axis through it, unlike
			// GetConfiguration; the object created above is discarded.
			_result = (PlotAxisConfig)Config.__getDeepCopy(GlobalContext);
			return _result;
			
		}
		
		public virtual long GetMaxVal2(IGlobalContext GlobalContext)
		{
			long _result = ((long)(0));
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			
			_result = MaxValue;
			return _result;
			
		}
		
		public virtual void DrawAxisLine(FPlotExtension.IDrawContext drawContext, FPlotExtension.IPen pen, visufplot.PlotVector start, visufplot.PlotVector end, float headLength, float headAngle, IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			start = (PlotVector)start.__getDeepCopy(GlobalContext);
			end = (PlotVector)end.__getDeepCopy(GlobalContext);
			
			visufplot.PlotVector direction = new visufplot.PlotVector(GlobalContext);
			visufplot.PlotVector head = new visufplot.PlotVector(GlobalContext);
			visufplot.Matrix2x2 rotateLeft = new visufplot.Matrix2x2(GlobalContext);
			visufplot.Matrix2x2 rotateRight = new visufplot.Matrix2x2(GlobalContext);
			visufplot.PlotVector[] arrow = __ArrayCopy.__CREATE_44(new int[]{3}, GlobalContext);
			arrow[0] = new visufplot.PlotVector(GlobalContext);
			arrow[1] = new visufplot.PlotVector(GlobalContext);
			arrow[2] = new visufplot.PlotVector(GlobalContext);
			
			drawContext.DrawLine(pen, (FPlotExtension.IVisuStructVector)start, (FPlotExtension.IVisuStructVector)end, (__GlobalContext)GlobalContext);
			// Draws the shaft, then builds a filled triangular head at end. The head vector is the
			// unit direction scaled to headLength and passed through VectorLimitLength with the
			// line's own length as the limit.
			direction = _context.Visufplot.VectorSub(end, start, GlobalContext);
			head = _context.Visufplot.VectorLimitLength(_context.Visufplot.VectorScale(_context.Visufplot.VectorNormalize(direction, GlobalContext), (float)headLength, GlobalContext), (float)_context.Visufplot.VectorLength(direction, GlobalContext), GlobalContext);
			rotateLeft = _context.Visufplot.RotationMatrix(headAngle, GlobalContext);
			// Rotating the head vector by +headAngle and -headAngle gives the two back corners,
			// one on each side of the line.
			rotateRight = _context.Visufplot.RotationMatrix((float)(0.0f - headAngle), GlobalContext);
			// Triangle: tip at end plus two corners set back from it. E.g. end (100,0) and an
			// unrotated head (10,0) would put a corner at (90,0); the rotations spread the two
			// corners apart.
			arrow[0] = (PlotVector)end.__getDeepCopy(GlobalContext);
			arrow[1] = _context.Visufplot.VectorSub(end, rotateLeft.Apply(head, GlobalContext), GlobalContext);
			arrow[2] = _context.Visufplot.VectorSub(end, rotateRight.Apply(head, GlobalContext), GlobalContext);
			// The head is filled with the pen's own brush so it matches the line colour.
			drawContext.FillPolygon(pen.GetBrush(GlobalContext), (FPlotExtension.IVisuStructVector[])arrow, (short)(3), (__GlobalContext)GlobalContext);
			
		}
		
		public virtual FPlotExtension.IPen GetMinorTickMarkPen(IGlobalContext GlobalContext)
		{
			FPlotExtension.IPen _result = null;
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			
			_result = MinorTickPen;
			return _result;
			
		}
		
		public virtual void SetPos(FPlotExtension.IVisuStructVector position, IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			position = (PlotVector)((PlotVector)position).__getDeepCopy(GlobalContext);
			// Stores a copy, so later changes to the caller's vector do not move the axis.
			Position = (PlotVector)((PlotVector)position).__getDeepCopy(GlobalContext);
			
		}
		
		public virtual FPlotExtension.IBrush GetLabelBrush(IGlobalContext GlobalContext)
		{
			FPlotExtension.IBrush _result = null;
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			
			_result = LabelBrush;
			return _result;
			
		}
		
		public virtual short MeasureAxisLabels(IStringApproxMeasurer measurer, short[] widths, float maxWidth, IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			short _result = ((short)(0));
			// Ticks is one component shared through the global context, so all its inputs are
			// written immediately before DrawAxis reads them. Title's Text, Rotation and Color are
			// the same fields SetConfig copies into the label font.
			_context.Visufplot.ChartComponents.Ticks.SimpleMeasurer = measurer;
			_context.Visufplot.ChartComponents.Ticks.Widths = widths;
			_context.Visufplot.ChartComponents.Ticks.Scale = (float)maxWidth;
			_context.Visufplot.ChartComponents.Ticks.Text = Config.Title.Text.GetString();
			_context.Visufplot.ChartComponents.Ticks.FontId = __ConversionFunctions.REAL_TO_INT((float)Config.Title.Rotation);
			_context.Visufplot.ChartComponents.Ticks.Flags = ((uint)(Config.Title.Color));
			// The call passes true, and its outcome is read back from Ticks.TotalExtent and
			// narrowed to short.
			TickMarkRendererInstance.DrawAxis(ConfigProvider, _context.Visufplot.ChartComponents.Ticks, true, GlobalContext);
			_result = (short)_context.Visufplot.ChartComponents.Ticks.TotalExtent;
			
			return _result;
			
		}
		
		public virtual FPlotExtension.IVisuStructVector GetPos(IGlobalContext GlobalContext)
		{
			FPlotExtension.IVisuStructVector _result = new visufplot.PlotVector(GlobalContext);
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			
			// Returns a copy of Position, so the caller cannot move the axis through it.
			_result = (PlotVector)Position.__getDeepCopy(GlobalContext);
			return _result;
			
		}
		
		public virtual FPlotExtension.IPen GetMajorTickMarkGridPen(IGlobalContext GlobalContext)
		{
			FPlotExtension.IPen _result = null;
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			
			_result = MajorTickGridPen;
			return _result;
			
		}
		
		public virtual FPlotExtension.IVisuStructPlotAxisConfig GetConfiguration(IGlobalContext GlobalContext)
		{
			FPlotExtension.IVisuStructPlotAxisConfig _result = null;
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			
			// Returns the live Config object; changes the caller makes to it affect this axis
			// directly.
			_result = Config;
			return _result;
			
		}
		
		public virtual void DrawTickMarksAndGrid(FPlotExtension.IDrawContext drawContext, FPlotExtension.IPlotDiagramEnumerable diagrams, IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			// Scale is a shared component in the global context; this axis, the draw context and
			// the diagrams are placed there for the renderer to read.
			_context.Visufplot.ChartComponents.Scale.DrawContext = drawContext;
			_context.Visufplot.ChartComponents.Scale.Axis = this;
			_context.Visufplot.ChartComponents.Scale.Diagrams = diagrams;
			_context.Visufplot.ChartComponents.Scale.LabelAlignment = DrawLevel;
			TickMarkRendererInstance.UseMilliseconds = TickMarkVisible;
			TickMarkRendererInstance.MinLabelSpacing = TickMarkStyle;
			TickMarkRendererInstance.DrawAxis(ConfigProvider, _context.Visufplot.ChartComponents.Scale, false, GlobalContext);
			// TickState is marked invalid after every tick drawing.
			_context.Visufplot.ChartComponents.TickState.Valid = ((bool)(false));
			
		}
		
		public virtual FPlotExtension.IVisuStructVector AxisToGlobal(float value, IGlobalContext GlobalContext)
		{
			FPlotExtension.IVisuStructVector _result = new visufplot.PlotVector(GlobalContext);
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			
			// The float value is converted to a whole number before mapping, so fractional axis
			// values cannot be placed.
			_result = (PlotVector)AxisToGlobal2(__ConversionFunctions.REAL_TO_LINT(value), GlobalContext);
			return _result;
			
		}
		
		public virtual void SetUseTickMarkFixedDistance(bool useFixedDistance, IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			TickMarkFixedDistance = (bool)useFixedDistance;
			
		}
		
		public virtual visufplot.PlotVector GetAxisDirection(IGlobalContext GlobalContext)
		{
			visufplot.PlotVector _result = new visufplot.PlotVector(GlobalContext);
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			
			// Kind 0 gives the unit vector (1,0); any other kind gives (0,-1).
			if((0) == Config.AxisKind)
			{
				_result.X = 1.0f;
				_result.Y = 0.0f;
			}
			else
			{
				_result.X = (System.Single)(0.0f);
				_result.Y = (System.Single)(0.0f) - (System.Single)(1.0f);
			}
			return _result;
			
		}
		
		public virtual float GetRange(IGlobalContext GlobalContext)
		{
			float _result = ((float)(0.0f));
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			
			_result = (float)GetRange2(GlobalContext);
			return _result;
			
		}
		
		public virtual long GetRange2(IGlobalContext GlobalContext)
		{
			long _result = ((long)(0));
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			
			// Max minus Min; zero after Initialize and negative if MaxValue is below MinValue.
			// Long subtraction wraps silently on overflow.
			_result = MaxValue - MinValue;
			return _result;
			
		}
		
		public virtual void SetLength(float length, IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			Length = (float)length;
			
		}
		
		public virtual FPlotExtension.IVisuStructVector GetOrigin(IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			FPlotExtension.IVisuStructVector _result = new visufplot.PlotVector(GlobalContext);
			long span = ((long)(0));
			float fraction = ((float)(0.0f));
			visufplot.PlotVector delta = new visufplot.PlotVector(GlobalContext);
			// span is Min minus Max, so fraction equals value 0's position along the axis. E.g.
			// Min -20 and Max 80 give span -100 and fraction 0.2: the point a fifth of the way
			// along, where AxisToGlobal2(0) also lands. A zero span returns Position itself.
			span = MinValue - MaxValue;
			if(0 == span)
			{
				fraction = 0.0f;
			}
			else
			{
				fraction = (System.Single)((double)(MinValue) / (double)(span));
			}	delta = (PlotVector)GetDelta(GlobalContext);
			_result = _context.Visufplot.VectorAdd(Position, _context.Visufplot.VectorScale(delta, (float)fraction, GlobalContext), GlobalContext);
			return _result;
			
		}
		
		public virtual FPlotExtension.IVisuStructVector GetDelta(IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			FPlotExtension.IVisuStructVector _result = new visufplot.PlotVector(GlobalContext);
			visufplot.PlotVector direction = new visufplot.PlotVector(GlobalContext);
			direction = (PlotVector)GetAxisDirection(GlobalContext);
			// Full axis vector. E.g. Length 200 gives (200,0) for kind 0 and (0,-200) otherwise.
			_result = _context.Visufplot.VectorMultiply(Length, direction, GlobalContext);
			return _result;
			
		}
		
		public virtual void Initialize(visufplot.PlotAxisConfig config, visufplot.PlotVector position, float length, FPlotExtension.IDisplayDriver displayDriver, IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			config = (PlotAxisConfig)config.__getDeepCopy(GlobalContext);
			position = (PlotVector)position.__getDeepCopy(GlobalContext);
			
			visufplot.PenConfig penConfig = new visufplot.PenConfig(GlobalContext);
			// Assigning Config before SetConfig runs below makes SetConfig's kind check always
			// pass here, which is the way an axis can take a new AxisKind.
			Config = (PlotAxisConfig)config.__getDeepCopy(GlobalContext);
			Position = (PlotVector)position.__getDeepCopy(GlobalContext);
			Length = (float)length;
			DisplayDriver = (FPlotExtension.IDisplayDriver)displayDriver;
			// Any earlier range is dropped; SetRange or SetRange2 must follow to give the axis a
			// nonzero range.
			MinValue = ((long)(0));
			MaxValue = ((long)(0));
			// All five pens get a red width-0 configuration and the label brush turns red before
			// SetConfig reapplies the pens and brush from config.
			penConfig.Color = ((uint)(_context.Visuelembase.Constants2.ColorArgbRed));
			penConfig.Width = (short)(0);
			AxisPen.ApplyConfig((FPlotExtension.IVisuStructPenConfig)penConfig, (__GlobalContext)GlobalContext);
			MajorTickPen.ApplyConfig((FPlotExtension.IVisuStructPenConfig)penConfig, (__GlobalContext)GlobalContext);
			MajorTickGridPen.ApplyConfig((FPlotExtension.IVisuStructPenConfig)penConfig, (__GlobalContext)GlobalContext);
			MinorTickPen.ApplyConfig((FPlotExtension.IVisuStructPenConfig)penConfig, (__GlobalContext)GlobalContext);
			MinorTickGridPen.ApplyConfig((FPlotExtension.IVisuStructPenConfig)penConfig, (__GlobalContext)GlobalContext);
			LabelBrush.SetColor(_context.Visuelembase.Constants2.ColorArgbRed, (__GlobalContext)GlobalContext);
			TickMarkFixedDistance = ((bool)(false));
			SetConfig(config, GlobalContext);
			
		}
		
		public virtual FPlotExtension.IVisuStructVector AxisToGlobal2(long value, IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			FPlotExtension.IVisuStructVector _result = new visufplot.PlotVector(GlobalContext);
			visufplot.PlotVector delta = new visufplot.PlotVector(GlobalContext);
			long offset = ((long)(0));
			long range = ((long)(0));
			float fraction = ((float)(0.0f));
			// Linear mapping from value to point. E.g. Min 0, Max 100, Position (10,300), Length
			// 200 and kind 1 give delta (0,-200); value 25 gives fraction 0.25 and the point
			// (10,250).
			delta = (PlotVector)GetDelta(GlobalContext);
			offset = value - MinValue;
			range = GetRange2(GlobalContext);
			// With a zero range the newly constructed vector is returned instead of a point on the
			// axis.
			if(0 != range)
			{
				fraction = (System.Single)((double)(offset) / (double)(range));
				_result = _context.Visufplot.VectorAdd(Position, _context.Visufplot.VectorMultiply(fraction, delta, GlobalContext), GlobalContext);
			}
			return _result;
			
		}
		
		public virtual bool IsValidState(bool inCopy, IGlobalContext GlobalContext)
		{
			// inCopy is not read and the result is false in every case.
			bool _result = ((bool)(false));
			return _result;
			
		}
		
		public virtual void Initialize2(FPlotExtension.IVisuStructPlotAxisConfig config, FPlotExtension.IDisplayDriver displayDriver, IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			config = (PlotAxisConfig)((PlotAxisConfig)config).__getDeepCopy(GlobalContext);
			// Position becomes a freshly constructed vector and Length 0, so GetDelta is zero
			// until SetLength and SetPos are called.
			visufplot.PlotVector origin = new visufplot.PlotVector(GlobalContext);
			Initialize((PlotAxisConfig)config, origin, 0.0f, displayDriver, GlobalContext);
			
		}
		
		public virtual short GetAxisType(IGlobalContext GlobalContext)
		{
			short _result = ((short)(0));
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			
			_result = (short)(Config.AxisKind);
			return _result;
			
		}
		
		public virtual void DrawAxis(FPlotExtension.IDrawContext drawContext, IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			visufplot.PlotVector start = new visufplot.PlotVector(GlobalContext);
			visufplot.PlotVector delta = new visufplot.PlotVector(GlobalContext);
			start = (PlotVector)GetPos(GlobalContext);
			delta = (PlotVector)GetDelta(GlobalContext);
			// The arrow runs from Position to Position+delta with a head 10 units long; the head
			// angle is derived from a context value divided by 7.
			DrawAxisLine(drawContext, (FPlotExtension.IPen)AxisPen, (visufplot.PlotVector)start, (visufplot.PlotVector)_context.Visufplot.VectorAdd(start, delta, GlobalContext), 10.0f, (float)((double)(_context.Visufplot.Poe.dyt) / 7.0d), GlobalContext);
		}
		
		public virtual void DrawDescription(FPlotExtension.IDrawContext drawContext, IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			visufplot.PlotVector textPosition = new visufplot.PlotVector(GlobalContext);
			visufplot.PlotVector delta = new visufplot.PlotVector(GlobalContext);
			visufplot.PlotVector textOffset = new visufplot.PlotVector(GlobalContext);
			bool isBuffer = ((bool)(false));
			FPlotExtension.IDrawContext2 drawContext2 = null;
			bool isDrawContext2 = ((bool)(false));
			// Nothing is drawn unless Config.IsDirty is set.
			if(Config.IsDirty)
			{
				delta = (PlotVector)GetDelta(GlobalContext);
				// For kind 1 the text sits 5 units to the right of the axis end; otherwise it sits
				// 50 units left of and 15 units above the end.
				if((1) == GetAxisType(GlobalContext))
				{
					textOffset.X = 5.0f;
					textOffset.Y = 0.0f;
					textPosition = _context.Visufplot.VectorAdd(_context.Visufplot.VectorAdd(Position, delta, GlobalContext), textOffset, GlobalContext);
				}
				else
				{
					textOffset.X = 50.0f;
					textOffset.Y = 15.0f;
					textPosition = _context.Visufplot.VectorSub(_context.Visufplot.VectorAdd(Position, delta, GlobalContext), textOffset, GlobalContext);
				}		drawContext2 = drawContext as FPlotExtension.IDrawContext2;
				isDrawContext2 = drawContext2 != null;
				// The & binds tighter than |, so plain text is drawn when Text is non-empty and no
				// TextBuffer is set, or whenever the context lacks IDrawContext2, even if Text is
				// then empty.
				if((!Config.Text.Equals("")) & (Config.TextBuffer == _context.Visuelembase.Constants2.NullObject) | !(isDrawContext2))
				{
					drawContext.DrawText(Config.Text.GetString(), (FPlotExtension.IVisuStructVector)textPosition, LabelFont, LabelBrush, (short)0, (short)0, (__GlobalContext)GlobalContext);
				}
				else
				{
					// The buffered text is drawn only for an empty Text, a set TextBuffer and an
					// IDrawContext2 context. With both Text and TextBuffer set, or neither, on
					// such a context, nothing is drawn.
					if((Config.Text.Equals("")) & !(Config.TextBuffer == _context.Visuelembase.Constants2.NullObject) & isDrawContext2)
					{
						isBuffer = true;
						drawContext2.DrawText2(Config.TextBuffer, isBuffer, (FPlotExtension.IVisuStructVector)textPosition, LabelFont, LabelBrush, (short)0, (short)0, (__GlobalContext)GlobalContext);
					}
				}	}
			
		}
		
		public virtual bool IsEnabled(short value, IGlobalContext GlobalContext)
		{
			bool _result = ((bool)(false));
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			
			// Stores the value as TickMarkStyle, later sent to the renderer as MinLabelSpacing,
			// and returns false in every case.
			TickMarkStyle = (short)value;
			return _result;
			
		}
		
		public virtual FPlotExtension.IPen GetMinorTickMarkGridPen(IGlobalContext GlobalContext)
		{
			FPlotExtension.IPen _result = null;
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			
			_result = MinorTickGridPen;
			return _result;
			
		}
		
		public virtual void NotifyChanged(IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			
		}
		
		public virtual float GetLength(IGlobalContext GlobalContext)
		{
			float _result = ((float)(0.0f));
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			
			_result = (float)Length;
			return _result;
			
		}
		
		public virtual FPlotExtension.IPen GetMajorTickMarkPen(IGlobalContext GlobalContext)
		{
			FPlotExtension.IPen _result = null;
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			
			_result = MajorTickPen;
			return _result;
			
		}
		
		public virtual void SetAxisValueFormatter(FPlotExtension.IAxisValueFormatter2 formatter, IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			
			AxisValueFormatter = (FPlotExtension.IAxisValueFormatter2)formatter;
		}
		
		public virtual void SetConfig(FPlotExtension.IVisuStructPlotAxisConfig config, IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			config = (PlotAxisConfig)((PlotAxisConfig)config).__getDeepCopy(GlobalContext);
			
			visufplot.PenConfig penConfig = new visufplot.PenConfig(GlobalContext);
			// Only a config with the same AxisKind as the current one is accepted; otherwise the
			// message is logged and Config, pens, brush and font all stay unchanged.
			if(Config.AxisKind == ((PlotAxisConfig)config).AxisKind)
			{
				Config = (PlotAxisConfig)((PlotAxisConfig)config).__getDeepCopy(GlobalContext);
				// Offset is used as a colour for both the label brush and the width-0 axis pen.
				LabelBrush.SetColor((System.UInt32)(Config.Offset), (__GlobalContext)GlobalContext);
				penConfig.Color = ((uint)(Config.Offset));
				penConfig.Width = (short)(0);
				AxisPen.ApplyConfig((FPlotExtension.IVisuStructPenConfig)penConfig, (__GlobalContext)GlobalContext);
				// The major tick pen and its grid pen come from Limits.Minimum and Limits.Maximum;
				// the minor pens come from DefaultLimits.Minimum and DefaultLimits.Maximum.
				MajorTickPen.ApplyConfig((FPlotExtension.IVisuStructPenConfig)Config.Limits.Minimum, (__GlobalContext)GlobalContext);
				MajorTickGridPen.ApplyConfig((FPlotExtension.IVisuStructPenConfig)Config.Limits.Maximum, (__GlobalContext)GlobalContext);
				MinorTickPen.ApplyConfig((FPlotExtension.IVisuStructPenConfig)Config.DefaultLimits.Minimum, (__GlobalContext)GlobalContext);
				MinorTickGridPen.ApplyConfig((FPlotExtension.IVisuStructPenConfig)Config.DefaultLimits.Maximum, (__GlobalContext)GlobalContext);
				// The font is set on the owned LabelFontInstance even when LabelFont points at
				// another font object.
				LabelFontInstance.Name.__MOVE(Config.Title.Text);
				LabelFontInstance.Size = (float)Config.Title.Rotation;
				LabelFontInstance.Flags = ((uint)(Config.Title.Color));
			}
			else
			{
				_context.Visuelembase.LogMessage(new __IecString(44, "VisuFbPlotAxis.SetConfig: Type must be equal"), _context.Cmplog.EventFlags.FlagC, GlobalContext);
			}	
		}
		
		public virtual long GlobalToAxis2(FPlotExtension.IVisuStructVector point, IGlobalContext GlobalContext)
		{
			__GlobalContext _context = (__GlobalContext)GlobalContext;
			point = (PlotVector)((PlotVector)point).__getDeepCopy(GlobalContext);
			
			long _result = ((long)(0));
			visufplot.PlotVector direction = new visufplot.PlotVector(GlobalContext);
			double projection = 0.0;
			double axisLength = 0.0;
			double fraction = 0.0;
			double range = 0.0;
			axisLength = (System.Double)GetLength(GlobalContext);
			// A zero length returns 0 rather than dividing by zero.
			if(axisLength != (System.Double)(0.0d))
			{
				direction = (PlotVector)GetAxisDirection(GlobalContext);
				// Only the part of the offset from Position that lies along the axis direction
				// counts; perpendicular distance is ignored. E.g. Position (10,300), kind 1 and
				// point (10,250) give offset (0,-50) and projection 50.
				projection = _context.Visufplot.VectorDot(direction, _context.Visufplot.VectorSub((visufplot.PlotVector)point, Position, GlobalContext), GlobalContext);
				fraction = (System.Double)((double)(projection)) / (double)(axisLength);
				range = (System.Double)GetRange2(GlobalContext);
				// Inverse of AxisToGlobal2: with Length 200, Min 0 and Max 100, projection 50
				// gives fraction 0.25, 25 after rounding, plus MinValue.
				_result = __ConversionFunctions.LREAL_TO_LINT(range * fraction) + MinValue;
			}
			return _result;
			
		}
		
	}
}
