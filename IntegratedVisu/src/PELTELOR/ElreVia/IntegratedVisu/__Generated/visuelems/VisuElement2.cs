/*
 * Implements a two-point line element for a visualisation runtime. Configuration arrives in
 * Hashtables keyed by numeric ids: CreateMultipleUsageInstances and CreateAnimationInstances
 * allocate the optional style, animation and variable objects, and SetValuesGeneric then writes
 * values into them and into the fixed fields. On each cycle Update copies the static texts, seeds
 * the runtime line values and calls RecalculateGeometry, which rebuilds LinePoints from PointData
 * or Shape, moves them through Transform and LayoutAnimation, rotates them and derives Bounds and
 * IsLowered from the final two points. Paint and DrawElement draw the line from Bounds in a
 * configuration chosen by IsLowered, then draw the caption in TextRect. GetUpdateCounter folds the
 * checksums of the present optional objects into a 32-bit value, and GetUpdateRects compares it
 * per client to decide what to invalidate.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
	   using  System;
	   using  System.Collections; 
	   using  System.Windows.Forms;
	   using  System.Drawing; 
	   using __GEN1 = __Predefined;
	
	/// <summary>
	/// A line element whose state lives in public fields. Configuration fields are filled by the
	/// three Hashtable methods, runtime fields by Update and RecalculateGeometry, and the other
	/// members read them to paint, hit-test, answer input and report layout. The element is drawn,
	/// and its live variables are applied, only while Toggle.IsEnabled is false. An element marked
	/// static by SetStaticState also skips the live part of Update and all of GetUpdateRects.
	/// </summary>
	public class VisuElement2 : visuelembase.StatefulVisualElement, visuelembase.IElementLayoutHandler, VisuGenerated.IVisualElementStaticIEC, visuelembase.ILayoutBounds, visuelembase.IPositionHandler, visuelembase.IValueProvider, visuelembase.IVisuStateManager, VisuGenerated.IVisualElementIECGenericAccess, VisuGenerated.IVisualElementIEC, VisuGenerated.IGenericAccess
    {
        /// <summary>
        /// Runtime caption and hint. Update overwrites both from StaticTexts on every call, so text
        /// written here directly lasts only until the next Update. GetText, GetTooltip, DrawElement
        /// and GetUpdateCounter all read this copy rather than StaticTexts.
        /// </summary>
        public visuelembase.ElementTexts TextState;

        /// <summary>
        /// Set to true by __init. Update seeds ErrorCodeValue, IsLowered, LineWidth and LineColor
        /// from the configured values only while this flag is true, and then clears it. The seeding
        /// therefore runs on the first Update, and again after any Update in which the live branch
        /// sets the flag back to true.
        /// </summary>
        public bool FirstUpdate;

        /// <summary>
        /// Holds the result of the last SetStaticState call. __init sets it to false, so an element
        /// on which SetStaticState never ran is treated as dynamic by Update, GetUpdateRects and
        /// Paint.
        /// </summary>
        public bool IsStatic;

        /// <summary>
        /// Second-state flag. Update lets ColorVariable.ReadValue rewrite it, jkt receives it
        /// whenever a text style is built, and ProcessTimer forces it to false and then to true
        /// around its two drawing passes before restoring the caller's value.
        /// </summary>
        public bool IsSecondState;

        /// <summary>
        /// Index passed to the input handler. __init sets it to -1, and within this class only
        /// ElementInfo changes it, through HandleElementInfo. ShouldRedraw and the
        /// enabled-dependent path of HandleInput consult the handler only when the index is 0 or
        /// more.
        /// </summary>
        public int InputIndex;

        /// <summary>
        /// Written by SetActive, and by SetValuesGeneric when a bool arrives for its id.
        /// DrawElement passes it to jla, but only when the caption margins need adjusting.
        /// </summary>
        public bool IsActive;

        /// <summary>
        /// Set to null by __init. Apart from __MOVE, nothing in this class assigns it. DrawElement
        /// only passes it on to jla.
        /// </summary>
        public visuelembase.GeometryTransform AppliedGeometry;

        public visuelembase.PointQuad BoundingQuad;

        /// <summary>
        /// Working copy of the two end points. RecalculateGeometry rebuilds it from PointData or
        /// Shape on every call and then moves and rotates it. Writes from elsewhere, such as
        /// SetPointsFromReals or the offset step in GetCompleteSurroundingRect, therefore last only
        /// until the next rebuild. Every user indexes entries 0 and 1 directly.
        /// </summary>
        public cmpvisuhandler.VisuPoint[] LinePoints;

        /// <summary>
        /// Base rectangle for the caption. Initialize computes it from the configured end points
        /// when Shape.Extra1, Shape.Extra2 and the static caption are all set. Update passes it
        /// through CopyRectWithOffset to refresh TextRect.
        /// </summary>
        public visuelembase.ChildSlots BaseRect;

        /// <summary>
        /// Rectangle in which the caption is drawn and over which it is invalidated. Initialize
        /// starts it as a copy of BaseRect, and Update recomputes it while the caption is
        /// non-empty.
        /// </summary>
        public visuelembase.ChildSlots TextRect;

        /// <summary>
        /// Row and column shift. It is created by __init and written by SetPosition2, which then
        /// rebuilds the geometry. GetCompleteSurroundingRect subtracts it from the end points.
        /// </summary>
        public ElementState2 Offset;

        /// <summary>
        /// Handle number, where -1 means no handle is held. ReleaseHandle releases any other value
        /// and then stores -1, so a second call does nothing.
        /// </summary>
        public int HandleId;

        /// <summary>
        /// Configured origin and extras. X and Y stand in for both end points when PointData.Count
        /// is not 2. Extra1 and Extra2 gate the rectangle setup in Initialize, and DrawElement
        /// passes Extra3 to jla.
        /// </summary>
        public visuelembase.ShapePoint Shape;

        /// <summary>
        /// Configured point list. RefreshLen, Initialize and CopyRectWithOffset read Points only
        /// when Count is exactly 2. SetBounds shifts the first Count points in place.
        /// </summary>
        public visuelembase.PointList PointData;

        /// <summary>
        /// Rotation that RecalculateGeometry applies around Position when the value is nonzero.
        /// SetBounds adds to it with wrapping short arithmetic, GetLayout reports it as Extra3, and
        /// ApplyMovement hands it to the layout animation.
        /// </summary>
        public short Angle;

        /// <summary>
        /// Pivot for the rotation in RecalculateGeometry and for every TransformPoints call.
        /// SetVisuHandle replaces it, and GetVisuState returns a copy of it.
        /// </summary>
        public cmpvisuhandler.VisuPoint Position;

        /// <summary>
        /// Configured colour values. ColorMaskHigh seeds ErrorCodeValue on a FirstUpdate pass,
        /// ColorMaskLow is handed to ColorVariable.ReadValue, and ProcessTimer passes the whole
        /// structure to GetTwoPassColors.
        /// </summary>
        public visuelembase.ColorMasks Colors;

        /// <summary>
        /// Configured line look. On a FirstUpdate pass, Width seeds LineWidth, Height seeds
        /// LineColor and IsDefined seeds IsLowered. GetCompleteSurroundingRect reads Width as the
        /// default stroke width.
        /// </summary>
        public visuelembase.ElementSize LineStyle;

        /// <summary>
        /// Text list id as characters. __init does not set it, so it stays null until
        /// SetValuesGeneric or __MOVE supplies one. Update hands it to jkf, and DrawElement hands
        /// it to bcm.
        /// </summary>
        public char[] TextListId;

        /// <summary>
        /// Text format as characters. Like TextListId, __init leaves it null, and Update hands it
        /// to jkf.
        /// </summary>
        public char[] TextFormat;

        /// <summary>
        /// Configured caption and hint. Update copies both into TextState on each call. A non-empty
        /// Caption here is also one of the Initialize conditions, and SetStaticState passes it to
        /// Hk.
        /// </summary>
        public visuelembase.ElementTexts StaticTexts;

        /// <summary>
        /// Style used for the caption. Until CreateMultipleUsageInstances sees a font id, this is
        /// the instance held in Commands.Texts. jkt reads it in DrawElement and in
        /// GetTextProperties.
        /// </summary>
        public visuelembase.TextStyle FontStyle;

        /// <summary>
        /// Optional animation object with Movement, Rotation, Scale and InteriorRotation values. It
        /// stays null until CreateAnimationInstances finds one of its ids. When present, it moves
        /// LinePoints in ApplyMovement, transforms the rectangles in CopyRectWithOffset and
        /// GetCompleteSurroundingRect, and contributes a checksum.
        /// </summary>
        public visuelembase.ElementTransform Transform;

        /// <summary>
        /// Optional layout animation. When present, ApplyMovement and CopyRectWithOffset pass end
        /// points through its ComputeLayout, and SetRectangle gives it a parent.
        /// </summary>
        public VisualElement3 LayoutAnimation;

        /// <summary>
        /// Optional text variable. SetValuesGeneric writes its sources, FormatTooltip and
        /// GetPaintedCaption receive it, and its presence alone makes SetStaticState choose
        /// dynamic.
        /// </summary>
        public visuelembase.TextVariableElement TextVariable;

        /// <summary>
        /// Optional dynamic texts. Update passes it to jkf, and GetUpdateCounter passes it to
        /// GetTextsChecksum. Its presence alone makes the element dynamic.
        /// </summary>
        public visuelembase.DynamicTexts DynamicText;

        /// <summary>
        /// Optional font variable, which jkt combines with FontStyle and IsSecondState whenever a
        /// text style is built.
        /// </summary>
        public visuelembase.RecordSlot FontVariable;

        /// <summary>
        /// Optional colour variable. Update reads it into ErrorCodeValue and IsSecondState, and
        /// ProcessTimer passes it to GetTwoPassColors.
        /// </summary>
        public visuelembase.FlaggedValue ColorVariable;

        /// <summary>
        /// Holder created by __init, so only its Reference is optional. A positive
        /// Reference.CurrentValue enables the two-phase drawing in ProcessTimer.
        /// </summary>
        public visuelembase.ElementReferenceHolder CountReference;

        /// <summary>
        /// Optional input settings. When present, Update calls jkn with the input handler, the
        /// input index and these settings.
        /// </summary>
        public visuelembase.DualElement InputSettings;

        /// <summary>
        /// Optional width variable. Update routes LineWidth through it, GetValue returns its
        /// CurrentValue, and GetCompleteSurroundingRect uses its CurrentValue as the stroke width.
        /// </summary>
        public visuelembase.ShortPairState LineWidthVariable;

        /// <summary>
        /// Optional line colour variable. Update turns its committed value into LineColor.
        /// </summary>
        public visuelembase.ShortPairState LineColorVariable;

        /// <summary>
        /// Optional state variable that Update allows to rewrite IsLowered.
        /// </summary>
        public visuelembase.CheckState LoweredVariable;

        /// <summary>
        /// Input handler. HandleInput and ShouldRedraw call it, ElementInfo passes it to
        /// HandleElementInfo, and SetValuesGeneric can set it from two different ids.
        /// </summary>
        public visuinputs.VisuFbInputBase InputHandler;

        /// <summary>
        /// Axis-aligned four-corner box around the current end points, in the corner order that
        /// ComputeBoundingRect produces. Drawing, clipping, invalidation and the hit test all start
        /// from it.
        /// </summary>
        public visuelembase.ChildSlots Bounds;

        /// <summary>
        /// Runtime colour value that DrawElement uses for both colours of its scheme. It is seeded
        /// from Colors.ColorMaskHigh, can be rewritten by ColorVariable in Update, and is swapped
        /// temporarily by ProcessTimer.
        /// </summary>
        public long ErrorCodeValue;

        /// <summary>
        /// Runtime stroke width, seeded from LineStyle.Width. It sets the half-width of the hit
        /// polygon, the base of the border margin in GetUpdateRects and the growth in the clip
        /// test. DrawElement draws with this width, but never below 1.
        /// </summary>
        public short LineWidth;

        /// <summary>
        /// Runtime line colour, kept in the low 32 bits. It is seeded from LineStyle.Height and
        /// replaced through LineColorVariable when one exists.
        /// </summary>
        public long LineColor;

        /// <summary>
        /// Diagonal flag. Every ComputeBoundingRect result written back by RecalculateGeometry,
        /// ApplyMovement or Initialize replaces it. True selects corners 0 and 2 and drawing config
        /// 4. False selects corners 3 and 1 and config 3.
        /// </summary>
        public bool IsLowered;

        /// <summary>
        /// Error code set by SetErrorState. A nonzero value replaces the tooltip and can draw an
        /// error frame in Paint. GetUpdateCounter always folds it in.
        /// </summary>
        protected long errorCode = 0;

        /// <summary>
        /// Text that Paint hands to DrawErrorFrame. SetErrorText replaces it.
        /// </summary>
        protected string errorText = "???";
        
        
        /// <summary>
        /// The constructor goes through Activate, so every field is already set by __init when the
        /// constructor returns.
        /// </summary>
        public VisuElement2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext)
        {
            // The cast throws InvalidCastException for any other IGlobalContext implementation. It
            // runs after the base constructor has already received the context.
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.Activate(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Resets the element to its unconfigured state. The constructor calls it through Activate,
        /// so any configuration applied before an Activate call is lost.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The base fields are reset before this class's own fields.
            base.__init(GlobalContext);
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.TextState = new visuelembase.ElementTexts(GlobalContext);
            this.FirstUpdate = true;
            this.IsStatic = false;
            this.IsSecondState = false;
            // -1 marks that no input index is known yet. HandleInput and ShouldRedraw test for a
            // value of 0 or more.
            this.InputIndex = -1;
            this.IsActive = false;
            this.AppliedGeometry = null;
            this.BoundingQuad = new visuelembase.PointQuad(GlobalContext);
            VisuElement2 __this = this;
            int[] __a = new int[] {((int)(2))};
            // The array gets two slots, and each slot then receives its own point object. Later
            // code can therefore write the X and Y of LinePoints[0] and LinePoints[1] without
            // creating points first.
            __this.LinePoints = __GEN1.__ArrayCopy.__CREATE_0(__a, GlobalContext);
            this.LinePoints[((int)(0))] = new cmpvisuhandler.VisuPoint(GlobalContext);
            this.LinePoints[((int)(1))] = new cmpvisuhandler.VisuPoint(GlobalContext);
            this.BaseRect = new visuelembase.ChildSlots(GlobalContext);
            this.TextRect = new visuelembase.ChildSlots(GlobalContext);
            this.Offset = new ElementState2(GlobalContext);
            this.HandleId = -1;
            this.Shape = new visuelembase.ShapePoint(GlobalContext);
            this.PointData = new visuelembase.PointList(GlobalContext);
            this.Angle = 0;
            this.Position = new cmpvisuhandler.VisuPoint(GlobalContext);
            this.Colors = new visuelembase.ColorMasks(GlobalContext);
            this.LineStyle = new visuelembase.ElementSize(GlobalContext);
            this.StaticTexts = new visuelembase.ElementTexts(GlobalContext);
            this.FontStyle = __globalcontext.Visuelembase.Commands.Texts;
            // Every optional animation and variable object starts out null here. SetStaticState
            // and GetUpdateCounter compare each one with Constants2.NullObject to decide whether
            // it is present.
            this.Transform = null;
            this.LayoutAnimation = null;
            this.TextVariable = null;
            this.DynamicText = null;
            this.FontVariable = null;
            this.ColorVariable = null;
            this.CountReference = new visuelembase.ElementReferenceHolder(GlobalContext);
            this.InputSettings = null;
            this.LineWidthVariable = null;
            this.LineColorVariable = null;
            this.LoweredVariable = null;
            this.InputHandler = null;
            this.Bounds = new visuelembase.ChildSlots(GlobalContext);
            // The runtime values start at zero and receive their first real values from the
            // FirstUpdate pass in Update.
            this.ErrorCodeValue = 0;
            this.LineWidth = 0;
            this.LineColor = 0;
            this.IsLowered = false;
        }
        
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            // The full constructor runs __init, so the new element owns a two-point LinePoints
            // array. __MOVE copies the source points into that array rather than replacing it.
            VisuElement2 __leftValue = new VisuElement2(GlobalContext);
            __leftValue.__MOVE(this, GlobalContext);
            return __leftValue;
        }
        
        /// <summary>
        /// Value parts are deep-copied, while the animation objects, InputHandler, Offset, the text
        /// arrays and FontStyle are shared with the source. A later write to one of these is seen
        /// by both elements.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // An argument of any other type throws InvalidCastException here, before any field
            // changes.
            VisuElement2 __source = ((VisuElement2)(obj));
            // Data, Visualisation and Owner are assigned directly rather than through
            // __getDeepCopy.
            this.Data = __source.Data;
            this.Visualisation = __source.Visualisation;
            this.Owner = __source.Owner;
            this.Toggle = ((visuelembase.ElementFlags2)(__source.Toggle.__getDeepCopy(GlobalContext)));
            this.TextState = ((visuelembase.ElementTexts)(__source.TextState.__getDeepCopy(GlobalContext)));
            this.FirstUpdate = __source.FirstUpdate;
            this.IsStatic = __source.IsStatic;
            this.IsSecondState = __source.IsSecondState;
            this.InputIndex = __source.InputIndex;
            this.IsActive = __source.IsActive;
            this.AppliedGeometry = ((visuelembase.GeometryTransform)(__source.AppliedGeometry));
            this.BoundingQuad = ((visuelembase.PointQuad)(__source.BoundingQuad.__getDeepCopy(GlobalContext)));
            // LinePoints is copied into this element's existing array, so the array from __init
            // must already have two entries.
            __GEN1.__ArrayCopy.__MOVE(__source.LinePoints, this.LinePoints, GlobalContext);
            this.BaseRect = ((visuelembase.ChildSlots)(__source.BaseRect.__getDeepCopy(GlobalContext)));
            this.TextRect = ((visuelembase.ChildSlots)(__source.TextRect.__getDeepCopy(GlobalContext)));
            this.Offset = ((ElementState2)(__source.Offset));
            this.HandleId = __source.HandleId;
            this.Shape = ((visuelembase.ShapePoint)(__source.Shape.__getDeepCopy(GlobalContext)));
            this.PointData = ((visuelembase.PointList)(__source.PointData.__getDeepCopy(GlobalContext)));
            this.Angle = __source.Angle;
            this.Position = ((cmpvisuhandler.VisuPoint)(__source.Position.__getDeepCopy(GlobalContext)));
            this.Colors = ((visuelembase.ColorMasks)(__source.Colors.__getDeepCopy(GlobalContext)));
            this.LineStyle = ((visuelembase.ElementSize)(__source.LineStyle.__getDeepCopy(GlobalContext)));
            this.TextListId = __source.TextListId;
            this.TextFormat = __source.TextFormat;
            this.StaticTexts = ((visuelembase.ElementTexts)(__source.StaticTexts.__getDeepCopy(GlobalContext)));
            this.FontStyle = __source.FontStyle;
            this.Transform = ((visuelembase.ElementTransform)(__source.Transform));
            this.LayoutAnimation = ((VisualElement3)(__source.LayoutAnimation));
            this.TextVariable = ((visuelembase.TextVariableElement)(__source.TextVariable));
            this.DynamicText = ((visuelembase.DynamicTexts)(__source.DynamicText));
            this.FontVariable = ((visuelembase.RecordSlot)(__source.FontVariable));
            this.ColorVariable = ((visuelembase.FlaggedValue)(__source.ColorVariable));
            this.CountReference = ((visuelembase.ElementReferenceHolder)(__source.CountReference.__getDeepCopy(GlobalContext)));
            this.InputSettings = ((visuelembase.DualElement)(__source.InputSettings));
            this.LineWidthVariable = ((visuelembase.ShortPairState)(__source.LineWidthVariable));
            this.LineColorVariable = ((visuelembase.ShortPairState)(__source.LineColorVariable));
            this.LoweredVariable = ((visuelembase.CheckState)(__source.LoweredVariable));
            this.InputHandler = ((visuinputs.VisuFbInputBase)(__source.InputHandler));
            this.Bounds = ((visuelembase.ChildSlots)(__source.Bounds.__getDeepCopy(GlobalContext)));
            this.ErrorCodeValue = __source.ErrorCodeValue;
            this.LineWidth = __source.LineWidth;
            this.LineColor = __source.LineColor;
            this.IsLowered = __source.IsLowered;
        }
        
        /// <summary>
        /// Applies configured values keyed by numeric ids. The keys are boxed longs, so a Hashtable
        /// entry stored under an int key of the same number does not match, because a boxed int
        /// never equals a boxed long.
        /// </summary>
        public virtual void SetValuesGeneric(System.Collections.Hashtable values)
        {
            // __id and __getvalue are declared outside every try block, so the outer catch can
            // report the last id and value it reached.
            object __id = null;
            object __getvalue = null;
            // Each id sits in its own try block with an empty catch. A bad value, a failed cast or
            // a missing target object skips only that entry and leaves the field unchanged. The
            // outer catch only logs.
            try
            {
                // Non-string values go through Convert, which rounds a double to the nearest even
                // integer. Example: 12.5 gives 12 and 13.5 gives 14 for Shape.X.
                __id=1649127785L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        // A string is taken only when it parses, and a failed parse leaves the
                        // field as it was. Any other type goes through Convert, where an
                        // out-of-range value such as 40000 for a short throws and is swallowed by
                        // the catch.
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.Shape.X = __value0;
                        else if (!(__getvalue is string))
                            this.Shape.X = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=357335551L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.Shape.Y = __value0;
                        else if (!(__getvalue is string))
                            this.Shape.Y = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                // Extra1 and Extra2 must both be nonzero, together with a non-empty static
                // caption, for Initialize to build BaseRect and TextRect.
                __id=2422045748L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.Shape.Extra1 = __value0;
                        else if (!(__getvalue is string))
                            this.Shape.Extra1 = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=2134141914L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.Shape.Extra2 = __value0;
                        else if (!(__getvalue is string))
                            this.Shape.Extra2 = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                // Extra3 is read only by DrawElement, which passes it to jla when the caption
                // margins are adjusted.
                __id=3719097617L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.Shape.Extra3 = __value0;
                        else if (!(__getvalue is string))
                            this.Shape.Extra3 = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                // The Points array comes from a direct cast and is stored as the same array
                // object. SetBounds later shifts elements of the caller's array too. Any other
                // type, such as a List of points, throws InvalidCastException and is skipped.
                __id=1976098288L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        cmpvisuhandler.VisuPoint[] __value0=((cmpvisuhandler.VisuPoint[])(__getvalue));
                        this.PointData.Points=__value0;
                    }
                    catch
                    {
                    }
                }

                // Count is set independently of Points. RefreshLen uses Points only when Count is
                // 2, and SetBounds walks the first Count entries, so Count must not exceed the
                // array length.
                __id=3905702663L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.PointData.Count = __value0;
                        else if (!(__getvalue is string))
                            this.PointData.Count = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                // A nonzero Angle makes RecalculateGeometry rotate both end points around Position
                // on every call.
                __id=3553112287L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.Angle = __value0;
                        else if (!(__getvalue is string))
                            this.Angle = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                // Position is the pivot for the rotation in RecalculateGeometry and for each
                // TransformPoints call.
                __id=550940142L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.Position.X = __value0;
                        else if (!(__getvalue is string))
                            this.Position.X = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=1473355128L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.Position.Y = __value0;
                        else if (!(__getvalue is string))
                            this.Position.Y = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                // Values for long fields use long.TryParse or Convert.ToInt64. Example: the string
                // "70000" is accepted here, although it would be rejected for a short field.
                __id=2341735680L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        long __value0;
                        if ((__getvalue is string) && long.TryParse((string)__getvalue, out __value0))
                            this.Colors.ColorMaskHigh = __value0;
                        else if (!(__getvalue is string))
                            this.Colors.ColorMaskHigh = System.Convert.ToInt64(__getvalue);
                    }
                    catch
                    {
                    }
                }

                // ColorMaskLow is read only when Update calls ColorVariable.ReadValue, that is,
                // only when a colour variable exists.
                __id=438423234L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        long __value0;
                        if ((__getvalue is string) && long.TryParse((string)__getvalue, out __value0))
                            this.Colors.ColorMaskLow = __value0;
                        else if (!(__getvalue is string))
                            this.Colors.ColorMaskLow = System.Convert.ToInt64(__getvalue);
                    }
                    catch
                    {
                    }
                }

                // Width and Height become LineWidth and LineColor only on a FirstUpdate pass of
                // Update. Writing them later takes effect at the next such pass.
                __id=3107618019L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.LineStyle.Width = __value0;
                        else if (!(__getvalue is string))
                            this.LineStyle.Width = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=2648674388L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.LineStyle.Height = __value0;
                        else if (!(__getvalue is string))
                            this.LineStyle.Height = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                // Bool ids accept only a boxed bool. A string such as "true" or an int 1 is
                // ignored without an exception, and LineStyle.IsDefined keeps its value.
                __id=1238215619L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        if ((__getvalue is bool))
                            this.LineStyle.IsDefined = (bool)__getvalue;
                    }
                    catch
                    {
                    }
                }

                // A value that is not a string throws InvalidCastException at the cast and is
                // skipped. A string replaces the whole array.
                __id=823443203L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        this.TextListId=__GEN1.__IecString.__toCharArray((string)__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=3438453433L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        this.TextFormat=__GEN1.__IecString.__toCharArray((string)__getvalue);
                    }
                    catch
                    {
                    }
                }

                // A non-empty caption makes Update recompute TextRect, makes DrawElement draw text
                // and makes GetUpdateRects invalidate the caption rectangle.
                __id=390574330L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        this.StaticTexts.Caption=__GEN1.__IecString.__toCharArray((string)__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=571893170L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        this.StaticTexts.Hint=__GEN1.__IecString.__toCharArray((string)__getvalue);
                    }
                    catch
                    {
                    }
                }

                // Font values from here on are written into whatever FontStyle refers to at this
                // moment. If CreateMultipleUsageInstances has not run first with the same table,
                // that is still the Commands.Texts instance assigned by __init.
                __id=2340015797L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.FontStyle.Style = __value0;
                        else if (!(__getvalue is string))
                            this.FontStyle.Style = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=2565699834L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.FontStyle.Size = __value0;
                        else if (!(__getvalue is string))
                            this.FontStyle.Size = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=4134387352L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.FontStyle.Alignment = __value0;
                        else if (!(__getvalue is string))
                            this.FontStyle.Alignment = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                // The face name is wrapped in a new __IecString. A non-string value throws at the
                // cast and is skipped.
                __id=1603690730L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        this.FontStyle.Font.FaceName=new __GEN1.__IecString((string)__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=4253639993L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.FontStyle.Font.Height = __value0;
                        else if (!(__getvalue is string))
                            this.FontStyle.Font.Height = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=2729990903L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        long __value0;
                        if ((__getvalue is string) && long.TryParse((string)__getvalue, out __value0))
                            this.FontStyle.Font.Style = __value0;
                        else if (!(__getvalue is string))
                            this.FontStyle.Font.Style = System.Convert.ToInt64(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=1213979116L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        long __value0;
                        if ((__getvalue is string) && long.TryParse((string)__getvalue, out __value0))
                            this.FontStyle.Font.Weight = __value0;
                        else if (!(__getvalue is string))
                            this.FontStyle.Font.Weight = System.Convert.ToInt64(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=3488306084L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        long __value0;
                        if ((__getvalue is string) && long.TryParse((string)__getvalue, out __value0))
                            this.FontStyle.Font.Color = __value0;
                        else if (!(__getvalue is string))
                            this.FontStyle.Font.Color = System.Convert.ToInt64(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=663104332L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        long __value0;
                        if ((__getvalue is string) && long.TryParse((string)__getvalue, out __value0))
                            this.FontStyle.Color = __value0;
                        else if (!(__getvalue is string))
                            this.FontStyle.Color = System.Convert.ToInt64(__getvalue);
                    }
                    catch
                    {
                    }
                }

                // Values for Transform, LayoutAnimation, TextVariable, DynamicText, FontVariable,
                // ColorVariable, InputSettings and the state variables are written into objects
                // that start null in __init. CreateAnimationInstances must run first with the same
                // table. Otherwise each write throws and is silently skipped.
                __id=3560616238L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.Transform.Effect.Movement.X = __value0;
                        else if (!(__getvalue is string))
                            this.Transform.Effect.Movement.X = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=2738717112L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.Transform.Effect.Movement.Y = __value0;
                        else if (!(__getvalue is string))
                            this.Transform.Effect.Movement.Y = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=2277200375L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.Transform.Effect.Rotation = __value0;
                        else if (!(__getvalue is string))
                            this.Transform.Effect.Rotation = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=1097714728L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.Transform.Effect.Scale = __value0;
                        else if (!(__getvalue is string))
                            this.Transform.Effect.Scale = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                // InteriorRotation is also added to Angle in ApplyMovement to form the angle
                // passed to the layout animation.
                __id=2858320360L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.Transform.Effect.InteriorRotation = __value0;
                        else if (!(__getvalue is string))
                            this.Transform.Effect.InteriorRotation = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                // The four bounds values are written into the VisualElement3 instance created by
                // CreateAnimationInstances.
                __id=3528305787L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.LayoutAnimation.FirstBounds.X = __value0;
                        else if (!(__getvalue is string))
                            this.LayoutAnimation.FirstBounds.X = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=2773130477L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.LayoutAnimation.FirstBounds.Y = __value0;
                        else if (!(__getvalue is string))
                            this.LayoutAnimation.FirstBounds.Y = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=874137650L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.LayoutAnimation.SecondBounds.X = __value0;
                        else if (!(__getvalue is string))
                            this.LayoutAnimation.SecondBounds.X = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=1126004900L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.LayoutAnimation.SecondBounds.Y = __value0;
                        else if (!(__getvalue is string))
                            this.LayoutAnimation.SecondBounds.Y = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=2477733581L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        // Setting a text source re-links the owner and clears IsRegistered, so the
                        // text variable is set up again with the new content.
                        this.TextVariable.VarText=(string)__getvalue;
                        this.TextVariable.OwningElement=this;
                        this.TextVariable.IsRegistered=false;
                    }
                    catch
                    {
                    }
                }

                // Unlike the text, tooltip and text list sources, the two conversion strings and
                // TypeCode leave OwningElement and IsRegistered unchanged.
                __id=2477733598L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        this.TextVariable.TextConversion=(string)__getvalue;
                    }
                    catch
                    {
                    }
                }

                __id=4168582468L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        this.TextVariable.VarTooltip=(string)__getvalue;
                        this.TextVariable.OwningElement=this;
                        this.TextVariable.IsRegistered=false;
                    }
                    catch
                    {
                    }
                }

                __id=4168582485L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        this.TextVariable.TooltipConversion=(string)__getvalue;
                    }
                    catch
                    {
                    }
                }

                __id=2589246937L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        int __value0;
                        if ((__getvalue is string) && int.TryParse((string)__getvalue, out __value0))
                            this.TextVariable.TypeCode = __value0;
                        else if (!(__getvalue is string))
                            this.TextVariable.TypeCode = System.Convert.ToInt32(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=2852968045L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        this.TextVariable.TextListName=(string)__getvalue;
                        this.TextVariable.OwningElement=this;
                        this.TextVariable.IsRegistered=false;
                    }
                    catch
                    {
                    }
                }

                // Each DynamicText string is stored as a new __IecString. A non-string value
                // throws at the cast and is skipped.
                __id=2114174855L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        this.DynamicText.Text=new __GEN1.__IecString((string)__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=3774423699L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        this.DynamicText.BoolTextFalse=new __GEN1.__IecString((string)__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=1759708742L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        this.DynamicText.AltText=new __GEN1.__IecString((string)__getvalue);
                    }
                    catch
                    {
                    }
                }

                // Int fields follow the same rules with int parsing. Example: "5" gives 5, while a
                // long above int.MaxValue makes Convert.ToInt32 throw OverflowException, and the
                // value is skipped.
                __id=1965383614L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        int __value0;
                        if ((__getvalue is string) && int.TryParse((string)__getvalue, out __value0))
                            this.DynamicText.TextIndex = __value0;
                        else if (!(__getvalue is string))
                            this.DynamicText.TextIndex = System.Convert.ToInt32(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=3913753950L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        this.FontVariable.Source.FaceName=new __GEN1.__IecString((string)__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=2073431371L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.FontVariable.Source.Height = __value0;
                        else if (!(__getvalue is string))
                            this.FontVariable.Source.Height = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=1845689383L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        long __value0;
                        if ((__getvalue is string) && long.TryParse((string)__getvalue, out __value0))
                            this.FontVariable.Source.Style = __value0;
                        else if (!(__getvalue is string))
                            this.FontVariable.Source.Style = System.Convert.ToInt64(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=4141274772L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        long __value0;
                        if ((__getvalue is string) && long.TryParse((string)__getvalue, out __value0))
                            this.FontVariable.Source.Weight = __value0;
                        else if (!(__getvalue is string))
                            this.FontVariable.Source.Weight = System.Convert.ToInt64(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=55702900L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        long __value0;
                        if ((__getvalue is string) && long.TryParse((string)__getvalue, out __value0))
                            this.FontVariable.Source.Color = __value0;
                        else if (!(__getvalue is string))
                            this.FontVariable.Source.Color = System.Convert.ToInt64(__getvalue);
                    }
                    catch
                    {
                    }
                }

                // ColorValue, RawBits and ChangeFlags sit on FontVariable itself rather than on
                // its Source record.
                __id=303799588L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        long __value0;
                        if ((__getvalue is string) && long.TryParse((string)__getvalue, out __value0))
                            this.FontVariable.ColorValue = __value0;
                        else if (!(__getvalue is string))
                            this.FontVariable.ColorValue = System.Convert.ToInt64(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=3718999670L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        long __value0;
                        if ((__getvalue is string) && long.TryParse((string)__getvalue, out __value0))
                            this.FontVariable.RawBits = __value0;
                        else if (!(__getvalue is string))
                            this.FontVariable.RawBits = System.Convert.ToInt64(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=518523764L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        int __value0;
                        if ((__getvalue is string) && int.TryParse((string)__getvalue, out __value0))
                            this.FontVariable.ChangeFlags = __value0;
                        else if (!(__getvalue is string))
                            this.FontVariable.ChangeFlags = System.Convert.ToInt32(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=1999528970L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        if ((__getvalue is bool))
                            this.ColorVariable.IsActive = (bool)__getvalue;
                    }
                    catch
                    {
                    }
                }

                __id=2175578022L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        long __value0;
                        if ((__getvalue is string) && long.TryParse((string)__getvalue, out __value0))
                            this.ColorVariable.Source.ColorMaskHigh = __value0;
                        else if (!(__getvalue is string))
                            this.ColorVariable.Source.ColorMaskHigh = System.Convert.ToInt64(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=573394764L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        long __value0;
                        if ((__getvalue is string) && long.TryParse((string)__getvalue, out __value0))
                            this.ColorVariable.Source.ColorMaskLow = __value0;
                        else if (!(__getvalue is string))
                            this.ColorVariable.Source.ColorMaskLow = System.Convert.ToInt64(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=2801311658L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        int __value0;
                        if ((__getvalue is string) && int.TryParse((string)__getvalue, out __value0))
                            this.ColorVariable.Flags = __value0;
                        else if (!(__getvalue is string))
                            this.ColorVariable.Flags = System.Convert.ToInt32(__getvalue);
                    }
                    catch
                    {
                    }
                }

                // CountReference.Reference exists only after CreateAnimationInstances has seen
                // this id. ProcessTimer later clamps a negative CurrentValue to 0.
                __id=3796103138L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.CountReference.Reference.CurrentValue = __value0;
                        else if (!(__getvalue is string))
                            this.CountReference.Reference.CurrentValue = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                // The four input flags are written into InputSettings.Source, while ChangeMask
                // below is set on InputSettings itself.
                __id=2880254039L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        if ((__getvalue is bool))
                            this.InputSettings.Source.IsEnabled = (bool)__getvalue;
                    }
                    catch
                    {
                    }
                }

                __id=2496894244L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        if ((__getvalue is bool))
                            this.InputSettings.Source.IsFocused = (bool)__getvalue;
                    }
                    catch
                    {
                    }
                }

                __id=2032199554L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        if ((__getvalue is bool))
                            this.InputSettings.Source.IsVisible = (bool)__getvalue;
                    }
                    catch
                    {
                    }
                }

                __id=684573748L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        if ((__getvalue is bool))
                            this.InputSettings.Source.IsLocked = (bool)__getvalue;
                    }
                    catch
                    {
                    }
                }

                __id=1992176533L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        int __value0;
                        if ((__getvalue is string) && int.TryParse((string)__getvalue, out __value0))
                            this.InputSettings.ChangeMask = __value0;
                        else if (!(__getvalue is string))
                            this.InputSettings.ChangeMask = System.Convert.ToInt32(__getvalue);
                    }
                    catch
                    {
                    }
                }

                // LineWidthVariable.CurrentValue is the value GetValue returns and the one
                // GetCompleteSurroundingRect uses as the stroke width.
                __id=1710891705L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.LineWidthVariable.CurrentValue = __value0;
                        else if (!(__getvalue is string))
                            this.LineWidthVariable.CurrentValue = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                // Only CurrentValue is written here. Update reads the variable back through
                // SavedValue after Commit.
                __id=2086823670L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        short __value0;
                        if ((__getvalue is string) && short.TryParse((string)__getvalue, out __value0))
                            this.LineColorVariable.CurrentValue = __value0;
                        else if (!(__getvalue is string))
                            this.LineColorVariable.CurrentValue = System.Convert.ToInt16(__getvalue);
                    }
                    catch
                    {
                    }
                }

                __id=3969663700L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        if ((__getvalue is bool))
                            this.LoweredVariable.cz = (bool)__getvalue;
                    }
                    catch
                    {
                    }
                }

                // InputHandler can be set by two different ids. When both are present, the later
                // one in this sequence wins.
                __id=2831247615L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        this.InputHandler=((visuinputs.VisuFbInputBase)(__getvalue));
                    }
                    catch
                    {
                    }
                }

                // IsActive accepts only a boxed bool, and any other type leaves it as it was.
                __id=3093038170L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        if ((__getvalue is bool))
                            this.IsActive = (bool)__getvalue;
                    }
                    catch
                    {
                    }
                }

                __id=9223372036854775793L;
                if (values.ContainsKey(__id))
                {
                    try
                    {
                        __getvalue = values[__id];
                        this.InputHandler=((visuinputs.VisuFbInputBase)(__getvalue));
                    }
                    catch
                    {
                    }
                }

            }
            catch (Exception exc)
            {
                // Only failures outside the per-id blocks reach this catch. A null table fails at
                // the first ContainsKey, changes no field and is logged with an empty value.
                Console.WriteLine("Invalid assignment: id = " + __id + ", value = " + __getvalue);
                Console.WriteLine(exc.StackTrace);
            }
        }
        
        /// <summary>
        /// Creates a fresh animation object for each group whose id is present in the table.
        /// Several ids of the same group simply recreate the object, which does no harm because no
        /// values have been written yet. This must run before SetValuesGeneric.
        /// </summary>
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // __id is tracked as in SetValuesGeneric, but the catch below logs only the stack
            // trace.
            object __id = null;
            try
            {
                // Each present id replaces its group's object with a new one. Running this method
                // again on an element that already holds values discards them, so it belongs
                // before SetValuesGeneric.
                __id=3560616238L;
                if (values.ContainsKey(__id))
                {
                    this.Transform = new visuelembase.ElementTransform(GlobalContext);
                }

                __id=2738717112L;
                if (values.ContainsKey(__id))
                {
                    this.Transform = new visuelembase.ElementTransform(GlobalContext);
                }

                __id=2277200375L;
                if (values.ContainsKey(__id))
                {
                    this.Transform = new visuelembase.ElementTransform(GlobalContext);
                }

                __id=1097714728L;
                if (values.ContainsKey(__id))
                {
                    this.Transform = new visuelembase.ElementTransform(GlobalContext);
                }

                __id=2858320360L;
                if (values.ContainsKey(__id))
                {
                    this.Transform = new visuelembase.ElementTransform(GlobalContext);
                }

                __id=3528305787L;
                if (values.ContainsKey(__id))
                {
                    this.LayoutAnimation = new VisualElement3(GlobalContext);
                }

                __id=2773130477L;
                if (values.ContainsKey(__id))
                {
                    this.LayoutAnimation = new VisualElement3(GlobalContext);
                }

                __id=874137650L;
                if (values.ContainsKey(__id))
                {
                    this.LayoutAnimation = new VisualElement3(GlobalContext);
                }

                __id=1126004900L;
                if (values.ContainsKey(__id))
                {
                    this.LayoutAnimation = new VisualElement3(GlobalContext);
                }

                __id=2477733581L;
                if (values.ContainsKey(__id))
                {
                    this.TextVariable = new visuelembase.TextVariableElement(GlobalContext);
                }

                // Several ids in the TextVariable group have no matching write in
                // SetValuesGeneric. Their presence alone still creates a TextVariable, which
                // SetStaticState then counts as dynamic.
                __id=3079812980L;
                if (values.ContainsKey(__id))
                {
                    this.TextVariable = new visuelembase.TextVariableElement(GlobalContext);
                }

                __id=4168582468L;
                if (values.ContainsKey(__id))
                {
                    this.TextVariable = new visuelembase.TextVariableElement(GlobalContext);
                }

                __id=356777407L;
                if (values.ContainsKey(__id))
                {
                    this.TextVariable = new visuelembase.TextVariableElement(GlobalContext);
                }

                __id=2029024410L;
                if (values.ContainsKey(__id))
                {
                    this.TextVariable = new visuelembase.TextVariableElement(GlobalContext);
                }

                __id=1154294896L;
                if (values.ContainsKey(__id))
                {
                    this.TextVariable = new visuelembase.TextVariableElement(GlobalContext);
                }

                __id=2589246937L;
                if (values.ContainsKey(__id))
                {
                    this.TextVariable = new visuelembase.TextVariableElement(GlobalContext);
                }

                __id=2852968045L;
                if (values.ContainsKey(__id))
                {
                    this.TextVariable = new visuelembase.TextVariableElement(GlobalContext);
                }

                __id=2114174855L;
                if (values.ContainsKey(__id))
                {
                    this.DynamicText = new visuelembase.DynamicTexts(GlobalContext);
                }

                __id=3774423699L;
                if (values.ContainsKey(__id))
                {
                    this.DynamicText = new visuelembase.DynamicTexts(GlobalContext);
                }

                __id=1759708742L;
                if (values.ContainsKey(__id))
                {
                    this.DynamicText = new visuelembase.DynamicTexts(GlobalContext);
                }

                __id=1965383614L;
                if (values.ContainsKey(__id))
                {
                    this.DynamicText = new visuelembase.DynamicTexts(GlobalContext);
                }

                __id=3913753950L;
                if (values.ContainsKey(__id))
                {
                    this.FontVariable = new visuelembase.RecordSlot(GlobalContext);
                }

                __id=2073431371L;
                if (values.ContainsKey(__id))
                {
                    this.FontVariable = new visuelembase.RecordSlot(GlobalContext);
                }

                __id=1845689383L;
                if (values.ContainsKey(__id))
                {
                    this.FontVariable = new visuelembase.RecordSlot(GlobalContext);
                }

                __id=4141274772L;
                if (values.ContainsKey(__id))
                {
                    this.FontVariable = new visuelembase.RecordSlot(GlobalContext);
                }

                __id=55702900L;
                if (values.ContainsKey(__id))
                {
                    this.FontVariable = new visuelembase.RecordSlot(GlobalContext);
                }

                __id=303799588L;
                if (values.ContainsKey(__id))
                {
                    this.FontVariable = new visuelembase.RecordSlot(GlobalContext);
                }

                __id=3718999670L;
                if (values.ContainsKey(__id))
                {
                    this.FontVariable = new visuelembase.RecordSlot(GlobalContext);
                }

                __id=518523764L;
                if (values.ContainsKey(__id))
                {
                    this.FontVariable = new visuelembase.RecordSlot(GlobalContext);
                }

                __id=1999528970L;
                if (values.ContainsKey(__id))
                {
                    this.ColorVariable = new visuelembase.FlaggedValue(GlobalContext);
                }

                __id=2175578022L;
                if (values.ContainsKey(__id))
                {
                    this.ColorVariable = new visuelembase.FlaggedValue(GlobalContext);
                }

                __id=573394764L;
                if (values.ContainsKey(__id))
                {
                    this.ColorVariable = new visuelembase.FlaggedValue(GlobalContext);
                }

                __id=2801311658L;
                if (values.ContainsKey(__id))
                {
                    this.ColorVariable = new visuelembase.FlaggedValue(GlobalContext);
                }

                // Only the Reference inside the CountReference holder, which always exists, is
                // created here.
                __id=3796103138L;
                if (values.ContainsKey(__id))
                {
                    this.CountReference.Reference = new visuelembase.ShortPairState(GlobalContext);
                }

                __id=2880254039L;
                if (values.ContainsKey(__id))
                {
                    this.InputSettings = new visuelembase.DualElement(GlobalContext);
                }

                __id=2496894244L;
                if (values.ContainsKey(__id))
                {
                    this.InputSettings = new visuelembase.DualElement(GlobalContext);
                }

                __id=2032199554L;
                if (values.ContainsKey(__id))
                {
                    this.InputSettings = new visuelembase.DualElement(GlobalContext);
                }

                __id=684573748L;
                if (values.ContainsKey(__id))
                {
                    this.InputSettings = new visuelembase.DualElement(GlobalContext);
                }

                __id=1992176533L;
                if (values.ContainsKey(__id))
                {
                    this.InputSettings = new visuelembase.DualElement(GlobalContext);
                }

                // The width, line colour and lowered-state variables each have a single id.
                __id=1710891705L;
                if (values.ContainsKey(__id))
                {
                    this.LineWidthVariable = new visuelembase.ShortPairState(GlobalContext);
                }

                __id=2086823670L;
                if (values.ContainsKey(__id))
                {
                    this.LineColorVariable = new visuelembase.ShortPairState(GlobalContext);
                }

                __id=3969663700L;
                if (values.ContainsKey(__id))
                {
                    this.LoweredVariable = new visuelembase.CheckState(GlobalContext);
                }

            }
            catch (Exception exc)
            {
                // An exception stops the remaining groups, and the objects created before it stay
                // in place.
                Console.WriteLine(exc.StackTrace);
            }
        }
        
        /// <summary>
        /// FontStyle starts out as the shared instance Ct.zj. It is replaced by a private instance
        /// before any font value is written, so that per-element settings do not change the shared
        /// style.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            object __id = null;
            try
            {
                // Each font id replaces FontStyle with a fresh TextStyle. The values
                // SetValuesGeneric writes next therefore start from a new TextStyle rather than
                // from the shared style's current settings.
                __id=2340015797L;
                if (values.ContainsKey(__id))
                {
                    this.FontStyle = new visuelembase.TextStyle(GlobalContext);
                }

                __id=2565699834L;
                if (values.ContainsKey(__id))
                {
                    this.FontStyle = new visuelembase.TextStyle(GlobalContext);
                }

                __id=4134387352L;
                if (values.ContainsKey(__id))
                {
                    this.FontStyle = new visuelembase.TextStyle(GlobalContext);
                }

                __id=1603690730L;
                if (values.ContainsKey(__id))
                {
                    this.FontStyle = new visuelembase.TextStyle(GlobalContext);
                }

                __id=4253639993L;
                if (values.ContainsKey(__id))
                {
                    this.FontStyle = new visuelembase.TextStyle(GlobalContext);
                }

                __id=2729990903L;
                if (values.ContainsKey(__id))
                {
                    this.FontStyle = new visuelembase.TextStyle(GlobalContext);
                }

                __id=1213979116L;
                if (values.ContainsKey(__id))
                {
                    this.FontStyle = new visuelembase.TextStyle(GlobalContext);
                }

                __id=3488306084L;
                if (values.ContainsKey(__id))
                {
                    this.FontStyle = new visuelembase.TextStyle(GlobalContext);
                }

                __id=663104332L;
                if (values.ContainsKey(__id))
                {
                    this.FontStyle = new visuelembase.TextStyle(GlobalContext);
                }

            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.StackTrace);
            }
        }
        
        /// <summary>
        /// Stores the code that GetTooltip, Paint and GetUpdateCounter read. When bit 31 is set,
        /// Paint draws no error frame, but any nonzero code still replaces the tooltip.
        /// </summary>
        public void SetErrorState(long dwError)
        {
            this.errorCode = dwError;
        }
        
        /// <summary>
        /// Only Paint's DrawErrorFrame call shows this text. The tooltip is built from the code
        /// through Visu_FctGetErrorTextConverted instead.
        /// </summary>
        public void SetErrorText(string stError)
        {
            this.errorText = stError;
        }
        
        /// <summary>
        /// Always reinitialises every field through __init and returns false. The retain and init
        /// flags are not used.
        /// </summary>
        public override bool Activate(bool isRetain, bool isInit, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool __result = false;
            return __result;
        }
        
        /// <summary>
        /// Adds this element's redraw areas for one client, but only when its 32-bit update counter
        /// differs from the value stored for that client. An unchanged counter means nothing is
        /// invalidated.
        /// </summary>
        public override bool GetUpdateRects(short clientIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            bool __result = default(bool);
            visuelembase.VisuElement2 __r0 = default(visuelembase.VisuElement2);
            cmpvisuhandler.VisuRectangle xrcArea =  new cmpvisuhandler.VisuRectangle(GlobalContext);
            cmpvisuhandler.VisuRectangle xrcMeasure =  new cmpvisuhandler.VisuRectangle(GlobalContext);
            bool HadRotation =  default(bool);
            long chkUpdateRect =  default(long);
            short borderOffet =  default(short);
            visuelembase.PointQuad RotatedPolygon =  new visuelembase.PointQuad(GlobalContext);
            bool Swaped =  default(bool);
            visuelembase.ChildSlots BoundaryRect =  new visuelembase.ChildSlots(GlobalContext);
            cmpvisuhandler.VisuRectangle xrcAddedMeasure =  new cmpvisuhandler.VisuRectangle(GlobalContext);
            // A static element returns false at once without touching the canvas or the per-client
            // records.
            if ((!this.IsStatic))
            {
                // IsUpdateRequired receives the shared Commands.Counter. When it reports no update
                // for this client, the method stops before reading the per-client slot.
                if ((!__globalcontext.Visuelembase.IsUpdateRequired(clientIndex, __globalcontext.Visuelembase.Commands.Counter, GlobalContext)))
                {
                    return __result;
                }
                // The counter is masked to 32 bits so that it compares equal to the value stored
                // in the per-client slot, which is masked the same way.
                chkUpdateRect = ((this.GetUpdateCounter(GlobalContext)) & (4294967295L));
                // clientIndex selects this element's stored state for one client and must be a
                // valid index into Data.Info.Items.
                __r0 = this.Data.Info.Items[((int)(clientIndex))];
                if ((!(chkUpdateRect == __r0.Flags)))
                {
                    // DrawElementHandle fills xrcMeasure, and its bool result records whether the
                    // intersections below apply.
                    if (this.Data.GlobalData.ChartMath.DrawElementHandle(xrcMeasure, GlobalContext))
                    {
                        HadRotation = true;
                    }
                    else
                    {
                        HadRotation = false;
                    }
                    // Swaped is always true here, so the area always comes from the current
                    // Bounds.
                    Swaped = true;
                    if (Swaped)
                    {
                        xrcArea = __globalcontext.Visuelembase.RegionToRect(this.Data.GlobalData.ChartMath.GetRegionOffset(this.Bounds, GlobalContext), GlobalContext);
                    }
                    // The border margin starts at the line width and grows by 2 when the global
                    // eyp flag is set. InflateByOutlineWidth may then replace it through the wrapper.
                    borderOffet = this.LineWidth;
                    if (this.Data.GlobalData.eyp)
                    {
                        borderOffet = ((short)(borderOffet + 2));
                    }
                    // The wrapper starts at 0, and its value replaces borderOffet after the call.
                    // The margin later applied to the old rectangle is therefore whatever
                    // InflateByOutlineWidth writes, or 0 if it writes nothing.
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __temp0=new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(((short)(0)));
                    __globalcontext.Visuelembase.InflateByOutlineWidth(xrcArea, this.Data.InputData.Animation, borderOffet, this, __temp0, GlobalContext);
                    borderOffet=__temp0.value;
                    // With rotation active, the area is combined with the measured rotation
                    // rectangle, so the rotated line is fully covered.
                    if (HadRotation)
                    {
                        xrcArea = __globalcontext.Visuelembase.IntersectRects(xrcArea, xrcMeasure, GlobalContext);
                    }
                    // The new area is invalidated before the old one is looked at, so the current
                    // position is redrawn even when the old rectangle is skipped below.
                    this.Data.GlobalData.Canvas.Invalidate(xrcArea, GlobalContext);
                    // The caption has its own rectangle, which is invalidated separately only when
                    // the caption is non-empty.
                    if ((__globalcontext.Visuelembase.GetStringLength(this.TextState.Caption, GlobalContext) > 0))
                    {
                        BoundaryRect = ((visuelembase.ChildSlots)(this.TextRect.__getDeepCopy(GlobalContext)));
                        xrcAddedMeasure = __globalcontext.Visuelembase.RegionToRect(this.Data.GlobalData.ChartMath.GetRegionOffset(BoundaryRect, GlobalContext), GlobalContext);
                        if (HadRotation)
                        {
                            xrcAddedMeasure = __globalcontext.Visuelembase.IntersectRects(xrcAddedMeasure, xrcMeasure, GlobalContext);
                        }
                        this.Data.GlobalData.Canvas.Invalidate(xrcAddedMeasure, GlobalContext);
                    }
                    // The counter is stored before the old rectangle is handled, so the next call
                    // with the same counter returns early.
                    __r0.Flags = ((chkUpdateRect) & (4294967295L));
                    // The previous rectangle is invalidated, grown by the border margin, only when
                    // it differs from the new one. This clears the old position after a move. The
                    // new area is then remembered for the next comparison.
                    if ((!((__r0.Bounds) == (__globalcontext.Visuelembase.Constants2.NullObject))))
                    {
                        cmpvisuhandler.VisuRectangle __expr0 = __r0.Bounds;
                        cmpvisuhandler.VisuRectangle __expr1 = xrcArea;
                        bool __expr2 = __globalcontext.Visuelembase.RectsEqual(__expr0, __expr1, GlobalContext);
                        if ((!__expr2))
                        {
                            // InflateRect grows the stored rectangle in place before it is
                            // invalidated. The assignment after this branch then replaces the
                            // stored rectangle with the new area.
                            __globalcontext.Visuelembase.InflateRect(__r0.Bounds, borderOffet, GlobalContext);
                            this.Data.GlobalData.Canvas.Invalidate(__r0.Bounds, GlobalContext);
                        }
                        // A deep copy is stored, so later changes to the local xrcArea cannot
                        // reach the per-client record.
                        __r0.Bounds = ((cmpvisuhandler.VisuRectangle)(xrcArea.__getDeepCopy(GlobalContext)));
                    }
                }
            }
            // __result is never assigned, so every path returns false.
            return __result;
        }
        
        /// <summary>
        /// Combines the checksums of every attached animation object with the text state and this
        /// element's own data. Any change in them changes the counter, which in turn triggers
        /// GetUpdateRects.
        /// </summary>
        public override long GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            long __result = default(long);
            // Each & 4294967295L keeps the low 32 bits. Example: an intermediate value of
            // 4294967301 becomes 5.
            long uiBackgroundChecksum =  default(long);
            long uiSelfChecksum;
            // Each optional animation object contributes only when it differs from the E.yd
            // sentinel. Absent animations add nothing, so the result does not depend on which
            // optional parts are present except through their own values.
            if ((!((this.Transform) == (__globalcontext.Visuelembase.Constants2.NullObject))))
            {
                uiBackgroundChecksum = ((this.Transform.GetChecksum(GlobalContext)) & (4294967295L));
                __result = ((__globalcontext.Visuelembase.VisuFctAddChecksum(__result, uiBackgroundChecksum, GlobalContext)) & (4294967295L));
            }
            if ((!((this.LayoutAnimation) == (__globalcontext.Visuelembase.Constants2.NullObject))))
            {
                __result = ((__globalcontext.Visuelembase.VisuFctAddChecksum(__result, this.LayoutAnimation.GetChecksum(GlobalContext), GlobalContext)) & (4294967295L));
            }
            if ((!((this.ColorVariable) == (__globalcontext.Visuelembase.Constants2.NullObject))))
            {
                __result = ((__globalcontext.Visuelembase.VisuFctAddChecksum(__result, this.ColorVariable.GetChecksum(GlobalContext), GlobalContext)) & (4294967295L));
            }
            if ((!((this.InputSettings) == (__globalcontext.Visuelembase.Constants2.NullObject))))
            {
                __result = ((__globalcontext.Visuelembase.VisuFctAddChecksum(__result, this.InputSettings.GetChecksum(GlobalContext), GlobalContext)) & (4294967295L));
            }
            if ((!((this.FontVariable) == (__globalcontext.Visuelembase.Constants2.NullObject))))
            {
                __result = ((__globalcontext.Visuelembase.VisuFctAddChecksum(__result, this.FontVariable.GetChecksum(GlobalContext), GlobalContext)) & (4294967295L));
            }
            if ((!((this.TextVariable) == (__globalcontext.Visuelembase.Constants2.NullObject))))
            {
                __result = ((__globalcontext.Visuelembase.VisuFctAddChecksum(__result, this.TextVariable.GetChecksum(GlobalContext), GlobalContext)) & (4294967295L));
            }
            if ((!((this.LoweredVariable) == (__globalcontext.Visuelembase.Constants2.NullObject))))
            {
                __result = ((__globalcontext.Visuelembase.VisuFctAddChecksum(__result, this.LoweredVariable.cs(GlobalContext), GlobalContext)) & (4294967295L));
            }
            if ((!((this.LineWidthVariable) == (__globalcontext.Visuelembase.Constants2.NullObject))))
            {
                __result = ((__globalcontext.Visuelembase.VisuFctAddChecksum(__result, this.LineWidthVariable.GetChecksum(GlobalContext), GlobalContext)) & (4294967295L));
            }
            if ((!((this.LineColorVariable) == (__globalcontext.Visuelembase.Constants2.NullObject))))
            {
                __result = ((__globalcontext.Visuelembase.VisuFctAddChecksum(__result, this.LineColorVariable.GetChecksum(GlobalContext), GlobalContext)) & (4294967295L));
            }
            // The texts checksum is added on every call, even for an element with no optional
            // objects.
            uiSelfChecksum = ((__globalcontext.Visuelembase.GetTextsChecksum(this.DynamicText, this.TextState, GlobalContext)) & (4294967295L));
            __result = ((__globalcontext.Visuelembase.VisuFctAddChecksum(__result, uiSelfChecksum, GlobalContext)) & (4294967295L));
            // FinishUpdateCounter receives the running value and the element, and its masked
            // result replaces the sum.
            __result = ((__globalcontext.Visuelembase.FinishUpdateCounter(__result, this, GlobalContext)) & (4294967295L));
            // The error code is folded in last, so setting or clearing an error forces a redraw.
            // It is the only step whose result is not masked to 32 bits here.
            __result = __globalcontext.Visuelembase.VisuFctAddChecksum(__result, this.errorCode, GlobalContext);
            return __result;
        }
        
        /// <summary>
        /// Hit test for a thick line: the line between its two bounding-box corners is widened into
        /// a four-point polygon, and the point is tested against it.
        /// </summary>
        public override bool ContainsPoint(VisuGenerated.IVisuStructPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            // The point is copied first, so the caller's instance is never changed. An
            // IVisuStructPoint that is not a VisuPoint throws InvalidCastException at the cast.
            point = ((cmpvisuhandler.VisuPoint)(((cmpvisuhandler.VisuPoint)(point)).__getDeepCopy(GlobalContext)));
            bool ContainsPoint =  default(bool);
            cmpvisuhandler.VisuPoint[] Pos;
            int[] __a = new int[] {((int)(4))};
            Pos = __GEN1.__ArrayCopy.__CREATE_0(__a, GlobalContext);
            Pos[((int)(0))] = new cmpvisuhandler.VisuPoint(GlobalContext);
            Pos[((int)(1))] = new cmpvisuhandler.VisuPoint(GlobalContext);
            Pos[((int)(2))] = new cmpvisuhandler.VisuPoint(GlobalContext);
            Pos[((int)(3))] = new cmpvisuhandler.VisuPoint(GlobalContext);
            visuelembase.PointList Area =  new visuelembase.PointList(GlobalContext);
            short halfWidth =  0;
            cmpvisuhandler.VisuPoint UL =  new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint BR =  new cmpvisuhandler.VisuPoint(GlobalContext);
            short Polyfill =  0;
            short Double =  4;
            Area.Points = Pos;
            // Area takes the four-entry Pos array, so DrawPolyline and IsPointInPolygon see all
            // four corners built below.
            Area.Count = Double;
            // Half the line width plus one pixel of slack, in integer division. Example: LineWidth
            // 5 gives 2 + 1 = 3, and LineWidth 0 still gives 1, so a zero-width line stays
            // hittable.
            halfWidth = ((short)(((this.LineWidth) / (2)) + (1)));
            cmpvisuhandler.VisuPoint __temp0=UL;
            cmpvisuhandler.VisuPoint __temp1=BR;
            // GetCornerPoints copies the chosen diagonal of Bounds into UL and BR through __MOVE.
            // The reassignments after the call keep the same objects.
            this.GetCornerPoints(__temp0, __temp1, GlobalContext);
            UL=__temp0;
            BR=__temp1;
            // Worked example: UL (10,20), BR (50,80) and LineWidth 4 give halfWidth 3 and the
            // corners (10,17), (10,23), (50,83) and (50,77).
            Pos[((int)(0))].X = UL.X;
            Pos[((int)(1))].X = UL.X;
            Pos[((int)(2))].X = BR.X;
            Pos[((int)(3))].X = BR.X;
            // Only Y is offset, so the hit band is widened vertically around each end rather than
            // perpendicular to the line.
            Pos[((int)(0))].Y = ((short)((UL.Y) - (halfWidth)));
            Pos[((int)(1))].Y = ((short)((UL.Y) + (halfWidth)));
            Pos[((int)(2))].Y = ((short)((BR.Y) + (halfWidth)));
            Pos[((int)(3))].Y = ((short)((BR.Y) - (halfWidth)));
            // The polygon is passed through ChartMath.su before the containment test, so any
            // adjustment it makes applies to the hit area and not to the drawn line.
            this.Data.GlobalData.ChartMath.DrawPolyline(Area, GlobalContext);
            ContainsPoint = __globalcontext.Visuelembase.IsPointInPolygon(((cmpvisuhandler.VisuPoint)(point)), Area, GlobalContext);
            return ContainsPoint;
        }
        
        /// <summary>
        /// The element is static only when no animation object or state variable is present and Hk
        /// does not report the static caption. A static element skips the live updates in Update
        /// and GetUpdateRects.
        /// </summary>
        public override bool SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            bool __result = default(bool);
            // CountReference is checked through its Reference, because the holder itself always
            // exists after __init. Any single present object makes the element dynamic.
            if (((!((this.Transform) == (__globalcontext.Visuelembase.Constants2.NullObject))) || (!((this.ColorVariable) == (__globalcontext.Visuelembase.Constants2.NullObject))) || (!((this.LayoutAnimation) == (__globalcontext.Visuelembase.Constants2.NullObject))) || (!((this.InputSettings) == (__globalcontext.Visuelembase.Constants2.NullObject))) || (!((this.TextVariable) == (__globalcontext.Visuelembase.Constants2.NullObject))) || (!((this.FontVariable) == (__globalcontext.Visuelembase.Constants2.NullObject))) || (!((this.DynamicText) == (__globalcontext.Visuelembase.Constants2.NullObject))) || (!((this.LineWidthVariable) == (__globalcontext.Visuelembase.Constants2.NullObject))) || (!((this.LineColorVariable) == (__globalcontext.Visuelembase.Constants2.NullObject))) || (!((this.CountReference.Reference) == (__globalcontext.Visuelembase.Constants2.NullObject))) || (!((this.LoweredVariable) == (__globalcontext.Visuelembase.Constants2.NullObject)))))
            {
                this.IsStatic = false;
            }
            else
            {
                this.IsStatic = true;
            }
            // The & operator does not short-circuit, so Hk is called even when IsStatic is already
            // false.
            if ((this.IsStatic & __globalcontext.Visuelembase.Hk(this.StaticTexts.Caption, GlobalContext)))
            {
                this.IsStatic = false;
            }
            // Callers read the same value later through IsStatic or IsStaticElement, and neither
            // recomputes it.
            __result = this.IsStatic;
            return __result;
        }
        
        /// <summary>
        /// Copies the static texts, seeds runtime line values on the first pass, rebuilds the
        /// geometry, then applies the live animation values.
        /// </summary>
        public override bool Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            bool nothingToDo = default(bool);
            short wBorderOffet = default(short);
            long TempToAdd = default(long);
            // These assignments share the StaticTexts arrays rather than copying the characters,
            // so TextState.Caption and StaticTexts.Caption are the same array afterwards.
            this.TextState.Caption = this.StaticTexts.Caption;
            this.TextState.Hint = this.StaticTexts.Hint;
            // Runtime colour, width, line colour and the lowered flag are seeded from the
            // configured LineStyle and Colors only while FirstUpdate is set.
            if (this.FirstUpdate)
            {
                this.ErrorCodeValue = ((this.Colors.ColorMaskHigh) & (4294967295L));
                this.IsLowered = this.LineStyle.IsDefined;
                this.LineWidth = this.LineStyle.Width;
                // Height is a short that is widened to long and masked, so a negative value turns
                // into a large colour. Example: -1 gives 4294967295.
                this.LineColor = ((this.LineStyle.Height) & (4294967295L));
                this.FirstUpdate = false;
            }
            // RecalculateGeometry writes IsLowered from the final end points, so the value seeded
            // from LineStyle.IsDefined above is replaced within this call. Only LoweredVariable
            // further down can change it again.
            this.RecalculateGeometry(GlobalContext);
            // jkf receives the texts, the dynamic texts and the text ids on every call, whether
            // the element is static or not.
            __globalcontext.Visuelembase.jkf(this.TextState, this.DynamicText, this.TextListId, this.TextFormat, this.Visualisation, GlobalContext);
            if ((!this.IsStatic))
            {
                // The input settings are applied before the enabled check below, so jkn also runs
                // for an enabled element.
                if ((!((this.InputSettings) == (__globalcontext.Visuelembase.Constants2.NullObject))))
                {
                    visuelembase.ElementFlags2 tempAnimInpPar = this.Toggle;
                    __globalcontext.Visuelems.jkn(this, this.InputHandler, this.InputIndex, this.Data, this.InputSettings, tempAnimInpPar, GlobalContext);
                }
                if ((!this.Toggle.IsEnabled))
                {
                    // While the element is enabled, FirstUpdate is set again on every call. The
                    // configured values are therefore reseeded each update before the variables
                    // override them, and no live value carries over between updates.
                    this.FirstUpdate = true;
                    if ((!((this.ColorVariable) == (__globalcontext.Visuelembase.Constants2.NullObject))))
                    {
                        // TempToAdd is still 0 here, so the colour variable is always read when it
                        // exists.
                        if ((TempToAdd == (0)))
                        {
                            PELTELOR.ElreVia.ConvertedIECCode.LongWrapper __temp2=new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(this.ErrorCodeValue);
                            PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper __temp3=new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(this.IsSecondState);
                            // ReadValue receives ColorMaskLow, plus the current colour and flag in
                            // wrappers. Whatever it leaves in the wrappers becomes the new
                            // ErrorCodeValue and IsSecondState.
                            this.ColorVariable.ReadValue(this.Colors.ColorMaskLow, __temp2, __temp3, GlobalContext);
                            this.ErrorCodeValue=__temp2.value;
                            this.IsSecondState=__temp3.value;
                        }
                    }
                    if ((!((this.LoweredVariable) == (__globalcontext.Visuelembase.Constants2.NullObject))))
                    {
                        this.LoweredVariable.da = this.IsLowered;
                        this.LoweredVariable.alb(GlobalContext);
                        this.IsLowered = this.LoweredVariable.da;
                        this.IsLowered = this.LoweredVariable.da;
                    }
                    if ((!((this.LineWidthVariable) == (__globalcontext.Visuelembase.Constants2.NullObject))))
                    {
                        // LineWidth goes in as SavedValue, Commit runs, and SavedValue comes back
                        // as the new LineWidth that this pass draws with.
                        this.LineWidthVariable.SavedValue = this.LineWidth;
                        this.LineWidthVariable.Commit(GlobalContext);
                        this.LineWidth = this.LineWidthVariable.SavedValue;
                        this.LineWidth = this.LineWidthVariable.SavedValue;
                    }
                    if ((!((this.LineColorVariable) == (__globalcontext.Visuelembase.Constants2.NullObject))))
                    {
                        // The line colour variable is seeded with 0 from wBorderOffet, not with
                        // the current LineColor. Its result is widened from INT to DWORD.
                        this.LineColorVariable.SavedValue = wBorderOffet;
                        this.LineColorVariable.Commit(GlobalContext);
                        wBorderOffet = this.LineColorVariable.SavedValue;
                        wBorderOffet = this.LineColorVariable.SavedValue;
                        // The committed INT is widened by INT_TO_DWORD and then masked to 32 bits
                        // before it becomes LineColor.
                        this.LineColor = ((__GEN1.__ConversionFunctions.INT_TO_DWORD(wBorderOffet)) & (4294967295L));
                    }
                    // The caption rectangle is recomputed from BaseRect only when there is caption
                    // text to place.
                    if ((__globalcontext.Visuelembase.GetStringLength(this.TextState.Caption, GlobalContext) > 0))
                    {
                        // CopyRectWithOffset leaves BaseRect unchanged and returns a new
                        // rectangle, which replaces TextRect.
                        this.TextRect = this.CopyRectWithOffset(this.BaseRect, GlobalContext);
                    }
                }
            }
            // nothingToDo is never assigned, so Update always returns false.
            return nothingToDo;
        }
        
        /// <summary>
        /// A nonzero error code replaces the normal hint tooltip with the error text.
        /// </summary>
        public override char[] GetTooltip(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            char[] Tooltip =  default(char[]);
            // The formatted hint is built even when a nonzero error code then replaces it.
            Tooltip = __globalcontext.Visuelembase.FormatTooltip(this.TextVariable, this.TextState.Hint, GlobalContext);
            if ((!(this.errorCode == 0)))
            {
                Tooltip = __globalcontext.Visuelembase.Visu_FctGetErrorTextConverted(this.errorCode, GlobalContext);
            }
            return Tooltip;
        }
        
        public virtual cmpvisuhandler.VisuPoint GetVisuState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            cmpvisuhandler.VisuPoint __result =  new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint Repaint =  new cmpvisuhandler.VisuPoint(GlobalContext);
            // Two deep copies are made, so the caller receives a point that is detached from
            // Position.
            Repaint = ((cmpvisuhandler.VisuPoint)(this.Position.__getDeepCopy(GlobalContext)));
            __result = ((cmpvisuhandler.VisuPoint)(Repaint.__getDeepCopy(GlobalContext)));
            return __result;
        }

        /// <summary>
        /// Exactly two configured points define the line. Any other count collapses both ends onto
        /// the single point Shape.X/Shape.Y, which gives a zero-length line.
        /// </summary>
        public virtual void RefreshLen(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            if ((this.PointData.Count == ((short)(2))))
            {
                // The deep copies keep LinePoints separate from PointData, so the moves and the
                // rotation applied to LinePoints afterwards never alter the configured points.
                this.LinePoints[((int)(0))] = ((cmpvisuhandler.VisuPoint)(this.PointData.Points[((int)(0))].__getDeepCopy(GlobalContext)));
                this.LinePoints[((int)(1))] = ((cmpvisuhandler.VisuPoint)(this.PointData.Points[((int)(1))].__getDeepCopy(GlobalContext)));
            }
            else
            {
                // Only the fields of the point objects that LinePoints already holds are written
                // here.
                this.LinePoints[((int)(0))].X = this.Shape.X;
                this.LinePoints[((int)(1))].X = this.Shape.X;
                this.LinePoints[((int)(0))].Y = this.Shape.Y;
                this.LinePoints[((int)(1))].Y = this.Shape.Y;
            }
        }
        
        public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Repaints only while not enabled, and only when the bounds widened by the look's width
        /// intersect the data's area. It always returns false.
        /// </summary>
        public virtual bool ProcessText(visuelembase.VisualElementState state, visuelembase.FilledColorScheme colors, visuelembase.ElementLook look, short flags, short mode, long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            // Both arguments are copied at entry, so the caller's colour scheme and look stay
            // unchanged.
            colors = ((visuelembase.FilledColorScheme)(colors.__getDeepCopy(GlobalContext)));
            look = ((visuelembase.ElementLook)(look.__getDeepCopy(GlobalContext)));
            bool refreshed =  default(bool);
            short DifOffset =  default(short);
            visuelembase.ChildSlots BoundaryRect =  new visuelembase.ChildSlots(GlobalContext);
            if ((!this.Toggle.IsEnabled))
            {
                BoundaryRect = ((visuelembase.ChildSlots)(this.Bounds.__getDeepCopy(GlobalContext)));
                // The bounds are widened by look.Version, the same field that DrawElement fills
                // with the stroke width.
                __globalcontext.Visuelembase.InflateRegion(BoundaryRect, look.Version, GlobalContext);
                if (__globalcontext.Visuelembase.IsRegionDirty(this.Data, BoundaryRect, GlobalContext))
                {
                    // The redraw goes through ApplyAddElement, which draws only the line and not
                    // the caption.
                    this.ApplyAddElement(colors, look, GlobalContext);
                }
            }
            return refreshed;
        }
        
        public override VisuGenerated.IVisuStructSimpleRectangle GetSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            VisuGenerated.IVisuStructSimpleRectangle __result =  new cmpvisuhandler.VisuRectangle(GlobalContext);
            // The result is built from Bounds alone, without the stroke width.
            // GetCompleteSurroundingRect also accounts for the width, the offset and the
            // transform.
            __result = __globalcontext.Visuelembase.RegionToRect(this.Bounds, GlobalContext);
            return __result;
        }
        
        public virtual bool SetVisuHandle(cmpvisuhandler.VisuPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            point = ((cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext)));
            bool BackColorChanged =  default(bool);
            // The new Position takes effect at the next RecalculateGeometry, where it serves as
            // the pivot for rotation and transforms. The method always returns false.
            this.Position = ((cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext)));
            return BackColorChanged;
        }
        
        public override bool SetClientData(VisuGenerated.IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool __result = default(bool);
            // Client data of another type throws InvalidCastException. Otherwise Data is replaced
            // and false is returned.
            this.Data = ((visuelembase.ClientData2)(clientData));
            return __result;
        }

        /// <summary>
        /// Delegates hit-mask computation to LeafFocusSearchStep and keeps the lower 32 bits. The mask argument is
        /// not passed on.
        /// </summary>
        public virtual long ComputeHitMask(visuelembase.ClientData2 clientData, visuelembase.VisualElementState state, visuelembase.VisualElementState oldState, long flags, long mask, short[] hitArray, VisuGenerated.IVisualElementIEC element, short x, short y, short z, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            long __result = default(long);
            __result = ((__globalcontext.Visuelembase.LeafFocusSearchStep(clientData, state, oldState, flags, hitArray, element, x, y, z, this, GlobalContext)) & (4294967295L));
            return __result;
        }
        
        public virtual visuelembase.GeometryTransform GetElementState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            visuelembase.GeometryTransform __result = null;
            visuelembase.GeometryTransform state = default(visuelembase.GeometryTransform);
            // state is never assigned, so every call returns the default value of
            // GeometryTransform, and AppliedGeometry is not consulted.
            __result = state;
            return __result;
        }

        /// <summary>
        /// Converts real end points to integers with REAL_TO_INT. The array must hold at least two
        /// points.
        /// </summary>
        public virtual bool SetPointsFromReals(visuelembase.Point2D[] realPoints, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool __result =  default(bool);
            // These points are overwritten by the next RecalculateGeometry, which rebuilds
            // LinePoints from PointData or Shape.
            this.LinePoints[((int)(0))].X = __GEN1.__ConversionFunctions.REAL_TO_INT(((float)(realPoints[((int)(0))].X)));
            this.LinePoints[((int)(0))].Y = __GEN1.__ConversionFunctions.REAL_TO_INT(((float)(realPoints[((int)(0))].Y)));
            this.LinePoints[((int)(1))].X = __GEN1.__ConversionFunctions.REAL_TO_INT(((float)(realPoints[((int)(1))].X)));
            this.LinePoints[((int)(1))].Y = __GEN1.__ConversionFunctions.REAL_TO_INT(((float)(realPoints[((int)(1))].Y)));
            return __result;
        }
        
        /// <summary>
        /// Reports the bounding box of the configured points as origin plus size, with the angle in
        /// Extra3. Example: points (10,20) and (50,80) give X 10, Y 20, Extra1 40, Extra2 60.
        /// </summary>
        public virtual visuelembase.ShapePoint GetLayout(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            visuelembase.ShapePoint __result =  new visuelembase.ShapePoint(GlobalContext);
            cmpvisuhandler.VisuRectangle xrcRect =  new cmpvisuhandler.VisuRectangle(GlobalContext);
            xrcRect = __globalcontext.Visuelembase.gna(this.PointData, GlobalContext);
            __result.X = xrcRect.TopLeft.X;
            __result.Y = xrcRect.TopLeft.Y;
            __result.Extra1 = ((short)((xrcRect.BottomRight.X) - (xrcRect.TopLeft.X)));
            __result.Extra2 = ((short)((xrcRect.BottomRight.Y) - (xrcRect.TopLeft.Y)));
            __result.Extra3 = this.Angle;
            return __result;
        }
        
        public override VisuGenerated.IVisuStructClientData GetClientData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            VisuGenerated.IVisuStructClientData __result = default(VisuGenerated.IVisuStructClientData);
            __result = this.Data;
            return __result;
        }
        
        /// <summary>
        /// Bit 4 of paintFlags suppresses all drawing. The element itself is drawn only while not
        /// enabled, when PaintsInThisPass accepts the static state and when the widened bounds hit the clip area.
        /// </summary>
        public override bool Paint(long paintFlags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            bool __result = default(bool);
            if ((((paintFlags) & (4)) != (0)))
            {
                return __result;
            }
            if ((!this.Toggle.IsEnabled))
            {
                if (__globalcontext.Visuelembase.PaintsInThisPass(paintFlags, this.IsStatic, GlobalContext))
                {
                    if (this.IsVisibleInClip(paintFlags, GlobalContext))
                    {
                        this.DrawElement(GlobalContext);
                    }
                }
            }
            // The error text is shown only for a nonzero error code whose bit 31 is clear, and
            // only on a paint pass with bit 2 set.
            if (((!(this.errorCode == 0)) && (((this.errorCode) & (2147483648L)) == (0)) && (((paintFlags) & (2)) == (2))))
            {
                // The error frame depends neither on Toggle.IsEnabled nor on the clip test, so it
                // is drawn even when the line itself is not.
                __globalcontext.Visuelembase.DrawErrorFrame(this.Data, this.Bounds, this.errorText, GlobalContext);
            }
            // __result is never assigned, so Paint returns false on every path.
            return __result;
        }
        
        /// <summary>
        /// The order matters: RefreshLen resets LinePoints from the configured data, then
        /// animations move them, then the rotation is applied, and only then are the bounds and the
        /// diagonal flag taken from the final points. Skipping the reset would stack movements on
        /// every call.
        /// </summary>
        public virtual void RecalculateGeometry(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            short wDif = default(short);
            short densVert = default(short);
            long CheckSum = default(long);
            // Example with no animations and Angle 0: the points (10,20) and (50,80) stay as they
            // are, Bounds becomes (10,20), (50,20), (50,80), (10,80), and IsLowered becomes true.
            this.RefreshLen(GlobalContext);
            this.ApplyMovement(GlobalContext);
            // Both end points rotate around Position by Angle. Angle 0 skips the rotation.
            if ((!(this.Angle == ((short)(0)))))
            {
                this.LinePoints[((int)(0))] = __globalcontext.Visuelembase.Co(this.LinePoints[((int)(0))], this.Position, this.Angle, GlobalContext);
                this.LinePoints[((int)(1))] = __globalcontext.Visuelembase.Co(this.LinePoints[((int)(1))], this.Position, this.Angle, GlobalContext);
            }
            cmpvisuhandler.VisuPoint[] __temp4=this.LinePoints;
            PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper __temp5=new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
            // isAscending starts as false in the wrapper and is overwritten by ComputeBoundingRect
            // before it is read back into IsLowered.
            visuelembase.ChildSlots __temp6=this.ComputeBoundingRect(__temp4, __temp5, GlobalContext);
            this.IsLowered=__temp5.value;
            this.Bounds=__temp6;
        }
        
        /// <summary>
        /// Real-valued counterpart of ComputeBoundingRect with the same corner order and ascending
        /// rule.
        /// </summary>
        public virtual visuelembase.PointQuad ComputeBoundingBox(visuelembase.Point2D[] realPoints, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper isAscending, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            visuelembase.PointQuad boundingBox =  new visuelembase.PointQuad(GlobalContext);
            visuelembase.PointQuad __result =  new visuelembase.PointQuad(GlobalContext);
            // Example on float coordinates: (1.5,2)-(3,4) counts as ascending, while (1.5,4)-(3,2)
            // does not.
            isAscending.value = (((((realPoints[((int)(0))].X) < (realPoints[((int)(1))].X)) && ((realPoints[((int)(0))].Y) < (realPoints[((int)(1))].Y))) || (((realPoints[((int)(0))].X) > (realPoints[((int)(1))].X)) && ((realPoints[((int)(0))].Y) > (realPoints[((int)(1))].Y)))));
            __result.points[((int)(0))].X = ((float)(((float)(System.Math.Min(((float)(realPoints[((int)(0))].X)), ((float)(realPoints[((int)(1))].X)))))));
            __result.points[((int)(3))].X = ((float)(((float)(System.Math.Min(((float)(realPoints[((int)(0))].X)), ((float)(realPoints[((int)(1))].X)))))));
            __result.points[((int)(1))].X = ((float)(((float)(System.Math.Max(((float)(realPoints[((int)(0))].X)), ((float)(realPoints[((int)(1))].X)))))));
            __result.points[((int)(2))].X = ((float)(((float)(System.Math.Max(((float)(realPoints[((int)(0))].X)), ((float)(realPoints[((int)(1))].X)))))));
            __result.points[((int)(0))].Y = ((float)(((float)(System.Math.Min(((float)(realPoints[((int)(0))].Y)), ((float)(realPoints[((int)(1))].Y)))))));
            __result.points[((int)(1))].Y = ((float)(((float)(System.Math.Min(((float)(realPoints[((int)(0))].Y)), ((float)(realPoints[((int)(1))].Y)))))));
            __result.points[((int)(2))].Y = ((float)(((float)(System.Math.Max(((float)(realPoints[((int)(0))].Y)), ((float)(realPoints[((int)(1))].Y)))))));
            __result.points[((int)(3))].Y = ((float)(((float)(System.Math.Max(((float)(realPoints[((int)(0))].Y)), ((float)(realPoints[((int)(1))].Y)))))));
            boundingBox = ((visuelembase.PointQuad)(__result.__getDeepCopy(GlobalContext)));
            return boundingBox;
        }
        
        public virtual bool GetCornerPoints(cmpvisuhandler.VisuPoint upperLeft, cmpvisuhandler.VisuPoint bottomRight, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool __result = default(bool);
            // IsLowered comes from the isAscending result of the last ComputeBoundingRect. The
            // line therefore runs along corners 0-2 when ascending and along 3-1 otherwise, so
            // both ends land on the drawn line.
            if (this.IsLowered)
            {
                // Example: the end points (10,80) and (50,20) make IsLowered false, so corner 3
                // (10,80) and corner 1 (50,20) are returned, which are the line's actual ends.
                upperLeft.__MOVE(this.Bounds.Items[((int)(0))], GlobalContext);
                bottomRight.__MOVE(this.Bounds.Items[((int)(2))], GlobalContext);
            }
            else
            {
                upperLeft.__MOVE(this.Bounds.Items[((int)(3))], GlobalContext);
                bottomRight.__MOVE(this.Bounds.Items[((int)(1))], GlobalContext);
            }
            // The results reach the caller through the two point objects, and the return value is
            // always false.
            return __result;
        }
        
        public override char[] GetText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            char[] __result = default(char[]);
            // The array itself is returned, not a copy. A caller that edits it changes
            // TextState.Caption and, after an Update, StaticTexts.Caption too.
            __result = this.TextState.Caption;
            return __result;
        }
        
        /// <summary>
        /// The alignment returned is the bitwise OR of the text style and size, masked to 32 bits.
        /// </summary>
        public override bool GetTextProperties(VisuGenerated.IVisuStructFont font, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper alignment, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            bool __result =  default(bool);
            visuelembase.TextStyle FontColorAni =  new visuelembase.TextStyle(GlobalContext);
            visuelembase.TextStyle tmpFont =  new visuelembase.TextStyle(GlobalContext);
            tmpFont = FontColorAni;
            // After the jkt call, font receives the computed Font through __MOVE. A font object
            // that is not a FontSettings throws InvalidCastException.
            __globalcontext.Visuelembase.jkt(this.FontStyle, this.FontVariable, this.IsSecondState, tmpFont, GlobalContext);
            ((visuelembase.FontSettings)(font)).__MOVE(FontColorAni.Font, GlobalContext);
            // Example: Style 1 and Size 8 give 9. A negative short is sign-extended before the OR,
            // so -1 in either field gives 4294967295.
            alignment.value = ((((((long)(FontColorAni.Style)) | (((long)(FontColorAni.Size)))))) & (4294967295L));
            return __result;
        }
        
        /// <summary>
        /// Draws the line through its bounding box and then the caption. Config 4 or 3 selects the
        /// diagonal that matches IsLowered.
        /// </summary>
        public virtual bool DrawElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            bool __result = default(bool);
            short config = default(short);
            visuelembase.ElementLook look =  new visuelembase.ElementLook(GlobalContext);
            visuelembase.FilledColorScheme colorScheme =  new visuelembase.FilledColorScheme(GlobalContext);
            char[] text=default(char[]);
            visuelembase.RenderTarget refF = default(visuelembase.RenderTarget);
            bool NoFill =  default(bool);
            visuelembase.ChildSlots tmpBaseRect =  new visuelembase.ChildSlots(GlobalContext);
            visuelembase.TextStyle tmpFont =  new visuelembase.TextStyle(GlobalContext);
            visuelembase.Point2D[] StartEnd;
            int[] __a = new int[] {((int)(2))};
            StartEnd = __GEN1.__ArrayCopy.__CREATE_2(__a, GlobalContext);
            StartEnd[((int)(0))] = new visuelembase.Point2D(GlobalContext);
            StartEnd[((int)(1))] = new visuelembase.Point2D(GlobalContext);
            visuelembase.PolygonShape PolyDesc =  new visuelembase.PolygonShape(GlobalContext);
            short arrowType =  0;
            short wBorder =  0;
            short wCorrection =  0;
            // refF is the client's paint buffer, and both the line and the caption are drawn into
            // it.
            refF = this.Data.PaintBuffer;
            // The stroke width is never below 1. Example: LineWidth 0 or -3 draws with width 1.
            look.Version = ((((this.LineWidth) <= (((short)(0))))) ? (((short)(1))) : (this.LineWidth));
            // The colours are masked to their low 32 bits before drawing.
            look.ValueB = ((this.LineColor) & (4294967295L));
            colorScheme.SecondaryColor = ((this.ErrorCodeValue) & (4294967295L));
            colorScheme.PrimaryColor = ((this.ErrorCodeValue) & (4294967295L));
            if (this.IsLowered)
            {
                config = 4;
            }
            else
            {
                config = 3;
            }
            // NoFill is set just before the test, so DrawRegionEdges runs on every call.
            NoFill = true;
            if (NoFill)
            {
                this.Data.GlobalData.ChartMath.DrawRegionEdges(this.Bounds, config, look, colorScheme, true, this.Data, refF, GlobalContext);
            }
            if ((__globalcontext.Visuelembase.GetStringLength(this.TextState.Caption, GlobalContext) > 0))
            {
                // The caption rectangle is copied, so the margin adjustments apply only to this
                // drawing, and TextRect stays as Update left it.
                tmpBaseRect = ((visuelembase.ChildSlots)(this.TextRect.__getDeepCopy(GlobalContext)));
                visuelembase.TextStyle __tmp1 = new visuelembase.TextStyle(GlobalContext);
                __tmp1 = tmpFont;
                visuelembase.TextStyle __tmpl1 = ((visuelembase.TextStyle)(__tmp1.__getDeepCopy(GlobalContext)));
                __globalcontext.Visuelembase.jkt(this.FontStyle, this.FontVariable, this.IsSecondState, __tmpl1, GlobalContext);
                // jkt works on a copy of tmpFont, and the result is copied back, so tmpFont holds
                // the combined style for this call only.
                tmpFont = ((visuelembase.TextStyle)(__tmpl1.__getDeepCopy(GlobalContext)));
                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __temp7=new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(((short)(0)));
                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __temp8=new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(((short)(0)));
                // GetTextMargins reports the correction and border values through the two
                // wrappers, both of which start at 0.
                __globalcontext.Visuelembase.GetTextMargins(true, __temp7, __temp8, GlobalContext);
                wCorrection=__temp7.value;
                wBorder=__temp8.value;
                // The caption rectangle is adjusted for an arrow or border only when GetTextMargins reports a
                // positive correction or border.
                if (((((wCorrection) > (((short)(0))))) | (((wBorder) > (((short)(0)))))))
                {
                    // jla receives IsActive, Transform, AppliedGeometry and Shape.Extra3, and its
                    // result is passed to ApplyTextMargins as the arrow type.
                    arrowType = __globalcontext.Visuelems.jla(this.IsActive, this.Transform, this.AppliedGeometry, this.Shape.Extra3, GlobalContext);
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __temp9=new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(wCorrection);
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper __temp10=new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(wBorder);
                    __globalcontext.Visuelembase.ApplyTextMargins(tmpBaseRect, tmpFont, __temp9.value, __temp10.value, arrowType, this.Position, GlobalContext);
                    wCorrection=__temp9.value;
				  wBorder=__temp10.value;
                }
                // The Ct.bbh setting chooses between drawing from the text list by namespace and
                // id, and drawing the already formatted caption text.
                if (__globalcontext.Visuelembase.Commands.IsDirty)
                {
                    this.Data.GlobalData.ChartMath.bcm(tmpBaseRect, tmpFont.Font, new __GEN1.__IecString(this.Visualisation.GetNamespace((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)), this.TextListId, this.TextState.Caption, __globalcontext.Visuelembase.Commands.IsPaused, tmpFont.Style | tmpFont.Size | __globalcontext.Visuelembase.Constants2.biy | tmpFont.Alignment, this.Data, refF, GlobalContext);
                }
                else
                {
                    visuelembase.ElementTexts __funcparam0 = this.TextState;
                    // GetPaintedCaption builds the caption text from TextVariable, the
                    // visualisation and TextState for this path.
                    char[] __result0 = __globalcontext.Visuelembase.GetPaintedCaption(this.TextVariable, this.Visualisation, __funcparam0, GlobalContext);
                    text=__result0;
                    // Both text paths join tmpFont.Style, tmpFont.Size, Constants2.biy and
                    // tmpFont.Alignment with |, so a bit set in any of them reaches the flags
                    // argument.
                    this.Data.GlobalData.ChartMath.DrawCharText(tmpBaseRect, tmpFont.Font, text, __globalcontext.Visuelembase.Commands.IsPaused, tmpFont.Style | tmpFont.Size | __globalcontext.Visuelembase.Constants2.biy | tmpFont.Alignment, true, this.Data, refF, GlobalContext);
                }
            }
            return __result;
        }

        /// <summary>
        /// The start rectangles are computed only when Extra1 and Extra2 are both nonzero and a
        /// static caption exists. Otherwise BaseRect and TextRect keep their initial empty values.
        /// </summary>
        public override bool Initialize(VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            bool __result = default(bool);
            cmpvisuhandler.VisuPoint[] StartEnd;
            int[] __a0 = new int[] {((int)(2))};
            StartEnd = __GEN1.__ArrayCopy.__CREATE_0(__a0, GlobalContext);
            StartEnd[((int)(0))] = new cmpvisuhandler.VisuPoint(GlobalContext);
            StartEnd[((int)(1))] = new cmpvisuhandler.VisuPoint(GlobalContext);
            // Visualisation is stored before the condition, so later calls such as the namespace
            // lookup in DrawElement have it even when the rectangles are not built.
            this.Visualisation = visualisation;
            // The non-short-circuit & evaluates every operand, so Bs runs even when Extra2 is 0.
            if (((!((this.Shape.Extra2) == (((short)(0))))) & ((!((this.Shape.Extra1) == (((short)(0))))) & (__globalcontext.Visuelembase.GetStringLength(this.StaticTexts.Caption, GlobalContext) > 0))))
            {
                // This makes the same two-point or single-point choice as RefreshLen but applies
                // no animation or rotation, so BaseRect reflects the configured line.
                if ((this.PointData.Count == ((short)(2))))
                {
                    StartEnd[((int)(0))] = ((cmpvisuhandler.VisuPoint)(this.PointData.Points[((int)(0))].__getDeepCopy(GlobalContext)));
                    StartEnd[((int)(1))] = ((cmpvisuhandler.VisuPoint)(this.PointData.Points[((int)(1))].__getDeepCopy(GlobalContext)));
                }
                else
                {
                    StartEnd[((int)(0))].X = this.Shape.X;
                    StartEnd[((int)(1))].X = this.Shape.X;
                    StartEnd[((int)(0))].Y = this.Shape.Y;
                    StartEnd[((int)(1))].Y = this.Shape.Y;
                }
                cmpvisuhandler.VisuPoint[] __temp13=StartEnd;
                PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper __temp14=new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
                visuelembase.ChildSlots __temp15=this.ComputeBoundingRect(__temp13, __temp14, GlobalContext);
                // IsLowered is set here from the configured points, and the first
                // RecalculateGeometry in Update replaces it.
                this.IsLowered=__temp14.value;
                this.BaseRect=__temp15;
                // TextRect gets its own copy, so later changes to it leave BaseRect intact.
                this.TextRect = ((visuelembase.ChildSlots)(this.BaseRect.__getDeepCopy(GlobalContext)));
            }
            return __result;
        }
        
        public virtual void SetRectangle(visuelembase.IRectangleHandler rectangle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            // Without a layout animation, the rectangle handler is ignored.
            if ((!((this.LayoutAnimation) == (__globalcontext.Visuelembase.Constants2.NullObject))))
            {
                this.LayoutAnimation.SetParent(rectangle, GlobalContext);
            }
        }
        
        public virtual bool SetActive(bool active, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool __result = default(bool);
            // Always returns false. DrawElement reads the flag when it calls jla.
            this.IsActive = active;
            return __result;
        }
        
        public virtual bool IsStaticElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool __result = default(bool);
            // Reflects the last SetStaticState result and does not recompute it.
            __result = this.IsStatic;
            return __result;
        }
        
        /// <summary>
        /// Shifts every configured point by (dx, dy) and adds angleDelta to Angle, using short
        /// arithmetic that wraps on overflow. A Count of 0 or less moves no point but still changes
        /// the angle.
        /// </summary>
        public virtual void SetBounds(short dx, short dy, short angleDelta, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short i = default(short);
            // Example: Angle 32760 plus an angleDelta of 10 wraps to -32766, because the sum is
            // cast back to short.
            this.Angle = ((short)(((this.Angle)) + ((angleDelta))));
            i = 0;
            // The loop runs for i from 0 to Count-1, so a Count of 2 visits indexes 0 and 1. The
            // bound is evaluated again on each pass, and Points must hold at least Count entries.
            while (((!(i > ((short)(((this.PointData.Count) - (1))))))))
            {
                // Only PointData changes here. LinePoints and Bounds follow at the next
                // RecalculateGeometry.
                this.PointData.Points[((int)(i))].X = ((short)(((this.PointData.Points[((int)(i))].X)) + ((dx))));
                this.PointData.Points[((int)(i))].Y = ((short)(((this.PointData.Points[((int)(i))].Y)) + ((dy))));
                i = ((short)(((i) + (1))));
            }
        }

        /// <summary>
        /// Geometry is rebuilt only when the row or column actually changes, which avoids
        /// recomputation on repeated equal calls.
        /// </summary>
        public virtual void SetPosition2(short row, short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            if ((!((this.Offset) == (__globalcontext.Visuelembase.Constants2.NullObject))))
            {
                // The | operator does not short-circuit, so both comparisons run, and a change in
                // either value is enough.
                if (((!((this.Offset.Row) == (row))) | (!((this.Offset.Column) == (column)))))
                {
                    this.Offset.Row = row;
                    this.Offset.Column = column;
                    // RecalculateGeometry runs at once. Within this class, Offset itself is read
                    // only by GetCompleteSurroundingRect.
                    this.RecalculateGeometry(GlobalContext);
                }
            }
        }
        
        public virtual short GetValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            short __result = default(short);
            if ((!((this.LineWidthVariable) == (__globalcontext.Visuelembase.Constants2.NullObject))))
            {
                __result = this.LineWidthVariable.CurrentValue;
            }
            // Without a width variable, the default 0 is returned, not LineWidth.
            return __result;
        }

        /// <summary>
        /// Returns a copy of rect. With a layout animation, the rect is instead rebuilt from the
        /// animated configured points, and then it is passed through the transform around Position.
        /// The argument itself is never changed.
        /// </summary>
        public virtual visuelembase.ChildSlots CopyRectWithOffset(visuelembase.ChildSlots rect, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            rect = ((visuelembase.ChildSlots)(rect.__getDeepCopy(GlobalContext)));
            visuelembase.ChildSlots __result =  new visuelembase.ChildSlots(GlobalContext);
            visuelembase.PointQuad StaticRect =  new visuelembase.PointQuad(GlobalContext);
            short UpdateBaseFine =  default(short);
            cmpvisuhandler.VisuPoint[] StartEnd;
            int[] __a = new int[] {((int)(2))};
            StartEnd = __GEN1.__ArrayCopy.__CREATE_0(__a, GlobalContext);
            StartEnd[((int)(0))] = new cmpvisuhandler.VisuPoint(GlobalContext);
            StartEnd[((int)(1))] = new cmpvisuhandler.VisuPoint(GlobalContext);
            bool doTransform =  default(bool);
            doTransform = false;
            // Without a layout animation, the result stays a copy of rect, and only the transform
            // below can change it.
            __result = ((visuelembase.ChildSlots)(rect.__getDeepCopy(GlobalContext)));
            if ((!((this.LayoutAnimation) == (__globalcontext.Visuelembase.Constants2.NullObject))))
            {
                if ((this.PointData.Count == ((short)(2))))
                {
                    StartEnd[((int)(0))] = ((cmpvisuhandler.VisuPoint)(this.PointData.Points[((int)(0))].__getDeepCopy(GlobalContext)));
                    StartEnd[((int)(1))] = ((cmpvisuhandler.VisuPoint)(this.PointData.Points[((int)(1))].__getDeepCopy(GlobalContext)));
                }
                else
                {
                    StartEnd[((int)(0))].X = this.Shape.X;
                    StartEnd[((int)(1))].X = this.Shape.X;
                    StartEnd[((int)(0))].Y = this.Shape.Y;
                    StartEnd[((int)(1))].Y = this.Shape.Y;
                }
                cmpvisuhandler.VisuPoint[] __temp16=StartEnd;
                // The layout animation is called here with an angle of 0. ApplyMovement instead
                // passes Angle, plus InteriorRotation when a transform exists.
                this.LayoutAnimation.ComputeLayout(UpdateBaseFine, __temp16, GlobalContext);
                cmpvisuhandler.VisuPoint[] __temp17=StartEnd;
                PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper __temp18=new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
                // The isAscending output goes into a temporary wrapper and does not affect
                // IsLowered.
                visuelembase.ChildSlots __temp19=this.ComputeBoundingRect(__temp17, __temp18, GlobalContext);
                __result=__temp19;
            }
            // doTransform is set to true unconditionally, so only the presence of Transform
            // decides whether the corners are transformed.
            doTransform = true;
            if ((doTransform && (!((this.Transform) == (__globalcontext.Visuelembase.Constants2.NullObject)))))
            {
                cmpvisuhandler.VisuPoint[] __temp20=__result.Items;
                // All four corners are transformed around Position, as opposed to the two end
                // points in ApplyMovement and GetCompleteSurroundingRect.
                this.Transform.TransformPoints(4, __temp20, this.Position, GlobalContext);
            }
            return __result;
        }
        
        public virtual void ApplyAddElement(visuelembase.FilledColorScheme colors, visuelembase.ElementLook look, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            colors = ((visuelembase.FilledColorScheme)(colors.__getDeepCopy(GlobalContext)));
            look = ((visuelembase.ElementLook)(look.__getDeepCopy(GlobalContext)));
            short config =  default(short);
            if (this.IsLowered)
            {
                config = 4;
            }
            else
            {
                config = 3;
            }
            // Draws with the caller's look and colours, but with the element's own Bounds, the
            // IsLowered configuration and the element's paint buffer. The caption is not drawn
            // here.
            this.Data.GlobalData.ChartMath.DrawRegionEdges(this.Bounds, config, look, colors, true, this.Data, this.Data.PaintBuffer, GlobalContext);
        }
        
        public override bool Destruct(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Returns false and releases nothing. HandleId is cleared only by ReleaseHandle.
            bool __result = default(bool);
            return __result;
        }
        
        /// <summary>
        /// The handle is released only outside initialisation and only while HandleId is not -1.
        /// </summary>
        public virtual bool ReleaseHandle(bool isInit, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            bool __result = default(bool);
            if ((!isInit))
            {
                if ((!(this.HandleId == (-1))))
                {
                    // The handle is released through the shared Commands.Pump, and -1 is stored
                    // afterwards, so a second call does nothing.
                    __globalcontext.Visuelembase.Commands.Pump.Release(this.HandleId, GlobalContext);
                    this.HandleId = -1;
                }
            }
            return __result;
        }
        
        /// <summary>
        /// Builds the four corners of the axis-aligned box around two points, in the order 0 =
        /// (minX, minY), 1 = (maxX, minY), 2 = (maxX, maxY), 3 = (minX, maxY). Callers rely on this
        /// order to pick a diagonal in GetCornerPoints.
        /// </summary>
        public virtual visuelembase.ChildSlots ComputeBoundingRect(cmpvisuhandler.VisuPoint[] points, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper isAscending, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Each corner of __result.Items is written in place, so the ChildSlots constructor
            // must supply four point objects.
            visuelembase.ChildSlots __result =  new visuelembase.ChildSlots(GlobalContext);
            visuelembase.ChildSlots boundingRect =  new visuelembase.ChildSlots(GlobalContext);
            // isAscending is true only when both coordinates of point 0 are strictly less than
            // those of point 1, or both are strictly greater. Example: (10,20)-(50,80) gives true,
            // (10,80)-(50,20) gives false, and any equal X or Y gives false.
            isAscending.value = ((!(((points[((int)(0))].X) >= (points[((int)(1))].X)) || ((points[((int)(0))].Y) >= (points[((int)(1))].Y)))) || (((((points[((int)(0))].X) > (points[((int)(1))].X)) && ((points[((int)(0))].Y) > (points[((int)(1))].Y))))));
            __result.Items[((int)(0))].X = System.Math.Min(points[((int)(0))].X, points[((int)(1))].X);
            __result.Items[((int)(3))].X = System.Math.Min(points[((int)(0))].X, points[((int)(1))].X);
            __result.Items[((int)(1))].X = System.Math.Max(points[((int)(0))].X, points[((int)(1))].X);
            __result.Items[((int)(2))].X = System.Math.Max(points[((int)(0))].X, points[((int)(1))].X);
            __result.Items[((int)(0))].Y = System.Math.Min(points[((int)(0))].Y, points[((int)(1))].Y);
            __result.Items[((int)(1))].Y = System.Math.Min(points[((int)(0))].Y, points[((int)(1))].Y);
            __result.Items[((int)(2))].Y = System.Math.Max(points[((int)(0))].Y, points[((int)(1))].Y);
            __result.Items[((int)(3))].Y = System.Math.Max(points[((int)(0))].Y, points[((int)(1))].Y);
            boundingRect = ((visuelembase.ChildSlots)(__result.__getDeepCopy(GlobalContext)));
            return boundingRect;
        }
        
        /// <summary>
        /// Reports a redraw while not enabled and not focused with a handler attached. With a valid
        /// index, the handler decides by comparing its element info with Fg.ali. Without a valid
        /// index, true is returned.
        /// </summary>
        public virtual bool ShouldRedraw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            bool __result = default(bool);
            visuinputs.VisuFbInputBase refVisObjectSelector;
            __result = false;
            // refVisObjectSelector is InputHandler under another type, so the inner null test
            // repeats the outer one. Only InputIndex decides between asking the handler and
            // returning true.
            refVisObjectSelector = this.InputHandler;
            if ((!this.Toggle.IsEnabled))
            {
                // A focused element, or one without an input handler, returns false.
                if ((((!this.Toggle.IsFocused)) && ((!((this.InputHandler) == (__globalcontext.Visuelembase.Constants2.NullObject))))))
                {
                    if (((!((refVisObjectSelector) == (__globalcontext.Visuelembase.Constants2.NullObject))) && ((this.InputIndex) >= (((int)(0))))))
                    {
                        __result = ((refVisObjectSelector.GetElementInfo(this.Data, this, this.InputIndex, GlobalContext)) != (__globalcontext.Visuinputs.Fg.ali));
                    }
                    else
                    {
                        __result = true;
                    }
                }
            }
            return __result;
        }
        
        public virtual bool SetElementState(visuelembase.GeometryTransform transform, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The transform is not stored. The call always returns false and leaves
            // AppliedGeometry unchanged.
            bool __result = default(bool);
            return __result;
        }
        
        /// <summary>
        /// Returns the full area of the thick line, including the offset and the transform,
        /// computed from a two-point polyline with the current width.
        /// </summary>
        public override VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            VisuGenerated.IVisuStructSimpleRectangle rcArea =  new cmpvisuhandler.VisuRectangle(GlobalContext);
            cmpvisuhandler.VisuPoint[] StartEnd;
            int[] __a = new int[] {((int)(2))};
            StartEnd = __GEN1.__ArrayCopy.__CREATE_0(__a, GlobalContext);
            StartEnd[((int)(0))] = new cmpvisuhandler.VisuPoint(GlobalContext);
            StartEnd[((int)(1))] = new cmpvisuhandler.VisuPoint(GlobalContext);
            visuelembase.Point2D[] fp;
            int[] __a0 = new int[] {((int)(2))};
            fp = __GEN1.__ArrayCopy.__CREATE_2(__a0, GlobalContext);
            fp[((int)(0))] = new visuelembase.Point2D(GlobalContext);
            fp[((int)(1))] = new visuelembase.Point2D(GlobalContext);
            visuelembase.PointList virtualPoly =  new visuelembase.PointList(GlobalContext);
            visuelembase.PolygonShape polyDesc =  new visuelembase.PolygonShape(GlobalContext);
            bool Virt =  default(bool);
            ThickLinePointSource rect =  new ThickLinePointSource(GlobalContext);
            ElementContainer polygon =  new ElementContainer(GlobalContext);
            visuelembase.ElementLook look =  new visuelembase.ElementLook(GlobalContext);
            // The geometry is recomputed here unless Ct.zl is set, in which case the LinePoints
            // from the last update are used.
            if ((!__globalcontext.Visuelembase.Commands.IsRunning))
            {
                this.RecalculateGeometry(GlobalContext);
            }
            // Example with IsLowered true, Offset Row 5 and Column 3, and end points (10,20) and
            // (50,80): end 1 becomes (45,77) and end 0 stays as it is.
            if ((!((this.Offset) == (__globalcontext.Visuelembase.Constants2.NullObject))))
            {
                // The offset is subtracted from the Y of whichever end matches the current
                // diagonal, and from the X of end 1. This changes LinePoints in place until the
                // next RecalculateGeometry.
                if (this.IsLowered)
                {
                    this.LinePoints[((int)(1))].Y = ((short)((this.LinePoints[((int)(1))].Y) - (this.Offset.Column)));
                }
                else
                {
                    this.LinePoints[((int)(0))].Y = ((short)((this.LinePoints[((int)(0))].Y) - (this.Offset.Column)));
                }
                this.LinePoints[((int)(1))].X = ((short)((this.LinePoints[((int)(1))].X) - (this.Offset.Row)));
            }
            cmpvisuhandler.VisuPoint[] __temp21=this.LinePoints;
            // The end points are copied into StartEnd, so the transform below moves the copy and
            // not LinePoints.
            __GEN1.__ArrayCopy.__MOVE(__temp21, StartEnd, GlobalContext);
            // Virt is never set in this method, so the polyline branch below is the one that runs.
            if (Virt)
            {
                if ((!((this.Transform) == (__globalcontext.Visuelembase.Constants2.NullObject))))
                {
                }
                else
                {
                    fp[((int)(0))].X = ((float)(StartEnd[((int)(0))].X));
                    fp[((int)(0))].Y = ((float)(StartEnd[((int)(0))].Y));
                    fp[((int)(1))].X = ((float)(StartEnd[((int)(1))].X));
                    fp[((int)(1))].Y = ((float)(StartEnd[((int)(1))].Y));
                    polyDesc.kind = ((short)(2));
                    polyDesc.vertices = fp;
                }
            }
            else
            {
                if ((!((this.Transform) == (__globalcontext.Visuelembase.Constants2.NullObject))))
                {
                    cmpvisuhandler.VisuPoint[] __temp22=StartEnd;
                    // Only the two end points are transformed here, unlike the four corners in
                    // CopyRectWithOffset.
                    this.Transform.TransformPoints(2, __temp22, this.Position, GlobalContext);
                }
                virtualPoly.Count = ((short)(2));
                virtualPoly.Points = StartEnd;
            }
            // A configured width of 0 is stored back as 1 in LineStyle, so later reads of
            // LineStyle.Width see 1. A width variable, when present, overrides it for this area.
            if ((this.LineStyle.Width == ((short)(0))))
            {
                this.LineStyle.Width = ((short)(1));
            }
            look.Version = this.LineStyle.Width;
            if ((!((this.LineWidthVariable) == (__globalcontext.Visuelembase.Constants2.NullObject))))
            {
                // A width variable replaces the configured width, even when its CurrentValue is 0
                // or negative.
                look.Version = this.LineWidthVariable.CurrentValue;
            }
            if (Virt)
            {
                rcArea = polygon.AttachContent(polyDesc, ((short)(1)), look.Version, ((float)(__globalcontext.Visuelembase.gnk(this.Data, GlobalContext))), false, GlobalContext);
            }
            else
            {
                // ComputeBoundsFrom receives the two-point polyline, the width and the gnk value
                // for Data, and its rectangle becomes the result.
                rcArea = rect.ComputeBoundsFrom(virtualPoly, ((short)(1)), look.Version, ((float)(__globalcontext.Visuelembase.gnk(this.Data, GlobalContext))), false, GlobalContext);
            }
            return rcArea;
        }
        
        /// <summary>
        /// Used for two-phase output: when the count reference is positive, the element is drawn
        /// once into buffer phase 0 with colour v1 and once into phase 1 with colour v2. The
        /// caller's colour and second-state flag are restored afterwards.
        /// </summary>
        public virtual bool ProcessTimer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            bool __result = default(bool);
            long LongColumn =  default(long);
            long v1 =  default(long);
            long v2 =  default(long);
            long CalcDexToDex =  default(long);
            bool OldMpDbl =  default(bool);
            __result = false;
            if ((!((this.CountReference.Reference) == (__globalcontext.Visuelembase.Constants2.NullObject))))
            {
                // A negative count is clamped to 0 before the conversion to UDINT, so it cannot
                // wrap to a large unsigned value. Example: -5 gives 0 and no redraw.
                CalcDexToDex = ((__GEN1.__ConversionFunctions.INT_TO_UDINT(System.Math.Max(((short)(0)), this.CountReference.Reference.CurrentValue))) & (4294967295L));
                // dle receives the count and the paint buffer whenever a count reference exists,
                // even when the count is 0.
                this.Data.GlobalData.ChartMath.dle(CalcDexToDex, this.Data.PaintBuffer, GlobalContext);
            }
            // CalcDexToDex stays 0 when there is no count reference, so no dual drawing happens
            // then.
            if ((CalcDexToDex > (0)))
            {
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper __temp23=new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(0);
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper __temp24=new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(0);
                __globalcontext.Visuelembase.GetTwoPassColors(this.Colors, this.ColorVariable, __temp23, __temp24, GlobalContext);
                v1=__temp23.value;
                v2=__temp24.value;
                // Example: with ErrorCodeValue 7, v1 1 and v2 2, the element is drawn once with 1
                // in phase 0 and once with 2 in phase 1. ErrorCodeValue then returns to 7, and
                // IsSecondState returns to its old value.
                LongColumn = ((this.ErrorCodeValue) & (4294967295L));
                OldMpDbl = this.IsSecondState;
                this.Data.GlobalData.ChartMath.dlf(0, this.Data.PaintBuffer, GlobalContext);
                this.ErrorCodeValue = ((v1) & (4294967295L));
                this.IsSecondState = false;
                this.DrawElement(GlobalContext);
                this.Data.GlobalData.ChartMath.dlf(1, this.Data.PaintBuffer, GlobalContext);
                this.ErrorCodeValue = ((v2) & (4294967295L));
                this.IsSecondState = true;
                this.DrawElement(GlobalContext);
                this.ErrorCodeValue = ((LongColumn) & (4294967295L));
                this.IsSecondState = OldMpDbl;
                // True is returned only after both passes have been drawn.
                __result = true;
            }
            return __result;
        }
        
        /// <summary>
        /// Mouse events from the two listed sources go to the input handler regardless of the
        /// enabled state. Other events are passed on only while not enabled and only with a valid
        /// input index of 0 or more.
        /// </summary>
        public override bool HandleInput(VisuGenerated.IVisuStructEvent visuEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            bool __result = default(bool);
            visuinputs.VisuFbInputBase refVisObjectSelector;
            refVisObjectSelector = this.InputHandler;
            // The first branch does not check InputIndex, so these two event sources reach the
            // handler even when InputIndex is -1. An event that is not a VisuEvent throws
            // InvalidCastException at the cast.
            if ((!((this.InputHandler) == (__globalcontext.Visuelembase.Constants2.NullObject)) && ((((((cmpvisuhandler.VisuEvent)(visuEvent)).Source) == (__globalcontext.Visuelembase.Constants2.InputSource)) || (((((cmpvisuhandler.VisuEvent)(visuEvent)).Source) == (__globalcontext.Cmpvisuhandler.EventKind.DialogClosed)))))))
            {
                __result = this.InputHandler.DispatchMouseEvent(((cmpvisuhandler.VisuEvent)(visuEvent)), this.Data, this, this.InputIndex, GlobalContext);
                return __result;
            }
            else
            {
                if ((!this.Toggle.IsEnabled))
                {
                    if ((!((this.InputHandler) == (__globalcontext.Visuelembase.Constants2.NullObject))))
                    {
                        if ((this.InputIndex >= (((int)(0)))))
                        {
                            __result = refVisObjectSelector.DispatchMouseEvent(((cmpvisuhandler.VisuEvent)(visuEvent)), this.Data, this, this.InputIndex, GlobalContext);
                        }
                    }
                }
                // An event that reaches no handler returns false.
                return __result;
            }
        }
        
        /// <summary>
        /// The bounds are grown by the line width before the clip test, so a thick stroke at the
        /// edge still counts as visible.
        /// </summary>
        public virtual bool IsVisibleInClip(long paintFlags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            bool __result = default(bool);
            visuelembase.ChildSlots xrcOldRect =  new visuelembase.ChildSlots(GlobalContext);
            long test =  default(long);
            // Bounds is copied, so the inflation does not change the element's own box.
            xrcOldRect = ((visuelembase.ChildSlots)(this.Bounds.__getDeepCopy(GlobalContext)));
            // The growth is LineWidth as it stands, so a LineWidth of 0 adds nothing, whereas
            // DrawElement draws with a width of at least 1.
            __globalcontext.Visuelembase.InflateRegion(xrcOldRect, this.LineWidth, GlobalContext);
            __result = this.Data.GlobalData.ChartMath.DrawRegion(xrcOldRect, this.Data, GlobalContext);
            return __result;
        }
        
        /// <summary>
        /// A request of kind InfoCodeSet.ToggleState is answered directly with the focus flag as 0 or 1. All other
        /// requests go to HandleElementInfo, which may update InputIndex through the wrapper.
        /// </summary>
        public override short ElementInfo(VisuGenerated.IVisu_StructElementInfo info, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            short __result = default(short);
            visuelembase.IElementInfoProvider2 refVisObjectSelector;
            refVisObjectSelector = this.InputHandler;
            // Example: for this request a focused element sets Param1 to 1 and an unfocused one
            // sets it to 0, and the AccessRead code is returned in both cases.
            if ((__globalcontext.Visuelembase.InfoCodeSet.ToggleState == ((((visuelembase.ElementInfo)(info))).RequestedInfo)))
            {
                ((visuelembase.ElementInfo)(info)).Param1 = ((__GEN1.__ConversionFunctions.BOOL_TO_DWORD(this.Toggle.IsFocused)) & (4294967295L));
                __result = __globalcontext.Visuelembase.InfoCodeSet.AccessRead;
                return __result;
            }
            // InputIndex is wrapped so that HandleElementInfo can change it, and the wrapper's
            // value is written back unconditionally.
            PELTELOR.ElreVia.ConvertedIECCode.IntWrapper __temp25=new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(InputIndex);
            visuelembase.ShapePoint __temp26=Shape;
            short __temp27=__globalcontext.Visuelembase.HandleElementInfo(((visuelembase.ElementInfo)(info)), this.Toggle.IsEnabled, this.Toggle.IsFocused, refVisObjectSelector, this, __temp25, __temp26, GlobalContext);
            this.InputIndex=__temp25.value;
            __result=__temp27;
            return __result;
        }
        
        /// <summary>
        /// Moves the line end points through the transform animation and then the layout animation.
        /// After each stage it recomputes Bounds and IsLowered, so the layout stage sees the
        /// already transformed points.
        /// </summary>
        public virtual bool ApplyMovement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            bool nothingToDo =  default(bool);
            visuelembase.Point2D[] StartEnd;
            int[] __a = new int[] {((int)(2))};
            StartEnd = __GEN1.__ArrayCopy.__CREATE_2(__a, GlobalContext);
            StartEnd[((int)(0))] = new visuelembase.Point2D(GlobalContext);
            StartEnd[((int)(1))] = new visuelembase.Point2D(GlobalContext);
            visuelembase.PointList Area =  new visuelembase.PointList(GlobalContext);
            visuelembase.PolygonShape polyDesc =  new visuelembase.PolygonShape(GlobalContext);
            short UpdateBaseFine =  0;
            bool doTransform =  default(bool);
            doTransform = false;
            // Without a transform, LinePoints stay as RefreshLen built them until the layout step,
            // and Bounds is not touched by this block.
            if ((!((this.Transform) == (__globalcontext.Visuelembase.Constants2.NullObject))))
            {
                doTransform = true;
                if (doTransform)
                {
                    cmpvisuhandler.VisuPoint[] __temp28=this.LinePoints;
                    this.Transform.TransformPoints(2, __temp28, this.Position, GlobalContext);
                    cmpvisuhandler.VisuPoint[] __temp29=this.LinePoints;
                    PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper __temp30=new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
                    visuelembase.ChildSlots __temp31=this.ComputeBoundingRect(__temp29, __temp30, GlobalContext);
                    this.IsLowered=__temp30.value;
                    this.Bounds=__temp31;
                }
            }
            if ((!((this.LayoutAnimation) == (__globalcontext.Visuelembase.Constants2.NullObject))))
            {
                // Worked case: an Angle of 30 with a transform whose InteriorRotation is 15 gives
                // 45 for ComputeLayout. Without a transform, the value is 30.
                UpdateBaseFine = this.Angle;
                if ((!((this.Transform) == (__globalcontext.Visuelembase.Constants2.NullObject))))
                {
                    // The layout animation gets the static angle plus the transform's rotation
                    // offset when a transform exists.
                    UpdateBaseFine = ((short)((this.Angle) + (this.Transform.Effect.InteriorRotation)));
                }
                cmpvisuhandler.VisuPoint[] __temp32=this.LinePoints;
                this.LayoutAnimation.ComputeLayout(UpdateBaseFine, __temp32, GlobalContext);
                cmpvisuhandler.VisuPoint[] __temp33=this.LinePoints;
                PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper __temp34=new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
                visuelembase.ChildSlots __temp35=this.ComputeBoundingRect(__temp33, __temp34, GlobalContext);
                this.IsLowered=__temp34.value;
                this.Bounds=__temp35;
            }
            // nothingToDo is never assigned, so the method always returns false.
            return nothingToDo;
        }
    }
}
