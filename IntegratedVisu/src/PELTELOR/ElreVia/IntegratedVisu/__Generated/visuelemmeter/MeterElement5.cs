/*
 * Extends MeterElement6 with three parts: a text element (Config), a data holder (State) and an
 * optional shared DualElement (Child). The constructor runs Activate, which calls __init, so every
 * new instance starts with a fresh Config and State and a null Child. __getDeepCopy builds such an
 * instance and then __MOVE overwrites its fields from the source. Update sends the Toggle flags
 * through Child and copies the result back. The checksum overrides add Child's checksum to the
 * base value and keep the low 32 bits. The label and colour overrides pick their result by
 * comparing Config.Brush.Caption with the MeterDefaults names.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;


using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
	public class MeterElement5 : MeterElement6
	{
		/// <summary>
		/// Its Brush.Caption picks the branch in IsAutoScale, GetDefaultChecksum and GetEmptyLabel,
		/// and its IsVisible is what HasPendingLayout reports.
		/// </summary>
		public TextElement Config = null;

		/// <summary>
		/// Holds the cached Mode, Flags, Checksum and NeedleAnimation that several getters below
		/// read from.
		/// </summary>
		public MeterDataHolder State = null;

		/// <summary>
		/// Shared, not owned: __MOVE copies the reference, so a copy and its source drive the same
		/// Child. Other methods test it against Constants2.NullObject, not against null.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement Child = null;

		/// <summary>
		/// The base constructor runs first. Activate then calls __init, which allocates Config and
		/// State that __MOVE and the getters expect to be non-null.
		/// </summary>
		public MeterElement5(IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Activate(false,false,GlobalContext);
		}
		
		/// <summary>
		/// Base fields are set up before this class adds its own. Child is left null, not set to
		/// the NullObject sentinel.
		/// </summary>
		public override void __init(IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Config = new TextElement(GlobalContext);
			State = new MeterDataHolder(GlobalContext);
			Child = null;
		}
		
		public override object __getDeepCopy(IGlobalContext GlobalContext) 
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// The constructor already allocates Config and State, and __MOVE below then replaces
			// them with copies of the source's.
			MeterElement5 __deepcopy = new MeterElement5(GlobalContext); 
			__deepcopy.__MOVE(this,GlobalContext); 
			return __deepcopy;
		}
		
		/// <summary>
		/// Throws InvalidCastException if obj is not a MeterElement5. Each nested object read
		/// through __getDeepCopy must be non-null on the source, or that call throws
		/// NullReferenceException. Scalars are assigned, and objects go through __getDeepCopy so
		/// that the copy does not share them. Data, Visualisation, Owner, Target, the ArrowPath
		/// fields and Child are assigned by reference and stay shared.
		/// </summary>
		public override void __MOVE(object obj, IGlobalContext GlobalContext) 
		{
			MeterElement5 __src = (MeterElement5)obj; 
			Data = __src.Data; 
			Visualisation = __src.Visualisation; 
			Owner = __src.Owner; 
			Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)__src.Toggle.__getDeepCopy(GlobalContext); 
			ElementKind = __src.ElementKind; 
			BaseRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)__src.BaseRect.__getDeepCopy(GlobalContext); 
			ValueLine = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)__src.ValueLine.__getDeepCopy(GlobalContext); 
			ScaleTick = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)__src.ScaleTick.__getDeepCopy(GlobalContext); 
			MajorTickDimension = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)__src.MajorTickDimension.__getDeepCopy(GlobalContext); 
			MinorTickDimension = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)__src.MinorTickDimension.__getDeepCopy(GlobalContext); 
			MainArcLine = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)__src.MainArcLine.__getDeepCopy(GlobalContext); 
			SecondaryArcLine = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)__src.SecondaryArcLine.__getDeepCopy(GlobalContext); 
			// The label strings are moved into this instance's existing string objects rather than
			// replaced, so any outside reference to them keeps working.
			MinLabelText.__MOVE(__src.MinLabelText); 
			MaxLabelText.__MOVE(__src.MaxLabelText); 
			ScaleLabelOne = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)__src.ScaleLabelOne.__getDeepCopy(GlobalContext); 
			ScaleLabelTwo = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)__src.ScaleLabelTwo.__getDeepCopy(GlobalContext); 
			CenterValue = (float)__src.CenterValue; 
			CenterRange = (float)__src.CenterRange; 
			ScaleFactor = (float)__src.ScaleFactor; 
			MajorTickCount = __src.MajorTickCount; 
			MinorTickCount = __src.MinorTickCount; 
			MajorTickStep = (float)__src.MajorTickStep; 
			MinorTickStep = (float)__src.MinorTickStep; 
			ValuePerTick = (float)__src.ValuePerTick; 
			NeedleCenter = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CartesianPoint)__src.NeedleCenter.__getDeepCopy(GlobalContext); 
			InnerRadius = __src.InnerRadius; 
			OuterRadius = __src.OuterRadius; 
			NeedleArm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolarVector)__src.NeedleArm.__getDeepCopy(GlobalContext); 
			MajorTickPoints = (ArcScaleMeter)__src.MajorTickPoints.__getDeepCopy(GlobalContext); 
			MinorTickPoints = (ArcScaleMeter)__src.MinorTickPoints.__getDeepCopy(GlobalContext); 
			CurrentAngle = __src.CurrentAngle; 
			CurrentOffset = __src.CurrentOffset; 
			PaintPath = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)__src.PaintPath.__getDeepCopy(GlobalContext); 
			PaintData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonShape)__src.PaintData.__getDeepCopy(GlobalContext); 
			IsHighPrecision = __src.IsHighPrecision; 
			ClipRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)__src.ClipRect.__getDeepCopy(GlobalContext); 
			ValueText.__MOVE(__src.ValueText); 
			Source = (MeterElement7)__src.Source.__getDeepCopy(GlobalContext); 
			TextBuilderInstance = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealVariable)__src.TextBuilderInstance.__getDeepCopy(GlobalContext); 
			IsStaticState = __src.IsStaticState; 
			ClientIndex = __src.ClientIndex; 
			OffsetY = __src.OffsetY; 
			OffsetX = __src.OffsetX; 
			RangeRectA = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)__src.RangeRectA.__getDeepCopy(GlobalContext); 
			RangeRectB = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)__src.RangeRectB.__getDeepCopy(GlobalContext); 
			RangeRectC = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)__src.RangeRectC.__getDeepCopy(GlobalContext); 
			RangeRectD = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)__src.RangeRectD.__getDeepCopy(GlobalContext); 
			NeedsRepaint = __src.NeedsRepaint; 
			IsDirty = __src.IsDirty; 
			WasClipped = __src.WasClipped; 
			ScaleArea = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)__src.ScaleArea.__getDeepCopy(GlobalContext); 
			CenterArea = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)__src.CenterArea.__getDeepCopy(GlobalContext); 
			HasChanged = __src.HasChanged; 
			IsShadowed = __src.IsShadowed; 
			StyleIndex = __src.StyleIndex; 
			ScaleUnitText.__MOVE(__src.ScaleUnitText); 
			ChecksumState = __src.ChecksumState; 
			AlarmState = __src.AlarmState; 
			ClientDataIndex = __src.ClientDataIndex; 
			LastAngleLow = (float)__src.LastAngleLow; 
			CurrentValue = (float)__src.CurrentValue; 
			LastAngleHigh = (float)__src.LastAngleHigh; 
			MarkerValue = (float)__src.MarkerValue; 
			NeedsUpdate = __src.NeedsUpdate; 
			RangeCount = __src.RangeCount; 
			ArrowSegmentA = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)__src.ArrowSegmentA.__getDeepCopy(GlobalContext); 
			ArrowPathA = __src.ArrowPathA; 
			ArrowSegmentB = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)__src.ArrowSegmentB.__getDeepCopy(GlobalContext); 
			ArrowPathB = __src.ArrowPathB; 
			ArrowSegmentC = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)__src.ArrowSegmentC.__getDeepCopy(GlobalContext); 
			ArrowPathC = __src.ArrowPathC; 
			Target = __src.Target; 
			// Copies element by element into this instance's existing CopyBuffer, so both buffers
			// must already exist.
			__ArrayCopy.__MOVE(__src.CopyBuffer,CopyBuffer,GlobalContext);
			UpdateState = __src.UpdateState; 
			OriginalRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)__src.OriginalRect.__getDeepCopy(GlobalContext); 
			Range = (MeterStyle2)__src.Range.__getDeepCopy(GlobalContext); 
			Layout = (MeterElement3)__src.Layout.__getDeepCopy(GlobalContext); 
			Data2 = (MeterHolder)__src.Data2.__getDeepCopy(GlobalContext); 
			Config = (TextElement)__src.Config.__getDeepCopy(GlobalContext); 
			State = (MeterDataHolder)__src.State.__getDeepCopy(GlobalContext); 
			Child = __src.Child; //REFERENCE_TYPE! 
		}
		
		/// <summary>
		/// Both flags are ignored, and the method always returns false. Calling it on a live
		/// instance resets Config, State and Child to their initial values.
		/// </summary>
		public override bool Activate(bool dtl,bool baj,IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}
		
		public override float GetMarkerValue(IGlobalContext GlobalContext)
		{
			float result = 0.0f;
			// The marker value is State.NeedleAnimation.Reading converted to float. This assumes luy is set; no
			// sentinel check is made here.
			result = (float)State.NeedleAnimation.Reading;
			return result;
		}
		
		/// <summary>
		/// The base counter is reduced to its low 32 bits (0x1_0000_0005 becomes 5). If Child is
		/// present, its checksum is combined in through VisuFctAddChecksum, and the result is
		/// masked again.
		/// </summary>
		public override long GetUpdateCounter(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			long result = 0;
			result = base.GetUpdateCounter(GlobalContext) & 0xFFFFFFFF;
			if (! ((object) Child == context.Visuelembase.Constants2.NullObject))
			{
				result = context.Visuelembase.VisuFctAddChecksum(result, Child.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFF;
			}
			return result;
		}
		
		/// <summary>
		/// The base update runs first. Because the condition uses the non-short-circuit &amp;,
		/// HasValidChild is evaluated even when Child is the sentinel. The method always returns
		/// false.
		/// </summary>
		public override bool Update(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			bool result = false;
			base.Update(GlobalContext);
			if (! ((object) Child == context.Visuelembase.Constants2.NullObject) & HasValidChild(GlobalContext))
			{
				// AlarmState.Enabled is set from Toggle before the commit, so it holds the enable flag
				// as it was ahead of any change Child makes.
				AlarmState.Enabled = Toggle.IsEnabled;
				// Child gets this element's own Toggle object. After Commit, Toggle is replaced by
				// a deep copy of Child.Target, so the two no longer share the flags object.
				Child.Target = Toggle;
				Child.Commit(GlobalContext);
				Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)Child.Target.__getDeepCopy(GlobalContext);
			}
			return result;
		}
		
		public override short GetSecondaryOffset(IGlobalContext GlobalContext)
		{
			short result = 0;
			short offset = 0;
			// A Mode of -1 means "not yet computed". It is filled once from GetBorderWidth and
			// cached in State. If GetBorderWidth itself returns -1, it is called again on the next
			// call.
			if (State.Mode == -1)
			{
				State.Mode = GetBorderWidth(GlobalContext);
			}
			offset = State.Mode;
			result = offset;
			return result;
		}
		
		/// <summary>
		/// Reports Config.IsVisible directly. There is no other layout check here.
		/// </summary>
		public override bool HasPendingLayout(IGlobalContext GlobalContext)
		{
			bool result = false;
			bool visible = false;
			visible = Config.IsVisible;
			result = visible;
			return result;
		}
		
		/// <summary>
		/// Returns the cached State.Flags unchanged.
		/// </summary>
		public override short GetMaxOffset(IGlobalContext GlobalContext)
		{
			short result = 0;
			short maxOffset = 0;
			maxOffset = State.Flags;
			result = maxOffset;
			return result;
		}
		
		public override long GetZeroChecksum(IGlobalContext GlobalContext)
		{
			long result = 0;
			long checksum = 0;
			// Masking leaves only the unsigned 32-bit part. A stored -1 becomes 0xFFFFFFFF
			// (4294967295).
			checksum = State.Checksum & 0xFFFFFFFF;
			result = checksum & 0xFFFFFFFF;
			return result;
		}
		
		/// <summary>
		/// True only when the brush caption equals MeterDefaults.DefaultName.
		/// </summary>
		public override bool IsAutoScale(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			bool result = false;
			bool autoScale = false;
			if (Config.Brush.Caption.Equals(context.Visuelemmeter.MeterDefaults.DefaultName))
			{
				autoScale = true;
			}
			else
			{
				autoScale = false;
			}
			result = autoScale;
			return result;
		}
		
		/// <summary>
		/// Returns false whenever ClientDataIndex is -1. Otherwise it only checks that AlarmState
		/// is not the NullObject sentinel. It does not look at Child, which Update checks
		/// separately.
		/// </summary>
		public virtual bool HasValidChild(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			bool result = false;
			result = false;
			if (ClientDataIndex != -1)
			{
				result = ! ((object) AlarmState == context.Visuelembase.Constants2.NullObject);
			}
			return result;
		}
		
		public override long GetDefaultChecksum(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			long result = 0;
			long checksum = 0;
			__IecString key = new __IecString();
			long value = 0;
			// With the default caption, the colour is read from the style under the
			// MeterTransparentColorElement key, with 0xFF8000FF passed as the second argument. Any
			// other caption uses Config.Brush.Color instead. Either value is cut to 32 bits.
			if (Config.Brush.Caption.Equals(context.Visuelemmeter.MeterDefaults.DefaultName))
			{
				key.__MOVE(__GlobalContext.MeterTransparentColorElement);
				LongWrapper wrapper = new LongWrapper();
				wrapper.value = value;
				long readValue = context.Visuelembase.Commands.Style.GetUDINT(key.GetString(),0xFF8000FF,wrapper,GlobalContext);
				// The value handed back through the wrapper is stored, but the checksum is taken
				// from readValue.
				value = wrapper.value;
				checksum = readValue & 0xFFFFFFFF;
			}
			else
			{
				checksum = Config.Brush.Color & 0xFFFFFFFF;
			}
			result = checksum & 0xFFFFFFFF;
			return result;
		}
		
		public override __IecString GetEmptyLabel(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			__IecString result = new __IecString();
			__IecString style = new __IecString();
			__IecString styleName = new __IecString();
			// EmptyText is tested first, so it wins if it ever equals DefaultName. A caption of
			// "X" matches neither and is returned as "X".
			if (Config.Brush.Caption.Equals(context.Visuelemmeter.MeterDefaults.EmptyText))
			{
				style.__MOVE(context.Visuelemmeter.MeterDefaults.EmptyText);
			}
			else if (Config.Brush.Caption.Equals(context.Visuelemmeter.MeterDefaults.DefaultName))
			{
				styleName.__MOVE(context.Visuelembase.GetStyleIdentifier(Config.Caption,GlobalContext));
				// Builds the style path by prefixing "__VisualizationStyle." to the identifier
				// found for Config.Caption.
				style.__MOVE(__IecString.__CONCAT("__VisualizationStyle.",styleName));
			}
			else
			{
				style.__MOVE(Config.Brush.Caption);
			}
			result.__MOVE(style);
			return result;
		}
		
		/// <summary>
		/// Same folding as GetUpdateCounter, but it starts from the base range checksum.
		/// </summary>
		public override long ComputeRangeChecksum(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			long result = 0;
			result = base.ComputeRangeChecksum(GlobalContext) & 0xFFFFFFFF;
			if (! ((object) Child == context.Visuelembase.Constants2.NullObject))
			{
				result = context.Visuelembase.VisuFctAddChecksum(result, Child.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFF;
			}
			return result;
		}
		
		/// <summary>
		/// Nothing is released here, so Config, State and Child stay as they are until __init or
		/// __MOVE replaces them.
		/// </summary>
		public override void Deactivate(IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// Always reports false and touches no state.
		/// </summary>
		public override bool ReleaseClientData(bool baj,IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}
		
		public override bool IsAlarmEnabled(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			bool result = false;
			// True when State.NeedleAnimation is not the sentinel. This is the same object
			// GetMarkerValue reads its Reading from.
			result = ! ((object) State.NeedleAnimation == context.Visuelembase.Constants2.NullObject);
			return result;
		}
	}
}
