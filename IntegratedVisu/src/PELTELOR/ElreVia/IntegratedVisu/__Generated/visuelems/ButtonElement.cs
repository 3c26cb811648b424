/*
 * Models a clickable button: geometry, colours, texts and optional dynamic parts are held in
 * public fields, and the element updates, hit-tests, invalidates and paints itself through the
 * shared visuelembase helpers. The constructor runs Activate, which resets every field through
 * __init. CreateAnimationInstances and CreateMultipleUsageInstances must then create the optional
 * parts and the private style named in a key table before SetValuesGeneric writes values into
 * them. Update rebuilds Bounds from Geometry and applies the dynamic parts, GetUpdateRects
 * invalidates the canvas when the checksum from GetUpdateCounter changes, and Paint hands drawing
 * to DrawElement. CurrentValue, RangeValues, IsPressed, IsToggled and ValueChanged carry state
 * between these steps and the two-pass drawing in ProcessMultipleUsage.
 */
#pragma warning disable
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
    public class ButtonElement: PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StatefulVisualElement  ,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.IVisuBoolProperty  ,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler  ,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IPositionHandler  ,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IModelProvider  ,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IActivatable  ,PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess  ,PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC  ,PELTELOR.ElreVia.VisuGenerated.IGenericAccess 
    {
        /// <summary>
        /// Texts that are actually drawn and reported. Update refills Caption and Hint from
        /// TextValues on every call. GetText returns Caption and GetTooltip builds on Hint.
        /// DrawElement measures Caption to decide whether the caption is drawn at all.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts TextData;
        /// <summary>
        /// Set from Action.IsActive in Update, or from the latched flag in SetValue while
        /// UseDynamicValues is true. While it or ValueChanged is true, DrawElement builds its
        /// gradient from CurrentValue instead of the configured DynamicValues colours.
        /// </summary>
        public  bool IsToggled;
        /// <summary>
        /// True while CurrentValue differs from Colors.ColorMaskHigh. Update sets it only when
        /// Action is present, and SetValue only when UseDynamicValues is true. With neither, it
        /// keeps whatever value it last had.
        /// </summary>
        public  bool ValueChanged;
        /// <summary>
        /// Cached result of SetStaticState. While it is true, Update skips the whole block that
        /// applies ButtonInfo, Label, Action and both animations, and only refreshes texts,
        /// geometry and the pressed state.
        /// </summary>
        public  bool IsStaticState;
        /// <summary>
        /// Passed to every drawer call as the enabled look. Apart from the copy in __MOVE, only
        /// __init (true) and SetEnabled write it. It is separate from Toggle.IsEnabled, which gates
        /// updates, input and painting.
        /// </summary>
        public  bool IsEnabled;
        /// <summary>
        /// Filled by Action.ReadValue in Update and by SetValue. GetTextProperties and DrawElement
        /// pass it to jkt together with Layout and ValueSource when they resolve the text style.
        /// </summary>
        public  bool IsLatched;
        /// <summary>
        /// Holder of the Armed flag behind SetOk and IsOk. When no Checkbox is present, Update
        /// takes IsPressed from it.
        /// </summary>
        public  ArmingElement ConfirmState;
        /// <summary>
        /// Registration handle for client data. Initialize sets 0 when Commands.IsRunning is true.
        /// ReleaseClientData hands any value other than -1 to Commands.Pump.Release and then sets
        /// -1 again.
        /// </summary>
        public  int ClientDataHandle;
    
        /// <summary>
        /// Three values passed as one set to the standard renderer. After UpdateRangeValues,
        /// StartTicks always equals CurrentValue, while CurrentTicks and DurationTicks depend on
        /// DisplayType. DrawElement passes this set to DrawColoredElementCore when dynamic values
        /// are off. For type 10 with dynamic values, only DurationTicks is taken from it.
        /// </summary>
        public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues RangeValues;
        /// <summary>
        /// Index handed to the input handler and replaced by the value that HandleElementInfo
        /// returns in ElementInfo. While it is negative, HandleInput does not pass general events
        /// to InputElement, and ShouldRedraw answers true without querying GetElementInfo.
        /// </summary>
        public  int ElementIndex;
        /// <summary>
        /// Handler that HandleInput calls for every general event while Toggle.IsEnabled is false,
        /// whatever ElementIndex is. Its result is OR-ed with the InputElement result.
        /// </summary>
        public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase DefaultInput;
        /// <summary>
        /// When true, the next Update copies TextFormat.Text into CurrentText, reloads CurrentValue
        /// from Colors.ColorMaskHigh, reads DisplayType again and rebuilds Bounds from Geometry.
        /// Update clears it there, and the Label, Action and animation branches set it again.
        /// </summary>
        public  bool NeedsRefresh;
        /// <summary>
        /// Set while Toggle.IsEnabled blocks Update's dynamic block. It is cleared once the Action
        /// branch has called UpdateRangeValues.
        /// </summary>
        public  bool NeedsReset;
        /// <summary>
        /// Mode passed to DrawColoredElementCore when dynamic values are off. SetDisplayMode keeps
        /// only its low 8 bits, and LoadVisualisation sets 1 for display type 10 and 0 for every
        /// other type.
        /// </summary>
        public  short DisplayMode;
        public  bool IsHighlighted;
        /// <summary>
        /// For display type 8, UpdateRangeValues copies this into RangeValues.CurrentTicks. Besides
        /// __init and __MOVE, only SetSourceValueA writes it, masked to 32 bits.
        /// </summary>
        public  long SourceValueA;
        /// <summary>
        /// For display type 8, LoadVisualisation reads this from the style and UpdateRangeValues
        /// copies it into RangeValues.DurationTicks.
        /// </summary>
        public  long SourceValueB;
        /// <summary>
        /// Caption font colour used for a pressed button of display types 8, 9 and 10.
        /// LoadVisualisation reads it from the style for exactly those types, so for any other type
        /// it keeps its earlier value.
        /// </summary>
        public  long PrimaryColor;
        /// <summary>
        /// Passed to DrawColoredElementCore by both of its calls in DrawElement. LoadVisualisation
        /// loads it only for display type 10.
        /// </summary>
        public  long SecondaryColor;
        /// <summary>
        /// Mode from GetVisuMode, read in LoadVisualisation and again on each geometry refresh in
        /// Update. It selects the style colours, the RangeValues rule, ResetRenderMode's override,
        /// the body drawing path, the forced horizontal layout, the extra caption inset and the
        /// trim in GetCompleteSurroundingRect.
        /// </summary>
        public  short DisplayType;
        /// <summary>
        /// When above 0, this inset is applied to all four sides of the value-text rectangle. It is
        /// also the fallback that LoadVisualisation passes to the style lookup.
        /// </summary>
        public  short LabelOffsetX;
        /// <summary>
        /// Top caption margin in DrawElement. It applies only when TextFormat.Row is 0 and the
        /// value text is not empty.
        /// </summary>
        public  short LabelOffsetY;
        /// <summary>
        /// Bottom caption margin, applied only when TextFormat.Row is 2 and the value text is not
        /// empty.
        /// </summary>
        public  short LabelWidth;
        /// <summary>
        /// Left caption margin, applied only when TextFormat.Column is 0 and the value text is not
        /// empty.
        /// </summary>
        public  short LabelHeight;
        /// <summary>
        /// Right caption margin, applied only when TextFormat.Column is 8 and the value text is not
        /// empty.
        /// </summary>
        public  short LabelSpacing;
        /// <summary>
        /// Extra size that RecalculateBounds adds to the lower-right corner in the newer protocol.
        /// It is set through SetPosition2, and Update's own bounds rebuild does not add it.
        /// </summary>
        public  short ExtraWidth;
        public  short ExtraHeight;
        /// <summary>
        /// Base rectangle of the element. X and Y are the upper-left corner, and Extra1 and Extra2
        /// are added to them for the lower-right corner. Extra3 is passed to RotateRegion and
        /// GetPlacementRect, and Update adds it to the fill transform while it runs.
        /// </summary>
        public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint Geometry;
        /// <summary>
        /// Pivot point passed to RotateRegion, FillAnimation.TransformPoints and GetPlacementRect.
        /// </summary>
        public  PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint AnchorPoint;
        /// <summary>
        /// ColorMaskHigh is the base that CurrentValue returns to on each refresh and in
        /// LoadVisualisation, and the reference that decides ValueChanged. ColorMaskLow is passed
        /// to Action.ReadValue. GetTwoPassColors reads the whole object for ProcessMultipleUsage.
        /// </summary>
        public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ColorMasks Colors;
        /// <summary>
        /// Selects the gradient branches of DrawElement, and lets SetValue update IsToggled and
        /// ValueChanged.
        /// </summary>
        public  bool UseDynamicValues;
        /// <summary>
        /// Gradient settings read only while UseDynamicValues is true. They hold two colours, a
        /// bright colour, a centre, a gradient type, the UseTwoColors switch, Brightness and ahw.
        /// </summary>
        public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData DynamicValues;
        /// <summary>
        /// 0 or 1 selects DrawElement's standard renderer. Any higher value selects the frame
        /// branch, where it is also the text inset. ResetRenderMode forces 1 for most display
        /// types, so a higher value survives a refresh only for types 0, 2 and 4 and for types
        /// outside the listed set.
        /// </summary>
        public  short RenderMode;
    
        /// <summary>
        /// Value-text settings. Text is copied into CurrentText on refresh. Flags, Row, Column and
        /// IsActive choose the text flags in DrawElement, and Value is passed to both value-text
        /// drawers.
        /// </summary>
        public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.EditboxState TextFormat;
        /// <summary>
        /// This buffer and TooltipText are passed, with TextData and BindingInfo, to jkf on every
        /// Update.
        /// </summary>
        public  char[] CaptionText;
        public  char[] TooltipText;
        /// <summary>
        /// Caption and hint set from the key table. Update assigns these array references to
        /// TextData, so both objects then point at the same arrays.
        /// </summary>
        public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts TextValues;
        /// <summary>
        /// Style merged with ValueSource when caption drawing, ProcessText and GetTextProperties
        /// resolve the text style.
        /// </summary>
        public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle Layout;
        /// <summary>
        /// Optional transform part. When present, it makes the element non-static and adds its
        /// checksum to GetUpdateCounter. Update applies it to Bounds, and
        /// GetCompleteSurroundingRect passes it to GetPlacementRect.
        /// </summary>
        public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform FillAnimation;
        /// <summary>
        /// Optional part with start and end handles. Update lets it refresh Bounds and copies the
        /// result back.
        /// </summary>
        public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles StrokeAnimation;
        /// <summary>
        /// Optional tooltip binding. GetTooltip, GetPaintedCaption and PaintRectangleElement all
        /// receive it.
        /// </summary>
        public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement Tooltip;
        /// <summary>
        /// Optional dynamic texts, passed to jkf on each Update and to GetTextsChecksum in
        /// GetUpdateCounter.
        /// </summary>
        public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts BindingInfo;
        /// <summary>
        /// Optional font and colour source, merged with Layout whenever a text style is resolved.
        /// </summary>
        public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot ValueSource;
        /// <summary>
        /// Optional value source. Update calls its ReadValue to refresh CurrentValue and IsLatched,
        /// and takes IsToggled from its IsActive flag.
        /// </summary>
        public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue Action;
        /// <summary>
        /// Holder whose Reference, once created, supplies the pass count for ProcessMultipleUsage
        /// and makes the element non-static.
        /// </summary>
        public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementReferenceHolder IndexSelection;
        /// <summary>
        /// Optional part handed to jkn, together with the input handler, index, client data and
        /// Toggle, on each non-static Update.
        /// </summary>
        public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement ButtonInfo;
        /// <summary>
        /// Optional part whose cs result GetUpdateCounter adds, and which Update runs to obtain
        /// IsPressed.
        /// </summary>
        public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CheckState Checkbox;
        /// <summary>
        /// Optional label. While Toggle.IsEnabled is false on a non-static element, Update lets it
        /// snapshot CurrentText and takes the text back from its Backup.
        /// </summary>
        public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.LabelInfo2 Label;
        /// <summary>
        /// Handler for events from the two special sources, which go only to it. Other events reach
        /// it only while ElementIndex is 0 or more. Two keys in SetValuesGeneric can replace it.
        /// </summary>
        public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase InputElement;
        /// <summary>
        /// Region of the element as drawn. Update rebuilds it from Geometry and lets the animations
        /// transform it. Hit testing, invalidation, painting and GetSurroundingRect all read it. In
        /// copies of it, DrawElement uses Items 0, 1 and 2 as corner points to compare width with
        /// height.
        /// </summary>
        public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots Bounds;
        /// <summary>
        /// Current value, masked to 32 bits. It comes from Colors.ColorMaskHigh, Action.ReadValue
        /// or SetValue. It becomes RangeValues.StartTicks and drives the gradient and button-face
        /// colours.
        /// </summary>
        public  long CurrentValue;
        /// <summary>
        /// Pressed look, rebuilt on every Update. DrawElement passes it to the drawers and shifts
        /// both texts by one pixel while it is set, and GetUpdateCounter includes it.
        /// </summary>
        public  bool IsPressed;
        /// <summary>
        /// Value text drawn by DrawElement. It is copied from TextFormat.Text on refresh, and Label
        /// may replace it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString CurrentText;

        
        
        /// <summary>
        /// Code set by SetErrorState. A nonzero code replaces the tooltip, is added last to the
        /// update counter, and can draw the error frame in Paint.
        /// </summary>
        protected long ErrorCode = 0;
        /// <summary>
        /// Text that Paint passes to DrawErrorFrame. Only SetErrorText changes it.
        /// </summary>
        protected string ErrorText = "???";
        
        /// <summary>
        /// Field initializers cover only ErrorCode and ErrorText. Every other default comes from
        /// __init, which Activate runs after the base constructor has finished.
        /// </summary>
        public ButtonElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
        {
             __GlobalContext Global = (__GlobalContext)GlobalContext;
            Activate(false,
            false
            ,GlobalContext
            );
        }
        
        /// <summary>
        /// Resets every field to its default. base.__init runs first, so base fields are reset
        /// before these. Calling it again discards every optional part and any private style.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
             __GlobalContext Global = (__GlobalContext)GlobalContext;
    
            // TextData and TextValues are separate objects, and only Update links their caption
            // and hint arrays.
            TextData= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
    
            IsToggled=false;
    
            ValueChanged=false;
    
            IsStaticState=false;
    
            IsEnabled=true;
    
            IsLatched=false;
    
    
            // Apart from __MOVE, only this line assigns ConfirmState, so SetOk and IsOk use it
            // without a check.
            ConfirmState= new ArmingElement(GlobalContext);
    
    
    
    
            // -1 marks that no client data is registered, and ReleaseClientData tests for this
            // value.
            ClientDataHandle=-1;
    
    
            RangeValues= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues(GlobalContext);
    
    
    
    
    
    
    
            // No index yet. ElementInfo later stores the index that HandleElementInfo hands back.
            ElementIndex=-1;
    
    
    
    
            // DefaultInput and InputElement both start out pointing at this same handler object.
            DefaultInput=Global.Visuinputs.ToggleInputDefinition.ToggleElement;
    
            // Set so that the first Update after a reset builds Bounds and loads CurrentValue and
            // CurrentText.
            NeedsRefresh=true;
    
            NeedsReset=false;
    
            DisplayMode=(short)(0);
    
            IsHighlighted=false;
    
    
    
            SourceValueA=0;
    
            SourceValueB=0;
    
            PrimaryColor=0;
    
            SecondaryColor= (long) (0);
    
            DisplayType=0;
    
            LabelOffsetX=0;
    
            LabelOffsetY=0;
    
            LabelWidth=0;
    
            LabelHeight=0;
    
            LabelSpacing=0;
    
    
    
    
    
            ExtraWidth=(short)(0);
    
            ExtraHeight=(short)(0);
    
    
    
    
            Geometry= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
    
    
            AnchorPoint= new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
    
    
            Colors= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ColorMasks(GlobalContext);
                // Both colour masks start from the same value, so CurrentValue equals
                // ColorMaskHigh and ValueChanged is false until a different value is set.
                Colors.ColorMaskHigh= (long) (4292137160);
                Colors.ColorMaskLow= (long) (4292137160);
            // Gradients stay off until the matching key sets this flag.
            UseDynamicValues=false;
    
            DynamicValues= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData(GlobalContext);
    
            // Render mode 1 selects the standard renderer until a key or ResetRenderMode changes
            // it.
            RenderMode=(short)(1);
    
    
            TextFormat= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.EditboxState(GlobalContext);
    
    
    
    
    
    
    
    
    
            TextValues= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
    
            // This default style object is shared by every element until
            // CreateMultipleUsageInstances replaces it.
            Layout= Global.Visuelembase.Commands.Texts;
    
    
            // The optional parts start as null. Only CreateAnimationInstances creates them, and
            // the matching key writes in SetValuesGeneric fail without them.
            FillAnimation=null;
    
    
            StrokeAnimation=null;
    
    
            Tooltip=null;
    
    
            BindingInfo=null;
    
    
            ValueSource=null;
    
    
            Action=null;
    
    
    
    
    
    
    
    
    
            // The holder always exists, but its Reference is created only by
            // CreateAnimationInstances.
            IndexSelection= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementReferenceHolder(GlobalContext);
    
    
            ButtonInfo=null;
    
    
    
    
            // Without a checkbox, Update takes IsPressed from ConfirmState instead.
            Checkbox=null;
    
    
            Label=null;
    
    
            InputElement=Global.Visuinputs.ToggleInputDefinition.ToggleElement;
    
    
            Bounds= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
    
            // CurrentValue starts at 0 and takes ColorMaskHigh on the first refresh or in
            // LoadVisualisation.
            CurrentValue=0;
    
            IsPressed=(bool)(false);
    
            // CurrentText is this element's own object, so __MOVE and Update copy text into it
            // instead of replacing it.
            CurrentText= new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
             
        }
    
        /// <summary>
        /// The new element runs the full constructor and __init, so it starts from defaults before
        /// __MOVE overwrites its fields from this one.
        /// </summary>
        public override  object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
        {
            
            
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            ButtonElement tmp = new ButtonElement(GlobalContext);
            tmp.__MOVE(this, GlobalContext);
            return tmp;
        }
        
        /// <summary>
        /// Value-type parts are deep-copied. The optional parts, Layout, the inputs and
        /// ConfirmState stay shared with the source, so changing them through one element also
        /// changes the other.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException when obj is not a ButtonElement, before any
            // field is copied.
            ButtonElement src = (ButtonElement)obj;
            // Data, Visualisation and Owner are shared references as well, so the copy works on
            // the same client data as its source.
            Data = src.Data;
            Visualisation = src.Visualisation;
            Owner = src.Owner;
            // Toggle is declared in the base class, but it is deep-copied here like the other
            // value parts.
            Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)src.Toggle.__getDeepCopy(GlobalContext);
            TextData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)src.TextData.__getDeepCopy(GlobalContext);
            IsToggled = src.IsToggled;
            ValueChanged = src.ValueChanged;
            IsStaticState = src.IsStaticState;
            IsEnabled = src.IsEnabled;
            IsLatched = src.IsLatched;
            ConfirmState = src.ConfirmState;
            ClientDataHandle = src.ClientDataHandle;
            RangeValues = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues)src.RangeValues.__getDeepCopy(GlobalContext);
            ElementIndex = src.ElementIndex;
            DefaultInput = src.DefaultInput;
            NeedsRefresh = src.NeedsRefresh;
            NeedsReset = src.NeedsReset;
            DisplayMode = src.DisplayMode;
            IsHighlighted = src.IsHighlighted;
            SourceValueA = src.SourceValueA;
            SourceValueB = src.SourceValueB;
            PrimaryColor = src.PrimaryColor;
            SecondaryColor = src.SecondaryColor;
            DisplayType = src.DisplayType;
            LabelOffsetX = src.LabelOffsetX;
            LabelOffsetY = src.LabelOffsetY;
            LabelWidth = src.LabelWidth;
            LabelHeight = src.LabelHeight;
            LabelSpacing = src.LabelSpacing;
            ExtraWidth = src.ExtraWidth;
            ExtraHeight = src.ExtraHeight;
            Geometry = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)src.Geometry.__getDeepCopy(GlobalContext);
            AnchorPoint = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)src.AnchorPoint.__getDeepCopy(GlobalContext);
            Colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ColorMasks)src.Colors.__getDeepCopy(GlobalContext);
            UseDynamicValues = src.UseDynamicValues;
            DynamicValues = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData)src.DynamicValues.__getDeepCopy(GlobalContext);
            RenderMode = src.RenderMode;
            TextFormat = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.EditboxState)src.TextFormat.__getDeepCopy(GlobalContext);
            // The caption and tooltip arrays are assigned by reference, so source and copy hold
            // the same arrays until one of them is reassigned.
            CaptionText = src.CaptionText;
            TooltipText = src.TooltipText;
            TextValues = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)src.TextValues.__getDeepCopy(GlobalContext);
            Layout = src.Layout;
            FillAnimation = src.FillAnimation;
            StrokeAnimation = src.StrokeAnimation;
            Tooltip = src.Tooltip;
            BindingInfo = src.BindingInfo;
            ValueSource = src.ValueSource;
            Action = src.Action;
            IndexSelection = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementReferenceHolder)src.IndexSelection.__getDeepCopy(GlobalContext);
            ButtonInfo = src.ButtonInfo;
            Checkbox = src.Checkbox;
            Label = src.Label;
            InputElement = src.InputElement;
            Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)src.Bounds.__getDeepCopy(GlobalContext);
            CurrentValue = src.CurrentValue;
            IsPressed = src.IsPressed;
            // CurrentText keeps its own object and takes over only the source's text through
            // __MOVE.
            CurrentText.__MOVE(src.CurrentText);
        }

    
    	/// <summary>
    	/// Every key sets one field, and a key that is missing leaves that field unchanged. A
    	/// string value is parsed, and a string that does not parse is skipped. Any other value
    	/// goes through Convert, and a failed or overflowing conversion is swallowed by its own
    	/// catch. Keys for optional parts write into objects that CreateAnimationInstances or
    	/// CreateMultipleUsageInstances must create first. If those objects are missing, the write
    	/// throws and is swallowed.
    	/// </summary>
    	public virtual void SetValuesGeneric(System.Collections.Hashtable values)
    	{
			// key and value are declared outside the try so that the outer catch can print the key
			// being handled and the last value read.
			object key = null;
			object value = null;
			try
			{
        // Keys are boxed long values, and Hashtable compares keys with Equals. A key stored as an
        // int with the same number is therefore not found, and its field stays unchanged.
        key = 1649127785L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						// Example: the string "12" sets 12, a double 3.6 becomes 4 through
						// Convert.ToInt16, and true becomes 1. Convert.ToInt16 rounds halfway
						// values to the even number, so 2.5 gives 2.
						if( value is string && short.TryParse((string)value, out short convres) )
							Geometry.X = convres;
						else if( !(value is string) )
							Geometry.X = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 357335551L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							Geometry.Y = convres;
						else if( !(value is string) )
							Geometry.Y = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 2422045748L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							Geometry.Extra1 = convres;
						else if( !(value is string) )
							Geometry.Extra1 = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 2134141914L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							Geometry.Extra2 = convres;
						else if( !(value is string) )
							Geometry.Extra2 = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 3719097617L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							Geometry.Extra3 = convres;
						else if( !(value is string) )
							Geometry.Extra3 = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 550940142L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							AnchorPoint.X = convres;
						else if( !(value is string) )
							AnchorPoint.X = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 1473355128L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							AnchorPoint.Y = convres;
						else if( !(value is string) )
							AnchorPoint.Y = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 2341735680L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						// long.TryParse uses the default integer style, so a string such as "0xFF"
						// or "1,000" does not parse and the mask stays unchanged. The int 255 goes
						// through Convert and sets 255.
						if( value is string && long.TryParse((string)value, out long convres) )
							Colors.ColorMaskHigh = convres;
						else if( !(value is string) )
							Colors.ColorMaskHigh = System.Convert.ToInt64(value);
					}
					catch {}
				}
        key = 438423234L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && long.TryParse((string)value, out long convres) )
							Colors.ColorMaskLow = convres;
						else if( !(value is string) )
							Colors.ColorMaskLow = System.Convert.ToInt64(value);
					}
					catch {}
				}
        key = 1375557818L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						// Flag keys accept only a boxed bool. A string "true" or the number 1 is
						// ignored without an exception.
						if( value is bool )
							UseDynamicValues = (bool)value;
					}
					catch {}
				}
        key = 1353889518L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && long.TryParse((string)value, out long convres) )
							DynamicValues.Color1 = convres;
						else if( !(value is string) )
							DynamicValues.Color1 = System.Convert.ToInt64(value);
					}
					catch {}
				}
        key = 3384534868L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && long.TryParse((string)value, out long convres) )
							DynamicValues.Color2 = convres;
						else if( !(value is string) )
							DynamicValues.Color2 = System.Convert.ToInt64(value);
					}
					catch {}
				}
        key = 3594283532L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							DynamicValues.ahw = convres;
						else if( !(value is string) )
							DynamicValues.ahw = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 1050875856L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							DynamicValues.CenterX = convres;
						else if( !(value is string) )
							DynamicValues.CenterX = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 1235494726L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							DynamicValues.CenterY = convres;
						else if( !(value is string) )
							DynamicValues.CenterY = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 3583066966L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							DynamicValues.GradientType = convres;
						else if( !(value is string) )
							DynamicValues.GradientType = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 1486727708L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							DynamicValues.UseTwoColors = convres;
						else if( !(value is string) )
							DynamicValues.UseTwoColors = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 4079216929L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							DynamicValues.Brightness = convres;
						else if( !(value is string) )
							DynamicValues.Brightness = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 3940554153L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && long.TryParse((string)value, out long convres) )
							DynamicValues.BrightColor = convres;
						else if( !(value is string) )
							DynamicValues.BrightColor = System.Convert.ToInt64(value);
					}
					catch {}
				}
        key = 29048581L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						// A value above 1 selects the frame branch of DrawElement, but the next
						// geometry refresh in Update runs ResetRenderMode, which sets it back to 1
						// for most display types.
						if( value is string && short.TryParse((string)value, out short convres) )
							RenderMode = convres;
						else if( !(value is string) )
							RenderMode = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 2478807622L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						// A value that is not a string makes the cast throw, and the catch leaves
						// Text as it was.
						TextFormat.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
					}
					catch {}
				}
        key = 977183128L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							TextFormat.Flags = convres;
						else if( !(value is string) )
							TextFormat.Flags = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 1357176423L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is bool )
							TextFormat.IsActive = (bool)value;
					}
					catch {}
				}
        key = 318782457L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && long.TryParse((string)value, out long convres) )
							TextFormat.Value = convres;
						else if( !(value is string) )
							TextFormat.Value = System.Convert.ToInt64(value);
					}
					catch {}
				}
        key = 1485826586L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							TextFormat.Row = convres;
						else if( !(value is string) )
							TextFormat.Row = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 658287759L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							TextFormat.Column = convres;
						else if( !(value is string) )
							TextFormat.Column = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 823443203L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						// The string goes through __toCharArray. Update then passes the result to
						// jkf.
						CaptionText = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((string)value);
					}
					catch {}
				}
        key = 3438453433L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						TooltipText = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((string)value);
					}
					catch {}
				}
        key = 390574330L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						// TextValues reaches TextData, and through it the drawn caption, only on
						// the next Update.
						TextValues.Caption = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((string)value);
					}
					catch {}
				}
        key = 571893170L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						TextValues.Hint = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((string)value);
					}
					catch {}
				}
        key = 2340015797L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							Layout.Style = convres;
						else if( !(value is string) )
							Layout.Style = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 2565699834L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							Layout.Size = convres;
						else if( !(value is string) )
							Layout.Size = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 4134387352L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							Layout.Alignment = convres;
						else if( !(value is string) )
							Layout.Alignment = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 1603690730L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						// The font keys write into Layout.Font of whichever style Layout holds at
						// that moment, shared or private.
						Layout.Font.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
					}
					catch {}
				}
        key = 4253639993L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							Layout.Font.Height = convres;
						else if( !(value is string) )
							Layout.Font.Height = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 2729990903L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && long.TryParse((string)value, out long convres) )
							Layout.Font.Style = convres;
						else if( !(value is string) )
							Layout.Font.Style = System.Convert.ToInt64(value);
					}
					catch {}
				}
        key = 1213979116L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && long.TryParse((string)value, out long convres) )
							Layout.Font.Weight = convres;
						else if( !(value is string) )
							Layout.Font.Weight = System.Convert.ToInt64(value);
					}
					catch {}
				}
        key = 3488306084L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && long.TryParse((string)value, out long convres) )
							Layout.Font.Color = convres;
						else if( !(value is string) )
							Layout.Font.Color = System.Convert.ToInt64(value);
					}
					catch {}
				}
        key = 663104332L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && long.TryParse((string)value, out long convres) )
							Layout.Color = convres;
						else if( !(value is string) )
							Layout.Color = System.Convert.ToInt64(value);
					}
					catch {}
				}
        key = 3560616238L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							FillAnimation.Effect.Movement.X = convres;
						else if( !(value is string) )
							FillAnimation.Effect.Movement.X = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 2738717112L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							FillAnimation.Effect.Movement.Y = convres;
						else if( !(value is string) )
							FillAnimation.Effect.Movement.Y = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 2277200375L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							FillAnimation.Effect.Rotation = convres;
						else if( !(value is string) )
							FillAnimation.Effect.Rotation = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 1097714728L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							FillAnimation.Effect.Scale = convres;
						else if( !(value is string) )
							FillAnimation.Effect.Scale = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 2858320360L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							FillAnimation.Effect.InteriorRotation = convres;
						else if( !(value is string) )
							FillAnimation.Effect.InteriorRotation = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 3528305787L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							StrokeAnimation.StartHandle.X = convres;
						else if( !(value is string) )
							StrokeAnimation.StartHandle.X = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 2773130477L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							StrokeAnimation.StartHandle.Y = convres;
						else if( !(value is string) )
							StrokeAnimation.StartHandle.Y = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 874137650L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							StrokeAnimation.EndHandle.X = convres;
						else if( !(value is string) )
							StrokeAnimation.EndHandle.X = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 1126004900L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							StrokeAnimation.EndHandle.Y = convres;
						else if( !(value is string) )
							StrokeAnimation.EndHandle.Y = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 2477733581L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						// Setting the variable, tooltip or list name binds the tooltip to this
						// element and clears IsRegistered so that it is registered again.
						Tooltip.VarText = (string)value;
						Tooltip.OwningElement = this;
						Tooltip.IsRegistered = false;
					}
					catch {}
				}
        key = 2477733598L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						// TextConversion and TooltipConversion only store the string. Unlike the
						// variable, tooltip and list keys, they neither rebind the tooltip nor
						// clear IsRegistered.
						Tooltip.TextConversion = (string)value;
					}
					catch {}
				}
        key = 4168582468L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						Tooltip.VarTooltip = (string)value;
						Tooltip.OwningElement = this;
						Tooltip.IsRegistered = false;
					}
					catch {}
				}
        key = 4168582485L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						Tooltip.TooltipConversion = (string)value;
					}
					catch {}
				}
        key = 2589246937L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						// TypeCode is parsed as an int, so the string "3000000000" fails TryParse
						// and TypeCode keeps its value.
						if( value is string && int.TryParse((string)value, out int convres) )
							Tooltip.TypeCode = convres;
						else if( !(value is string) )
							Tooltip.TypeCode = System.Convert.ToInt32(value);
					}
					catch {}
				}
        key = 2852968045L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						Tooltip.TextListName = (string)value;
						Tooltip.OwningElement = this;
						Tooltip.IsRegistered = false;
					}
					catch {}
				}
        key = 2114174855L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						// Each BindingInfo text is wrapped in a new string object. The part then
						// reaches jkf and GetTextsChecksum on the next Update.
						BindingInfo.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
					}
					catch {}
				}
        key = 3774423699L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						BindingInfo.BoolTextFalse = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
					}
					catch {}
				}
        key = 1759708742L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						BindingInfo.AltText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
					}
					catch {}
				}
        key = 1965383614L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && int.TryParse((string)value, out int convres) )
							BindingInfo.TextIndex = convres;
						else if( !(value is string) )
							BindingInfo.TextIndex = System.Convert.ToInt32(value);
					}
					catch {}
				}
        key = 3913753950L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						// These keys fill the font of ValueSource.Source, which is merged with
						// Layout whenever a text style is resolved.
						ValueSource.Source.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
					}
					catch {}
				}
        key = 2073431371L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && short.TryParse((string)value, out short convres) )
							ValueSource.Source.Height = convres;
						else if( !(value is string) )
							ValueSource.Source.Height = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 1845689383L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && long.TryParse((string)value, out long convres) )
							ValueSource.Source.Style = convres;
						else if( !(value is string) )
							ValueSource.Source.Style = System.Convert.ToInt64(value);
					}
					catch {}
				}
        key = 4141274772L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && long.TryParse((string)value, out long convres) )
							ValueSource.Source.Weight = convres;
						else if( !(value is string) )
							ValueSource.Source.Weight = System.Convert.ToInt64(value);
					}
					catch {}
				}
        key = 55702900L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && long.TryParse((string)value, out long convres) )
							ValueSource.Source.Color = convres;
						else if( !(value is string) )
							ValueSource.Source.Color = System.Convert.ToInt64(value);
					}
					catch {}
				}
        key = 303799588L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && long.TryParse((string)value, out long convres) )
							ValueSource.ColorValue = convres;
						else if( !(value is string) )
							ValueSource.ColorValue = System.Convert.ToInt64(value);
					}
					catch {}
				}
        key = 3718999670L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && long.TryParse((string)value, out long convres) )
							ValueSource.RawBits = convres;
						else if( !(value is string) )
							ValueSource.RawBits = System.Convert.ToInt64(value);
					}
					catch {}
				}
        key = 518523764L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						// Example: the long 3000000000 is outside int range, so Convert.ToInt32
						// throws OverflowException and ChangeFlags stays unchanged.
						if( value is string && int.TryParse((string)value, out int convres) )
							ValueSource.ChangeFlags = convres;
						else if( !(value is string) )
							ValueSource.ChangeFlags = System.Convert.ToInt32(value);
					}
					catch {}
				}
        key = 1999528970L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is bool )
							Action.IsActive = (bool)value;
					}
					catch {}
				}
        key = 2175578022L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						// Action.Source holds its own pair of masks, separate from Colors.
						// GetTwoPassColors receives Action together with Colors.
						if( value is string && long.TryParse((string)value, out long convres) )
							Action.Source.ColorMaskHigh = convres;
						else if( !(value is string) )
							Action.Source.ColorMaskHigh = System.Convert.ToInt64(value);
					}
					catch {}
				}
        key = 573394764L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && long.TryParse((string)value, out long convres) )
							Action.Source.ColorMaskLow = convres;
						else if( !(value is string) )
							Action.Source.ColorMaskLow = System.Convert.ToInt64(value);
					}
					catch {}
				}
        key = 2801311658L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && int.TryParse((string)value, out int convres) )
							Action.Flags = convres;
						else if( !(value is string) )
							Action.Flags = System.Convert.ToInt32(value);
					}
					catch {}
				}
        key = 3796103138L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						// This is the pass count that ProcessMultipleUsage reads. A negative value
						// is treated as 0 there.
						if( value is string && short.TryParse((string)value, out short convres) )
							IndexSelection.Reference.CurrentValue = convres;
						else if( !(value is string) )
							IndexSelection.Reference.CurrentValue = System.Convert.ToInt16(value);
					}
					catch {}
				}
        key = 2880254039L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						// The ButtonInfo keys write into its Source and its ChangeMask. ButtonInfo
						// then goes to jkn on each non-static Update.
						if( value is bool )
							ButtonInfo.Source.IsEnabled = (bool)value;
					}
					catch {}
				}
        key = 2496894244L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is bool )
							ButtonInfo.Source.IsFocused = (bool)value;
					}
					catch {}
				}
        key = 2032199554L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is bool )
							ButtonInfo.Source.IsVisible = (bool)value;
					}
					catch {}
				}
        key = 684573748L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is bool )
							ButtonInfo.Source.IsLocked = (bool)value;
					}
					catch {}
				}
        key = 1992176533L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is string && int.TryParse((string)value, out int convres) )
							ButtonInfo.ChangeMask = convres;
						else if( !(value is string) )
							ButtonInfo.ChangeMask = System.Convert.ToInt32(value);
					}
					catch {}
				}
        key = 1647042231L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						if( value is bool )
							Checkbox.cz = (bool)value;
					}
					catch {}
				}
        key = 84334746L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						Label.Current = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
					}
					catch {}
				}
        key = 2831247615L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						// A value that is not a VisuFbInputBase throws and leaves InputElement
						// unchanged. A null value sets InputElement to null.
						InputElement= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase) value;
					}
					catch {}
				}
        // This key also assigns InputElement. It is handled after the one above, so when both keys
        // are present this one wins. A value of the wrong type throws and leaves the earlier value
        // in place.
        key = 9223372036854775793L;
				if (values.ContainsKey(key))
				{
					try 
					{
						value = values[key];
						InputElement= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase) value;
					}
					catch {}
				}
			}
			catch(System.Exception ex)
			{
				// Only errors outside the per-key blocks reach this point. A null table, for
				// example, fails on the first ContainsKey, and the message shows the first key
				// with an empty value.
				System.Console.WriteLine("Invalid assignment: id = " + key + ", value = " + value);
				System.Console.WriteLine(ex.StackTrace);
			}
    	}

    	/// <summary>
    	/// This must run before SetValuesGeneric. Any key that belongs to a part creates that part
    	/// new, so repeated keys still leave one fresh instance. The keys 3079812980, 356777407,
    	/// 2029024410 and 1154294896 only create the tooltip, because SetValuesGeneric does not
    	/// read them.
    	/// </summary>
    	public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    	{
			object key = null;
			try
			{
        // A part is replaced even when it already exists. Running this again after
        // SetValuesGeneric therefore drops the values written into that part earlier.
        key = 3560616238L;
				if (values.ContainsKey(key))
				{
					FillAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
      }
        key = 2738717112L;
				if (values.ContainsKey(key))
				{
					FillAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
      }
        key = 2277200375L;
				if (values.ContainsKey(key))
				{
					FillAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
      }
        key = 1097714728L;
				if (values.ContainsKey(key))
				{
					FillAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
      }
        key = 2858320360L;
				if (values.ContainsKey(key))
				{
					FillAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
      }
        key = 3528305787L;
				if (values.ContainsKey(key))
				{
					StrokeAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
      }
        key = 2773130477L;
				if (values.ContainsKey(key))
				{
					StrokeAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
      }
        key = 874137650L;
				if (values.ContainsKey(key))
				{
					StrokeAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
      }
        key = 1126004900L;
				if (values.ContainsKey(key))
				{
					StrokeAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
      }
        key = 2477733581L;
				if (values.ContainsKey(key))
				{
					Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
      }
        key = 3079812980L;
				if (values.ContainsKey(key))
				{
					Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
      }
        key = 4168582468L;
				if (values.ContainsKey(key))
				{
					Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
      }
        key = 356777407L;
				if (values.ContainsKey(key))
				{
					Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
      }
        key = 2029024410L;
				if (values.ContainsKey(key))
				{
					Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
      }
        key = 1154294896L;
				if (values.ContainsKey(key))
				{
					Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
      }
        key = 2589246937L;
				if (values.ContainsKey(key))
				{
					Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
      }
        key = 2852968045L;
				if (values.ContainsKey(key))
				{
					Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
      }
        // A new BindingInfo for any of its four keys also makes SetStaticState treat the element
        // as non-static.
        key = 2114174855L;
				if (values.ContainsKey(key))
				{
					BindingInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
      }
        key = 3774423699L;
				if (values.ContainsKey(key))
				{
					BindingInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
      }
        key = 1759708742L;
				if (values.ContainsKey(key))
				{
					BindingInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
      }
        key = 1965383614L;
				if (values.ContainsKey(key))
				{
					BindingInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts(GlobalContext);
      }
        key = 3913753950L;
				if (values.ContainsKey(key))
				{
					ValueSource = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
      }
        key = 2073431371L;
				if (values.ContainsKey(key))
				{
					ValueSource = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
      }
        key = 1845689383L;
				if (values.ContainsKey(key))
				{
					ValueSource = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
      }
        key = 4141274772L;
				if (values.ContainsKey(key))
				{
					ValueSource = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
      }
        key = 55702900L;
				if (values.ContainsKey(key))
				{
					ValueSource = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
      }
        key = 303799588L;
				if (values.ContainsKey(key))
				{
					ValueSource = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
      }
        key = 3718999670L;
				if (values.ContainsKey(key))
				{
					ValueSource = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
      }
        key = 518523764L;
				if (values.ContainsKey(key))
				{
					ValueSource = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot(GlobalContext);
      }
        key = 1999528970L;
				if (values.ContainsKey(key))
				{
					Action = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext);
      }
        key = 2175578022L;
				if (values.ContainsKey(key))
				{
					Action = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext);
      }
        key = 573394764L;
				if (values.ContainsKey(key))
				{
					Action = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext);
      }
        key = 2801311658L;
				if (values.ContainsKey(key))
				{
					Action = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlaggedValue(GlobalContext);
      }
        // Only the Reference inside the existing holder is replaced. IndexSelection itself stays
        // the same object.
        key = 3796103138L;
				if (values.ContainsKey(key))
				{
					IndexSelection.Reference = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortPairState(GlobalContext);
      }
        key = 2880254039L;
				if (values.ContainsKey(key))
				{
					ButtonInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
      }
        key = 2496894244L;
				if (values.ContainsKey(key))
				{
					ButtonInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
      }
        key = 2032199554L;
				if (values.ContainsKey(key))
				{
					ButtonInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
      }
        key = 684573748L;
				if (values.ContainsKey(key))
				{
					ButtonInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
      }
        key = 1992176533L;
				if (values.ContainsKey(key))
				{
					ButtonInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
      }
        key = 1647042231L;
				if (values.ContainsKey(key))
				{
					Checkbox = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CheckState(GlobalContext);
      }
        key = 84334746L;
				if (values.ContainsKey(key))
				{
					Label = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.LabelInfo2(GlobalContext);
      }
			}
			catch(System.Exception ex)
			{
				// A null table fails on the first lookup. Nothing is created, and the stack trace
				// is written to the console.
				System.Console.WriteLine(ex.StackTrace);
			}
    	}
    	
    	/// <summary>
    	/// Layout starts out as the shared Ct.zj style. Any style key gives this element its own
    	/// TextStyle first, so SetValuesGeneric does not change the shared one.
    	/// </summary>
    	public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    	{
			object key = null;
			try
			{
        // Every one of these style keys creates the same kind of TextStyle, once for each key
        // present, so the style created last is the one that stays.
        key = 2340015797L;
				if (values.ContainsKey(key))
				{
					// A new TextStyle starts from its own defaults, not from the shared style, so
					// style fields without a key keep those defaults rather than the shared
					// values.
					Layout = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
      }
        key = 2565699834L;
				if (values.ContainsKey(key))
				{
					Layout = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
      }
        key = 4134387352L;
				if (values.ContainsKey(key))
				{
					Layout = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
      }
        key = 1603690730L;
				if (values.ContainsKey(key))
				{
					Layout = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
      }
        key = 4253639993L;
				if (values.ContainsKey(key))
				{
					Layout = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
      }
        key = 2729990903L;
				if (values.ContainsKey(key))
				{
					Layout = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
      }
        key = 1213979116L;
				if (values.ContainsKey(key))
				{
					Layout = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
      }
        key = 3488306084L;
				if (values.ContainsKey(key))
				{
					Layout = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
      }
        key = 663104332L;
				if (values.ContainsKey(key))
				{
					Layout = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
      }
			}
			catch(System.Exception ex)
			{
				System.Console.WriteLine(ex.StackTrace);
			}
    	}

