/*
 * Implements a group element that owns an ordered set of child elements and forwards lifecycle,
 * painting, hit testing, input and info queries to them. Configuration arrives as hashtables keyed
 * by numeric IDs: CreateAnimationInstances and CreateMultipleUsageInstances allocate the optional
 * objects, and SetValuesGeneric then writes values into them, so those calls must run in that
 * order. On each cycle, Update rebuilds Bounds from Placement, applies the optional animation
 * objects and updates the children. GetUpdateRects compares the checksum from GetUpdateCounter
 * with a cached one to invalidate areas that changed, and Paint and HandleInput wrap child work in
 * BeginRenderPass and EndRenderPass. State is shared through fields such as Bounds, LayoutState,
 * SelectedIndex and the inherited Toggle, and every child loop uses ChildElements.Flags as the
 * child count.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
	/// <summary>
	/// Group element whose interface members are met by the methods below, which either walk
	/// ChildElements or pass this element's own fields to helpers in globals.Visuelembase and
	/// Data.GlobalData.ChartMath. Toggle.IsEnabled, inherited from the base class, gates most
	/// child-related paths. When it is set, Update skips the children, Paint draws nothing but a
	/// possible error frame, and HandleInput reaches InputHandler only for the two special event
	/// sources.
	/// </summary>
	public class GroupElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StatefulVisualElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC2, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IPositionHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayout, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IArrayProvider, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementIdListProvider, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementArrayProvider, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
	{
		/// <summary>
		/// Child container. Every loop in this class runs childIndex from 0 to ChildElements.Flags
		/// - 1, so Flags acts as the child count and Elements must hold at least that many entries.
		/// When Flags is 0 or negative, no loop body runs. Indices is handed out by
		/// GetElementIdArray, and Offsets is handed out by GetArray together with
		/// ChildElements.Count.
		/// </summary>
		public VisualElementSet ChildElements;
		/// <summary>
		/// Scroll offset passed to PushDialog and PopDialog. Update recomputes it through
		/// ComputeMaxOffset on every cycle until HasScrolled is set. That happens the first time
		/// its X is greater than 0, after which Update no longer changes it.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ScrollOffset;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts TextState;
		/// <summary>
		/// Holds the value Toggle.IsEnabled had at the previous non-static Update, and a difference
		/// from the current value triggers NotifyChildrenState. It starts as true after __init.
		/// </summary>
		public bool LastHidden;
		/// <summary>
		/// Set by SetStaticState, and true only when none of the eight optional objects is present
		/// and the caption check does not clear it. When it is true, Update skips the StateHandler,
		/// EventDispatch, TimedAnimation, PositionAnimation and ColorAnimation steps, and Paint
		/// uses it to choose between the static and the dynamic pass.
		/// </summary>
		public bool IsStatic;
		/// <summary>
		/// Set the first time ScrollOffset.X is positive, after which Update stops recomputing
		/// ScrollOffset. Only __init clears it.
		/// </summary>
		public bool HasScrolled;
		/// <summary>
		/// Index used with VisibilityTable, LayerOrder and InputHandler, and -1 after __init. A
		/// negative value makes ShouldRedraw return true without asking the handler, and makes the
		/// second branch of HandleInput skip the handler dispatch. ElementInfo writes it back from
		/// HandleElementInfo through an IntWrapper.
		/// </summary>
		public int SelectedIndex;
		/// <summary>
		/// Set by Initialize when the visualisation implements IRangeHandler. While
		/// HasVisibilityTable is true, PaintChildren uses CheckRange and SetRange with
		/// SelectedIndex and the child index to decide visibility and dimming. ProcessInputEvent
		/// passes the SetRange result to HandleInputIfEnabled.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRangeHandler VisibilityTable;
		public bool HasVisibilityTable;
		/// <summary>
		/// Read only in Paint during a running pass. True paints this element's own frame and
		/// caption before the children, and false paints them after the children, which decides
		/// which of the two is drawn last.
		/// </summary>
		public bool PaintFirst;
		/// <summary>
		/// Set by Initialize when the visualisation implements IRangeChecker. While HasLayerOrder
		/// is true, PaintChildren encloses each child's Paint between two cki calls, seeded with
		/// LayerOrder.IsInRange for SelectedIndex and the child index.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRangeChecker LayerOrder;
		public bool HasLayerOrder;
		/// <summary>
		/// OffsetX and OffsetY are added to the far corner in UpdatePosition only for protocol
		/// versions at or above ExactSizeVersion. SetPosition2 sets both together.
		/// </summary>
		public System.Int16 OffsetX;
		public System.Int16 OffsetY;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 RenderCache;
		/// <summary>
		/// Separate from Toggle.IsEnabled. This field is what GetEnabledFlag returns, so it decides
		/// the enabled argument of PushDialog and PopDialog and whether ApplyBounds calls
		/// NotifyInput and EndDrag. SetValuesGeneric accepts it only as a real bool.
		/// </summary>
		public bool IsEnabled;
		/// <summary>
		/// When true, Paint and PaintPrimaryLayer draw a frame through PaintFocusFrame, and
		/// GetFocusValue returns LayoutState.Layer instead of 0.
		/// </summary>
		public bool HasFocusFrame;
		/// <summary>
		/// Compared with 0 and with 2 in BeginRenderPass and EndRenderPass, giving the two boolean
		/// arguments of PushDialog and PopDialog. The default of 1 from __init makes both arguments
		/// false.
		/// </summary>
		public System.Int16 DisplayMode;
		/// <summary>
		/// Layout source for UpdatePosition. X and Y give the first corner, and Extra1 and Extra2
		/// are added to them for the far corner. Extra3 goes to RotateRegion and to
		/// GetPlacementRect, and is added to PositionAnimation.Effect.InteriorRotation during the
		/// transform in Update.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint Placement;
		/// <summary>
		/// Passed together with Placement.Extra3 to RotateRegion, to
		/// PositionAnimation.TransformPoints and to GetPlacementRect.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint OffsetVector;
		/// <summary>
		/// Update copies ColorMaskHigh into LastChecksum on each cycle, and ColorMaskLow becomes
		/// TimedAnimation.DefaultValue. __init gives both masks the same start value.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ColorMasks Colors;
		/// <summary>
		/// Update copies Mode into LayoutState.Layer and Position into LayoutState.Offset on each
		/// cycle. GetCompleteSurroundingRect passes both to jlo.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PlayState Geometry;
		/// <summary>
		/// PrimaryText and SecondaryText are filled from strings by SetValuesGeneric and passed to
		/// jkf during Update.
		/// </summary>
		public System.Char[] PrimaryText;
		public System.Char[] SecondaryText;
		/// <summary>
		/// Holds the configured caption and hint. Update copies both into TextState, which is what
		/// painting, GetText and GetTooltip read, so a caption set here appears only after the next
		/// Update.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts CaptionInfo;
		/// <summary>
		/// Text style. After __init it is the object held in globals.Visuelembase.Commands.Texts.
		/// CreateMultipleUsageInstances replaces it with a new TextStyle when any of its keys is
		/// present. ResolveTextStyle combines it with ValueBinding for DrawText and
		/// GetTextProperties.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle Metrics;
		/// <summary>
		/// PositionAnimation through StateHandler are optional. __init sets them to null,
		/// CreateAnimationInstances creates them, and Update, GetUpdateCounter and SetStaticState
		/// compare them with Constants2.NullObject by reference before relying on them.
		/// GetUpdateCounter adds each one's own checksum, except LabelData, which enters through
		/// GetTextsChecksum.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform PositionAnimation;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles ColorAnimation;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement Tooltip;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts LabelData;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot ValueBinding;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue TimedAnimation;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChangeTrackedRecord EventDispatch;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement StateHandler;
		/// <summary>
		/// Optional input handler, assigned from the hashtable. When present, it receives events in
		/// HandleInput, is asked by ShouldRedraw, and serves as the info provider for
		/// HandleElementInfo.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase InputHandler;
		/// <summary>
		/// Region of this element. UpdatePosition rebuilds it from Placement on every Update, and
		/// PositionAnimation and ColorAnimation may then transform it, so the transforms start
		/// again from the placement each cycle instead of piling up. Painting, hit testing and the
		/// render passes all read it.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots Bounds;
		/// <summary>
		/// Despite its name, it holds the colour passed as colors.PrimaryColor when painting. That
		/// value is ColorMaskHigh masked to 32 bits, or TimedAnimation.OutputValue after Commit.
		/// </summary>
		public System.Int64 LastChecksum;
		/// <summary>
		/// Layer feeds look.Version and GetFocusValue, and Offset feeds look.ValueB. Update refills
		/// it from Geometry and may replace it with the result of EventDispatch.Commit.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer LayoutState;
		/// <summary>
		/// Set through SetErrorState. A nonzero value replaces the tooltip, is folded into the
		/// update checksum, and lets Paint draw an error frame when bit 31 is clear.
		/// </summary>
		protected System.Int64 ErrorCode = 0L;
		protected System.String ErrorText = "???";
		/// <summary>
		/// The constructor runs Activate, which runs __init, so a new instance starts with every
		/// field of this class at its __init value.
		/// </summary>
		public GroupElement(IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			Activate(false, false, GlobalContext);
		}
		/// <summary>
		/// Resets all state of this class after the base init. The child container and helper
		/// objects are new, the optional objects are null, and the flags and indices go back to
		/// their defaults. Activate also calls this, so activating an element discards
		/// configuration already written by SetValuesGeneric.
		/// </summary>
		public override void __init(IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			ChildElements = new VisualElementSet(GlobalContext);
			ScrollOffset = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			TextState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
			LastHidden = true;
			IsStatic = false;
			HasScrolled = false;
			SelectedIndex = -1;
			VisibilityTable = null;
			HasVisibilityTable = false;
			PaintFirst = false;
			LayerOrder = null;
			HasLayerOrder = false;
			OffsetX = 0;
			OffsetY = 0;
			RenderCache = null;
			IsEnabled = false;
			HasFocusFrame = false;
			DisplayMode = 1;
			Placement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
			OffsetVector = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			Colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ColorMasks(GlobalContext);
			Colors.ColorMaskHigh = 4292137160L;
			Colors.ColorMaskLow = 4292137160L;
			Geometry = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PlayState(GlobalContext);
			CaptionInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
			// Metrics starts as a reference to the global text object rather than a new TextStyle;
			// see CreateMultipleUsageInstances for when it is replaced.
			Metrics = globals.Visuelembase.Commands.Texts;
			PositionAnimation = null;
			ColorAnimation = null;
			Tooltip = null;
			LabelData = null;
			ValueBinding = null;
			TimedAnimation = null;
			EventDispatch = null;
			StateHandler = null;
			InputHandler = null;
			Bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			LastChecksum = 0L;
			LayoutState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer(GlobalContext);
		}
		/// <summary>
		/// Builds a new instance, which runs __init through the constructor, and then overwrites it
		/// with __MOVE. The copy is only as deep as __MOVE makes it.
		/// </summary>
		public override System.Object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			GroupElement copy = new GroupElement(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		/// <summary>
		/// Copies state from another GroupElement. ChildElements, Toggle, ScrollOffset, TextState,
		/// Placement, OffsetVector, Colors, Geometry, CaptionInfo, Bounds and LayoutState go
		/// through __getDeepCopy. The char arrays, Metrics, the optional objects, InputHandler,
		/// VisibilityTable, LayerOrder and RenderCache are assigned directly, so the char arrays
		/// end up as the same array objects in both instances. An argument of any other type throws
		/// InvalidCastException.
		/// </summary>
		public override void __MOVE(System.Object obj, IGlobalContext GlobalContext)
		{
			GroupElement source = (GroupElement) obj;
			this.Data = source.Data;
			this.Visualisation = source.Visualisation;
			this.Owner = source.Owner;
			this.Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2) source.Toggle.__getDeepCopy(GlobalContext);
			this.ChildElements = (VisualElementSet) source.ChildElements.__getDeepCopy(GlobalContext);
			this.ScrollOffset = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) source.ScrollOffset.__getDeepCopy(GlobalContext);
			this.TextState = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts) source.TextState.__getDeepCopy(GlobalContext);
			this.LastHidden = source.LastHidden;
			this.IsStatic = source.IsStatic;
			this.HasScrolled = source.HasScrolled;
			this.SelectedIndex = source.SelectedIndex;
			this.VisibilityTable = source.VisibilityTable;
			this.HasVisibilityTable = source.HasVisibilityTable;
			this.PaintFirst = source.PaintFirst;
			this.LayerOrder = source.LayerOrder;
			this.HasLayerOrder = source.HasLayerOrder;
			this.OffsetX = source.OffsetX;
			this.OffsetY = source.OffsetY;
			this.RenderCache = source.RenderCache;
			this.IsEnabled = source.IsEnabled;
			this.HasFocusFrame = source.HasFocusFrame;
			this.DisplayMode = source.DisplayMode;
			this.Placement = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) source.Placement.__getDeepCopy(GlobalContext);
			this.OffsetVector = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) source.OffsetVector.__getDeepCopy(GlobalContext);
			this.Colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ColorMasks) source.Colors.__getDeepCopy(GlobalContext);
			this.Geometry = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PlayState) source.Geometry.__getDeepCopy(GlobalContext);
			this.PrimaryText = source.PrimaryText;
			this.SecondaryText = source.SecondaryText;
			this.CaptionInfo = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts) source.CaptionInfo.__getDeepCopy(GlobalContext);
			this.Metrics = source.Metrics;
			this.PositionAnimation = source.PositionAnimation;
			this.ColorAnimation = source.ColorAnimation;
			this.Tooltip = source.Tooltip;
			this.LabelData = source.LabelData;
			this.ValueBinding = source.ValueBinding;
			this.TimedAnimation = source.TimedAnimation;
			this.EventDispatch = source.EventDispatch;
			this.StateHandler = source.StateHandler;
			this.InputHandler = source.InputHandler;
			this.Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) source.Bounds.__getDeepCopy(GlobalContext);
			this.LastChecksum = source.LastChecksum;
			this.LayoutState = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer) source.LayoutState.__getDeepCopy(GlobalContext);
		}
		/// <summary>
		/// Applies configuration values from a hashtable keyed by boxed Int64 IDs. Each key is
		/// handled in its own try block with an empty catch, so a wrong type, an unparsable string,
		/// an overflow or a missing target object skips only that field and the rest still apply.
		/// Absent keys leave their fields unchanged. Only boxed long keys match, because Hashtable
		/// compares keys with Equals and a boxed int never equals a boxed long. The optional
		/// objects must already exist, so the two Create methods must run first.
		/// </summary>
		public virtual void SetValuesGeneric(System.Collections.Hashtable values)
		{
			System.Object key = null;
			System.Object value = null;
			try
			{
				key = 1165035537L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						// Only an actual Boolean is accepted. A string such as "true", or a
						// number, is ignored without error.
						if (value is System.Boolean) this.IsEnabled = (System.Boolean) value;
					}
					catch
					{
					}
				}
				key = 394923068L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.Boolean) this.HasFocusFrame = (System.Boolean) value;
					}
					catch
					{
					}
				}
				key = 3549563837L;
				System.Int16 shortValue;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						// Shows the integer pattern used throughout this method. A string is
						// parsed with TryParse and is not applied if parsing fails, and any other
						// value goes through Convert.ToInt16. For example, "12" and 12L both set
						// 12, "1x" changes nothing, and 40000 throws OverflowException, which is
						// caught, leaving the field unchanged. A null value is not a string, and
						// Convert.ToInt16 turns it into 0.
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.DisplayMode = shortValue; else if (!(value is System.String)) this.DisplayMode = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				key = 1649127785L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.Placement.X = shortValue; else if (!(value is System.String)) this.Placement.X = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				key = 357335551L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.Placement.Y = shortValue; else if (!(value is System.String)) this.Placement.Y = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				key = 2422045748L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.Placement.Extra1 = shortValue; else if (!(value is System.String)) this.Placement.Extra1 = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				key = 2134141914L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.Placement.Extra2 = shortValue; else if (!(value is System.String)) this.Placement.Extra2 = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				key = 3719097617L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.Placement.Extra3 = shortValue; else if (!(value is System.String)) this.Placement.Extra3 = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				key = 550940142L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.OffsetVector.X = shortValue; else if (!(value is System.String)) this.OffsetVector.X = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				key = 1473355128L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.OffsetVector.Y = shortValue; else if (!(value is System.String)) this.OffsetVector.Y = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				key = 2341735680L;
				System.Int64 longValue;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						// Same pattern for 64-bit fields, using Int64.TryParse and
						// Convert.ToInt64. Convert rounds a double to the nearest integer with
						// ties going to even, so 2.5 gives 2 and 3.5 gives 4.
						if (value is System.String && System.Int64.TryParse((string) value, out longValue)) this.Colors.ColorMaskHigh = longValue; else if (!(value is System.String)) this.Colors.ColorMaskHigh = System.Convert.ToInt64(value);
					}
					catch
					{
					}
				}
				key = 438423234L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int64.TryParse((string) value, out longValue)) this.Colors.ColorMaskLow = longValue; else if (!(value is System.String)) this.Colors.ColorMaskLow = System.Convert.ToInt64(value);
					}
					catch
					{
					}
				}
				key = 2678395525L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.Geometry.Mode = shortValue; else if (!(value is System.String)) this.Geometry.Mode = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				key = 2827249010L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.Geometry.Position = shortValue; else if (!(value is System.String)) this.Geometry.Position = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				key = 823443203L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						// Text keys cast the value to String, so a value of any other type throws
						// inside the inner try and the field stays unchanged. A string is turned
						// into a char array by __toCharArray.
						this.PrimaryText = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((System.String) value);
					}
					catch
					{
					}
				}
				key = 3438453433L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						this.SecondaryText = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((System.String) value);
					}
					catch
					{
					}
				}
				key = 390574330L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						this.CaptionInfo.Caption = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((System.String) value);
					}
					catch
					{
					}
				}
				key = 571893170L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						this.CaptionInfo.Hint = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((System.String) value);
					}
					catch
					{
					}
				}
				key = 2340015797L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.Metrics.Style = shortValue; else if (!(value is System.String)) this.Metrics.Style = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				key = 2565699834L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.Metrics.Size = shortValue; else if (!(value is System.String)) this.Metrics.Size = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				key = 4134387352L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.Metrics.Alignment = shortValue; else if (!(value is System.String)) this.Metrics.Alignment = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				key = 1603690730L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						// FaceName receives a new __IecString built from the string instead of a
						// char array.
						this.Metrics.Font.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) value);
					}
					catch
					{
					}
				}
				key = 4253639993L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.Metrics.Font.Height = shortValue; else if (!(value is System.String)) this.Metrics.Font.Height = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				key = 2729990903L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int64.TryParse((string) value, out longValue)) this.Metrics.Font.Style = longValue; else if (!(value is System.String)) this.Metrics.Font.Style = System.Convert.ToInt64(value);
					}
					catch
					{
					}
				}
				key = 1213979116L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int64.TryParse((string) value, out longValue)) this.Metrics.Font.Weight = longValue; else if (!(value is System.String)) this.Metrics.Font.Weight = System.Convert.ToInt64(value);
					}
					catch
					{
					}
				}
				key = 3488306084L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int64.TryParse((string) value, out longValue)) this.Metrics.Font.Color = longValue; else if (!(value is System.String)) this.Metrics.Font.Color = System.Convert.ToInt64(value);
					}
					catch
					{
					}
				}
				key = 663104332L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int64.TryParse((string) value, out longValue)) this.Metrics.Color = longValue; else if (!(value is System.String)) this.Metrics.Color = System.Convert.ToInt64(value);
					}
					catch
					{
					}
				}
				key = 3560616238L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						// PositionAnimation exists only when CreateAnimationInstances saw one of
						// its keys. Otherwise this dereference throws and the inner catch drops
						// the value. The same applies to ColorAnimation, Tooltip, LabelData,
						// ValueBinding, TimedAnimation, EventDispatch and StateHandler below.
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.PositionAnimation.Effect.Movement.X = shortValue; else if (!(value is System.String)) this.PositionAnimation.Effect.Movement.X = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				key = 2738717112L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.PositionAnimation.Effect.Movement.Y = shortValue; else if (!(value is System.String)) this.PositionAnimation.Effect.Movement.Y = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				key = 2277200375L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.PositionAnimation.Effect.Rotation = shortValue; else if (!(value is System.String)) this.PositionAnimation.Effect.Rotation = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				key = 1097714728L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.PositionAnimation.Effect.Scale = shortValue; else if (!(value is System.String)) this.PositionAnimation.Effect.Scale = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				key = 2858320360L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.PositionAnimation.Effect.InteriorRotation = shortValue; else if (!(value is System.String)) this.PositionAnimation.Effect.InteriorRotation = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				key = 3528305787L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.ColorAnimation.StartHandle.X = shortValue; else if (!(value is System.String)) this.ColorAnimation.StartHandle.X = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				key = 2773130477L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.ColorAnimation.StartHandle.Y = shortValue; else if (!(value is System.String)) this.ColorAnimation.StartHandle.Y = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				key = 874137650L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.ColorAnimation.EndHandle.X = shortValue; else if (!(value is System.String)) this.ColorAnimation.EndHandle.X = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				key = 1126004900L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.ColorAnimation.EndHandle.Y = shortValue; else if (!(value is System.String)) this.ColorAnimation.EndHandle.Y = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				key = 2477733581L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						// Setting VarText, VarTooltip or TextListName also points the Tooltip back
						// at this element and clears IsRegistered. The two conversion strings and
						// TypeCode leave those two fields as they are.
						this.Tooltip.VarText = (System.String) value;
						this.Tooltip.OwningElement = this;
						this.Tooltip.IsRegistered = false;
					}
					catch
					{
					}
				}
				key = 2477733598L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						this.Tooltip.TextConversion = (System.String) value;
					}
					catch
					{
					}
				}
				key = 4168582468L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						this.Tooltip.VarTooltip = (System.String) value;
						this.Tooltip.OwningElement = this;
						this.Tooltip.IsRegistered = false;
					}
					catch
					{
					}
				}
				key = 4168582485L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						this.Tooltip.TooltipConversion = (System.String) value;
					}
					catch
					{
					}
				}
				key = 2589246937L;
				System.Int32 intValue;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int32.TryParse((string) value, out intValue)) this.Tooltip.TypeCode = intValue; else if (!(value is System.String)) this.Tooltip.TypeCode = System.Convert.ToInt32(value);
					}
					catch
					{
					}
				}
				key = 2852968045L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						this.Tooltip.TextListName = (System.String) value;
						this.Tooltip.OwningElement = this;
						this.Tooltip.IsRegistered = false;
					}
					catch
					{
					}
				}
				key = 2114174855L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						this.LabelData.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) value);
					}
					catch
					{
					}
				}
				key = 3774423699L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						this.LabelData.BoolTextFalse = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) value);
					}
					catch
					{
					}
				}
				key = 1759708742L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						this.LabelData.AltText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) value);
					}
					catch
					{
					}
				}
				key = 1965383614L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int32.TryParse((string) value, out intValue)) this.LabelData.TextIndex = intValue; else if (!(value is System.String)) this.LabelData.TextIndex = System.Convert.ToInt32(value);
					}
					catch
					{
					}
				}
				key = 3913753950L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						this.ValueBinding.Source.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) value);
					}
					catch
					{
					}
				}
				key = 2073431371L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.ValueBinding.Source.Height = shortValue; else if (!(value is System.String)) this.ValueBinding.Source.Height = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				key = 1845689383L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int64.TryParse((string) value, out longValue)) this.ValueBinding.Source.Style = longValue; else if (!(value is System.String)) this.ValueBinding.Source.Style = System.Convert.ToInt64(value);
					}
					catch
					{
					}
				}
				key = 4141274772L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int64.TryParse((string) value, out longValue)) this.ValueBinding.Source.Weight = longValue; else if (!(value is System.String)) this.ValueBinding.Source.Weight = System.Convert.ToInt64(value);
					}
					catch
					{
					}
				}
				key = 55702900L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int64.TryParse((string) value, out longValue)) this.ValueBinding.Source.Color = longValue; else if (!(value is System.String)) this.ValueBinding.Source.Color = System.Convert.ToInt64(value);
					}
					catch
					{
					}
				}
				key = 303799588L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int64.TryParse((string) value, out longValue)) this.ValueBinding.ColorValue = longValue; else if (!(value is System.String)) this.ValueBinding.ColorValue = System.Convert.ToInt64(value);
					}
					catch
					{
					}
				}
				key = 3718999670L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int64.TryParse((string) value, out longValue)) this.ValueBinding.RawBits = longValue; else if (!(value is System.String)) this.ValueBinding.RawBits = System.Convert.ToInt64(value);
					}
					catch
					{
					}
				}
				key = 518523764L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int32.TryParse((string) value, out intValue)) this.ValueBinding.ChangeFlags = intValue; else if (!(value is System.String)) this.ValueBinding.ChangeFlags = System.Convert.ToInt32(value);
					}
					catch
					{
					}
				}
				key = 1999528970L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.Boolean) this.TimedAnimation.IsActive = (System.Boolean) value;
					}
					catch
					{
					}
				}
				key = 2175578022L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int64.TryParse((string) value, out longValue)) this.TimedAnimation.Source.ColorMaskHigh = longValue; else if (!(value is System.String)) this.TimedAnimation.Source.ColorMaskHigh = System.Convert.ToInt64(value);
					}
					catch
					{
					}
				}
				key = 573394764L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int64.TryParse((string) value, out longValue)) this.TimedAnimation.Source.ColorMaskLow = longValue; else if (!(value is System.String)) this.TimedAnimation.Source.ColorMaskLow = System.Convert.ToInt64(value);
					}
					catch
					{
					}
				}
				key = 2801311658L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int32.TryParse((string) value, out intValue)) this.TimedAnimation.Flags = intValue; else if (!(value is System.String)) this.TimedAnimation.Flags = System.Convert.ToInt32(value);
					}
					catch
					{
					}
				}
				key = 1271844420L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.EventDispatch.Current.Version = shortValue; else if (!(value is System.String)) this.EventDispatch.Current.Version = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				key = 4110469609L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int64.TryParse((string) value, out longValue)) this.EventDispatch.Current.ValueB = longValue; else if (!(value is System.String)) this.EventDispatch.Current.ValueB = System.Convert.ToInt64(value);
					}
					catch
					{
					}
				}
				key = 3812933378L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int32.TryParse((string) value, out intValue)) this.EventDispatch.ChangeFlags = intValue; else if (!(value is System.String)) this.EventDispatch.ChangeFlags = System.Convert.ToInt32(value);
					}
					catch
					{
					}
				}
				key = 2880254039L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.Boolean) this.StateHandler.Source.IsEnabled = (System.Boolean) value;
					}
					catch
					{
					}
				}
				key = 2496894244L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.Boolean) this.StateHandler.Source.IsFocused = (System.Boolean) value;
					}
					catch
					{
					}
				}
				key = 2032199554L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.Boolean) this.StateHandler.Source.IsVisible = (System.Boolean) value;
					}
					catch
					{
					}
				}
				key = 684573748L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.Boolean) this.StateHandler.Source.IsLocked = (System.Boolean) value;
					}
					catch
					{
					}
				}
				key = 1992176533L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int32.TryParse((string) value, out intValue)) this.StateHandler.ChangeMask = intValue; else if (!(value is System.String)) this.StateHandler.ChangeMask = System.Convert.ToInt32(value);
					}
					catch
					{
					}
				}
				key = 2831247615L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						// Any VisuFbInputBase is accepted, and a null value stores null. A value
						// of another type throws InvalidCastException, which is caught, and
						// InputHandler stays unchanged.
						this.InputHandler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase) value;
					}
					catch
					{
					}
				}
				key = 3783246333L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						// The child arrays are stored as given and are read later up to
						// ChildElements.Flags entries. An array shorter than Flags causes an
						// IndexOutOfRangeException in the child loops.
						this.ChildElements.Elements = (PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[]) value;
					}
					catch
					{
					}
				}
				key = 157864806L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						this.ChildElements.Indices = (System.Int16[]) value;
					}
					catch
					{
					}
				}
				key = 3990508630L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.ChildElements.Flags = shortValue; else if (!(value is System.String)) this.ChildElements.Flags = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				key = 2110522711L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						this.ChildElements.Offsets = (System.Int16[]) value;
					}
					catch
					{
					}
				}
				key = 3682077714L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.ChildElements.Count = shortValue; else if (!(value is System.String)) this.ChildElements.Count = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				// A second group of keys writes InputHandler and the ChildElements fields again
				// with the same conversions. These run after the first group, so their values win
				// when keys from both groups are present.
				key = 9223372036854775793L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						this.InputHandler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase) value;
					}
					catch
					{
					}
				}
				key = 9223372036854775794L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						this.ChildElements.Elements = (PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[]) value;
					}
					catch
					{
					}
				}
				key = 9223372036854775798L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						this.ChildElements.Indices = (System.Int16[]) value;
					}
					catch
					{
					}
				}
				key = 9223372036854775795L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.ChildElements.Flags = shortValue; else if (!(value is System.String)) this.ChildElements.Flags = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}
				key = 9223372036854775796L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						this.ChildElements.Offsets = (System.Int16[]) value;
					}
					catch
					{
					}
				}
				key = 9223372036854775797L;
				if (values.ContainsKey(key))
				{
					try
					{
						value = values[key];
						if (value is System.String && System.Int16.TryParse((string) value, out shortValue)) this.ChildElements.Count = shortValue; else if (!(value is System.String)) this.ChildElements.Count = System.Convert.ToInt16(value);
					}
					catch
					{
					}
				}

			}
			catch (System.Exception ex)
			{
				// Reached only when something outside the inner blocks throws, such as ContainsKey
				// on a null table. It logs the key being processed and the last value that was
				// read, which may belong to an earlier key.
				System.Console.WriteLine("Invalid assignment: id = " + key + ", value = " + value);
				System.Console.WriteLine(ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Allocates the optional objects whose keys appear in the table, so that SetValuesGeneric
		/// has objects to write into. Several keys map to the same object, and each present key
		/// assigns a new instance, so the object ends up as a new default instance however many of
		/// its keys appear. Calling this after SetValuesGeneric replaces the objects that received
		/// those values.
		/// </summary>
		public virtual void CreateAnimationInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
		{
			System.Object key = null;
			try
			{
				key = 3560616238L;
				if (values.ContainsKey(key))
				{
					this.PositionAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
				}
				key = 2738717112L;
				if (values.ContainsKey(key))
				{
					this.PositionAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
				}
				key = 2277200375L;
				if (values.ContainsKey(key))
				{
					this.PositionAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
				}
				key = 1097714728L;
				if (values.ContainsKey(key))
				{
					this.PositionAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
				}
				key = 2858320360L;
				if (values.ContainsKey(key))
				{
					this.PositionAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
				}
				key = 3528305787L;
				if (values.ContainsKey(key))
				{
					this.ColorAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
				}
				key = 2773130477L;
				if (values.ContainsKey(key))
				{
					this.ColorAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
				}
				key = 874137650L;
				if (values.ContainsKey(key))
				{
					this.ColorAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
				}
				key = 1126004900L;
				if (values.ContainsKey(key))
				{
					this.ColorAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
				}
				key = 2477733581L;
				if (values.ContainsKey(key))
				{
					this.Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
				}
				key = 3079812980L;
				if (values.ContainsKey(key))
				{
					this.Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
				}
				key = 4168582468L;
				if (values.ContainsKey(key))
				{
					this.Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
				}
				key = 356777407L;
				if (values.ContainsKey(key))
				{
					this.Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
				}
				key = 2029024410L;
				if (values.ContainsKey(key))
				{
					this.Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
				}
				key = 1154294896L;
				if (values.ContainsKey(key))
				{
					this.Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
				}
				key = 2589246937L;
				if (values.ContainsKey(key))
				{
					this.Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
				}
				key = 2852968045L;
				if (values.ContainsKey(key))
				{
					this.Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
				}
				key = 2114174855L;
				if (values.ContainsKey(key))
				{
					this.LabelData = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
				}
				key = 3774423699L;
				if (values.ContainsKey(key))
				{
					this.LabelData = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
				}
				key = 1759708742L;
				if (values.ContainsKey(key))
				{
					this.LabelData = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
				}
				key = 1965383614L;
				if (values.ContainsKey(key))
				{
					this.LabelData = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
				}
				key = 3913753950L;
				if (values.ContainsKey(key))
				{
					this.ValueBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
				}
				key = 2073431371L;
				if (values.ContainsKey(key))
				{
					this.ValueBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
				}
				key = 1845689383L;
				if (values.ContainsKey(key))
				{
					this.ValueBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
				}
				key = 4141274772L;
				if (values.ContainsKey(key))
				{
					this.ValueBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
				}
				key = 55702900L;
				if (values.ContainsKey(key))
				{
					this.ValueBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
				}
				key = 303799588L;
				if (values.ContainsKey(key))
				{
					this.ValueBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
				}
				key = 3718999670L;
				if (values.ContainsKey(key))
				{
					this.ValueBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
				}
				key = 518523764L;
				if (values.ContainsKey(key))
				{
					this.ValueBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
				}
				key = 1999528970L;
				if (values.ContainsKey(key))
				{
					this.TimedAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext);
				}
				key = 2175578022L;
				if (values.ContainsKey(key))
				{
					this.TimedAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext);
				}
				key = 573394764L;
				if (values.ContainsKey(key))
				{
					this.TimedAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext);
				}
				key = 2801311658L;
				if (values.ContainsKey(key))
				{
					this.TimedAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext);
				}
				key = 1271844420L;
				if (values.ContainsKey(key))
				{
					this.EventDispatch = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChangeTrackedRecord(GlobalContext);
				}
				key = 4110469609L;
				if (values.ContainsKey(key))
				{
					this.EventDispatch = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChangeTrackedRecord(GlobalContext);
				}
				key = 3812933378L;
				if (values.ContainsKey(key))
				{
					this.EventDispatch = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChangeTrackedRecord(GlobalContext);
				}
				key = 2880254039L;
				if (values.ContainsKey(key))
				{
					this.StateHandler = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				key = 2496894244L;
				if (values.ContainsKey(key))
				{
					this.StateHandler = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				key = 2032199554L;
				if (values.ContainsKey(key))
				{
					this.StateHandler = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				key = 684573748L;
				if (values.ContainsKey(key))
				{
					this.StateHandler = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				key = 1992176533L;
				if (values.ContainsKey(key))
				{
					this.StateHandler = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}

			}
			catch (System.Exception ex)
			{
				System.Console.WriteLine(ex.StackTrace);
			}
		}
		/// <summary>
		/// Gives the element its own TextStyle when any Metrics key is present, replacing the
		/// object taken from globals.Visuelembase.Commands.Texts in __init. The Metrics writes in
		/// SetValuesGeneric then go into a TextStyle created for this element. As with the
		/// animation objects, repeated keys just create a new instance again, so this must also run
		/// before SetValuesGeneric.
		/// </summary>
		public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
		{
			System.Object key = null;
			try
			{
				key = 2340015797L;
				if (values.ContainsKey(key))
				{
					this.Metrics = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = 2565699834L;
				if (values.ContainsKey(key))
				{
					this.Metrics = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = 4134387352L;
				if (values.ContainsKey(key))
				{
					this.Metrics = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = 1603690730L;
				if (values.ContainsKey(key))
				{
					this.Metrics = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = 4253639993L;
				if (values.ContainsKey(key))
				{
					this.Metrics = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = 2729990903L;
				if (values.ContainsKey(key))
				{
					this.Metrics = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = 1213979116L;
				if (values.ContainsKey(key))
				{
					this.Metrics = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = 3488306084L;
				if (values.ContainsKey(key))
				{
					this.Metrics = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				key = 663104332L;
				if (values.ContainsKey(key))
				{
					this.Metrics = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}

			}
			catch (System.Exception ex)
			{
				System.Console.WriteLine(ex.StackTrace);
			}
		}
		/// <summary>
		/// Stores the code read by GetUpdateCounter, GetTooltip and Paint, where 0 means no error.
		/// </summary>
		public void SetErrorState(System.Int64 dwError)
		{
			this.ErrorCode = dwError;
		}
		/// <summary>
		/// Sets the text that Paint hands to DrawErrorFrame. It stays "???" until this method sets
		/// it.
		/// </summary>
		public void SetErrorText(System.String stError)
		{
			this.ErrorText = stError;
		}
		/// <summary>
		/// Ignores reset and copy, re-runs __init so that every field of this class returns to its
		/// default, and returns false.
		/// </summary>
		public override System.Boolean Activate(System.Boolean reset, System.Boolean copy, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			System.Boolean result = false;
			return result;
		}
		/// <summary>
		/// Invalidates the canvas areas that changed since the last call, then recurses into the
		/// children with their depth-first element numbers. index selects this element's slot in
		/// Data.Info.Items and must lie within that array. The checksum from GetUpdateCounter is
		/// compared with the slot's Flags, and only a difference leads to repainting. The new
		/// checksum is then stored, so a later call with unchanged state invalidates nothing for
		/// this element.
		/// </summary>
		public override System.Boolean GetUpdateRects(System.Int16 index, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Boolean result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 cacheEntry = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle area = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			System.Boolean hasClip = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clipRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			System.Int64 checksum = (long) 0;
			System.Int16 childIndex = (short) 0;
			System.Int16 elementIndex = (short) 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo(GlobalContext);
			System.Int16 subResult = (short) 0;
			// Early exit for the whole subtree: when no update is required, neither this element
			// nor its children are checked.
			if (!globals.Visuelembase.IsUpdateRequired(index, globals.Visuelembase.Commands.Counter, GlobalContext))
			{
				return result;
			}
			// Checksums are compared as 32-bit values. For example, a counter of 0x100000005
			// becomes 5 and so equals a stored 5.
			checksum = (GetUpdateCounter(GlobalContext) & 0xFFFFFFFFL);
			cacheEntry = Data.Info.Items[(int)index];
			if (!(checksum == cacheEntry.Flags))
			{
				globals.Visuelembase.InvalidateVisu(GlobalContext);
				// When DrawElementHandle succeeds and fills clipRect, the invalidated area is
				// clipped to that rectangle below.
				if (Data.GlobalData.ChartMath.DrawElementHandle(clipRect, GlobalContext))
				{
					hasClip = true;
				}
				area = globals.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(this.Bounds, GlobalContext), GlobalContext);
				{
					ShortWrapper subResultWrapper = new ShortWrapper(subResult);
					// InflateByOutlineWidth adjusts the area and returns an amount through the
					// wrapper. subResult keeps that amount so the old bounds can be inflated by
					// the same value below.
					globals.Visuelembase.InflateByOutlineWidth(area,Data.InputData.Animation,LayoutState.Layer,this,subResultWrapper,GlobalContext);
					subResult=subResultWrapper.value;
				}
				if (hasClip)
				{
					area = globals.Visuelembase.IntersectRects(area, clipRect, GlobalContext);
				}
				Data.GlobalData.Canvas.Invalidate(area, GlobalContext);
				cacheEntry.Flags = (checksum & 0xFFFFFFFFL);
				// When the slot already holds bounds, an old area that differs from the new one is
				// inflated and invalidated as well, so the place the element left is repainted.
				// The new area is then stored as a deep copy, so later changes to area do not
				// reach the cache.
				if (!((object)cacheEntry.Bounds == (object)globals.Visuelembase.Constants2.NullObject))
				{
					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle oldArea = cacheEntry.Bounds;
					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle newArea = area;
					System.Boolean unchanged = globals.Visuelembase.RectsEqual(oldArea, newArea, GlobalContext);
					if (!unchanged)
					{
						globals.Visuelembase.InflateRect(cacheEntry.Bounds, subResult, GlobalContext);
						Data.GlobalData.Canvas.Invalidate(cacheEntry.Bounds, GlobalContext);
					}
					cacheEntry.Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) area.__getDeepCopy(GlobalContext);
				}
			}
			// Children are numbered depth-first. Each child gets elementIndex + childIndex + 1,
			// and a child whose subtree reports Param1 greater than 1 pushes the later siblings
			// back. For index 10, a first child reporting 3 gets 11 and elementIndex becomes 12,
			// so the second child gets 14, leaving 12 and 13 for the first child's descendants.
			if (!this.Toggle.IsEnabled)
			{
				BeginRenderPass((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget) null, (long) 0, GlobalContext);
				elementIndex = index;
				info.Prepare(false, false, GlobalContext);
				info.RequestedInfo = globals.Visuelembase.InfoCodeSet.yu;
				info.Recursive = true;
				childIndex = (short) 0;
				for (; !(childIndex > this.ChildElements.Flags - 1); childIndex++)
				{
					// Param1 is reset before each child because CollectChildFlags adds to it. With
					// a single child index as the filter, it adds only that child's count.
					info.Param1 = (long) 0;
					CollectChildFlags(info, childIndex, GlobalContext);
					this.ChildElements.Elements[(int)childIndex].GetUpdateRects((short) (elementIndex + childIndex + 1), (IGlobalContext) GlobalContext);
					if (info.Param1 > 1)
					{
						elementIndex += PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_INT(info.Param1 - 1);
					}
				}
				EndRenderPass((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget) null, (long) 0, GlobalContext);
			}
			return result;
		}
		/// <summary>
		/// Combines, through VisuFctAddChecksum, the checksums of each present optional object
		/// except LabelData, then the texts checksum of LabelData and TextState, then ErrorCode.
		/// Every step but the last is masked to 32 bits. GetUpdateRects masks the final value and
		/// compares it with the cached one to decide whether to repaint.
		/// </summary>
		public override System.Int64 GetUpdateCounter(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Int64 checksum = (long) 0;
			System.Int64 textChecksum = (long) 0;
			if (!((object)PositionAnimation == (object)globals.Visuelembase.Constants2.NullObject))
			{
				checksum = globals.Visuelembase.VisuFctAddChecksum(checksum, PositionAnimation.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFFL;
			}
			if (!((object)ColorAnimation == (object)globals.Visuelembase.Constants2.NullObject))
			{
				checksum = globals.Visuelembase.VisuFctAddChecksum(checksum, ColorAnimation.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFFL;
			}
			if (!((object)this.TimedAnimation == (object)globals.Visuelembase.Constants2.NullObject))
			{
				checksum = globals.Visuelembase.VisuFctAddChecksum(checksum, this.TimedAnimation.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFFL;
			}
			if (!((object)this.EventDispatch == (object)globals.Visuelembase.Constants2.NullObject))
			{
				checksum = globals.Visuelembase.VisuFctAddChecksum(checksum, this.EventDispatch.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFFL;
			}
			if (!((object)this.StateHandler == (object)globals.Visuelembase.Constants2.NullObject))
			{
				checksum = globals.Visuelembase.VisuFctAddChecksum(checksum, this.StateHandler.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFFL;
			}
			if (!((object)this.ValueBinding == (object)globals.Visuelembase.Constants2.NullObject))
			{
				checksum = globals.Visuelembase.VisuFctAddChecksum(checksum, this.ValueBinding.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFFL;
			}
			if (!((object)this.Tooltip == (object)globals.Visuelembase.Constants2.NullObject))
			{
				checksum = globals.Visuelembase.VisuFctAddChecksum(checksum, this.Tooltip.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFFL;
			}
			textChecksum = (globals.Visuelembase.GetTextsChecksum(this.LabelData, TextState, GlobalContext) & 0xFFFFFFFFL);
			checksum = globals.Visuelembase.VisuFctAddChecksum(checksum, textChecksum, GlobalContext) & 0xFFFFFFFFL;
			checksum = globals.Visuelembase.VisuFctAddChecksum(checksum, ErrorCode, GlobalContext);
			return checksum;
		}
		/// <summary>
		/// Works on a copy of the point so the caller's point is not changed, offsets Bounds
		/// through GetRegionOffset, and tests the point against the offset region. The point must
		/// be a VisuPoint, or the cast throws.
		/// </summary>
		public override System.Boolean ContainsPoint(PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint point, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) point).__getDeepCopy(GlobalContext);
			System.Boolean result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			bounds = Data.GlobalData.ChartMath.GetRegionOffset(Bounds, GlobalContext);
			result = globals.Visuelembase.IsPointInRegion((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) (point as PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint), bounds, GlobalContext);
			return result;
		}
		/// <summary>
		/// Returns the DrawRegion result for a copy of area, so whatever DrawRegion does to the
		/// region does not reach the caller.
		/// </summary>
		public virtual System.Boolean TestVisibility(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, IGlobalContext GlobalContext)
		{
			area = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) area.__getDeepCopy(GlobalContext);
			System.Boolean result = false;
			if (clientData.GlobalData.ChartMath.DrawRegion(area, clientData, GlobalContext))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}
		/// <summary>
		/// Encodes the element state into info.Param1. Param1 is cleared first, then setBit is
		/// called with position 1 when Toggle.IsFocused is set and with position 0 when
		/// Toggle.IsEnabled is set. The method returns AccessRead in every case.
		/// </summary>
		public virtual System.Int16 FillElementFlags(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Int16 result = (short) 0;
			info.Param1 = (long) 0;
			if (Toggle.IsFocused)
			{
				info.Param1 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__BitAccess.setBit(info.Param1, (int) 1, 1);
			}
			if (Toggle.IsEnabled)
			{
				info.Param1 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__BitAccess.setBit(info.Param1, (int) 0, 1);
			}
			result = globals.Visuelembase.InfoCodeSet.AccessRead;
			return result;
		}
		/// <summary>
		/// Decides whether this element belongs to the static pass and calls SetStaticState on
		/// every child, ignoring their results. IsStatic is true only when all eight optional
		/// objects equal Constants2.NullObject, and even then the Hk check on CaptionInfo.Caption
		/// can set it back to false.
		/// </summary>
		public override System.Boolean SetStaticState(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Boolean result = false;
			System.Int16 childIndex = (short) 0;
			// Uses the non-short-circuit | operator, so every comparison is evaluated, and any
			// single present object makes the element dynamic.
			if (!((object)PositionAnimation == (object)globals.Visuelembase.Constants2.NullObject) | !((object)this.TimedAnimation == (object)globals.Visuelembase.Constants2.NullObject) | !((object)this.EventDispatch == (object)globals.Visuelembase.Constants2.NullObject) | !((object)ColorAnimation == (object)globals.Visuelembase.Constants2.NullObject) | !((object)this.StateHandler == (object)globals.Visuelembase.Constants2.NullObject) | !((object)this.Tooltip == (object)globals.Visuelembase.Constants2.NullObject) | !((object)this.ValueBinding == (object)globals.Visuelembase.Constants2.NullObject) | !((object)this.LabelData == (object)globals.Visuelembase.Constants2.NullObject))
			{
				IsStatic = false;
			}
			else
			{
				IsStatic = true;
			}
			childIndex = (short) 0;
			// Runs for every child, whatever this element's own result is.
			for (; !(childIndex > this.ChildElements.Flags - 1); childIndex++)
			{
				this.ChildElements.Elements[(int)childIndex].SetStaticState((IGlobalContext) GlobalContext);
			}
			if (IsStatic & globals.Visuelembase.Hk(CaptionInfo.Caption, GlobalContext))
			{
				IsStatic = false;
			}
			result = IsStatic;
			return result;
		}
		/// <summary>
		/// Per-cycle refresh. Texts and layout are first copied from the configured fields, Bounds
		/// is rebuilt by UpdatePosition, and only then may the optional objects change LayoutState,
		/// the colour and Bounds, so their effects apply to values computed fresh on each cycle.
		/// For a dynamic group with Toggle.IsEnabled set, it returns right after the
		/// NotifyChildrenState check. In every case the children are updated only while
		/// Toggle.IsEnabled is clear. The result is always false.
		/// </summary>
		public override System.Boolean Update(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Boolean result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			System.Int16 childIndex = (short) 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle area = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			TextState.Caption = CaptionInfo.Caption;
			TextState.Hint = CaptionInfo.Hint;
			LayoutState.Layer = Geometry.Mode;
			// Position is a short, so a negative value is sign-extended before the mask. For
			// example, -1 becomes 4294967295.
			LayoutState.Offset = Geometry.Position & 0xFFFFFFFFL;
			LastChecksum = Colors.ColorMaskHigh & 0xFFFFFFFFL;
			UpdatePosition(GlobalContext);
			// jkf receives TextState, LabelData and both text arrays, and it runs for static and
			// dynamic groups alike.
			globals.Visuelembase.jkf(TextState, this.LabelData, PrimaryText, SecondaryText, Visualisation, GlobalContext);
			if (!IsStatic)
			{
				if (!((object)this.StateHandler == (object)globals.Visuelembase.Constants2.NullObject))
				{
					PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 flags = Toggle;
					globals.Visuelems.jkn(this, InputHandler, SelectedIndex, Data, this.StateHandler, flags, GlobalContext);
				}
				// The children are told only when Toggle.IsEnabled changes, with hidden set to
				// !Toggle.IsEnabled. LastHidden starts as true, so the first dynamic Update with
				// the flag clear sends hidden = true.
				if (!(LastHidden == Toggle.IsEnabled))
				{
					NotifyChildrenState(!Toggle.IsEnabled, GlobalContext);
				}
				LastHidden = Toggle.IsEnabled;
				if (Toggle.IsEnabled)
				{
					return result;
				}
				if (!((object)this.EventDispatch == (object)globals.Visuelembase.Constants2.NullObject))
				{
					// EventDispatch works on LayoutState through its dd field, and the result is
					// copied back with __getDeepCopy so that LayoutState is a separate object from
					// dd.
					EventDispatch.dd = LayoutState;
					EventDispatch.Commit(GlobalContext);
					LayoutState = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer) EventDispatch.dd.__getDeepCopy(GlobalContext);
				}
				if (!((object)this.TimedAnimation == (object)globals.Visuelembase.Constants2.NullObject))
				{
					// TimedAnimation gets ColorMaskLow as its default and the current colour,
					// taken from ColorMaskHigh, as its output. After Commit, its OutputValue
					// becomes the colour used for painting.
					TimedAnimation.DefaultValue = Colors.ColorMaskLow;
					TimedAnimation.OutputValue = LastChecksum;
					TimedAnimation.Commit(GlobalContext);
					LastChecksum = TimedAnimation.OutputValue;
					LastChecksum = TimedAnimation.OutputValue;
				}
				if (!((object)PositionAnimation == (object)globals.Visuelembase.Constants2.NullObject))
				{
					// InteriorRotation is raised by Placement.Extra3 only while the four Bounds
					// points are transformed, then lowered again, so the stored value does not
					// grow from cycle to cycle. For example, 30 with Extra3 15 is 45 during
					// TransformPoints and 30 afterwards. In an unchecked context, the short casts
					// wrap for sums outside the Int16 range.
					PositionAnimation.Effect.InteriorRotation = (System.Int16) (PositionAnimation.Effect.InteriorRotation + Placement.Extra3);
					PositionAnimation.TransformPoints(4, Bounds.Items, OffsetVector, GlobalContext);
					PositionAnimation.Effect.InteriorRotation = (System.Int16) (PositionAnimation.Effect.InteriorRotation - Placement.Extra3);
				}
				if (!((object)ColorAnimation == (object)globals.Visuelembase.Constants2.NullObject))
				{
					// ColorAnimation refreshes a region that starts as Bounds, and the result is
					// deep-copied back into Bounds.
					ColorAnimation.Geometry = Bounds;
					ColorAnimation.Refresh(GlobalContext);
					Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) ColorAnimation.Geometry.__getDeepCopy(GlobalContext);
				}
			}
			// The children are updated only while Toggle.IsEnabled is clear. ScrollOffset follows
			// their extent through ComputeMaxOffset until an X above 0 has been seen once.
			if (!this.Toggle.IsEnabled)
			{
				UpdateChildren(GlobalContext);
				if (!HasScrolled)
				{
					ScrollOffset = ComputeMaxOffset(GlobalContext);
				}
				if (ScrollOffset.X > 0)
				{
					HasScrolled = true;
				}
			}
			return result;
		}
		/// <summary>
		/// Formats the tooltip from Tooltip and the hint copied into TextState. A nonzero ErrorCode
		/// replaces that text with the converted error text.
		/// </summary>
		public override System.Char[] GetTooltip(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Char[] tooltip = null;
			tooltip = globals.Visuelembase.FormatTooltip(Tooltip, TextState.Hint, GlobalContext);
			if (ErrorCode != 0)
			{
				tooltip = globals.Visuelembase.Visu_FctGetErrorTextConverted(ErrorCode, GlobalContext);
			}
			return tooltip;
		}
		/// <summary>
		/// Draws a frame around a copy of Bounds. look and colors are deep-copied first, so
		/// DrawElementFrame cannot change the caller's objects. Returns false.
		/// </summary>
		public virtual System.Boolean PaintFocusFrame(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, IGlobalContext GlobalContext)
		{
			look = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) look.__getDeepCopy(GlobalContext);
			colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) colors.__getDeepCopy(GlobalContext);
			System.Boolean result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) Bounds.__getDeepCopy(GlobalContext);
			Data.GlobalData.ChartMath.DrawElementFrame(bounds, (short) 0, look, colors, Data, target, GlobalContext);
			return result;
		}
		/// <summary>
		/// Offers an event to the children from the last index down to the first and stops at the
		/// first child that handles it, the reverse of the order in which PaintChildren draws them.
		/// Data.InputData.Styles.PendingIndex is set to each child before its attempt. Afterwards
		/// it holds the handling child's index, or 0 when no child handled the event and there was
		/// at least one child.
		/// </summary>
		public virtual System.Boolean ProcessInputEvent(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent inputEvent, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Boolean handled = false;
			System.Int16 childIndex = (short) 0;
			childIndex = (short) (this.ChildElements.Flags - 1);
			for (; !(childIndex < 0); childIndex--)
			{
				Data.InputData.Styles.PendingIndex = childIndex;
				if (HasVisibilityTable)
				{
					// With a visibility table, the event goes through HandleInputIfEnabled, which
					// receives the result of SetRange for SelectedIndex and this child.
					handled = globals.Visuelembase.HandleInputIfEnabled(inputEvent, this.ChildElements.Elements[(int)childIndex], VisibilityTable.SetRange(SelectedIndex, childIndex, GlobalContext), GlobalContext);
					if (handled)
					{
						handled = true;
						break;
					}
				}
				else
				{
					if (ChildElements.Elements[(int)childIndex].HandleInput((PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent) inputEvent, (IGlobalContext) GlobalContext))
					{
						handled = true;
						break;
					}
				}
			}
			return handled;
		}
		/// <summary>
		/// Draws text into a copy of Bounds, using the style that ResolveTextStyle builds from
		/// Metrics and ValueBinding. Returns false.
		/// </summary>
		public virtual System.Boolean DrawText(System.Char[] text, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Boolean result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle style = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
			bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) Bounds.__getDeepCopy(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle styleRef = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
			// styleRef is made the same object as style, so what ResolveTextStyle writes through
			// styleRef is what DrawCharText then reads from style. The TextStyle first created for
			// styleRef is not used.
			styleRef = style;
			globals.Visuelembase.ResolveTextStyle(Metrics, ValueBinding, styleRef, GlobalContext);
			// The text flags are Style, Size and Alignment combined with OR. For example, 1, 4 and
			// 16 give 21.
			Data.GlobalData.ChartMath.DrawCharText(bounds, style.Font, text, globals.Visuelembase.Commands.IsPaused, style.Style | style.Size | style.Alignment, true, Data, target, GlobalContext);
			return result;
		}
		/// <summary>
		/// Hands the children to a batch inside a render pass. When GetEnabledFlag is true, the
		/// pass is framed by NotifyInput and EndDrag on the Bounds rectangle. Nothing happens when
		/// ChildElements.Elements is Constants2.NullObject, when there are no children, or when
		/// Toggle.IsEnabled is set. The indices argument stays null.
		/// </summary>
		public virtual System.Boolean ApplyBounds(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementBatch batch, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Boolean result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo(GlobalContext);
			System.Int16[] indices = null;
			// Uses the non-short-circuit & operator, so all three conditions are evaluated even
			// when the first one fails.
			if (!(this.ChildElements.Elements == (object)globals.Visuelembase.Constants2.NullObject) & this.ChildElements.Flags > 0 & !this.Toggle.IsEnabled)
			{
				if (GetEnabledFlag(GlobalContext))
				{
					batch.NotifyInput(globals.Visuelembase.RegionToRect(Bounds, GlobalContext), GlobalContext);
				}
				BeginRenderPass((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget) null, (long) 0, GlobalContext);
				batch.RenderElements(this.ChildElements.Elements, this.ChildElements.Flags, indices, GlobalContext);
				EndRenderPass((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget) null, (long) 0, GlobalContext);
				if (GetEnabledFlag(GlobalContext))
				{
					batch.EndDrag(globals.Visuelembase.RegionToRect(Bounds, GlobalContext), GlobalContext);
				}
			}
			return result;
		}
		/// <summary>
		/// Paints this element's own layer, meaning the focus frame and the caption. It returns
		/// early for the measure-string pass or when Cxm reports the flags, and draws only when
		/// CheckHitWithOffset reports a hit. Paint calls it before or after the children according
		/// to PaintFirst.
		/// </summary>
		public virtual System.Boolean PaintPrimaryLayer(System.Int64 paintFlags, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Boolean result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			System.Char[] text;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target = null;
			if (globals.Visuelembase.IsPaintInitMeasureString(paintFlags, GlobalContext) || globals.Visuelembase.Cxm(paintFlags, GlobalContext))
			{
				return result;
			}
			// Colours and look come from LastChecksum and LayoutState as Update left them, and
			// ValueA is fixed at 1.
			colors.PrimaryColor = LastChecksum & 0xFFFFFFFFL;
			look.ValueB = LayoutState.Offset & 0xFFFFFFFFL;
			look.Version = LayoutState.Layer;
			look.ValueA = (long) 1;
			target = Data.PaintBuffer;
			bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) Bounds.__getDeepCopy(GlobalContext);
			{
				LongWrapper flagsWrapper = new LongWrapper(paintFlags);
				PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots hitArea = bounds;
				// The hit test receives a copy of Bounds, since CheckHitWithOffset may change the
				// region. paintFlags is read back from the wrapper, but CheckHitWithOffset does
				// not change it.
				bool hit = CheckHitWithOffset(flagsWrapper,hitArea,GlobalContext);
				paintFlags=flagsWrapper.value;
				if (hit) {
					if (HasFocusFrame)
					{
						PaintFocusFrame(target, look, colors, GlobalContext);
					}
					if (globals.Visuelembase.GetStringLength(TextState.Caption, GlobalContext) > 0)
					{
						PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts texts = TextState;
						System.Char[] converted = globals.Visuelembase.GetPaintedCaption(Tooltip, Visualisation, texts, GlobalContext);
						text=converted;
						DrawText(text,target,GlobalContext);
					}
				}
			}
			return result;
		}
		public virtual System.Boolean PrepareElementInfo(IGlobalContext GlobalContext)
		{
			System.Boolean result = false;
			return result;
		}
		/// <summary>
		/// Walks down the hierarchy along state.PrimarySlots until level equals state.Level, then
		/// draws the edges for that element. At the target level, a copy of Bounds goes through
		/// InflateRegion with look.Version for the dirty test. A second copy goes through
		/// DeflateRegion with inflate on all four sides and is the region passed to
		/// DrawRegionEdges. Returns false.
		/// </summary>
		public virtual System.Boolean ProcessText(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, System.Int16 inflate, System.Int16 level, System.Int64 paintFlags, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) colors.__getDeepCopy(GlobalContext);
			look = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) look.__getDeepCopy(GlobalContext);
			System.Boolean result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots inflated = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler child = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target = null;
			if (!Toggle.IsEnabled)
			{
				bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) Bounds.__getDeepCopy(GlobalContext);
				inflated = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) bounds.__getDeepCopy(GlobalContext);
				target = Data.PaintBuffer;
				if (state.Level == level)
				{
					globals.Visuelembase.InflateRegion(bounds, look.Version, GlobalContext);
					globals.Visuelembase.DeflateRegion(inflated, inflate, inflate, inflate, inflate, GlobalContext);
					if (globals.Visuelembase.IsRegionDirty(Data, bounds, GlobalContext))
					{
						Data.GlobalData.ChartMath.DrawRegionEdges(inflated, 0, look, colors, true, Data, target, GlobalContext);
					}
				}
				else
				{
					if (level < globals.Visuelembase.Constants.MaxIndex)
					{
						// Descends only while level is below Constants.MaxIndex, and only into a
						// child whose slot lies between 0 and Flags - 1 and which implements
						// IElementLayoutHandler. The child is called inside a render pass and
						// receives paint flags of 0.
						if (ChildElements.Flags > 0 && state.PrimarySlots[level + 1] >= 0 && state.PrimarySlots[level + 1] < ChildElements.Flags && (child = ChildElements.Elements[(int)state.PrimarySlots[level + 1]] as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler) != null)
						{
							BeginRenderPass(target, paintFlags, GlobalContext);
							child.ProcessText(state, colors, look, inflate, (short) (level + 1), (long) 0, GlobalContext);
							EndRenderPass(target, paintFlags, GlobalContext);
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Sums subtree counts into info.Param1. With childFilter -1, as ElementInfo uses it,
		/// Param1 starts at 1 for this element and each child's count is added. With a child index
		/// as the filter, only that child's count is added to whatever Param1 already held. A
		/// child's count is added only when it answers the yu request with AccessRead. Without
		/// Recursive, nothing is added. For example, two children each reporting 1 give a total of
		/// 3.
		/// </summary>
		public virtual System.Int16 CollectChildFlags(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info, System.Int16 childFilter, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Int16 result = (short) 0;
			System.Int16 childIndex = (short) 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo childInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo(GlobalContext);
			if (childFilter == (short) -1)
			{
				info.Param1 = (long) 1;
			}
			if (info.Recursive)
			{
				childInfo.Prepare(false, false, GlobalContext);
				childInfo.RequestedInfo = globals.Visuelembase.InfoCodeSet.yu;
				childInfo.Recursive = true;
				childIndex = (short) 0;
				for (; !(childIndex > this.ChildElements.Flags - 1); childIndex++)
				{
					if (childFilter == (short) -1 | childFilter == childIndex)
					{
						if (this.ChildElements.Elements[(int)childIndex].ElementInfo((PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo) childInfo, (IGlobalContext) GlobalContext) == globals.Visuelembase.InfoCodeSet.AccessRead)
						{
							// The sum is masked to 32 bits.
							info.Param1 = (info.Param1 + childInfo.Param1 & 0xFFFFFFFFL);
						}
					}
				}
			}
			result = globals.Visuelembase.InfoCodeSet.AccessRead;
			return result;
		}
		/// <summary>
		/// Paints each child in index order. When the visibility table hides a child, that child is
		/// skipped. Otherwise the child is painted dimmed when SetRange returns false or when its
		/// answer to ToggleState leaves a nonzero Param1, and the bim calls switch that mode on and
		/// off around Paint. With a layer order, cki runs before Paint and again afterwards with
		/// the value it returned.
		/// </summary>
		public virtual System.Boolean PaintChildren(System.Int64 paintFlags, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Boolean result = false;
			System.Int16 childIndex = (short) 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo(GlobalContext);
			System.Boolean visible = false;
			System.Boolean dimmed = false;
			System.Boolean layered = false;
			childIndex = (short) 0;
			for (; !(childIndex > this.ChildElements.Flags - 1); childIndex++)
			{
				visible = false;
				dimmed = false;
				if (HasVisibilityTable)
				{
					visible = VisibilityTable.CheckRange(SelectedIndex, childIndex, GlobalContext);
					dimmed = !VisibilityTable.SetRange(SelectedIndex, childIndex, GlobalContext);
				}
				else
				{
					visible = true;
				}
				if (visible)
				{
					info.RequestedInfo = globals.Visuelembase.InfoCodeSet.ToggleState;
					// Param1 is reset to the false value before the query, so a child that does
					// not write Param1 leaves the dimmed flag as it was.
					info.Param1 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_DWORD(false) & 0xFFFFFFFFL;
					this.ChildElements.Elements[(int)childIndex].ElementInfo((PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo) info, (IGlobalContext) GlobalContext);
					dimmed |= PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_BOOL(info.Param1);
					if (dimmed)
					{
						Data.GlobalData.ChartMath.bim(true, GlobalContext);
					}
					target = Data.PaintBuffer;
					if (HasLayerOrder)
					{
						layered = LayerOrder.IsInRange(SelectedIndex, childIndex, GlobalContext);
						layered = Data.GlobalData.ChartMath.cki(layered, target, GlobalContext);
					}
					ChildElements.Elements[(int)childIndex].Paint(paintFlags, (IGlobalContext) GlobalContext);
					if (HasLayerOrder)
					{
						Data.GlobalData.ChartMath.cki(layered, target, GlobalContext);
					}
					if (dimmed)
					{
						Data.GlobalData.ChartMath.bim(false, GlobalContext);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Stores the client data and passes the same object to every child. An argument that is
		/// not ClientData2 throws on the cast.
		/// </summary>
		public override System.Boolean SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData, IGlobalContext GlobalContext)
		{
			System.Boolean result = false;
			System.Int16 childIndex = (short) 0;
			Data = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2) clientData;
			childIndex = (short) 0;
			for (; !(childIndex > this.ChildElements.Flags - 1); childIndex++)
			{
				this.ChildElements.Elements[(int)childIndex].SetClientData((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData) (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2) clientData, (IGlobalContext) GlobalContext);
			}
			return result;
		}
		/// <summary>
		/// Resolves the hit or focus for this element and, when needed, for its subtree. StatusNine
		/// follows the slot path, StatusSixteen compares with target, and any other mode compares
		/// state with hitState and asks ShouldRedraw. When the subtree must be searched, this
		/// element's slots are recorded in hitState and FindNearestElement runs one level deeper.
		/// The result starts as LevelOne and may be replaced by that search or by
		/// SetFocusedElement.
		/// </summary>
		public virtual System.Int64 ComputeHitMask(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState hitState, System.Int64 mode, System.Int64 modeParam, System.Int16[] path, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC target, System.Int16 primarySlot, System.Int16 secondarySlot, System.Int16 level, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Int64 result = (long) 0;
			System.Boolean isHit = false;
			System.Boolean checkChildren = false;
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC self = (PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC) this;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IArrayProvider arrayProvider = null;
			System.Int16[] offsets = null;
			System.Int16 offsetCount = (short) 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogArrayState dialogState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogArrayState(GlobalContext);
			result = (globals.Visuelembase.Constants.LevelOne & 0xFFFFFFFFL);
			// Path mode. This element matches when path[level] equals secondarySlot, and it is the
			// hit itself when the next path entry is NoIndex or when level has reached MaxIndex.
			// Otherwise the path continues into a child. For example, at level 1 with
			// secondarySlot 3, path {0, 3, 5} searches the children, while path {0, 3, NoIndex}
			// makes this element the hit.
			if (mode == globals.Visuelembase.Constants.StatusNine)
			{
				if (path[(int)level] == secondarySlot)
				{
					isHit = true;
					if (level < globals.Visuelembase.Constants.MaxIndex)
					{
						isHit = path[level + 1] == globals.Visuelembase.Constants.NoIndex;
					}
					if (!isHit)
					{
						checkChildren = true;
					}
				}
				else
				{
					isHit = false;
				}
			}
			else if (mode == globals.Visuelembase.Constants.StatusSixteen)
			{
				// Object mode: this element is the hit only when target is this very object,
				// compared by reference.
				if ((object)target == (object)self)
				{
					isHit = true;
				}
				else
				{
					checkChildren = true;
				}
			}
			else
			{
				// Other modes: this element is a hit when the stored state differs from hitState
				// for these slots and this level, and ShouldRedraw is true. Both sides of & are
				// evaluated.
				if (!globals.Visuelembase.StatesEqual(state, hitState, primarySlot, secondarySlot, level, GlobalContext) & ShouldRedraw(GlobalContext))
				{
					isHit = true;
				}
				else
				{
					checkChildren = true;
				}
			}
			// The subtree is searched only when neither Toggle.IsEnabled nor Toggle.IsFocused is
			// set, there is at least one child, a child search was requested and level is below
			// MaxIndex. If either flag is set, the result is reset to LevelOne.
			if (!this.Toggle.IsEnabled & !this.Toggle.IsFocused)
			{
				if (ChildElements.Flags > 0 & checkChildren)
				{
					if (level < globals.Visuelembase.Constants.MaxIndex)
					{
						BeginRenderPass((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget) null, (long) 0, GlobalContext);
						hitState.PrimarySlots[level] = primarySlot;
						hitState.SecondarySlots[level] = secondarySlot;
						SetClipping((bool) true,dialogState,GlobalContext);
						// self always implements IArrayProvider because this class does, so
						// GetArray supplies ChildElements.Offsets and ChildElements.Count to the
						// search.
						if ((arrayProvider = self as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IArrayProvider) != null)
						{
							ShortWrapper countWrapper = new ShortWrapper((short) 0);
							System.Int16[] array = arrayProvider.GetArray(countWrapper,GlobalContext);
							offsetCount=countWrapper.value;
							offsets=array;
						}
						result = (globals.Visuelembase.FindNearestElement(Data, ChildElements.Elements, this.ChildElements.Indices, this.ChildElements.Flags, state, hitState, mode, modeParam, path, target, primarySlot, secondarySlot, (short) (level + 1), Visualisation, false, offsets, offsetCount, GlobalContext) & 0xFFFFFFFFL);
						SetClipping((bool) false,dialogState,GlobalContext);
						EndRenderPass((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget) null, (long) 0, GlobalContext);
					}
				}
			}
			else
			{
				result = (globals.Visuelembase.Constants.LevelOne & 0xFFFFFFFFL);
			}
			// Only the mode tests above can set isHit. ShouldRedraw is asked again, so a hit is
			// passed to SetFocusedElement only while it returns true.
			if (ShouldRedraw(GlobalContext) & isHit)
			{
				result = (globals.Visuelembase.SetFocusedElement(Data, hitState, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) GetSurroundingRect(GlobalContext) , primarySlot, secondarySlot, level, this, GlobalContext) & 0xFFFFFFFFL);
			}
			return result;
		}
		/// <summary>
		/// Focus value for PushDialog and PopDialog: LayoutState.Layer when HasFocusFrame is set,
		/// otherwise 0.
		/// </summary>
		public virtual System.Int16 GetFocusValue(IGlobalContext GlobalContext)
		{
			System.Int16 result = (short) 0;
			System.Int16 value = (short) 0;
			value = HasFocusFrame ? LayoutState.Layer : (short) 0;
			result = value;
			return result;
		}
		/// <summary>
		/// Sends one bbf request to every child with Recursive set, and with Param1 1 when hidden
		/// is true or 2 when it is false. The same info object goes to each child, so a child that
		/// writes Param1 changes what later children receive. Returns 0.
		/// </summary>
		public virtual System.Int16 NotifyChildrenState(System.Boolean hidden, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Int16 result = (short) 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo(GlobalContext);
			System.Int16 childIndex = (short) 0;
			info.Recursive = true;
			if (hidden)
			{
				info.Param1 = (long) 1;
			}
			else
			{
				info.Param1 = (long) 2;
			}
			info.RequestedInfo = globals.Visuelembase.InfoCodeSet.bbf;
			childIndex = (short) 0;
			for (; !(childIndex > this.ChildElements.Flags - 1); childIndex++)
			{
				this.ChildElements.Elements[(int)childIndex].ElementInfo((PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo) info, (IGlobalContext) GlobalContext);
			}
			return result;
		}
		public override PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData GetClientData(IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData = null;
			clientData = Data;
			return clientData;
		}
		/// <summary>
		/// Forwards Destruct to every child, does nothing for this element itself, and returns
		/// false.
		/// </summary>
		public override System.Boolean Destruct(IGlobalContext GlobalContext)
		{
			System.Boolean result = false;
			System.Int16 childIndex = (short) 0;
			childIndex = (short) 0;
			for (; !(childIndex > this.ChildElements.Flags - 1); childIndex++)
			{
				this.ChildElements.Elements[(int)childIndex].Destruct((IGlobalContext) GlobalContext);
			}
			return result;
		}
		/// <summary>
		/// While Toggle.IsEnabled is clear, paints in one of two ways. When Commands.IsRunning is
		/// set, it paints its own layer through PaintPrimaryLayer before or after the children
		/// according to PaintFirst, with the children inside a render pass. Otherwise it draws only
		/// its focus frame and caption, in the pass that matches IsStatic. The error frame check
		/// runs afterwards in every case. Returns false.
		/// </summary>
		public override System.Boolean Paint(System.Int64 paintFlags, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Boolean result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			System.Char[] text;
			System.Int16 childIndex = (short) 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 cacheEntry = null;
			if (!Toggle.IsEnabled)
			{
				if (globals.Visuelembase.Commands.IsRunning)
				{
					if (PaintFirst)
					{
						PaintPrimaryLayer(paintFlags, GlobalContext);
					}
					if (ChildElements.Flags > 0)
					{
						target = Data.PaintBuffer;
						BeginRenderPass(target, paintFlags, GlobalContext);
						PaintChildren(paintFlags, GlobalContext);
						EndRenderPass(target, paintFlags, GlobalContext);
					}
					if (!PaintFirst)
					{
						PaintPrimaryLayer(paintFlags, GlobalContext);
					}
				}
				else
				{
					// Pass filter. A dynamic element draws when PaintsDynamic is true for these
					// flags, and a static one when it is false. Either kind also draws when
					// Do(paintFlags) equals IsStatic. The children are not painted in this branch.
					if (globals.Visuelembase.PaintsDynamic(paintFlags, GlobalContext) == !IsStatic | globals.Visuelembase.Do(paintFlags, GlobalContext) == IsStatic)
					{
						colors.PrimaryColor = LastChecksum & 0xFFFFFFFFL;
						look.ValueB = LayoutState.Offset & 0xFFFFFFFFL;
						look.Version = LayoutState.Layer;
						look.ValueA = (long) 1;
						target = Data.PaintBuffer;
						if (HasFocusFrame)
						{
							PaintFocusFrame(target, look, colors, GlobalContext);
						}
						if (globals.Visuelembase.GetStringLength(TextState.Caption, GlobalContext) > 0)
						{
							PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts texts = TextState;
							System.Char[] converted = globals.Visuelembase.GetPaintedCaption(Tooltip, Visualisation, texts, GlobalContext);
							text=converted;
							DrawText(text,target,GlobalContext);
						}
					}
				}
			}
			// The error frame needs a nonzero ErrorCode with bit 31 clear and bit 1 of paintFlags
			// set. For example, code 5 with flags 3 draws it, while code 0x80000005, or flags 1,
			// do not.
			if (ErrorCode != 0 && (ErrorCode & 0x80000000L) == (long) 0 && (paintFlags & (long) 2) == (long) 2)
			{
				globals.Visuelembase.DrawErrorFrame(Data,Bounds,ErrorText,GlobalContext);
			}
			return result;
		}
		/// <summary>
		/// Rebuilds Bounds from Placement. The far corner depends on the protocol version: older
		/// versions use X + Extra1 - 1, newer ones use X + Extra1 + OffsetX, and the same holds for
		/// Y. For X 10, Y 20, Extra1 100, Extra2 50 and zero offsets, the corners are
		/// (10,20)-(109,69) for older versions and (10,20)-(110,70) for newer ones. Data must
		/// already be set, because the version is read from Data.GlobalData.
		/// </summary>
		public virtual void UpdatePosition(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			//calc upper_left
			topLeft.X = Placement.X;
			topLeft.Y = Placement.Y;
			//calc lower_right length
			if (this.Data.GlobalData.ProtocolVersion < globals.Cmpvisuhandler.EventKind.ExactSizeVersion)
			{
				// In an unchecked context, the short casts wrap when a sum falls outside the Int16
				// range.
				bottomRight.X = (System.Int16) (Placement.X + Placement.Extra1 - 1);
				bottomRight.Y = (System.Int16) (Placement.Y + Placement.Extra2 - 1);
			}
			else
			{
				bottomRight.X = (System.Int16) (Placement.X + Placement.Extra1 + OffsetX);
				bottomRight.Y = (System.Int16) (Placement.Y + Placement.Extra2 + OffsetY);
			}
			// The corners are written into Bounds, and RotateRegion then receives that region with
			// Extra3 and OffsetVector.
			globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, Bounds, GlobalContext);
			globals.Visuelembase.RotateRegion(this.Bounds, Placement.Extra3, OffsetVector, GlobalContext);
		}
		/// <summary>
		/// Stores the offsets and recomputes Bounds straight away. The offsets only affect the
		/// result for protocol versions at or above ExactSizeVersion.
		/// </summary>
		public virtual void SetPosition2(System.Int16 offsetX, System.Int16 offsetY, IGlobalContext GlobalContext)
		{
			OffsetX = offsetX;
			OffsetY = offsetY;
			UpdatePosition(GlobalContext);
		}
		/// <summary>
		/// Reports no elements: Count is set to 0 and null is returned, whatever ChildElements
		/// holds.
		/// </summary>
		public virtual PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] GetChildElements(ShortWrapper Count, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elements = null;
			Count.value = 0;
			elements = null;
			return elements;
		}
		/// <summary>
		/// Returns the caption that the last Update copied into TextState, not CaptionInfo
		/// directly.
		/// </summary>
		public override System.Char[] GetText(IGlobalContext GlobalContext)
		{
			System.Char[] text = null;
			text = TextState.Caption;
			return text;
		}
		/// <summary>
		/// Resolves the style the same way DrawText does and copies its font into the caller's font
		/// object through __MOVE. It reports Style | Size, masked to 32 bits, as the text flags, so
		/// Alignment is left out here and paintFlags is not touched. font must be a FontSettings.
		/// </summary>
		public override System.Boolean GetTextProperties(PELTELOR.ElreVia.VisuGenerated.IVisuStructFont font, LongWrapper textFlags, LongWrapper paintFlags, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Boolean result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle style = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle styleRef = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
			styleRef = style;
			globals.Visuelembase.ResolveTextStyle(Metrics, ValueBinding, styleRef, GlobalContext);
			((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings) font).__MOVE(style.Font, GlobalContext);
			textFlags.value = ((style.Style | style.Size) & 0xFFFFFFFFL);
			return result;
		}
		/// <summary>
		/// Opens a dialog context for child work by calling PushDialog with the scroll offset, the
		/// rectangle of a copy of Bounds, the two DisplayMode tests, the enabled flag and the focus
		/// value. Every caller in this class pairs it with EndRenderPass using the same target and
		/// flags.
		/// </summary>
		public virtual System.Boolean BeginRenderPass(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, System.Int64 paintFlags, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Boolean result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle area = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			System.Boolean enabled = false;
			area = globals.Visuelembase.RegionToRect(GetBoundsCopy(GlobalContext), GlobalContext);
			enabled = GetEnabledFlag(GlobalContext);
			// The enabled flag is forced to false for the measure-string paint pass, and
			// EndRenderPass applies the same rule so that both calls receive matching arguments.
			if (globals.Visuelembase.IsPaintInitMeasureString(paintFlags, GlobalContext))
			{
				enabled = false;
			}
			Data.GlobalData.ChartMath.PushDialog(this.ScrollOffset, area, DisplayMode == (short) 0, DisplayMode == (short) 2, enabled, GetFocusValue(GlobalContext), target, GlobalContext);
			return result;
		}
		/// <summary>
		/// Stores the visualisation and derives VisibilityTable and LayerOrder from the interfaces
		/// it implements. Every child is then initialized with the same visualisation. Returns
		/// false.
		/// </summary>
		public override System.Boolean Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, IGlobalContext GlobalContext)
		{
			System.Boolean result = false;
			System.Int16 childIndex = (short) 0;
			Visualisation = visualisation;
			if ((VisibilityTable = Visualisation as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRangeHandler) != null)
			{
				HasVisibilityTable = true;
			}
			HasLayerOrder = !((LayerOrder = Visualisation as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRangeChecker) == null);
			childIndex = (short) 0;
			for (; !(childIndex > this.ChildElements.Flags - 1); childIndex++)
			{
				this.ChildElements.Elements[(int)childIndex].Initialize(visualisation, (IGlobalContext) GlobalContext);
			}
			return result;
		}
		public virtual void SetRectangle(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRectangleHandler rectangle, IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// Adds up GetElementSlotCount over all children, giving 0 when there are none.
		/// </summary>
		public virtual System.Int32 GetAdditionalClientDataSize(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Int32 result = 0;
			System.Int16 childIndex = (short) 0;
			System.Int32 total = 0;
			childIndex = (short) 0;
			for (; !(childIndex > this.ChildElements.Flags - 1); childIndex++)
			{
				total += globals.Visuelembase.GetElementSlotCount(this.ChildElements.Elements[(int)childIndex], GlobalContext);
			}
			result = total;
			return result;
		}
		/// <summary>
		/// Rectangle of the current Bounds, so it reflects the last UpdatePosition and any
		/// animation steps applied after it.
		/// </summary>
		public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetSurroundingRect(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			rect = globals.Visuelembase.RegionToRect(Bounds, GlobalContext);
			return rect;
		}
		/// <summary>
		/// Largest bottom-right X and Y over the children's surrounding rectangles, taken per axis,
		/// so the result need not be a corner of any single child. For example, children ending at
		/// (120,40) and (80,200) give (120,200) when the new point's own coordinates are below
		/// both. A deep copy is returned.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ComputeMaxOffset(IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			System.Int16 childIndex = (short) 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint maximum = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			childIndex = (short) 0;
			for (; !(childIndex > this.ChildElements.Flags - 1); childIndex++)
			{
				rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) this.ChildElements.Elements[(int)childIndex].GetSurroundingRect((IGlobalContext) GlobalContext);
				maximum.X = System.Math.Max(maximum.X, rect.BottomRight.X);
				maximum.Y = System.Math.Max(maximum.Y, rect.BottomRight.Y);
			}
			result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) maximum.__getDeepCopy(GlobalContext);
			return result;
		}
		/// <summary>
		/// Does nothing and returns false in this class. Callers wrap child searches and input
		/// handling with a true call before and a false call after, so an override would see both
		/// edges.
		/// </summary>
		public virtual System.Boolean SetClipping(System.Boolean enable, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogArrayState state, IGlobalContext GlobalContext)
		{
			System.Boolean result = false;
			return result;
		}
		/// <summary>
		/// Returns a deep copy of Bounds, so callers can change it without touching this element.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots GetBoundsCopy(IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			copy = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) Bounds.__getDeepCopy(GlobalContext);
			return copy;
		}
		/// <summary>
		/// Passes the same info object to each child in turn, so values written by one child are
		/// seen by the next.
		/// </summary>
		public virtual void FillChildElementInfo(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info, IGlobalContext GlobalContext)
		{
			System.Int16 childIndex = (short) 0;
			childIndex = (short) 0;
			for (; !(childIndex > this.ChildElements.Flags - 1); childIndex++)
			{
				this.ChildElements.Elements[(int)childIndex].ElementInfo((PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo) info, (IGlobalContext) GlobalContext);
			}
		}
		/// <summary>
		/// Returns the IsEnabled field, not Toggle.IsEnabled.
		/// </summary>
		public virtual System.Boolean GetEnabledFlag(IGlobalContext GlobalContext)
		{
			System.Boolean result = false;
			System.Boolean enabled = false;
			enabled = IsEnabled;
			result = enabled;
			return result;
		}
		/// <summary>
		/// Returns ChildElements.Offsets, with ChildElements.Count written into count.
		/// ComputeHitMask passes this pair to FindNearestElement.
		/// </summary>
		public virtual System.Int16[] GetArray(ShortWrapper count, IGlobalContext GlobalContext)
		{
			System.Int16[] offsets = null;
			offsets = this.ChildElements.Offsets;
			count.value = this.ChildElements.Count;
			return offsets;
		}
		/// <summary>
		/// Counterpart of BeginRenderPass. It builds the same arguments from Bounds, including
		/// forcing enabled to false for the measure-string pass, and calls PopDialog with them.
		/// </summary>
		public virtual System.Boolean EndRenderPass(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, System.Int64 paintFlags, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Boolean result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle area = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			System.Boolean enabled = false;
			area = globals.Visuelembase.RegionToRect(Bounds, GlobalContext);
			enabled = GetEnabledFlag(GlobalContext);
			if (globals.Visuelembase.IsPaintInitMeasureString(paintFlags, GlobalContext))
			{
				enabled = false;
			}
			Data.GlobalData.ChartMath.PopDialog(this.ScrollOffset, area, DisplayMode == (short) 0, DisplayMode == (short) 2, enabled, GetFocusValue(GlobalContext), target, GlobalContext);
			return result;
		}
		/// <summary>
		/// True only when Toggle.IsEnabled and Toggle.IsFocused are both clear and an InputHandler
		/// is present. With SelectedIndex 0 or above, the handler decides, and any answer other
		/// than Fg.ali gives true. With a negative SelectedIndex the result is true without asking.
		/// </summary>
		public virtual System.Boolean ShouldRedraw(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Boolean result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase handler = InputHandler;
			if (!Toggle.IsEnabled & !Toggle.IsFocused & !((object)InputHandler == (object)globals.Visuelembase.Constants2.NullObject))
			{
				if (!((object)handler == (object)globals.Visuelembase.Constants2.NullObject) & SelectedIndex >= 0)
				{
					result = !(handler.GetElementInfo(Data, (PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC) this, SelectedIndex, GlobalContext) == globals.Visuinputs.Fg.ali);
				}
				else
				{
					result = true;
				}
			}
			return result;
		}
		/// <summary>
		/// Unlike GetSurroundingRect, builds the rectangle from Placement and Geometry instead of
		/// Bounds, and passes PositionAnimation and ColorAnimation to GetPlacementRect.
		/// </summary>
		public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			globals.Visuelembase.ShapeToRectangle(Placement, area, GlobalContext);
			globals.Visuelems.jlo(Geometry.Mode,area,Geometry.Position,GlobalContext);
			rect = globals.Visuelembase.GetPlacementRect(area, Placement.Extra3, OffsetVector, PositionAnimation, ColorAnimation, GlobalContext);
			return rect;
		}
		/// <summary>
		/// Returns ChildElements.Indices, with ChildElements.Flags as the count, the same count the
		/// child loops use.
		/// </summary>
		public virtual System.Int16[] GetElementIdArray(ShortWrapper Count, IGlobalContext GlobalContext)
		{
			System.Int16[] ids = null;
			Count.value = ChildElements.Flags;
			ids = ChildElements.Indices;
			return ids;
		}
		public override void Deactivate(IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// Input entry point. When an InputHandler exists, events whose Source is InputSource or
		/// DialogClosed go straight to it, whatever the state of Toggle. Otherwise, while
		/// Toggle.IsEnabled is clear and input is not locked, the handler gets the event first if
		/// SelectedIndex is 0 or above. If the handler does not take it, the children get it
		/// through ProcessInputEvent inside a render pass with clipping. Returns whether anything
		/// handled the event.
		/// </summary>
		public override System.Boolean HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent inputEvent, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Boolean handled = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase handler = InputHandler;
			System.Int16 childIndex = (short) 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogArrayState dialogState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogArrayState(GlobalContext);
			handled = false;
			// The && operator means the source check runs only when InputHandler exists.
			// inputEvent must be a VisuEvent for both the check and the dispatch.
			if (!((object)InputHandler == (object)globals.Visuelembase.Constants2.NullObject) && (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) inputEvent).Source == globals.Visuelembase.Constants2.InputSource || ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) inputEvent).Source == globals.Cmpvisuhandler.EventKind.DialogClosed))
			{
				handled = InputHandler.DispatchMouseEvent((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) inputEvent, Data, (PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC) this, SelectedIndex, GlobalContext);
				return handled;
			}
			if (!Toggle.IsEnabled)
			{
				if (globals.Visuelembase.IsInputLocked(this, GlobalContext))
				{
					return handled;
				}
				if (!((object)InputHandler == (object)globals.Visuelembase.Constants2.NullObject))
				{
					if (!(SelectedIndex < 0))
					{
						handled = handler.DispatchMouseEvent((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) inputEvent, Data, (PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC) this, SelectedIndex, GlobalContext);
					}
				}
				// Children are asked only when the handler did not take the event, or when there
				// was no handler or no selected index.
				if (!handled)
				{
					BeginRenderPass((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget) null, (long) 0, GlobalContext);
					SetClipping((bool) true,dialogState,GlobalContext);
					handled = ProcessInputEvent((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) inputEvent, GlobalContext);
					SetClipping((bool) false,dialogState,GlobalContext);
					EndRenderPass((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget) null, (long) 0, GlobalContext);
				}
			}
			return handled;
		}
		/// <summary>
		/// Tests area against the current drawing region through DrawRegion. When GetVisuMode is
		/// nonzero, area goes through DeflateRegion with -2 on every side before the test and with
		/// 2 afterwards. paintFlags is not used. PaintPrimaryLayer passes a copy of Bounds.
		/// </summary>
		public virtual System.Boolean CheckHitWithOffset(LongWrapper paintFlags, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Boolean hit = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			System.Int16 inflate = (short) 0;
			System.Int64 reserved = (long) 0;
			inflate = globals.Visuelembase.GetVisuMode(GlobalContext);
			if (inflate != 0)
			{
				globals.Visuelembase.DeflateRegion(area, -2, -2, -2, -2, GlobalContext);
			}
			hit = Data.GlobalData.ChartMath.DrawRegion(area, Data, GlobalContext);
			if (inflate != 0)
			{
				globals.Visuelembase.DeflateRegion(area, 2, 2, 2, 2, GlobalContext);
			}
			return hit;
		}
		/// <summary>
		/// Counts the element numbers that the subtree below this element occupies. Each child that
		/// answers ze with AccessRead adds 1 plus its Param1, or just 1 when Param1 is 0, and any
		/// other answer adds 1. For example, a child that does not answer plus a group reporting 4
		/// give 1 + 5 = 6. The total is masked to 32 bits.
		/// </summary>
		public virtual System.Int64 CountElements(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Int64 count = (long) 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo(GlobalContext);
			System.Int16 childIndex = (short) 0;
			info.Recursive = true;
			info.WriteAccess = false;
			info.RequestedInfo = globals.Visuelembase.InfoCodeSet.ze;
			childIndex = (short) 0;
			for (; !(childIndex > this.ChildElements.Flags - 1); childIndex++)
			{
				if (this.ChildElements.Elements[(int)childIndex].ElementInfo((PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo) info, (IGlobalContext) GlobalContext) == globals.Visuelembase.InfoCodeSet.AccessRead)
				{
					count = (count + (info.Param1 == 0 ? 1 : info.Param1 + 1) & 0xFFFFFFFFL);
				}
				else
				{
					count = (count + 1 & 0xFFFFFFFFL);
				}
			}
			return count;
		}
		/// <summary>
		/// Dispatches on RequestedInfo. yu sums the children through CollectChildFlags, ze counts
		/// elements, and yv, yy and bbf are forwarded to every child. ToggleState reports
		/// Toggle.IsFocused in Param1. Any other request goes to HandleElementInfo with
		/// InputHandler as the provider, and zb first numbers the children. The result starts as
		/// AccessNone and is set by whichever branch runs.
		/// </summary>
		public override System.Int16 ElementInfo(PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo info, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Int16 result = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementInfoProvider2 provider = InputHandler;
			result = (short) globals.Visuelembase.InfoCodeSet.AccessNone;
			if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).RequestedInfo == globals.Visuelembase.InfoCodeSet.yu)
			{
				result = CollectChildFlags((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info, (short) -1, (IGlobalContext) GlobalContext);
			}
			else if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).RequestedInfo == globals.Visuelembase.InfoCodeSet.ze)
			{
				((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).Param1 = CountElements((IGlobalContext) GlobalContext) & 0xFFFFFFFFL;
				result = globals.Visuelembase.InfoCodeSet.AccessRead;
			}
			else if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).RequestedInfo == globals.Visuelembase.InfoCodeSet.yv || ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).RequestedInfo == globals.Visuelembase.InfoCodeSet.yy || ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).RequestedInfo == globals.Visuelembase.InfoCodeSet.bbf)
			{
				PrepareElementInfo((IGlobalContext) GlobalContext);
				FillChildElementInfo((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info, (IGlobalContext) GlobalContext);
				result = globals.Visuelembase.InfoCodeSet.AccessRead;
			}
			else if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).RequestedInfo == globals.Visuelembase.InfoCodeSet.ToggleState)
			{
				((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).Param1 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_DWORD(Toggle.IsFocused) & 0xFFFFFFFFL;
				result = globals.Visuelembase.InfoCodeSet.AccessRead;
			}
			else
			{
				// zb numbers the children starting from the DINT value of Param1, then moves
				// Param1 past this subtree. For example, Param1 10 with a CountElements of 6
				// leaves 16. The request still continues to HandleElementInfo.
				if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).RequestedInfo == globals.Visuelembase.InfoCodeSet.zb)
				{
					globals.Visuelembase.Visu_FctAssignElemNumbers(ChildElements.Elements,ChildElements.Flags,PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_DINT((((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).Param1)),GlobalContext);
					((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).Param1 = (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).Param1 + CountElements((IGlobalContext) GlobalContext) & 0xFFFFFFFFL);
				}
				// HandleElementInfo may change the selected index, so SelectedIndex is read back
				// from the wrapper.
				IntWrapper selectedIndexWrapper = new IntWrapper(SelectedIndex);
				PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint placement = Placement;
				System.Int16 providerResult = globals.Visuelembase.HandleElementInfo((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info, Toggle.IsEnabled, Toggle.IsFocused, provider, this, selectedIndexWrapper, placement, GlobalContext);
				SelectedIndex = selectedIndexWrapper.value;
				result = providerResult;
			}
			return result;
		}
		/// <summary>
		/// Calls Update on each child in index order and returns false.
		/// </summary>
		public virtual System.Boolean UpdateChildren(IGlobalContext GlobalContext)
		{
			System.Boolean result = false;
			System.Int16 childIndex = (short) 0;
			childIndex = (short) 0;
			for (; !(childIndex > this.ChildElements.Flags - 1); childIndex++)
			{
				this.ChildElements.Elements[(int)childIndex].Update((IGlobalContext) GlobalContext);
			}
			return result;
		}
	}
}