#pragma warning restore


        /// <summary>
        /// Stores the code that GetTooltip, GetUpdateCounter and Paint read. Setting 0 clears the
        /// error state.
        /// </summary>
        public void SetErrorState(long dwError)
        {
            ErrorCode = dwError;
        }

        /// <summary>
        /// Stores the text that Paint passes to DrawErrorFrame.
        /// </summary>
        public void SetErrorText(string stError)
        {
            ErrorText = stError;
        }

        /// <summary>
        /// Neither flag is read. Each call runs __init, so activating a configured element resets
        /// it to defaults and drops its optional parts. The result is false.
        /// </summary>
        public override bool Activate(bool initRetains, bool inCopyCode,
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool Activate = false;
            
            return Activate;
        }
    
        /// <summary>
        /// Only this method and LoadVisualisation change DisplayMode after __init. The result is
        /// false.
        /// </summary>
        public virtual bool SetDisplayMode(short mode,
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool SetDisplayMode = false;
            
            // Only the low 8 bits are kept. For example, 0x1FF becomes 255.
            DisplayMode= System.Convert.ToInt16((mode & 255));
            
            return SetDisplayMode;
        }
    
        /// <summary>
        /// Builds a 32-bit checksum of the element's visible state. Present parts are added in a
        /// fixed order: FillAnimation, StrokeAnimation, Checkbox, Action, ValueSource, Tooltip,
        /// ButtonInfo. FinishUpdateCounter then mixes in the element, followed by the texts, the
        /// pressed flag, the label and the error code. GetUpdateRects compares the result with the
        /// value stored for a scene slot, so any change here leads to an invalidation.
        /// </summary>
        public override  long GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            long cs = 0;
            long cs1 = 0;
            
            // Every part that is present adds its checksum. The total is kept masked to 32 bits,
            // so the counter behaves as an unsigned 32-bit value.
            if (!(FillAnimation== Global.Visuelembase.Constants2.NullObject))
            {
                // The first part is added to cs, which is still 0. When FillAnimation is absent,
                // cs1 stays 0 and the following parts start from there.
                cs1= Global.Visuelembase.VisuFctAddChecksum(cs,
                FillAnimation.GetChecksum(GlobalContext) & (long)(4294967295),GlobalContext) & (long)(4294967295);
            }
            if (!(StrokeAnimation== Global.Visuelembase.Constants2.NullObject))
            {
                cs1= Global.Visuelembase.VisuFctAddChecksum(cs1,
                StrokeAnimation.GetChecksum(GlobalContext),GlobalContext) & (long)(4294967295);
            }
            if (!(Checkbox== Global.Visuelembase.Constants2.NullObject))
            {
                cs1= Global.Visuelembase.VisuFctAddChecksum(cs1,
                Checkbox.cs(GlobalContext),GlobalContext) & (long)(4294967295);
            }
            if (!(Action== Global.Visuelembase.Constants2.NullObject))
            {
                cs1= Global.Visuelembase.VisuFctAddChecksum(cs1,
                Action.GetChecksum(GlobalContext),GlobalContext) & (long)(4294967295);
            }
            if (!(ValueSource== Global.Visuelembase.Constants2.NullObject))
            {
                cs1= Global.Visuelembase.VisuFctAddChecksum(cs1,
                ValueSource.GetChecksum(GlobalContext),GlobalContext) & (long)(4294967295);
            }
            if (!(Tooltip== Global.Visuelembase.Constants2.NullObject))
            {
                cs1= Global.Visuelembase.VisuFctAddChecksum(cs1,
                Tooltip.GetChecksum(GlobalContext),GlobalContext) & (long)(4294967295);
            }
            if (!(ButtonInfo== Global.Visuelembase.Constants2.NullObject))
            {
                cs1= Global.Visuelembase.VisuFctAddChecksum(cs1,
                ButtonInfo.GetChecksum(GlobalContext),GlobalContext) & (long)(4294967295);
            }
            // FinishUpdateCounter receives the running sum together with the element itself.
            cs1= Global.Visuelembase.FinishUpdateCounter(cs1,
            (this),
            GlobalContext) & (long)(4294967295);
            // cs is overwritten here, and its earlier value only seeded the first add. From this
            // point cs1 carries the running sum.
            cs= Global.Visuelembase.GetTextsChecksum(BindingInfo,TextData,GlobalContext) & (long)(4294967295);
            cs1= Global.Visuelembase.VisuFctAddChecksum(cs1,
            cs,GlobalContext) & (long)(4294967295);
            // IsPressed enters as 0 or 1, so pressing or releasing alone changes the counter.
            cs= Global.Visuelembase.VisuFctAddChecksum(cs1,
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_UDINT(IsPressed) & (long)(4294967295),
            GlobalContext) & (long)(4294967295);
            if (!(Label== Global.Visuelembase.Constants2.NullObject))
            {
                cs= Global.Visuelembase.VisuFctAddChecksum(cs,
                Label.Checksum(GlobalContext),GlobalContext) & (long)(4294967295);
            }
            // The error code is folded in last, so a change in error state alone changes the
            // counter and causes a redraw.
            cs= Global.Visuelembase.VisuFctAddChecksum(cs,
            ErrorCode,GlobalContext);
            
            return cs;
        }
    
        /// <summary>
        /// Hit-tests a point against the region that Bounds gives after GetRegionOffset, so the
        /// answer follows the last Update.
        /// </summary>
        public override bool ContainsPoint(PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint point,
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            // The point is deep-copied first, so the caller's point object is never changed by
            // this test.
            point= (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((
            (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(point)).__getDeepCopy(GlobalContext));
            bool ContainsPoint = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots tempClip= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            
            // Hit testing runs against Bounds after ChartMath.re has turned it into a clip shape.
            // Animations write into Bounds, so a transformed element is hit where it is drawn.
            tempClip= Data.GlobalData.ChartMath.GetRegionOffset(Bounds,GlobalContext);
            // IsPointInRegion receives the copied point and the clip region.
            ContainsPoint= Global.Visuelembase.IsPointInRegion((
            (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(point)),
            tempClip,
            GlobalContext);
            
            return ContainsPoint;
        }
    
        /// <summary>
        /// Decides whether Update may skip its dynamic block. The element is static only when no
        /// optional part and no IndexSelection.Reference is present and the Hk test on
        /// TextValues.Caption is false.
        /// </summary>
        public override bool SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            bool SetStaticState = false;
            
            // Any one of these optional parts being set, including IndexSelection.Reference, makes
            // the element non-static. A part counts as absent only when it equals the shared null
            // sentinel E.yd.
            if ((!(FillAnimation== Global.Visuelembase.Constants2.NullObject) | !(Action== Global.Visuelembase.Constants2.NullObject) | !(StrokeAnimation== Global.Visuelembase.Constants2.NullObject) | !(ButtonInfo== Global.Visuelembase.Constants2.NullObject) | !(Tooltip== Global.Visuelembase.Constants2.NullObject) | !(ValueSource== Global.Visuelembase.Constants2.NullObject) | !(Label== Global.Visuelembase.Constants2.NullObject) | !(Checkbox== Global.Visuelembase.Constants2.NullObject) | !(IndexSelection.Reference== Global.Visuelembase.Constants2.NullObject) | !(BindingInfo== Global.Visuelembase.Constants2.NullObject)))
            {
                IsStaticState=false;
            }
            else
            {
                IsStaticState=true;
            }
            // The caption buffer TextValues.np is checked after the reference test, so an element
            // with no dynamic parts still counts as non-static when the call on that caption is
            // true.
            if (IsStaticState & Global.Visuelembase.Hk(TextValues.Caption,
            GlobalContext))
            {
                IsStaticState=false;
            }
            
            // The result is kept in IsStaticState for Update and also returned.
            SetStaticState= IsStaticState;
            
            return SetStaticState;
        }
    
        /// <summary>
        /// Runs one update cycle. It always clears IsPressed and refreshes TextData. When
        /// NeedsRefresh is set, it also rebuilds the value text, CurrentValue and Bounds. It takes
        /// IsPressed from the checkbox or ConfirmState and passes the texts to jkf. Then, only for
        /// a non-static element whose Toggle.IsEnabled is false, it applies ButtonInfo, Label,
        /// Action and both animations. The result is false.
        /// </summary>
        public override bool Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            bool Update = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint lowerRight= new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint upperLeft= new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            // previousValue stays 0 on a cycle without refresh, so on such a cycle any nonzero
            // CurrentValue counts as changed in the Action branch.
            long previousValue = 0;
            long readFlags = 0;
            
            
            // IsPressed is cleared at the start of every update and then rebuilt from the checkbox
            // or the confirm state. No pressed look carries over when neither of them is present.
            IsPressed=(bool)(false);
            // Arrays are assigned by reference, so TextData shares its caption and hint arrays
            // with TextValues.
            TextData.Caption=(char[])TextValues.Caption;
            TextData.Hint=(char[])TextValues.Hint;
            if (NeedsRefresh)
            {
                CurrentText.__MOVE(TextFormat.Text);
                // The old value is kept before the refresh overwrites it. The comparison further
                // down then detects a change, and on a change RangeValues is rebuilt.
                previousValue= CurrentValue & (long)(4294967295);
                // Each refresh puts the configured high mask back into CurrentValue. When Action
                // is present, ReadValue overwrites it later in the same cycle.
                CurrentValue= Colors.ColorMaskHigh & (long)(4294967295);
                upperLeft.X= Geometry.X;
                upperLeft.Y= Geometry.Y;
                // The display type is read again on every refresh, and ResetRenderMode then
                // applies its override for that type.
                DisplayType= Global.Visuelembase.GetVisuMode(GlobalContext);
                ResetRenderMode(GlobalContext);
                // Which lower-right corner is used depends on whether Data.GlobalData.ProtocolVersion is below
                // Fd.ala. Below it the corner is inclusive: X=10, Extra1=20 gives 29. Otherwise it
                // is X+Extra1, which gives 30.
                if (Data.GlobalData.ProtocolVersion < Global.Cmpvisuhandler.EventKind.ExactSizeVersion)
                {
                    lowerRight.X= (short)((Geometry.X + Geometry.Extra1) - (1));
                    lowerRight.Y= (short)((Geometry.Y + Geometry.Extra2) - (1));
                }
                else
                {
                    lowerRight.X= (short)(Geometry.X + Geometry.Extra1);
                    lowerRight.Y= (short)(Geometry.Y + Geometry.Extra2);
                }
                // SetRectangleCorners writes the two corners into Bounds and replaces any earlier
                // animation result.
                Global.Visuelembase.SetRectangleCorners(upperLeft, lowerRight, Bounds,
                GlobalContext);
                // Geometry is refreshed only once per NeedsRefresh. The animation branches below
                // set the flag again so the next update rebuilds Bounds from the base geometry.
                NeedsRefresh=false;
            }
            if (!(Checkbox== Global.Visuelembase.Constants2.NullObject))
            {
                // The checkbox is seeded with the cleared press state, alb runs, and the press
                // state is read back. When a checkbox is present, it alone decides IsPressed.
                Checkbox.da= IsPressed;
                Checkbox.alb(GlobalContext);
                IsPressed= (bool)(Checkbox.da);
                IsPressed= (bool)(Checkbox.da);
            }
            else
            {
                if (!(ConfirmState== Global.Visuelembase.Constants2.NullObject))
                {
                    // The Armed flag set through SetOk shows as pressed when there is no checkbox.
                    IsPressed= (bool)(ConfirmState.Armed);
                }
            }
            // jkf receives TextData, BindingInfo, both text buffers and Visualisation on every
            // cycle, static or not.
            Global.Visuelembase.jkf(TextData,
            BindingInfo,CaptionText,TooltipText,
            Visualisation,GlobalContext);
            if (!IsStaticState)
            {
                if (!(ButtonInfo== Global.Visuelembase.Constants2.NullObject))
                {
                    // jkn receives this element together with its input handler, index, client
                    // data, ButtonInfo and Toggle.
                    Global.Visuelems.jkn(this,
                    InputElement,
                    ElementIndex,
                    Data,
                    ButtonInfo,
                    Toggle,
                    GlobalContext);
                }
                if (!Toggle.IsEnabled)
                {
                    if (!(Label== Global.Visuelembase.Constants2.NullObject))
                    {
                        // CurrentText is handed to Label.Backup, Snapshot runs, and the text comes
                        // back from Backup, so whatever Snapshot leaves in Backup becomes the
                        // value text.
                        Label.Backup.__MOVE((CurrentText));
                        Label.Snapshot(GlobalContext);
                        CurrentText.__MOVE(Label.Backup);
                        NeedsRefresh=true;
                    }
                    if (!(Action== Global.Visuelembase.Constants2.NullObject))
                    {
                        // readFlags is a local that is never changed from 0, so Action.ReadValue
                        // runs on every update that reaches this point.
                        if (readFlags==0)
                        {
                            // The wrappers carry CurrentValue and IsLatched into ReadValue, and
                            // their results are written back to the fields.
                            PELTELOR.ElreVia.ConvertedIECCode.LongWrapper valueOut = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(CurrentValue);
                            PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper latchedOut = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(IsLatched);
                            Action.ReadValue(Colors.ColorMaskLow,valueOut,latchedOut,GlobalContext);
                            CurrentValue = valueOut.value;
                            IsLatched = latchedOut.value;
                        }
                        // RangeValues is rebuilt when the value changed, or after a cycle in which
                        // Toggle.IsEnabled was set. NeedsReset carries that over from the else
                        // branch below.
                        if (!(previousValue==CurrentValue) | NeedsReset)
                        {
                            UpdateRangeValues(GlobalContext);
                            NeedsReset=false;
                        }
                        // IsToggled follows Action.IsActive on every cycle that reaches this
                        // branch.
                        if (Action.IsActive)
                        {
                            IsToggled=true;
                        }
                        else
                        {
                            IsToggled=false;
                        }
                        // Example: with ColorMaskHigh 100, a ReadValue result of 100 leaves
                        // ValueChanged false and a result of 101 sets it true.
                        if (!(CurrentValue==Colors.ColorMaskHigh))
                        {
                            ValueChanged=true;
                        }
                        else
                        {
                            ValueChanged=false;
                        }
                        // Setting this makes the next Update reload CurrentValue from
                        // ColorMaskHigh before ReadValue runs again.
                        NeedsRefresh=true;
                    }
                    if (!(FillAnimation== Global.Visuelembase.Constants2.NullObject))
                    {
                        // Geometry.Extra3 is added to the fill transform's aht only while
                        // TransformPoints runs and is then taken off again. This keeps the stored
                        // animation value unchanged between cycles. Doing the add without the
                        // matching subtract would make the offset grow every update.
                        FillAnimation.Effect.InteriorRotation= (short)(FillAnimation.Effect.InteriorRotation + Geometry.Extra3);
                        // TransformPoints works on four points of Bounds.Items around AnchorPoint.
                        FillAnimation.TransformPoints(
                        4,Bounds.Items,AnchorPoint,GlobalContext);
                        FillAnimation.Effect.InteriorRotation= (short)(FillAnimation.Effect.InteriorRotation - Geometry.Extra3);
                        NeedsRefresh=true;
                    }
                    if (!(StrokeAnimation== Global.Visuelembase.Constants2.NullObject))
                    {
                        // Bounds is handed over by reference, so Refresh works directly on this
                        // element's region.
                        StrokeAnimation.Geometry= Bounds;
                        StrokeAnimation.Refresh(GlobalContext);
                        // StrokeAnimation works on a shared reference to Bounds, and the result is
                        // then deep-copied back. After this line Bounds no longer aliases
                        // StrokeAnimation.Geometry.
                        Bounds= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)((
                        StrokeAnimation.Geometry).__getDeepCopy(GlobalContext));
                        NeedsRefresh=true;
                    }
                }
                else
                {
                    // While Toggle.IsEnabled is set, no dynamic parts are applied. The flag makes
                    // sure that the range colours are recalculated once the state clears.
                    NeedsReset=true;
                }
            }
            
            return Update;
        }
    
        public override char[] GetTooltip(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            char[] GetTooltip = null;
            
            // FormatTooltip builds the tooltip from the Tooltip part and TextData.Hint.
            GetTooltip= Global.Visuelembase.FormatTooltip(Tooltip,TextData.Hint,GlobalContext);
            // A nonzero error code replaces the normal tooltip with the error text.
            if (!(ErrorCode==0))
            {
                // While an error code is set, the tooltip comes only from the error code, and the
                // Tooltip part and hint are ignored.
                GetTooltip= Global.Visuelembase.Visu_FctGetErrorTextConverted(ErrorCode,GlobalContext);
            }
            
            return GetTooltip;
        }
    
        /// <summary>
        /// Reports the dirty area for one scene slot. After IsUpdateRequired accepts the index, it
        /// compares GetUpdateCounter with the checksum stored in that slot. On a change it rotates
        /// Bounds when needed and invalidates the new rectangle. If the rectangle differs from the
        /// stored one, it also invalidates the old one, and then stores both checksum and
        /// rectangle.
        /// </summary>
        public override bool GetUpdateRects(short index,
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            bool GetUpdateRects = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 renderScene= null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle updateRect= new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clipRect= new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            bool hasClip = false;
            long checksum = 0;
            short expand = 0;
            
            
            // If ald rejects the index, no rectangles are reported and renderScene.agu stays as it
            // was.
            if (!(Global.Visuelembase.IsUpdateRequired(index,
            Global.Visuelembase.Commands.Counter,GlobalContext)))
            {
                GetUpdateRects=false;
                return GetUpdateRects;
            }
            // The counter is computed on every call that passes IsUpdateRequired, before the slot
            // is read.
            checksum= GetUpdateCounter(GlobalContext) & (long)(4294967295);
            // The slot keeps the last checksum in Flags and the last invalidated rectangle in
            // Bounds.
            renderScene= Data.Info.Items[(int)(index)];
            // Invalidation only happens when the state checksum differs from the one stored for
            // this scene slot. An unchanged element costs one checksum call.
            if (!(checksum==renderScene.Flags))
            {
                // RotateRegion applies the static rotation Extra3 to Bounds. It runs when Ct.zl is false, or
                // when there is no fill animation and Extra3 is not 0. When a fill animation is
                // present, the rotation is applied in Update instead.
                if (!Global.Visuelembase.Commands.IsRunning | (FillAnimation== Global.Visuelembase.Constants2.NullObject & !(Geometry.Extra3 == 0)))
                {
                    Global.Visuelembase.RotateRegion(Bounds,
                    Geometry.Extra3,AnchorPoint,GlobalContext);
                }
                // When DrawElementHandle supplies a clip rectangle, the update rectangle is later
                // cut to it.
                if (Data.GlobalData.ChartMath.DrawElementHandle(clipRect,GlobalContext))
                {
                    hasClip=true;
                }
                // The new rectangle comes from the offset region of Bounds, not from Geometry, so
                // animation results are covered.
                updateRect= Global.Visuelembase.RegionToRect(
                (Data.GlobalData.ChartMath.GetRegionOffset(Bounds,GlobalContext)),GlobalContext);
                // The bottom-right corner is widened by one pixel so the invalidated area also
                // covers the inclusive edge pixels.
                updateRect.BottomRight.X= (short)((updateRect.BottomRight.X + (1)));
                updateRect.BottomRight.Y= (short)((updateRect.BottomRight.Y + (1)));
                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper expandOut = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(expand);
                // InflateByOutlineWidth grows updateRect and reports the amount in expand, which
                // is later also applied to the old rectangle.
                Global.Visuelembase.InflateByOutlineWidth(updateRect,
                (Data.InputData.Animation),0,
                (this),
                expandOut,GlobalContext);
                expand = expandOut.value;
                if (hasClip)
                {
                    // The clip cut comes after the inflation, so the outline growth does not reach
                    // beyond the clip.
                    updateRect= Global.Visuelembase.IntersectRects(updateRect,
                    (clipRect),GlobalContext);
                }
                Data.GlobalData.Canvas.Invalidate((updateRect),GlobalContext);
                // With this checksum stored, a later call on unchanged state skips all
                // invalidation.
                renderScene.Flags= checksum & (long)(4294967295);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle lastRect = renderScene.Bounds;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle newRect = (updateRect);
                // The stored rectangle is compared with the new one before the new one replaces
                // it.
                bool isSame = Global.Visuelembase.RectsEqual(lastRect,newRect,GlobalContext);
                // When the element moved or resized, the previous rectangle, grown by expand, is
                // invalidated too, so no stale pixels stay where it used to be.
                if (!isSame)
                {
                    Global.Visuelembase.InflateRect(renderScene.Bounds,expand,GlobalContext);
                    Data.GlobalData.Canvas.Invalidate(renderScene.Bounds,GlobalContext);
                }
                // A copy is stored so that later changes to updateRect cannot change the
                // remembered rectangle.
                renderScene.Bounds=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)((
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(updateRect)).__getDeepCopy(GlobalContext));
            }
            
            return GetUpdateRects;
        }
    
        /// <summary>
        /// Arms or disarms ConfirmState. When there is no checkbox, Update turns this into the
        /// pressed look.
        /// </summary>
        public virtual void SetOk(bool ok,
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            ConfirmState.Armed= (bool)(ok);
        }
    
        /// <summary>
        /// Stores value masked to 32 bits, so -1 becomes 4294967295. It takes effect through
        /// UpdateRangeValues for display type 8. The result is false.
        /// </summary>
        public virtual bool SetSourceValueA(long value,
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool SetSourceValueA = false;
            
            SourceValueA=value & (long)(4294967295);
            
            return SetSourceValueA;
        }
    
        /// <summary>
        /// Paints the element as a rectangle with its text. colorScheme and look are deep-copied,
        /// so the caller's objects stay untouched. A fresh style is resolved from Layout and
        /// ValueSource, and PaintRectangleElement receives it together with TextData, Tooltip,
        /// Data, Bounds and Toggle. Its result is returned.
        /// </summary>
        public virtual bool ProcessText(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state,
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colorScheme,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look,
        short arg1,
        short arg2,
        long flags,
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            colorScheme= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)((
            colorScheme).__getDeepCopy(GlobalContext));
            look= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)((
            look).__getDeepCopy(GlobalContext));
            bool ProcessText = false;
            
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle baseStyle= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle style= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
            
            
            // style starts as a copy of a new default style, so ResolveTextStyle builds from
            // defaults on every call.
            style= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)((
            baseStyle).__getDeepCopy(GlobalContext));
            Global.Visuelembase.ResolveTextStyle(Layout,ValueSource,
            style,
            GlobalContext);
            
            
            // bounds and elementFlags are plain references to Bounds and Toggle, not copies.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bounds= Bounds;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 elementFlags = Toggle;
            bool result = Global.Visuelembase.PaintRectangleElement((
            state),
            ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(colorScheme)),
            ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(look)),
            arg1,
            arg2,
            flags,
            0,
            0,
            TextData,
            style,
            Tooltip,
            Data,
            bounds,elementFlags,GlobalContext);
            ProcessText= result;
            return ProcessText;
        }
    
        /// <summary>
        /// Forces RenderMode to 1 for display types 1, 3, 5, 6, 7, 8, 9 and 10. Example: RenderMode
        /// 3 stays 3 with type 2 and becomes 1 with type 9. The result is false.
        /// </summary>
        public virtual bool ResetRenderMode(
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool ResetRenderMode = false;
            
            if (DisplayType==1 | DisplayType==3 | DisplayType==5 | DisplayType==7 | DisplayType==6 | DisplayType==8 | DisplayType==9 | DisplayType==10)
            {
                RenderMode=(short)(1);
            }
            
            return ResetRenderMode;
        }
    
        public override  void Deactivate(
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {}
    
        /// <summary>
        /// Stores the client data. The cast throws when it is not a ClientData2. Input handling,
        /// hit testing and drawing then use this Data.
        /// </summary>
        public override bool SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData,
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            bool SetClientData = false;
            
            Data = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(clientData);
            
            return SetClientData;
        }
    
        /// <summary>
        /// Passes its arguments and this element to LeafFocusSearchStep and returns the result
        /// masked to 32 bits.
        /// </summary>
        public virtual long ComputeHitMask(
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData,
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState oldState,
        long flags,
        long extraFlags,
        short[] indices,
        PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element,
        short arg1,
        short arg2,
        short arg3,
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            long ComputeHitMask = 0;
            
            
            ComputeHitMask= Global.Visuelembase.LeafFocusSearchStep(
            (clientData),
            state,
            oldState,
            flags,
            (indices),
            element,
            arg1,
            arg2,
            arg3,
            (this),
            GlobalContext) & (long)(4294967295);
            
            return ComputeHitMask;
        }
    
        /// <summary>
        /// Sets the enabled look passed to the drawers. It does not change Toggle.IsEnabled. The
        /// result is false.
        /// </summary>
        public virtual bool SetEnabled(bool enabled,
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool SetEnabled = false;
            
            IsEnabled=enabled;
            
            return SetEnabled;
        }
    
        public override PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData GetClientData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            
            PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData GetClientData = default(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData);
            
            // Returns the same object that SetClientData stored.
            GetClientData= Data;
            return GetClientData;
        }
    
        /// <summary>
        /// Wraps the result of GetCompleteSurroundingRect in a new ControlState whose Right and
        /// Bottom are set to 1.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ControlState CreateBoundingRect(
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ControlState CreateBoundingRect= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ControlState(GlobalContext);
            
            CreateBoundingRect.Handler= (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(GetCompleteSurroundingRect(GlobalContext));
            CreateBoundingRect.Right =1;
            CreateBoundingRect.Bottom =1;
            
            return CreateBoundingRect;
        }
    
        /// <summary>
        /// Paints when the pass allows it. While Toggle.IsEnabled is false, it may refresh
        /// RangeValues and draws through DrawElement only if ShouldRedraw finds the region visible.
        /// The error frame is decided separately, so it can appear even when the body is not drawn.
        /// The result is false.
        /// </summary>
        public override bool Paint(long flags,
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            bool Paint = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 renderScene= null;
            
            // Flag bit 4 skips painting completely.
            if ((flags & (long)(4))!=0)
            {
                return Paint;
            }
            // PaintsInThisPass decides from flags whether this pass draws the element.
            if (Global.Visuelembase.PaintsInThisPass(flags,
            false,GlobalContext))
            {
                if (!Toggle.IsEnabled)
                {
                    // When Ct.zl is false, the range colours are recalculated on every paint.
                    // Otherwise they are updated only when the value changes.
                    if (!Global.Visuelembase.Commands.IsRunning)
                    {
                        UpdateRangeValues(GlobalContext);
                    }
                    // The overload with flags tests a copy of Bounds, widened by 1, against the
                    // visible area.
                    if (ShouldRedraw(flags,GlobalContext))
                    {
                        DrawElement(false,GlobalContext);
                    }
                }
            }
            // The error overlay is drawn only when there is an error code, bit 0x80000000 of that
            // code is clear, and paint flag bit 2 is set.
            if (ErrorCode!=0 & (ErrorCode & (long)(2147483648))==0 & (flags & (long)(2))==(long)(2))
            {
                // DrawErrorFrame receives Data, Bounds and ErrorText.
                Global.Visuelembase.DrawErrorFrame(
                (Data),Bounds,
                ErrorText,GlobalContext);
            }
            
            return Paint;
        }
    
        /// <summary>
        /// Rebuilds Bounds from Geometry, adding ExtraWidth and ExtraHeight in the newer protocol.
        /// Update's refresh builds Bounds without the extra size, so the next refresh replaces this
        /// result.
        /// </summary>
        public virtual void RecalculateBounds(
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint upperLeft= new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint lowerRight= new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            
            upperLeft.X= Geometry.X;
            upperLeft.Y= Geometry.Y;
            // Example with X=10, Extra1=20 and ExtraWidth=5: the older protocol gives a corner X
            // of 29, the newer one 35.
            if (Data.GlobalData.ProtocolVersion < Global.Cmpvisuhandler.EventKind.ExactSizeVersion)
            {
                lowerRight.X= (short)((Geometry.X + Geometry.Extra1) - (1));
                lowerRight.Y= (short)((Geometry.Y + Geometry.Extra2) - (1));
            }
            else
            {
                // In the non-inclusive mode the extra size from SetPosition2 is added to the
                // corner. In the inclusive mode it is ignored.
                lowerRight.X= (short)((Geometry.X + Geometry.Extra1) +
                (ExtraWidth));
                lowerRight.Y= (short)((Geometry.Y + Geometry.Extra2) +
                (ExtraHeight));
            }
            Global.Visuelembase.SetRectangleCorners(upperLeft, lowerRight, Bounds,
            GlobalContext);
        }
    
        /// <summary>
        /// Stores the visualisation and reloads CurrentValue and DisplayType. It then fetches the
        /// type-dependent colours from the style, recomputes RangeValues, applies ResetRenderMode
        /// and reloads the five label insets. The result is false.
        /// </summary>
        public virtual bool LoadVisualisation(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation,
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            bool LoadVisualisation = false;
            
            Visualisation= visualisation;
            CurrentValue= Colors.ColorMaskHigh & (long)(4294967295);
            // DisplayType is read here before any type-specific colour, so a change of
            // visualisation mode takes effect in this same call.
            DisplayType= Global.Visuelembase.GetVisuMode(GlobalContext);
            // Display types 8, 9 and 10 take their colours from the style lookup, and the numbers
            // given are the fallback values. Each result is masked to 32 bits.
            if (DisplayType==8)
            {
                // For type 8, both SourceValueB and PrimaryColor come from the style. SourceValueA
                // is not touched here.
                SourceValueB= Global.Visuelembase.Commands.Style.GetColor(
                    (string) ((Global.Visuelembase.StyleKeys.ElementButtonPressedColor.GetString())),
                    (long) (4288059030),(PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext)  & (long)(4294967295);
                PrimaryColor= Global.Visuelembase.Commands.Style.GetColor(
                    (string) ((Global.Visuelembase.StyleKeys.ElementButtonPressedFontColor.GetString())),
                    (long) (4278252543),(PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext)  & (long)(4294967295);
            }
            if (DisplayType==9)
            {
                PrimaryColor= Global.Visuelembase.Commands.Style.GetColor(
                    (string) ((Global.Visuelembase.StyleKeys.ElementButtonPressedFontColor.GetString())),
                    (long) (4288075264),(PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext)  & (long)(4294967295);
            }
            // DisplayMode is reset to 0 for every display type other than 10, and type 10 sets it
            // to 1.
            DisplayMode=(short)(0);
            if (DisplayType==10)
            {
                PrimaryColor= Global.Visuelembase.Commands.Style.GetColor(
                    (string) ((Global.Visuelembase.StyleKeys.ElementButtonPressedFontColor.GetString())),
                    (long) (4284703587),(PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext)  & (long)(4294967295);
                DisplayMode=(short)(1);
                SecondaryColor= Global.Visuelembase.Commands.Style.GetColor(
                    (string) ((Global.Visuelembase.StyleKeys.ElementButtonBackgroundFillColor.GetString())),
                    (long) (4294967295),(PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext)  & (long)(4294967295);
            }
            // RangeValues is computed here, after the colours for the display type have been
            // fetched, because UpdateRangeValues reads SourceValueA and SourceValueB.
            UpdateRangeValues(GlobalContext);
            ResetRenderMode(GlobalContext);
            // Each label inset is read from the style as a DINT, using the current value as the
            // default, and then narrowed back to a 16-bit INT.
            LabelOffsetX= PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(Global.Visuelembase.Commands.Style.GetDINT((string) ((Global.Visuelembase.StyleKeys.ButtonImageFrame.GetString())), 
                PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DINT((short)(LabelOffsetX)),(PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext));
            LabelOffsetY= PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(Global.Visuelembase.Commands.Style.GetDINT((string) ((Global.Visuelembase.StyleKeys.ButtonAbsolutTextOffsetLeft.GetString())), 
                PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DINT((short)(LabelOffsetY)),(PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext));
            LabelWidth= PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(Global.Visuelembase.Commands.Style.GetDINT((string) ((Global.Visuelembase.StyleKeys.ButtonAbsolutTextOffsetRight.GetString())), 
                PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DINT((short)(LabelWidth)),(PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext));
            LabelHeight= PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(Global.Visuelembase.Commands.Style.GetDINT((string) ((Global.Visuelembase.StyleKeys.ButtonAbsolutTextOffsetTop.GetString())), 
                PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DINT((short)(LabelHeight)),(PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext));
            LabelSpacing= PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(Global.Visuelembase.Commands.Style.GetDINT((string) ((Global.Visuelembase.StyleKeys.ButtonAbsolutTextOffsetBottom.GetString())), 
                PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DINT((short)(LabelSpacing)),(PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext));
            
            return LoadVisualisation;
        }
    
        
    
        /// <summary>
        /// Builds the rectangle around the element from Geometry rather than from Bounds, trims it
        /// by display type, and lets GetPlacementRect account for Extra3, the anchor and both
        /// animation parts, which may be null.
        /// </summary>
        public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            
            PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            
            
            // ShapeToRectangle turns the base geometry into a region before the trim.
            Global.Visuelembase.ShapeToRectangle(Geometry,rect,GlobalContext);
            // Type 10 trims only the bottom edge by 1, while the other types also trim the right
            // edge.
            if (DisplayType==10)
            {
                Global.Visuelembase.DeflateRegion(rect,
                0,0,0,-1,GlobalContext);
            }
            else
            {
                Global.Visuelembase.DeflateRegion(rect,
                0,0,-1,-1,GlobalContext);
            }
            GetCompleteSurroundingRect=Global.Visuelembase.GetPlacementRect(rect,
            Geometry.Extra3,
            AnchorPoint,FillAnimation,StrokeAnimation,GlobalContext);
            
            return GetCompleteSurroundingRect;
        }
    
        /// <summary>
        /// Returns TextData.Caption, which holds the TextValues.Caption array from the last Update.
        /// </summary>
        public override char[] GetText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            
            char[] GetText = null;
            
            GetText= TextData.Caption;
            return GetText;
        }
    
        /// <summary>
        /// Resolves the text style from Layout, ValueSource and IsLatched, moves its font into
        /// font, and returns the combined style and size bits in style. flags is left as the caller
        /// passed it. The result is false.
        /// </summary>
        public override bool GetTextProperties(PELTELOR.ElreVia.VisuGenerated.IVisuStructFont font,
        PELTELOR.ElreVia.ConvertedIECCode.LongWrapper style,
        PELTELOR.ElreVia.ConvertedIECCode.LongWrapper flags,
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            bool GetTextProperties = false;
            
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle env_in= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle env= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
            
            env= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)((
            env_in).__getDeepCopy(GlobalContext));
            // jkt writes into env, which starts as a copy of a new default style.
            Global.Visuelembase.jkt(Layout,ValueSource,IsLatched,env,GlobalContext);
            (
            (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)(font)).__MOVE((env.Font),GlobalContext);
            // Style and size bits are combined into one mask for the caller, and the result is
            // masked to 32 bits.
            style.value= (env.Style | env.Size) & (long)(4294967295);
            
            return GetTextProperties;
        }
    
        /// <summary>
        /// Draws the button body and then its texts. The body path depends on RenderMode,
        /// UseDynamicValues and DisplayType. The value text from CurrentText is drawn into Bounds
        /// inset by the frame, and the caption from TextData follows with its own margins, style
        /// and pressed colour. secondRendering is passed only to DrawColoredElementCore. The result
        /// is false.
        /// </summary>
        public virtual bool DrawElement(bool secondRendering,
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            bool DrawElement = false;
            long textFlags = 0;
            
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer layer= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots textRect= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            // frame stays 0 in the standard branch, so the text insets there are 0, 0, 1 and 1.
            short frame = 0;
            short pressOffset = 0;
            char[] text;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget renderInfo = null;
            // horizontal is computed only in the standard branch, so the frame branch passes
            // false.
            bool horizontal = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint gradientCenter= new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            long startColor = 0;
            long endColor = 0;
            long gradientColor = 0;
            short gradientType = 0;
            short marginTop = 0;
            short marginBottom = 0;
            short marginLeft = 0;
            short marginRight = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings font = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues vtarPara= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues(GlobalContext);
            bool flat = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle textStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
            int imageIndex = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.SINT_TO_WORD((sbyte)(-1));
        bool useTextId = false;
            
            
            // PaintBuffer is the render target handed to DrawButtonFace and to the text drawers.
            renderInfo= Data.PaintBuffer;
            // RenderMode 0 or 1 uses the standard button renderer. Higher values go to the
            // frame-based branch below, where RenderMode is also the text inset.
            if (!(RenderMode>1))
            {
            // An element that is wider than it is tall is drawn horizontally. Types 9 and 10 are
            // always drawn horizontally.
            if (Geometry.Extra2 < Geometry.Extra1)
            {
                horizontal=true;
            }
            else
            {
                horizontal=false;
            }
            if (DisplayType==9 | DisplayType==10)
            {
                horizontal=(bool)(true);
            }
            // With dynamic values, the gradient centre comes from DynamicValues for every display
            // type.
            if (UseDynamicValues)
            {
                gradientCenter.X= DynamicValues.CenterX;
                gradientCenter.Y= DynamicValues.CenterY;
                // While the button is toggled, or its value differs from ColorMaskHigh, the
                // gradient is built from the current value. The end colour is derived from it
                // through Fq with the value 220, and the configured colours are not used.
                if (IsToggled | ValueChanged)
                {
                    startColor= CurrentValue & (long)(4294967295);
                    endColor= Global.Visuelembase.AdjustBrightness(startColor,220,GlobalContext) & (long)(4294967295);
                    gradientColor = endColor & (long)(4294967295);
                }
                else
                {
                    startColor= DynamicValues.Color1 & (long)(4294967295);
                    endColor= DynamicValues.Color2 & (long)(4294967295);
                    gradientColor = DynamicValues.BrightColor & (long)(4294967295);
                }
                // Type 10 with dynamic values uses the standard drawer with its own value set and
                // display mode 1, instead of RangeValues and DisplayMode.
                if (DisplayType==10)
                {
                    vtarPara.StartTicks = startColor & (long)(4294967295);
                    // When UseTwoColors is 0 the end colour is the current tick colour, otherwise BrightColor is
                    // used.
                    if (DynamicValues.UseTwoColors==0)
                    {
                        vtarPara.CurrentTicks = endColor & (long)(4294967295);
                    }
                    else
                    {
                        vtarPara.CurrentTicks = DynamicValues.BrightColor & (long)(4294967295);
                    }
                    // Only DurationTicks is still taken from RangeValues.
                    vtarPara.DurationTicks = RangeValues.DurationTicks & (long)(4294967295);
                    Global.Visuelembase.Commands.Drawer.DrawColoredElementCore(Bounds,
                    IsPressed,horizontal,
                    IsEnabled,
                    true,
                    Data,
                    vtarPara,
                    false,
                    1,
                    SecondaryColor,
                    false,
                    -1,
                    0,
                    secondRendering,GlobalContext);
                }
                else
                {
                    // Every other type with dynamic values draws the gradient through
                    // DrawStatusSymbol with all DynamicValues settings.
                    Global.Visuelembase.Commands.Drawer.DrawStatusSymbol(Bounds,IsPressed,horizontal,IsEnabled,RenderMode,startColor,endColor,DynamicValues.ahw,gradientCenter,DynamicValues.GradientType,DynamicValues.UseTwoColors,DynamicValues.Brightness,
                    gradientColor ,
                    true,Data,Data.PaintBuffer,GlobalContext);
                }
            }
            else
            {
                // Without dynamic values, the standard drawer uses RangeValues and DisplayMode.
                Global.Visuelembase.Commands.Drawer.DrawColoredElementCore(Bounds,
                IsPressed,horizontal,
                IsEnabled,
                true,
                Data,
                RangeValues,
                false,
                DisplayMode,
                SecondaryColor,
                false,
                -1,
                0,
                secondRendering,GlobalContext);
                
            }
            }
            else
            {
            // RenderMode becomes the frame width for both text rectangles below.
            frame=(short)(RenderMode);
            // This dynamic case chooses its colours exactly as the standard branch does, but
            // always draws through DrawStatusSymbol, whatever the display type.
            if (UseDynamicValues)
            {
                gradientCenter.X= DynamicValues.CenterX;
                gradientCenter.Y= DynamicValues.CenterY;
                if (IsToggled | ValueChanged)
                {
                    startColor= CurrentValue & (long)(4294967295);
                    endColor= Global.Visuelembase.AdjustBrightness(startColor,220,GlobalContext) & (long)(4294967295);
                    gradientColor = endColor & (long)(4294967295);
                }
                else
                {
                    startColor= DynamicValues.Color1 & (long)(4294967295);
                    endColor= DynamicValues.Color2 & (long)(4294967295);
                    gradientColor = DynamicValues.BrightColor & (long)(4294967295);
                }
                Global.Visuelembase.Commands.Drawer.DrawStatusSymbol(Bounds,IsPressed,horizontal,IsEnabled,RenderMode,startColor,endColor,DynamicValues.ahw,gradientCenter,DynamicValues.GradientType,DynamicValues.UseTwoColors,DynamicValues.Brightness,
                gradientColor ,
                true,Data,Data.PaintBuffer,GlobalContext);
            }
            else
            {
                // Without dynamic values, type 0 and every type other than 2 and 4 draw the button
                // face from CurrentValue.
                if (DisplayType==0)
                {
                    Global.Visuelembase.DrawButtonFace(
                    (Data),renderInfo,CurrentValue,
                    RenderMode,
                    IsPressed,
                    flat,
                    Bounds,GlobalContext);
                }
                else
                    {
                        if (DisplayType==2)
                        {
                            gradientType=(short)(0);
                            endColor= CurrentValue & (long)(4294967295);
                            // Type 2 runs the gradient from the value derived by Fq to the current
                            // colour at 90. Type 4 uses gradient type 2 and swaps the start and
                            // end colours.
                            startColor= Global.Visuelembase.AdjustBrightness(endColor,220,GlobalContext) & (long)(4294967295);
                            // Both gradient cases pass the fixed value 90 and a gradientCenter
                            // that this branch never sets.
                            Global.Visuelembase.Commands.Drawer.DrawStatusSymbol(Bounds,
                            IsPressed,
                            horizontal,
                            IsEnabled,
                            RenderMode,
                            startColor,endColor,
                            90,
                            gradientCenter,gradientType,0,0,endColor ,
                            true,Data,Data.PaintBuffer,GlobalContext);
                        }
                        else
                            {
                                if (DisplayType==4)
                                {
                                    gradientType=(short)(2);
                                    endColor= CurrentValue & (long)(4294967295);
                                    startColor= Global.Visuelembase.AdjustBrightness(endColor,220,GlobalContext) & (long)(4294967295);
                                    Global.Visuelembase.Commands.Drawer.DrawStatusSymbol(Bounds,
                                    IsPressed,
                                    horizontal,
                                    IsEnabled,
                                    RenderMode,
                                    endColor,startColor,
                                    90,
                                    gradientCenter,gradientType,0,0,startColor ,
                                    true,Data,Data.PaintBuffer,GlobalContext);
                                }
                                else
                                    {

                                        Global.Visuelembase.DrawButtonFace(
                                        (Data),renderInfo,CurrentValue,
                                        RenderMode,
                                        IsPressed,
                                        flat,
                                        Bounds,GlobalContext);
                                    }
                            }
                }
            }
            }
            // useTextId chooses between the two value-text drawers, and also decides whether an
            // empty value text is skipped.
            useTextId= Global.Visuelembase.Commands.IsRunning | Global.Visuelembase.Commands.IsDirty;
            // The value text is skipped only when IsTextEmpty is true for CurrentText and text IDs are in
            // use. In every other case the value text is drawn.
            if (!(Global.Stringutils.IsTextEmpty(CurrentText.value,GlobalContext) & useTextId))
            {
                textFlags=(long)(0);
                // TextFormat.Flags 0 and 1 map to their own alignment bits. Any other value falls
                // back to E.xz.
                if (TextFormat.Flags==0)
                {
                    textFlags= (long)((textFlags | Global.Visuelembase.Constants2.Mask4096)) & (long)(4294967295);
                }
                else
                {
                    if (TextFormat.Flags==1)
                    {
                        textFlags= (long)((textFlags | Global.Visuelembase.Constants2.Mask8192)) & (long)(4294967295);
                    }
                    else
                    {
                        textFlags= (long)((textFlags | Global.Visuelembase.Constants2.NoneLong)) & (long)(4294967295);
                    }
                }
                // Example: Flags 1, IsActive true, Row 2 and Column 8 give Mask8192, TwoLong,
                // FourLong, bbb and bbe combined.
                textFlags= (long)((textFlags | Global.Visuelembase.Constants2.TwoLong)) & (long)(4294967295);
                if (TextFormat.IsActive)
                {
                    textFlags= (long)((textFlags | Global.Visuelembase.Constants2.FourLong)) & (long)(4294967295);
                }
                // Row and Column values that match no case (Row other than 0, 1 or 2, Column other
                // than 0, 4 or 8) add no vertical or horizontal alignment bit.
                if (TextFormat.Row==0)
                {
                    textFlags= (long)((textFlags | Global.Visuelembase.Constants2.baz)) & (long)(4294967295);
                }
                else
                {
                    if (TextFormat.Row==1)
                    {
                        textFlags= (long)((textFlags | Global.Visuelembase.Constants2.bba)) & (long)(4294967295);
                    }
                    else
                    {
                        if (TextFormat.Row==2)
                        {
                            textFlags= (long)((textFlags | Global.Visuelembase.Constants2.bbb)) & (long)(4294967295);
                        }
                    }
                }
                if (TextFormat.Column==0)
                {
                    textFlags= (long)((textFlags | Global.Visuelembase.Constants2.bbc)) & (long)(4294967295);
                }
                else
                {
                    if (TextFormat.Column==4)
                    {
                        textFlags= (long)((textFlags | Global.Visuelembase.Constants2.bbd)) & (long)(4294967295);
                    }
                    else
                    {
                        if (TextFormat.Column==8)
                        {
                            textFlags= (long)((textFlags | Global.Visuelembase.Constants2.bbe)) & (long)(4294967295);
                        }
                    }
                }
                // textRect is a deep copy, so the insets below never change Bounds.
                textRect= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)((
                Bounds).__getDeepCopy(GlobalContext));
                // The text rectangle is inset by the frame width, plus one more on the right and
                // bottom edges. With frame 2 the insets are 2, 2, 3 and 3.
                Global.Visuelembase.DeflateRegion(textRect,
                frame,frame,
                (short)((frame + 1)),(short)((frame + 1)),GlobalContext);
                // While pressed, the text is shifted by one pixel right and down, which makes the
                // button look pushed in.
                pressOffset = IsPressed ? (short)1 : (short)0;
                Global.Visuelembase.Br(textRect,
                pressOffset,pressOffset,GlobalContext);
                // Example: a LabelOffsetX of 4 shrinks each side by 4. A value of 0 or less adds
                // nothing.
                if (LabelOffsetX > 0)
                {
                    Global.Visuelembase.DeflateRegion(textRect,
                    LabelOffsetX,LabelOffsetX,LabelOffsetX,
                    LabelOffsetX,GlobalContext);
                }
                if (useTextId)
                {
                    // With text IDs, ry receives the namespace, CurrentText, the rectangle, the
                    // flags, layer and TextFormat.Value.
                    Data.GlobalData.ChartMath.ry(
                    (new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((Visualisation.GetNamespace((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext)))),
                    (CurrentText),
                    (textRect),
                    textFlags ,
                    layer, 0 ,
                    TextFormat.Value,
                    true,
                    Data,
                    renderInfo,GlobalContext);
                }
                else
                {
                    // Without text IDs, dik also receives TextFormat.Text and the fixed values -1,
                    // -1 and true.
                    Data.GlobalData.ChartMath.dik(
                    (new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((Visualisation.GetNamespace((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext)))),
                    (CurrentText),
                    (TextFormat.Text),
                    (textRect),
                    textFlags ,
                    layer, 0 ,
                    TextFormat.Value,
                    true,
                    Data,
                    renderInfo,
                    -1f,
                    -1f,
                    true,GlobalContext);
                }
            }
            // imageIndex is never changed from its initial -1, so this test depends only on
            // whether the caption length from Bs is above 0.
            if (Global.Visuelembase.GetStringLength(TextData.Caption,GlobalContext) > 0 | !(imageIndex==PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.SINT_TO_WORD((sbyte)(-1))))
            {
                // The caption rectangle starts again from Bounds, so LabelOffsetX does not apply
                // to it.
                textRect= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)((
                Bounds).__getDeepCopy(GlobalContext));
                Global.Visuelembase.DeflateRegion(textRect,
                frame,frame,
                (short)((frame + 1)),(short)((frame + 1)),GlobalContext);
                // The caption gets the same frame inset and press shift as the value text.
                pressOffset = IsPressed ? (short)1 : (short)0;
                Global.Visuelembase.Br(textRect,
                pressOffset,pressOffset,GlobalContext);
                // The four label values are used as margins on different sides. LabelOffsetY is
                // the top, LabelWidth the bottom, LabelHeight the left and LabelSpacing the right.
                // Each one only applies when the text row or column matches that side.
                if (LabelOffsetY > 0 | LabelWidth > 0 | LabelHeight > 0 | LabelSpacing > 0)
                {
                    // Margins apply only while there is value text. With an empty CurrentText all
                    // four stay 0, and DeflateRegion below runs with zeros.
                    if (!Global.Stringutils.IsTextEmpty(CurrentText.value,GlobalContext))
                    {
                        if (TextFormat.Row==0)
                        {
                            marginTop=LabelOffsetY;
                        }
                        else
                        {
                            if (TextFormat.Row==2)
                            {
                                marginBottom=LabelWidth;
                            }
                        }
                        if (TextFormat.Column==0)
                        {
                            marginLeft=LabelHeight;
                        }
                        else
                        {
                            if (TextFormat.Column==8)
                            {
                                marginRight=LabelSpacing;
                            }
                        }
                        // With flags value 2, only the margins along the longer axis are kept. For
                        // example, a rectangle 100 wide and 30 tall is not narrower than it is
                        // tall, so the left and right margins are dropped.
                        if (TextFormat.Flags==2)
                        {
                            // Example the other way round: a rectangle 30 wide and 100 tall is
                            // narrower than it is tall, so the top and bottom margins are dropped.
                            if (!(textRect.Items[1].X - textRect.Items[0].X < textRect.Items[2].Y - textRect.Items[1].Y))
                            {
                                marginLeft=(short)(0);
                                marginRight=(short)(0);
                            }
                            else
                            {
                                marginTop=(short)(0);
                                marginBottom=(short)(0);
                            }
                        }
                    }
                    // The margins are passed as left, top, right and bottom, in that order.
                    Global.Visuelembase.DeflateRegion(textRect,
                    marginLeft,marginTop,marginRight,marginBottom,GlobalContext);
                }
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts texts = TextData;
                // GetPaintedCaption picks the caption text from Tooltip, Visualisation and
                // TextData.
                char[] resolvedText = Global.Visuelembase.GetPaintedCaption(
                Tooltip,
                Visualisation,texts,GlobalContext);
                text=resolvedText;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle styleRef = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                // styleRef is pointed at textStyle, so jkt fills textStyle itself, and the object
                // created on the line above is dropped.
                styleRef = textStyle;
                Global.Visuelembase.jkt(Layout,ValueSource,
                IsLatched,
                styleRef,
                GlobalContext);
                // The font is copied, so setting the pressed colour below does not change
                // textStyle.
                font= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)((
                (textStyle.Font)).__getDeepCopy(GlobalContext));
                // On a pressed button, types 8, 9 and 10 draw the caption in PrimaryColor.
                if (DisplayType==8 | DisplayType==9 | DisplayType==10)
                {
                    if (IsPressed)
                    {
                        font.Color = PrimaryColor & (long)(4294967295);
                    }
                }
                // Type 10 adds 5 more pixels of inset at the top and bottom of the caption.
                if (DisplayType==10)
                {
                    Global.Visuelembase.DeflateRegion(textRect,
                    0,5,0,5,GlobalContext);
                }
                // dfz receives the caption rectangle, the font, the text, Commands.IsPaused and
                // the style, size and alignment bits combined into one 16-bit value.
                Data.GlobalData.ChartMath.dfz(
                textRect,
                font,
                (text),
                Global.Visuelembase.Commands.IsPaused,
                (short)((textStyle.Style | textStyle.Size) |
                textStyle.Alignment),
                true,
                Data,
                renderInfo,
                true,GlobalContext);
            }
            
            return DrawElement;
        }
    
        /// <summary>
        /// Loads the style-dependent values through LoadVisualisation and then sets up
        /// ClientDataHandle. The result is false.
        /// </summary>
        public override bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation,
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            bool Initialize = false;
            
            LoadVisualisation(
            visualisation,GlobalContext);
            // The handle is set to 0 right before it is tested against -1, so the failure branch
            // below can never run. Registration only takes place when Ct.zl is set.
            if (ClientDataHandle==-1 & Global.Visuelembase.Commands.IsRunning)
            {
                ClientDataHandle=(int)(0);
                if (ClientDataHandle==-1)
                {
                    Global.Visuelembase.LogMessage(
                    (new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(72, "Visu.VisuFbElemButton.Initialize: Registering clientspecific data failed")),
                    Global.Cmplog.EventFlags.FlagC,GlobalContext);
                }
            }
            return Initialize;
        }
    
        public virtual void SetRectangle(
        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRectangleHandler rectangle,
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {}
    
        /// <summary>
        /// Recomputes RangeValues from CurrentValue and DisplayType. Example: type 8 with
        /// CurrentValue 5, SourceValueA 7 and SourceValueB 9 gives StartTicks 5, CurrentTicks 7 and
        /// DurationTicks 9. The result is false.
        /// </summary>
        public virtual  bool UpdateRangeValues(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            bool UpdateRangeValues = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CounterSample tmpColorSet= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CounterSample(GlobalContext);
            
            // The start value is always the current value. The other two range values depend on
            // the display type: type 8 uses the loaded sources, type 9 uses an Fq variant with
            // 225, type 10 uses style colours, and every other type uses the high and low results
            // of CounterSample.
            RangeValues.StartTicks = CurrentValue & (long)(4294967295);
            if (DisplayType==8)
            {
                RangeValues.CurrentTicks= SourceValueA & (long)(4294967295);
                RangeValues.DurationTicks= SourceValueB & (long)(4294967295);
            }
            else
            {
                if (DisplayType==9)
                {
                    // For type 9, CurrentTicks is AdjustBrightness of StartTicks with 225, and
                    // DurationTicks keeps its previous value.
                    RangeValues.CurrentTicks = Global.Visuelembase.AdjustBrightness(
                        RangeValues.StartTicks,
                        225,GlobalContext) 
                        & (long)(4294967295);
                }
                else
                {
                    if (DisplayType==10)
                    {
                        // Type 10 reads both values from the style on every call, each with a
                        // fixed fallback.
                        RangeValues.CurrentTicks= Global.Visuelembase.Commands.Style.GetColor(
                            (string) ((Global.Visuelembase.StyleKeys.ElementButtonColorBright.GetString())),
                            (long) (4294967295),(PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext)  & (long)(4294967295);
                        RangeValues.DurationTicks= Global.Visuelembase.Commands.Style.GetColor(
                            (string) ((Global.Visuelembase.StyleKeys.ElementButtonFrameColor.GetString())),
                            (long) (4288256409),(PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext)  & (long)(4294967295);
                    }
                    else
                        {
                            // For all remaining types, CounterSample.Update derives the high and
                            // low results from the start value.
                            tmpColorSet.BaseValue= RangeValues.StartTicks & (long)(4294967295);
                            tmpColorSet.Update(GlobalContext);
                            RangeValues.CurrentTicks= tmpColorSet.ResultHigh & (long)(4294967295);
                            RangeValues.DurationTicks= tmpColorSet.ResultLow & (long)(4294967295);
                        }
                }
            }
            return UpdateRangeValues;
        }
    
        /// <summary>
        /// Returns Bounds as a rectangle, so unlike GetCompleteSurroundingRect it reflects the last
        /// update and the animations.
        /// </summary>
        public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            
            PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetSurroundingRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            GetSurroundingRect= Global.Visuelembase.RegionToRect(
            (Bounds),GlobalContext);
            return GetSurroundingRect;
        }
    
        /// <summary>
        /// Sets only StartTicks. The next UpdateRangeValues call, from Paint, Update,
        /// LoadVisualisation or SetValue, overwrites it with CurrentValue. The result is false.
        /// </summary>
        public virtual bool SetRangeValue(long value,
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool SetRangeValue = false;
            
            RangeValues.StartTicks=value & (long)(4294967295);
            
            return SetRangeValue;
        }
    
        /// <summary>
        /// Stores the extra size and rebuilds Bounds at once through RecalculateBounds.
        /// </summary>
        public virtual void SetPosition2(
        short extraWidth,
        short extraHeight,
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            ExtraWidth=(short)(extraWidth);
            ExtraHeight=(short)(extraHeight);
            RecalculateBounds(
            GlobalContext);
        }
    
        public virtual void ApplyBinding(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target,
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ControlState renderInfo_area= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ControlState(GlobalContext);
        }
    
        public override bool Destruct(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool Destruct = false;
            
            return Destruct;
        }
    
        /// <summary>
        /// Releases the registered client data unless inCopyCode is true. Because the handle is set
        /// back to -1, a second call does nothing. The result is false.
        /// </summary>
        public virtual bool ReleaseClientData(bool inCopyCode,
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            bool ReleaseClientData = false;
        
            // During copy code the handle is left alone, so a copy does not release data that its
            // source still owns.
            if (!inCopyCode)
            {
            if (!(ClientDataHandle==-1))
            {
                Global.Visuelembase.Commands.Pump.Release(ClientDataHandle,GlobalContext);
                ClientDataHandle=(int)(-1);
            }
            }
            
            return ReleaseClientData;
        }
    
        /// <summary>
        /// Asks InputElement whether this element needs a redraw. The query runs only while
        /// Toggle.IsEnabled and Toggle.IsFocused are both false and InputElement is present. A
        /// GetElementInfo result equal to Fg.ali gives false and any other gives true; a negative
        /// ElementIndex gives true without a query.
        /// </summary>
        public virtual bool ShouldRedraw(
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            bool ShouldRedraw = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase input = InputElement;
            
            // ElementInfo is asked only when the element is enabled and not focused, has an input
            // and has a valid index. Otherwise the answer is true.
            if (!(Toggle.IsEnabled) & !(Toggle.IsFocused) & !(InputElement== Global.Visuelembase.Constants2.NullObject))
            {
                if (!(input== Global.Visuelembase.Constants2.NullObject) & ElementIndex >= 0)
                {
                    ShouldRedraw= (bool)(!((input.GetElementInfo(
                    Data,
                    this,
                    ElementIndex,
                    GlobalContext) == Global.Visuinputs.Fg.ali)));
                }
                else
                {
                    ShouldRedraw=true;
                }
            }
            
            return ShouldRedraw;
        }
    
        /// <summary>
        /// Returns ConfirmState.Armed as last set through SetOk.
        /// </summary>
        public virtual bool IsOk(
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            bool IsOk = false;
            
            IsOk=(bool)(ConfirmState.Armed);
            
            return IsOk;
        }
    
        /// <summary>
        /// Draws the element twice when IndexSelection.Reference gives a positive count, once with
        /// the first value unlatched and once with the second latched, and then restores the live
        /// state. It returns true only when both passes ran.
        /// </summary>
        public virtual bool ProcessMultipleUsage(
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            bool ProcessMultipleUsage = false;
            bool savedToggled = false;
            bool savedLatched = false;
            bool savedChanged = false;
            long savedValue = 0;
            long firstValue = 0;
            long secondValue = 0;
            long count = 0;
            
            
            ProcessMultipleUsage= false;
            // Without a Reference, count stays 0, and neither dle nor the two passes run.
            if (!(IndexSelection.Reference== Global.Visuelembase.Constants2.NullObject))
            {
                // Negative counts are clamped to 0, and a count of 0 skips the two-pass drawing.
                count = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(System.Math.Max((short)0,IndexSelection.Reference.CurrentValue)) & (long)(4294967295);
                // Example: a Reference.CurrentValue of -3 gives count 0, and 5 gives 5. dle
                // receives the count even when it is 0.
                Data.GlobalData.ChartMath.dle(count,Data.PaintBuffer,
                GlobalContext);
            }
            if (count > 0)
            {
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper firstOut = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(firstValue);
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper secondOut = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(secondValue);
                // GetTwoPassColors fills both pass values from Colors and Action.
                Global.Visuelembase.GetTwoPassColors(Colors,Action,firstOut,secondOut,
                GlobalContext);
                firstValue = firstOut.value;
                secondValue = secondOut.value;
                savedValue= CurrentValue & (long)(4294967295);
                savedLatched= (bool)(IsLatched);
                savedToggled=IsToggled;
                savedChanged=ValueChanged;
                // The element is drawn twice, into buffer slots 0 and 1, with the first value
                // unlatched and then the second value latched. After that the saved value, latch,
                // toggle and change flags are restored. UpdateRangeValues runs after the restore
                // so the colours match the live value again.
                Data.GlobalData.ChartMath.dlf(0,Data.PaintBuffer,
                GlobalContext);
                // SetValue recomputes RangeValues for each pass, so each drawing uses values
                // matching that pass.
                SetValue(firstValue,false,
                GlobalContext);
                DrawElement(false,GlobalContext);
                Data.GlobalData.ChartMath.dlf(1,Data.PaintBuffer,
                GlobalContext);
                SetValue(secondValue,true,
                GlobalContext);
                DrawElement(true,GlobalContext);
                CurrentValue= savedValue & (long)(4294967295);
                IsLatched= (bool)(savedLatched);
                UpdateRangeValues(GlobalContext);
                // IsToggled and ValueChanged are restored after UpdateRangeValues because SetValue
                // may have changed them while UseDynamicValues is true.
                IsToggled= (bool)(savedToggled);
                ValueChanged= (bool)(savedChanged);
                ProcessMultipleUsage=true;
            }
            
            return ProcessMultipleUsage;
        }
    
        /// <summary>
        /// Routes a mouse event to the input handlers. The result is true when the handler or
        /// handlers that were called report the event as handled.
        /// </summary>
        public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent visuEvent,
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            bool HandleInput = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase corrInput = InputElement;
            
            // Events whose source is E.dew or Fd.aks go only to InputElement and return at once.
            // Other events go to InputElement when ElementIndex is 0 or more, and always to
            // DefaultInput. This happens only while Toggle.IsEnabled is false.
            if (InputElement != Global.Visuelembase.Constants2.NullObject &&
            (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)).Source == Global.Visuelembase.Constants2.InputSource ||
            (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)).Source == Global.Cmpvisuhandler.EventKind.DialogClosed)))
            {
                // Events from InputSource or DialogClosed bypass the Toggle.IsEnabled check and
                // DefaultInput, but only when InputElement is present.
                HandleInput= InputElement.DispatchMouseEvent(
                (
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)),
                Data,
                this,
                ElementIndex,
                GlobalContext);
                return HandleInput;
            }
            else
            {
                if (!(Toggle.IsEnabled))
                {
                    if (!(InputElement== Global.Visuelembase.Constants2.NullObject))
                    {
                        if (!(ElementIndex < 0))
                        {
                            HandleInput= corrInput.DispatchMouseEvent(
                            (
                            (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)),
                            Data,
                            this,
                            ElementIndex,
                            GlobalContext);
                        }
                    }
                    // The two results are OR-ed, so a press counts as handled when either handler
                    // takes it.
                    HandleInput|= DefaultInput.DispatchMouseEvent(
                    (
                    (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)),
                    Data,
                    this,
                    ElementIndex,
                    GlobalContext);
                }
            }
            return HandleInput;
        }
    
        /// <summary>
        /// Tests a copy of Bounds, widened by 1, against the visible area through DrawRegion. flags
        /// does not enter the test.
        /// </summary>
        public virtual bool ShouldRedraw(
        long flags,
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            bool ShouldRedraw = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots r= new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            
            r= (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)((
            Bounds).__getDeepCopy(GlobalContext));
            // The bounds are widened by 1 before the visibility test, so edge pixels count as
            // well.
            Global.Visuelembase.InflateRegion(r,1,
            GlobalContext);
            ShouldRedraw= Data.GlobalData.ChartMath.DrawRegion(r,Data,
            GlobalContext);
            return ShouldRedraw;
        }

        /// <summary>
        /// Answers element info queries. The focus query writes Toggle.IsFocused as 0 or 1 into
        /// Param1 and returns AccessRead. Every other query goes to HandleElementInfo together with
        /// the input handler, Toggle flags, geometry and index.
        /// </summary>
        public override short ElementInfo(PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo info,
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext Global = (__GlobalContext)GlobalContext;
            short ElementInfo = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementInfoProvider2 provider= InputElement;
            
            // The focus query is answered directly as 0 or 1, and HandleElementInfo is not called for it.
            if (Global.Visuelembase.InfoCodeSet.ToggleState == ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(info)).RequestedInfo)
            {
                
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(info)).Param1 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_DWORD(Toggle.IsFocused) & (long)(4294967295);
                ElementInfo= Global.Visuelembase.InfoCodeSet.AccessRead;
                return ElementInfo;
            }
            // The index goes in through a wrapper so that HandleElementInfo can hand a new one
            // back.
            PELTELOR.ElreVia.ConvertedIECCode.IntWrapper indexOut = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(ElementIndex);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint geometry = Geometry;
            short result = Global.Visuelembase.HandleElementInfo((
            (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(info)),
            Toggle.IsEnabled,
            Toggle.IsFocused,
            provider,
            (this),
            indexOut,
            geometry,GlobalContext);
            // HandleElementInfo may reassign the index, and the new index is stored.
            ElementIndex = indexOut.value;
            ElementInfo = result;
            return ElementInfo;
        }
    
        /// <summary>
        /// Reports the element as active on every call.
        /// </summary>
        public virtual bool IsActive(
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool IsActive = false;
            bool ret = false;
            
            ret=true;
            IsActive=ret;
            return IsActive;
        }
    
        /// <summary>
        /// Sets the value and latch from outside, as ProcessMultipleUsage does for each pass.
        /// Example: a value of -1 is stored as 4294967295, and with UseDynamicValues true and
        /// ColorMaskHigh also 4294967295, ValueChanged becomes false.
        /// </summary>
        public virtual void SetValue(long value,
        bool latched,
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The value is kept to 32 bits, and the range colours are rebuilt at once. The toggle
            // and change flags are only updated when dynamic gradients are in use.
            CurrentValue= value & (long)(4294967295);
            // IsLatched is stored even when dynamic values are off. It then still reaches text
            // style resolution through jkt.
            IsLatched=latched;
            UpdateRangeValues(GlobalContext);
            if (UseDynamicValues)
            {
                if (latched)
                {
                    IsToggled=(bool)(true);
                }
                else
                {
                    IsToggled=(bool)(false);
                }
                if (!(CurrentValue==Colors.ColorMaskHigh))
                {
                    ValueChanged=(bool)(true);
                }
                else
                {
                    ValueChanged=(bool)(false);
                }
            }
        }    
    }

}
