using System;
using System.Collections;

using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;


namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
public class TabControlElement : InputElement, IVisualElementIEC3, IVisualElementIEC2, IItemHandler, IItemsAcceptor, IElementSource, IElementVisitor, IActivator, IOffsetable, IModelProvider, IElementLayout, IVisibility, IFrameProvider, IVisualElementIECGenericAccess
{
	/// <summary>
	/// Scratch rectangle shared by LayoutPageTabs, SetOffset and HandleTabInput, read by
	/// FillRectangle as X, Y, Extra1 as width and Extra2 as height. Its X is moved tab by tab as a
	/// cursor, and SetOffset and HandleTabInput put it back to Position.X when they finish.
	/// </summary>
	public ShapePoint ViewBounds;
	/// <summary>
	/// Height of the tab header strip as the code uses it. Unselected tabs are HeaderPadding + 1
	/// high, the content area starts HeaderPadding below the top, and the scroll-button square is 2
	/// * (HeaderPadding + 1) wide. Initialize derives the value from InitialPageIndex, the style or
	/// the font.
	/// </summary>
	public short HeaderPadding;
	/// <summary>
	/// Scratch text holder. GetPageText puts a page title into it, passes it to jkf and reads the
	/// caption back from it.
	/// </summary>
	public ElementTexts TextElement;
	/// <summary>
	/// Initialize reads this once as the fallback key for the horizontal alignment lookup and then
	/// resets it to LeftAlignment.
	/// </summary>
	public __IecString AlignmentName;
	/// <summary>
	/// Inset of the content rectangle on the left, right and bottom, used by
	/// UpdateHeaderElementInfo. It starts at 2, and Initialize replaces it with the
	/// TabControlFrameBorder style value, using 2 as the default.
	/// </summary>
	public short TextMargin;
	/// <summary>
	/// Base color, kept in a long and masked to 32 bits wherever it is stored. Initialize reloads
	/// it from the style for the current StyleVariant, and InitializeColors, DrawStyledElement and
	/// Visit read it.
	/// </summary>
	public long BackColor;
	/// <summary>
	/// -1 means there is no client-specific state. While it is -1, the scroll position and both
	/// button flags read as 0 and false, and writes through SetScrollPosition and the button
	/// setters are ignored. Initialize sets it to 0, and ReleaseStateHandles sets it back to -1.
	/// </summary>
	public int ClientDataIndex;
	/// <summary>
	/// State.Level holds the index of the first visible tab, which is the scroll position.
	/// State.IsEnabled and State.IsHidden hold the pressed flags of the left and right scroll
	/// buttons.
	/// </summary>
	public NestedStateHolder CurrentTabState;
	/// <summary>
	/// Scratch snapshot that GetUpdateCounter overwrites on every call before it takes the state
	/// checksum.
	/// </summary>
	public NestedStateHolder TabStateCopy;
	/// <summary>
	/// FirstTabFill, OtherTabFill and FocusFill are the arrow colors that DrawTabBorders chooses
	/// from: FocusFill for a pressed button, FirstTabFill when that direction cannot scroll
	/// further, and OtherTabFill otherwise. InitializeColors fills all three for the current
	/// StyleVariant.
	/// </summary>
	public FilledColorScheme FirstTabFill;
	public FilledColorScheme OtherTabFill;
	public FilledColorScheme FocusFill;
	/// <summary>
	/// Visual mode that Initialize gets from GetVisuMode. The values 0, 8, 9 and 10 are tested in
	/// Initialize, InitializeColors, DrawStyledElement and LayoutPageTabs, and any other value
	/// takes the default branches.
	/// </summary>
	public short StyleVariant;
	/// <summary>
	/// ActiveStyle and InactiveStyle hold colors in their three tick fields. InitializeColors fills
	/// them, the selected tab is drawn with ActiveStyle and the other tabs with InactiveStyle.
	/// </summary>
	public TimeValues ActiveStyle;
	public TimeValues InactiveStyle;
	/// <summary>
	/// InactiveColor and FocusColor are intermediate colors that Initialize reads from the style
	/// and InitializeColors copies into the tab styles and fills.
	/// </summary>
	public long InactiveColor;
	public long FocusColor;
	/// <summary>
	/// Text style for unselected tabs. It is a copy of ItemText taken in Initialize, and in variant
	/// 8 its font color may be replaced by FocusColor.
	/// </summary>
	public TextStyle HeaderText;
	/// <summary>
	/// SelectedTextColor colors the selected tab's text in variant 10. TextColor becomes the
	/// secondary content color in variants 9 and 10.
	/// </summary>
	public long SelectedTextColor, TextColor;
	/// <summary>
	/// Primary content color in variants 9 and 10, applied in DrawStyledElement.
	/// </summary>
	public long HighlightColor;
	/// <summary>
	/// Keyboard navigation cursor that ProcessNavigation steps over visible pages. It is kept apart
	/// from the bound value and is reloaded from SelectedIndexBinding on a reset.
	/// </summary>
	public short SelectedIndex;
	/// <summary>
	/// Set once ComputeHitMask has given keyboard focus to this element. While it is set, commands
	/// that are not path or reset commands are handled here instead of in the inner frame.
	/// </summary>
	public bool ScrollPending;
	/// <summary>
	/// Hidden-flag checksum last seen by Update. When it differs from the current one, Update looks
	/// for a new visible page.
	/// </summary>
	public long LastChecksum;
	/// <summary>
	/// The same kind of checksum as last seen by ComputeHitMask. Because it is kept apart from
	/// LastChecksum, a change that one of the two methods has recorded is still seen by the other.
	/// </summary>
	public long LastPageChecksum;
	/// <summary>
	/// -1 until Initialize sets it to 0. SetClientData forces the selected-frame variable only
	/// while it is not -1, and ReleaseStateHandles resets it.
	/// </summary>
	public int AnimationHandle;
	/// <summary>
	/// SelectedFrameState owns the variable that SetClientData binds SelectedFrameVariable to under
	/// the name "iselectedframe". Initialize uses SelectedFrameVariable as the selection binding
	/// when none was configured.
	/// </summary>
	public FrameVariableOwner SelectedFrameState;
	public VariableLink SelectedFrameVariable;
	/// <summary>
	/// Frame that shows the selected child visualisation. PrepareInnerFrame hands it the child
	/// list, the bindings and the content rectangle, and many requests (input, text, element info,
	/// flags, client data) are passed on to it.
	/// </summary>
	public VisuElement InnerFrame;
	/// <summary>
	/// The inner frame seen as IVisualElementIEC. ComputeHitMask compares the event's element
	/// against it.
	/// </summary>
	public IVisualElementIEC InnerFrameRef;
	/// <summary>
	/// Two rectangles: [0] is a copy of Position, and [1] is the content area below the header that
	/// UpdateHeaderElementInfo sends to the inner frame.
	/// </summary>
	public ShapePoint[] PageRects;
	public ChildElementHolder HeaderArea;
	public IVisualElementIEC HeaderElementRef;
	public bool VisuIndexApplied;
	public int[] ExtraIndices;
	/// <summary>
	/// Drawer is set up in ApplyTo from the element's position. DrawItems is the one-entry array
	/// that ApplyTo hands to the sink, and its entry is created in __init from
	/// Drawer.__getDeepCopy.
	/// </summary>
	public ValueRecord2 Drawer;
	public IScalarAccessor[] DrawItems;
	/// <summary>
	/// Page descriptors: Items holds ItemCount entries, each with Title, TextId, ImageId and the
	/// IsDirty flag. This class treats IsDirty as "hidden": hidden pages get no tab, are skipped in
	/// navigation and feed the page checksum.
	/// </summary>
	public ItemList Pages;
	/// <summary>
	/// Width of each tab in pixels, 100 by default. It is the divisor in GetVisibleCount and
	/// GetVisiblePageCount, and GetVisibleCount returns 0 when it is 0 or less.
	/// </summary>
	public short TabWidth;
	/// <summary>
	/// Initialize uses this as the requested header height, with -1 meaning that the
	/// TabControlTabHeight style is asked instead.
	/// </summary>
	public short InitialPageIndex;
	public bool ForceRedraw;
	public short FrameYOffset;
	/// <summary>
	/// Passed to the inner frame as DisplayMode; 1 by default.
	/// </summary>
	public short ElementFlags;
	/// <summary>
	/// Pair of variable bindings (First, Second) plus Index, passed to the inner frame as
	/// SizeSource. The two bindings exist only when CreateAnimationInstances has created them.
	/// </summary>
	public ElementSelection PageSource;
	public bool NeedsRepaint;
	/// <summary>
	/// ScrollOffset and WrapPages are handed to the inner frame as ScrollPhase and
	/// IsScrollRequested.
	/// </summary>
	public short ScrollOffset;
	public bool WrapPages;
	/// <summary>
	/// Child visualisations shown by the inner frame. Level is their count, and it bounds the
	/// selection in RefreshSelection and Update, the tab-click loop and the right scroll limit.
	/// </summary>
	public ElementCollection ChildElements;
	/// <summary>
	/// Variable that holds the selected page as a REAL and is read through REAL_TO_INT. It is null
	/// after __init until CreateAnimationInstances or Initialize supplies an object.
	/// AdjustScrollToIndex, GetUpdateCounter, LayoutPageTabs, Paint and CountVisiblePagesTo call it
	/// without testing it first.
	/// </summary>
	public OnlineVariableValue SelectedIndexBinding;
	/// <summary>
	/// Flag source that SetValuesGeneric fills. It is given to the inner frame as OwnerFrame, and
	/// SyncInnerFrame commits through it when it is present.
	/// </summary>
	public DualElement ToggleState;
	public short DefaultIndex;
	/// <summary>
	/// Text style of the selected tab. It is also the source of the layout flags for every tab text
	/// and of the values GetTextProperties reports.
	/// </summary>
	public TextStyle ItemText;
	/// <summary>
	/// Spacing.Layer sets look.Version and enlarges the invalidated rectangle. Spacing.Offset sets
	/// look.ValueB.
	/// </summary>
	public ElementLayer Spacing;

	/// <summary>
	/// Set by SetErrorState. It is mixed unmasked into the update counter, and when it is nonzero
	/// without bit 31, Paint draws ErrorText in a pass with flag 0x000002.
	/// </summary>
	protected long ErrorCode = 0;
	protected String ErrorText = "???";

	/// <summary>
	/// The base constructor runs first, then Activate calls __init, so the fields declared in this
	/// class end up with the values __init gives them.
	/// </summary>
	public TabControlElement(IGlobalContext GlobalContext) : base(GlobalContext)
	{
		Activate(false, false, GlobalContext);
	}
	/// <summary>
	/// Resets every field declared in this class except ErrorCode and ErrorText. Because Activate
	/// calls it, activating again discards the bindings, the pages, the scroll state and both
	/// handles.
	/// </summary>
	public override void __init(IGlobalContext GlobalContext)
	{
		base.__init(GlobalContext);
		ViewBounds = new ShapePoint( GlobalContext );
		HeaderPadding = 0;
		TextElement = new ElementTexts( GlobalContext );
		AlignmentName = new __IecString();
		TextMargin = 2;
		BackColor = (long) 4292137160;
		ClientDataIndex = -1;
		CurrentTabState = new NestedStateHolder( GlobalContext );
		TabStateCopy = new NestedStateHolder( GlobalContext );
		FirstTabFill = new FilledColorScheme( GlobalContext );
		OtherTabFill = new FilledColorScheme( GlobalContext );
		FocusFill = new FilledColorScheme( GlobalContext );
		StyleVariant = 0;
		ActiveStyle = new TimeValues( GlobalContext );
		InactiveStyle = new TimeValues( GlobalContext );
		InactiveColor = 0;
		FocusColor = 0;
		HeaderText = new TextStyle( GlobalContext );
		SelectedTextColor = 0;
		TextColor = 0;
		HighlightColor = 0;
		SelectedIndex = 0;
		ScrollPending = false;
		LastChecksum = 0;
		LastPageChecksum = 0;
		AnimationHandle = -1;
		SelectedFrameState = new FrameVariableOwner( GlobalContext );
		SelectedFrameVariable = new VariableLink( GlobalContext );
		InnerFrame = new VisuElement( GlobalContext );
		InnerFrameRef = (IVisualElementIEC) InnerFrame;
		// PageRects, ExtraIndices and DrawItems are created here with sizes 2, 2 and 1. __MOVE
		// later copies into these existing arrays through __ArrayCopy.__MOVE instead of replacing
		// them.
		int[] dimensions = new int[1];
		dimensions[0] = 2;
		PageRects = __ArrayCopy.__CREATE_36( dimensions, GlobalContext );
		PageRects[0] = new ShapePoint( GlobalContext );
		PageRects[1] = new ShapePoint( GlobalContext );
		HeaderArea = new ChildElementHolder( GlobalContext );
		HeaderElementRef = (IVisualElementIEC) HeaderArea;
		VisuIndexApplied = false;
		dimensions = new int[1];
		dimensions[0] = 2;
		ExtraIndices = __ArrayCopy.__CREATE_11( dimensions, GlobalContext );
		Drawer = new ValueRecord2( GlobalContext );
		dimensions = new int[1];
		dimensions[0] = 1;
		DrawItems = __ArrayCopy.__CREATE_31( dimensions, GlobalContext );
		DrawItems[0] = (ValueRecord2) Drawer.__getDeepCopy( GlobalContext );
		Pages = new ItemList( GlobalContext );
		TabWidth = 100;
		InitialPageIndex = -1;
		ForceRedraw = false;
		FrameYOffset = 0;
		ElementFlags = 1;
		PageSource = new ElementSelection( GlobalContext );
		NeedsRepaint = false;
		ScrollOffset = 0;
		WrapPages = false;
		ChildElements = new ElementCollection( GlobalContext );
		SelectedIndexBinding = null;
		ToggleState = null;
		DefaultIndex = -1;
		ItemText = new TextStyle( GlobalContext );
		Spacing = new ElementLayer( GlobalContext );
	}
	/// <summary>
	/// The new instance is reset by its own constructor before __MOVE overwrites it from this one.
	/// ErrorCode and ErrorText are the only fields of this class that __MOVE does not touch, so a
	/// copy starts with error code 0 and the text "???".
	/// </summary>
	public override Object __getDeepCopy(IGlobalContext GlobalContext)
	{
		TabControlElement copy = new TabControlElement(GlobalContext);
		copy.__MOVE(this, GlobalContext);
		return copy;
	}
	/// <summary>
	/// Some members share the other element's object (CurrentTabState, bindings, frame references);
	/// the rest are deep-copied.
	/// </summary>
	public override void __MOVE(Object obj, IGlobalContext GlobalContext)
	{
		TabControlElement other = (TabControlElement) obj;
		// The base part is taken over first. Data, Visualisation, Owner, Owner2 and the scalar
		// flags are assigned directly, while Toggle, Position and Bounds are replaced by
		// __getDeepCopy results.
		Data = other.Data;
		Visualisation = other.Visualisation;
		Owner = other.Owner;
		Toggle = (ElementFlags2) other.Toggle.__getDeepCopy( GlobalContext ); 
		StaticStateSet = other.StaticStateSet;
		IsEnabled = other.IsEnabled;
		LineWidth = other.LineWidth;
		LastIndex = other.LastIndex;
		Position = (ShapePoint) other.Position.__getDeepCopy( GlobalContext ); 
		Bounds = (ChildSlots) other.Bounds.__getDeepCopy( GlobalContext ); 
		Pressed = other.Pressed;
		Owner2 = other.Owner2;
		ViewBounds = (ShapePoint) other.ViewBounds.__getDeepCopy( GlobalContext ); 
		HeaderPadding = other.HeaderPadding;
		TextElement = (ElementTexts) other.TextElement.__getDeepCopy( GlobalContext ); 
		AlignmentName.__MOVE( other.AlignmentName );
		TextMargin = other.TextMargin;
		BackColor = other.BackColor;
		// ClientDataIndex and AnimationHandle are plain numbers, so after a move both elements
		// hold the same handle values.
		ClientDataIndex = other.ClientDataIndex;
		CurrentTabState = other.CurrentTabState;
		TabStateCopy = (NestedStateHolder) other.TabStateCopy.__getDeepCopy( GlobalContext ); 
		FirstTabFill = (FilledColorScheme) other.FirstTabFill.__getDeepCopy( GlobalContext ); 
		OtherTabFill = (FilledColorScheme) other.OtherTabFill.__getDeepCopy( GlobalContext ); 
		FocusFill = (FilledColorScheme) other.FocusFill.__getDeepCopy( GlobalContext ); 
		StyleVariant = other.StyleVariant;
		ActiveStyle = (TimeValues) other.ActiveStyle.__getDeepCopy( GlobalContext ); 
		InactiveStyle = (TimeValues) other.InactiveStyle.__getDeepCopy( GlobalContext ); 
		InactiveColor = other.InactiveColor;
		FocusColor = other.FocusColor;
		HeaderText = (TextStyle) other.HeaderText.__getDeepCopy( GlobalContext ); 
		SelectedTextColor = other.SelectedTextColor;
		TextColor = other.TextColor;
		HighlightColor = other.HighlightColor;
		SelectedIndex = other.SelectedIndex;
		ScrollPending = other.ScrollPending;
		LastChecksum = other.LastChecksum;
		LastPageChecksum = other.LastPageChecksum;
		AnimationHandle = other.AnimationHandle;
		SelectedFrameState = other.SelectedFrameState;
		SelectedFrameVariable = (VariableLink) other.SelectedFrameVariable.__getDeepCopy( GlobalContext ); 
		InnerFrame = (VisuElement) other.InnerFrame.__getDeepCopy( GlobalContext ); 
		InnerFrameRef = other.InnerFrameRef;
		__ArrayCopy.__MOVE( other.PageRects, this.PageRects, GlobalContext); 
		HeaderArea = (ChildElementHolder) other.HeaderArea.__getDeepCopy( GlobalContext ); 
		HeaderElementRef = other.HeaderElementRef;
		VisuIndexApplied = other.VisuIndexApplied;
		__ArrayCopy.__MOVE( other.ExtraIndices, this.ExtraIndices, GlobalContext); 
		Drawer = (ValueRecord2) other.Drawer.__getDeepCopy( GlobalContext ); 
		__ArrayCopy.__MOVE( other.DrawItems, this.DrawItems, GlobalContext); 
		Pages = (ItemList) other.Pages.__getDeepCopy( GlobalContext ); 
		TabWidth = other.TabWidth;
		InitialPageIndex = other.InitialPageIndex;
		ForceRedraw = other.ForceRedraw;
		FrameYOffset = other.FrameYOffset;
		ElementFlags = other.ElementFlags;
		PageSource = (ElementSelection) other.PageSource.__getDeepCopy( GlobalContext ); 
		NeedsRepaint = other.NeedsRepaint;
		ScrollOffset = other.ScrollOffset;
		WrapPages = other.WrapPages;
		ChildElements = (ElementCollection) other.ChildElements.__getDeepCopy( GlobalContext ); 
		SelectedIndexBinding = other.SelectedIndexBinding;
		ToggleState = other.ToggleState;
		DefaultIndex = other.DefaultIndex;
		ItemText = (TextStyle) other.ItemText.__getDeepCopy( GlobalContext ); 
		Spacing = (ElementLayer) other.Spacing.__getDeepCopy( GlobalContext ); 
	}
	/// <summary>
	/// Each property is set in its own try block, so a bad value skips only that property. Strings
	/// must parse as a short, and other types go through Convert.
	/// </summary>
	public virtual void SetValuesGeneric( Hashtable values )
	{		
		Object id = null, val = null;
		short parsedShort;
		try
		{			
			// Each key is a boxed long, and Hashtable matches keys through Int64.Equals, so an
			// entry stored under an int with the same number is not found. id is assigned before
			// each lookup so that the outer catch can name the key being processed.
			id = 2837776246L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					// The value must already be a TextImageItem array. Any other type throws
					// InvalidCastException, which the empty catch drops. A null value passes the
					// cast and sets Items to null.
					Pages.Items = (TextImageItem[])val;
				}
				catch{}
			}
			id = 2349357054L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					// Examples: "120" sets 120; "abc" fails TryParse and changes nothing; the
					// number 40000 makes Convert.ToInt16 throw OverflowException, which the empty
					// catch swallows, so the old value stays.
					if( val is String && Int16.TryParse( (String)val, out parsedShort ) ) Pages.ItemCount = parsedShort;
					else if( !(val is String) ) Pages.ItemCount = Convert.ToInt16( val );
				}
				catch{}
			}
			id = 1904293201L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					if( val is String && Int16.TryParse( (String)val, out parsedShort ) ) TabWidth = parsedShort;
					else if( !(val is String) ) TabWidth = Convert.ToInt16( val );
				}
				catch{}
			}
			id = 1734935000L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					if( val is String && Int16.TryParse( (String)val, out parsedShort ) ) InitialPageIndex = parsedShort;
					else if( !(val is String) ) InitialPageIndex = Convert.ToInt16( val );
				}
				catch{}
			}
			id = 1165035537L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					// Only real bool values are taken. A string such as "true" or a number is
					// ignored without any error.
					if( val is bool ) ForceRedraw = (bool) val; 
				}
				catch{}
			}
			id = 2322377816L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					if( val is String && Int16.TryParse( (String)val, out parsedShort ) ) FrameYOffset = parsedShort;
					else if( !(val is String) ) FrameYOffset = Convert.ToInt16( val );
				}
				catch{}
			}
			id = 3549563837L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					if( val is String && Int16.TryParse( (String)val, out parsedShort ) ) ElementFlags = parsedShort;
					else if( !(val is String) ) ElementFlags = Convert.ToInt16( val );
				}
				catch{}
			}
			id = 3549101943L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					// The cast to String runs before either assignment, so a non-string value, or
					// a First that does not exist, leaves both VariableName and Element unchanged.
					PageSource.First.VariableName = (String) val;
					PageSource.First.Element = this;  
				}
				catch{}
			}
			id = 236726002L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					PageSource.Second.VariableName = (String) val;
					PageSource.Second.Element = this;  
				}
				catch{}
			}
			id = 1831690182L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					if( val is String && Int16.TryParse( (String)val, out parsedShort ) ) PageSource.Index = parsedShort;
					else if( !(val is String) ) PageSource.Index = Convert.ToInt16( val );
				}
				catch{}
			}
			id = 2455048015L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					if( val is bool ) NeedsRepaint = (bool) val; 
				}
				catch{}
			}
			id = 3560389811L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					if( val is String && Int16.TryParse( (String)val, out parsedShort ) ) ScrollOffset = parsedShort;
					else if( !(val is String) ) ScrollOffset = Convert.ToInt16( val );
				}
				catch{}
			}
			id = 1537399681L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					if( val is bool ) WrapPages = (bool) val; 
				}
				catch{}
			}
			id = 1547928903L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					// The child array and the count under the next key are stored separately. The
					// loops elsewhere run up to Level and index Elements with it.
					ChildElements.Elements = (IVisualisationIEC[])val;
				}
				catch{}
			}
			id = 87295452L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					if( val is String && Int16.TryParse( (String)val, out parsedShort ) ) ChildElements.Level = parsedShort;
					else if( !(val is String) ) ChildElements.Level = Convert.ToInt16( val );
				}
				catch{}
			}
			id = 1311860368L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					// SelectedIndexBinding and ToggleState exist only when
					// CreateAnimationInstances made them. Otherwise these assignments fail and are
					// ignored by the empty catch.
					SelectedIndexBinding.VariableName = (String) val;
					SelectedIndexBinding.Element = this;  
				}
				catch{}
			}
			id = 2880254039L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					if( val is bool ) ToggleState.Source.IsEnabled = (bool) val; 
				}
				catch{}
			}
			id = 2496894244L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					if( val is bool ) ToggleState.Source.IsFocused = (bool) val; 
				}
				catch{}
			}
			id = 2032199554L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					if( val is bool ) ToggleState.Source.IsVisible = (bool) val; 
				}
				catch{}
			}
			id = 684573748L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					if( val is bool ) ToggleState.Source.IsLocked = (bool) val; 
				}
				catch{}
			}
			id = 1992176533L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					int parsedInt;
					// ChangeMask is an int, so here parsing and conversion use Int32 limits.
					// "70000" is accepted, whereas it would be dropped for the short properties
					// above.
					if( val is String && Int32.TryParse((String) val, out parsedInt ) ) ToggleState.ChangeMask = parsedInt;
					else if( !(val is String) ) ToggleState.ChangeMask = Convert.ToInt32( val );
				}
				catch{}
			}
			id = 2831247615L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					// Owner2 must be a VisuFbInputBase. HandleTabInput calls DefaultHandleInput
					// only while Owner2 equals NullObject.
					Owner2 = (VisuFbInputBase)val;
				}
				catch{}
			}
			id = 1649127785L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					// These keys fill the geometry that every layout method reads: X and Y are the
					// top-left corner, Extra1 the width and Extra2 the height.
					if( val is String && Int16.TryParse( (String)val, out parsedShort ) ) Position.X = parsedShort;
					else if( !(val is String) ) Position.X = Convert.ToInt16( val );
				}
				catch{}
			}
			id = 357335551L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					if( val is String && Int16.TryParse( (String)val, out parsedShort ) ) Position.Y = parsedShort;
					else if( !(val is String) ) Position.Y = Convert.ToInt16( val );
				}
				catch{}
			}
			id = 2422045748L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					if( val is String && Int16.TryParse( (String)val, out parsedShort ) ) Position.Extra1 = parsedShort;
					else if( !(val is String) ) Position.Extra1 = Convert.ToInt16( val );
				}
				catch{}
			}
			id = 2134141914L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					if( val is String && Int16.TryParse( (String)val, out parsedShort ) ) Position.Extra2 = parsedShort;
					else if( !(val is String) ) Position.Extra2 = Convert.ToInt16( val );
				}
				catch{}
			}
			id = 3719097617L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					if( val is String && Int16.TryParse( (String)val, out parsedShort ) ) Position.Extra3 = parsedShort;
					else if( !(val is String) ) Position.Extra3 = Convert.ToInt16( val );
				}
				catch{}
			}
			// Owner2 can also be set under this key. When both of its keys are present, this
			// assignment runs last and wins.
			id = 9223372036854775793L;
			if( values.ContainsKey(id) )
			{
				try
				{
					val = values[id];
					Owner2 = (VisuFbInputBase)val;
				}
				catch{}
			}
		}
		catch(Exception e)
		{
			// Reached only for failures outside the per-key blocks, for example when values itself
			// is null and the first ContainsKey throws. id then holds the key that was being
			// processed.
			System.Console.WriteLine("Invalid assignment: id = " + id + ", value = " + val);
			System.Console.WriteLine(e.StackTrace);
		}
	}	
	/// <summary>
	/// The binding objects are created here, and they must exist before SetValuesGeneric fills
	/// them.
	/// </summary>
	public virtual void CreateAnimationInstances(Hashtable values, IGlobalContext GlobalContext)
	{
		Object id = null;
		try
		{
			// PageSource.First, PageSource.Second and SelectedIndexBinding each have a second key
			// here that SetValuesGeneric does not read. Either key alone is enough to create the
			// object.
			id = 3549101943L;
			if( values.ContainsKey(id) )
			{
				PageSource.First = new OnlineVariableValue( GlobalContext );
			}
			id = 2735650968L;
			if( values.ContainsKey(id) )
			{
				PageSource.First = new OnlineVariableValue( GlobalContext );
			}
			id = 236726002L;
			if( values.ContainsKey(id) )
			{
				PageSource.Second = new OnlineVariableValue( GlobalContext );
			}
			id = 1281101433L;
			if( values.ContainsKey(id) )
			{
				PageSource.Second = new OnlineVariableValue( GlobalContext );
			}
			id = 1311860368L;
			if( values.ContainsKey(id) )
			{
				SelectedIndexBinding = new OnlineVariableValue( GlobalContext );
			}
			id = 567044261L;
			if( values.ContainsKey(id) )
			{
				SelectedIndexBinding = new OnlineVariableValue( GlobalContext );
			}
			// ToggleState is created anew for each of its five keys that is present, so with
			// several keys the last new object replaces the earlier ones before any of them is
			// filled.
			id = 2880254039L;
			if( values.ContainsKey(id) )
			{
				ToggleState = new DualElement( GlobalContext );
			}
			id = 2496894244L;
			if( values.ContainsKey(id) )
			{
				ToggleState = new DualElement( GlobalContext );
			}
			id = 2032199554L;
			if( values.ContainsKey(id) )
			{
				ToggleState = new DualElement( GlobalContext );
			}
			id = 684573748L;
			if( values.ContainsKey(id) )
			{
				ToggleState = new DualElement( GlobalContext );
			}
			id = 1992176533L;
			if( values.ContainsKey(id) )
			{
				ToggleState = new DualElement( GlobalContext );
			}
		}
		catch(Exception e)
		{
			System.Console.WriteLine(e.StackTrace);
		}
	}
	public virtual void CreateMultipleUsageInstances(Hashtable values, IGlobalContext GlobalContext)
	{
		try
		{
		}
		catch(Exception e)
		{
			System.Console.WriteLine(e.StackTrace);
		}
	}
	/// <summary>
	/// Only the stored code changes. The next GetUpdateCounter mixes it into the counter, and the
	/// next Paint decides from it whether to draw ErrorText.
	/// </summary>
	public void SetErrorState( long dwError )
	{
		ErrorCode = dwError;
	}
	public void SetErrorText( String stError )
	{
		ErrorText = stError;
	}
	/// <summary>
	/// Reinitialises every field through __init and reports false. Both flags are ignored.
	/// </summary>
	public override bool Activate( bool initRetains, bool inCopyCode, IGlobalContext GlobalContext )
	{
		__init(GlobalContext);
		bool result = false;
		return result;
	}
	/// <summary>
	/// Hands a draw item to the sink only when touch handling is enabled for this element and the
	/// inner frame has scrollable children. Drawer gets mask 8 and the element's position: X as
	/// anchor, Y as start, Extra1 as delta and Extra2 as length.
	/// </summary>
	public virtual void ApplyTo( IItemsSink sink, IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		if ( ! lg.Visuelembase.IsTouchHandlingDisabled( this, GlobalContext ) && InnerFrame.HasScrollableChildren( GlobalContext ) )
		{
			Drawer.SetMask( ((long) (8)), GlobalContext );
			Drawer.SetAnchor( Position.X, GlobalContext );
			Drawer.SetStart( Position.Y, GlobalContext );
			Drawer.SetDelta( Position.Extra1, GlobalContext );
			Drawer.SetLength( Position.Extra2, GlobalContext );
			sink.SetItems( DrawItems, 1, GlobalContext );
		}
	}
	/// <summary>
	/// Fills the content area below the header. Variant 0 draws with ActiveStyle and ignores colors
	/// and look. Variant 8 uses BackColor as primary, variants 9 and 10 use HighlightColor and
	/// TextColor, and any other variant derives the primary from the secondary. It returns false in
	/// every branch.
	/// </summary>
	public virtual bool DrawStyledElement( FilledColorScheme colors, ElementLook look, RenderTarget target, ChildSlots slots, IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		colors = (FilledColorScheme) colors.__getDeepCopy( GlobalContext ); 
		look = (ElementLook) look.__getDeepCopy( GlobalContext ); 
		slots = (ChildSlots) slots.__getDeepCopy( GlobalContext ); 
		bool result = false;
		if( StyleVariant == ((short) (0)) )
		{
			lg.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple( slots, false, true, false, true, Data, ActiveStyle, false, GlobalContext );
		}
		else if( StyleVariant == ((short) (8)) )
		{
			// Colors are masked to 32 bits because they are kept in a long.
			colors.PrimaryColor = BackColor & ((long) (4294967295));
			Data.GlobalData.ChartMath.DrawRegionEdges( slots, ((int) (0)), look, colors, true, Data, target, GlobalContext );
		}
		else if( ((StyleVariant==((short) (9))) || (StyleVariant==((short) (10)))) )
		{
			colors.SecondaryColor = TextColor & ((long) (4294967295));
			colors.PrimaryColor = HighlightColor & ((long) (4294967295));
			Data.GlobalData.ChartMath.DrawRegionEdges( slots, ((int) (0)), look, colors, true, Data, target, GlobalContext );
		}
		else
		{
			// The default style draws the content with a color derived from the secondary color,
			// then puts the primary color back.
			colors.PrimaryColor = lg.Visuelembase.AdjustBrightness( colors.SecondaryColor, ((int) (64)), GlobalContext ) & ((long) (4294967295));
			Data.GlobalData.ChartMath.DrawRegionEdges( slots, ((int) (0)), look, colors, true, Data, target, GlobalContext );
			colors.PrimaryColor = colors.SecondaryColor & ((long) (4294967295));
		}
		return result;
	}
	/// <summary>
	/// The bound index is applied to the inner frame before ResolveVisuIndices runs. The method's
	/// result is that call's result alone; VisuIndexApplied only records whether the page switch
	/// succeeded.
	/// </summary>
	public virtual bool RefreshSelection( ClientData2 clientData, ShortWrapper first, ShortWrapper second, IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		bool result = false;
		short selected = ((short) (0));
		if (!(((Object) (SelectedIndexBinding)) == lg.Visuelembase.Constants2.NullObject)) 
		{
			// The bound REAL goes through REAL_TO_INT, so a stored 2.0 selects page 2.
			selected = __ConversionFunctions.REAL_TO_INT((float) SelectedIndexBinding.GetValue( GlobalContext ));
			// Only indices of existing child visualisations are applied, so an index out of range
			// keeps the previous page.
			if( (selected >= ((short) (0))) & (selected<ChildElements.Level) )
			{
				VisuIndexApplied = TryShowPage( Data, selected, GlobalContext );
			}
		}
		result = InnerFrame.ResolveVisuIndices( clientData, first, second, GlobalContext );
		return result;
	}
	/// <summary>
	/// Writes CurrentTabState.State.Level directly, without the ClientDataIndex test that
	/// SetScrollPosition makes. It measures against GetVisibleCount, which subtracts 2 *
	/// HeaderPadding rather than the two button squares. When Update calls it through SetVisuIndex,
	/// index was just read from the same binding, so the first test normally fails and the
	/// scrolling is left to ScrollToPage.
	/// </summary>
	public virtual bool AdjustScrollToIndex( short index, IGlobalContext GlobalContext )
	{
		bool result = false;
		short visibleCount = ((short) (0));
		short selected = ((short) (0));
		selected = __ConversionFunctions.REAL_TO_INT((float) SelectedIndexBinding.GetValue( GlobalContext ));
		// Scroll only when the selection actually changes; the direction of the change picks which
		// edge to check.
		if( (index != selected) & (selected < Pages.ItemCount) )
		{
			visibleCount = GetVisibleCount( GlobalContext );
			if( index > selected )
			{
				if( !(index < ( CurrentTabState.State.Level + visibleCount )) )
				{
					// Example: index 8, 3 visible tabs, level 4: since 8 >= 7, level becomes 8 - 3
					// + 1 = 6.
					CurrentTabState.State.Level = System.Convert.ToInt16( ((int) (((int) (index)) - ((int) (visibleCount)))) + ((int) (1)) );
				}
			}
			if( index < selected )
			{
				// Example: index 2 with level 4 means the tab lies left of the first visible one,
				// so level becomes 2 and the tab becomes the first visible one.
				if( index < CurrentTabState.State.Level )
				{
					CurrentTabState.State.Level = index;
				}
			}
		}
		return result;
	}
	public override long GetUpdateCounter( IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		long result = ((long) (0));
		long part = ((long) (0));
		// The update counter mixes the binding, toggle, base state, scroll state, hidden flags and
		// error code. A change in any of them triggers a redraw in GetUpdateRects.
		result = lg.Visuelembase.VisuFctAddChecksum( result, SelectedIndexBinding.GetChecksum( GlobalContext ), GlobalContext ) & ((long) (4294967295));
		if (!(((Object) (ToggleState)) == lg.Visuelembase.Constants2.NullObject)) 
		{
			result = lg.Visuelembase.VisuFctAddChecksum( result, ToggleState.GetChecksum( GlobalContext ), GlobalContext ) & ((long) (4294967295));
		}
		part = base.GetUpdateCounter( GlobalContext ) & ((long) (4294967295));
		result = lg.Visuelembase.VisuFctAddChecksum( result, part, GlobalContext ) & ((long) (4294967295));
		if (!(((Object) (CurrentTabState)) == lg.Visuelembase.Constants2.NullObject)) 
		{
			// The state is copied first, so the checksum is taken over a snapshot and not over the
			// live object.
			TabStateCopy.State = (SelectorState) CurrentTabState.State.__getDeepCopy( GlobalContext ); 
			part = TabStateCopy.GetChecksum( GlobalContext ) & ((long) (4294967295));
			result = lg.Visuelembase.VisuFctAddChecksum( result, part, GlobalContext ) & ((long) (4294967295));
		}
		part = ComputePagesChecksum( GlobalContext ) & ((long) (4294967295));
		result = lg.Visuelembase.VisuFctAddChecksum( result, part, GlobalContext ) & ((long) (4294967295));
		// The last step mixes ErrorCode unmasked, so the returned counter is not cut to 32 bits
		// here. GetUpdateRects masks it before comparing it with the stored value.
		result = lg.Visuelembase.VisuFctAddChecksum( result, ErrorCode, GlobalContext );
		return result;
	}
	/// <summary>
	/// Example: three pages with hidden flags false, true and false add the parts 0, 1 and 0 in
	/// that order. With no pages the result is 0. Items must hold at least ItemCount entries.
	/// Update and ComputeHitMask each compare the result with their own stored copy.
	/// </summary>
	public virtual long ComputePagesChecksum( IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		long result = ((long) (0));
		long part = ((long) (0));
		short index = ((short) (0));
		if( Pages.ItemCount > ((short) (0)) )
		{
			index = ((short) (0));
			while (!( index > ((short) (((int) (Pages.ItemCount)) - ((int) (1)))) ))
			{
				// Only the hidden flag goes into the checksum. A change of title or image alone
				// does not trigger a redraw.
				part = __ConversionFunctions.BOOL_TO_UDINT( Pages.Items[index].IsDirty ) & ((long) (4294967295));
				result = lg.Visuelembase.VisuFctAddChecksum( result, part, GlobalContext ) & ((long) (4294967295));
			index++; }
		}
		return result;
	}
	/// <summary>
	/// No range check is made: when client state exists, any short, negative ones included, is
	/// stored. HandleTabInput clamps its values before calling, and ScrollToPage and Update compute
	/// theirs.
	/// </summary>
	public virtual bool SetScrollPosition( short position, IGlobalContext GlobalContext )
	{
		bool result = false;
		if( ClientDataIndex != -( 1 ) )
		{
			CurrentTabState.State.Level = position;
		}
		return result;
	}
	/// <summary>
	/// Builds the rectangle from Position in three steps: the shape becomes corner slots,
	/// DeflateRegion is applied with 0, 0, -1 and -1, and the slots are turned back into a
	/// rectangle. CreateBoundingRect wraps the result.
	/// </summary>
	public override IVisuStructSimpleRectangle GetCompleteSurroundingRect( IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		IVisuStructSimpleRectangle result = new VisuRectangle( GlobalContext );
		ChildSlots slots = new ChildSlots(GlobalContext);
		lg.Visuelembase.ShapeToRectangle( Position, slots, GlobalContext );
		lg.Visuelembase.DeflateRegion( slots, ((int) (0)), ((int) (0)), ((int) (-( 1 ))), ((int) (-( 1 ))), GlobalContext );
		result = lg.Visuelembase.RegionToRect( slots, GlobalContext );
		return result;
	}
	/// <summary>
	/// Called from Update after the page reconciliation. The inner frame updates first, its flags
	/// are adjusted for hidden pages and committed through OwnerFrame (the ToggleState set by
	/// PrepareInnerFrame), and finally this element takes the inner frame's Toggle. Paint, Update,
	/// HandleTabInput, ProcessText and ShouldRedraw all test that Toggle.
	/// </summary>
	public virtual void SyncInnerFrame( IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		InnerFrame.Update(GlobalContext);
		ElementFlags2 flags = InnerFrame.Toggle;
		// With at least one visible page (or no pages at all), the inner frame's enabled flag is
		// cleared before the owner frame commits. After the commit it is set again only if every
		// page is hidden.
		if( HasVisiblePages( GlobalContext ) )
		{
			flags.IsEnabled = false;
		}
		if (!(((Object) (InnerFrame.OwnerFrame)) == lg.Visuelembase.Constants2.NullObject)) 
		{
			// Only the low 16 bits of CodeTwo go into ChangeMask.
			InnerFrame.OwnerFrame.ChangeMask = lg.Visuelembase.VariableNames.CodeTwo & ((int) (0xFFFF));
			InnerFrame.OwnerFrame.Target = InnerFrame.Toggle;
			InnerFrame.OwnerFrame.Commit( GlobalContext );
			InnerFrame.Toggle = (ElementFlags2) InnerFrame.OwnerFrame.Target.__getDeepCopy( GlobalContext ); 
		}
		flags.IsEnabled = flags.IsEnabled | (!( HasVisiblePages( GlobalContext ) ));
		// The element copies its toggle flags from the inner frame, so both report the same enable
		// and lock state.
		Toggle = (ElementFlags2) InnerFrame.Toggle.__getDeepCopy( GlobalContext ); 
	}
	/// <summary>
	/// flags is ignored; visibility comes only from DrawRegion on the element's Bounds.
	/// </summary>
	public override bool ComputeVisibility( long flags, IGlobalContext GlobalContext )
	{
		bool result = false;
		result = Data.GlobalData.ChartMath.DrawRegion( Bounds, Data, GlobalContext );
		return result;
	}
	/// <summary>
	/// Must run after Initialize has settled HeaderPadding, TextMargin and SelectedIndexBinding,
	/// because it hands the binding to the inner frame and UpdateHeaderElementInfo builds the
	/// content rectangle from those sizes. The child array itself is shared with the inner frame,
	/// and the content rectangle reaches the inner frame before its Initialize call.
	/// </summary>
	public virtual void PrepareInnerFrame( IVisualisationIEC visualisation, IGlobalContext GlobalContext )
	{
		InnerFrame.LayoutMode = ((short) (0));
		InnerFrame.DisplayMode = ElementFlags;
		InnerFrame.IsActive6 = true;
		InnerFrame.ChildElements.Elements = ChildElements.Elements;
		InnerFrame.ChildElements.Level = ChildElements.Level;
		InnerFrame.SizeSource = (ElementSelection) PageSource.__getDeepCopy( GlobalContext ); 
		InnerFrame.ValueBinding = SelectedIndexBinding;
		InnerFrame.OwnerFrame = ToggleState;
		InnerFrame.ScrollPhase = ScrollOffset;
		InnerFrame.IsScrollRequested = WrapPages;
		UpdateHeaderElementInfo( GlobalContext );
		InnerFrame.IsCaptured = true;
		InnerFrame.Initialize( visualisation, GlobalContext );
		InnerFrame.ForwardLayoutSource( this, GlobalContext );
	}
	public override bool SetClientData( IVisuStructClientData clientData, IGlobalContext GlobalContext )
	{
		bool result = false;
		base.SetClientData( (ClientData2) clientData, GlobalContext );
		SetInnerFrameClientData( (ClientData2) clientData, GlobalContext );
		// Initialize sets AnimationHandle to 0, so from then on this block runs on every
		// SetClientData until ReleaseStateHandles sets the handle back to -1.
		if( AnimationHandle != -(1) )
		{
			// The inner frame's selected-frame variable is forced to 1 on each SetClientData once
			// an animation handle exists.
			SelectedFrameVariable.SetVariable( "iselectedframe", SelectedFrameState, GlobalContext );
			SelectedFrameVariable.RawValue = __ConversionFunctions.INT_TO_DWORD( ((int) (1)) ) & ((long) (4294967295));
			SelectedFrameVariable.SetForced( true, GlobalContext );
		}
		return result;
	}
	/// <summary>
	/// The base handles the request first. For yu, the caller's own info is forwarded and its
	/// Param1 is raised by one afterwards. For zb, only a copy with Param1 + 1 is forwarded, so the
	/// caller's Param1 stays. zd is not forwarded at all, and any other code is forwarded
	/// unchanged. Param1 wraps at 32 bits: 4294967295 + 1 becomes 0.
	/// </summary>
	public override short ElementInfo( IVisu_StructElementInfo info, IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		short result = ((short) (0));
		ElementInfo infoCopy = new ElementInfo(GlobalContext);
		base.ElementInfo( (IVisu_StructElementInfo) ((ElementInfo) info), GlobalContext );
		if( ((ElementInfo) info).RequestedInfo == lg.Visuelembase.InfoCodeSet.yu )
		{
			ForwardElementInfo( (ElementInfo) info, GlobalContext );
			((ElementInfo) info).Param1 = ( ((ElementInfo) info).Param1 + 1 ) & ((long) (4294967295));
		}
		else if( ((ElementInfo) info).RequestedInfo == lg.Visuelembase.InfoCodeSet.zb )
		{
			infoCopy = (ElementInfo) ((ElementInfo) info).__getDeepCopy( GlobalContext ); 
			infoCopy.Param1 = ( infoCopy.Param1 + 1 ) & ((long) (4294967295));
			ForwardElementInfo( infoCopy, GlobalContext );
		}
		else if( ((ElementInfo) info).RequestedInfo == lg.Visuelembase.InfoCodeSet.zd )
		{
		}
		else
		{
			ForwardElementInfo( (ElementInfo) info, GlobalContext );
		}
		return result;
	}
	public virtual void ComputePageRect( short pageIndex, VisuRectangle rect, IGlobalContext GlobalContext )
	{
		short visibleIndex = ((short) (0));
		visibleIndex = CountVisiblePagesTo( pageIndex, GlobalContext );
		// The tab X position counts visible pages only, shifted by the scroll position. Example:
		// visible index 4, scroll 2, TabWidth 100 gives X + 200.
		rect.TopLeft.X = System.Convert.ToInt16( ((int) (((int) (0)) + ((int) (Position.X)))) + ((int) (((int) (((int) (visibleIndex)) - ((int) (GetScrollPosition( GlobalContext ))))) * ((int) (TabWidth)))) );
		// The rectangle spans the header strip. Example: Position (10, 20), HeaderPadding 23,
		// visible index 4, scroll 2 and TabWidth 100 give (210, 20) to (310, 43). Convert.ToInt16
		// throws if a sum leaves the short range.
		rect.TopLeft.Y = System.Convert.ToInt16( ((int) (((int) (Position.Y)) + ((int) (((int) (0)) * ((int) (1)))))) + ((int) (((int) (0)) * ((int) (0)))) );
		rect.BottomRight.X = System.Convert.ToInt16( ((int) (((int) (Position.X)) + ((int) (((int) (((int) (visibleIndex)) - ((int) (GetScrollPosition( GlobalContext ))))) * ((int) (TabWidth)))))) + ((int) (TabWidth)) );
		rect.BottomRight.Y = System.Convert.ToInt16( ((int) (((int) (Position.Y)) + ((int) (((int) (0)) * ((int) (1)))))) + ((int) (HeaderPadding)) );
	}
	/// <summary>
	/// Returns null for an index at or past ItemCount, so callers must pass an index of at least 0.
	/// The text goes through TextElement, and the result is whatever jkf leaves in
	/// TextElement.Caption.
	/// </summary>
	public virtual char[] GetPageText( short index, IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		char[] result = null;
		result = null;
		if( index >= Pages.ItemCount )
		{
			return result;
		}
		TextElement.Caption = Pages.Items[index].Title;
		lg.Visuelembase.jkf( TextElement, null, Pages.Items[index].TextId.value, null, Visualisation, GlobalContext );
		result = TextElement.Caption;
		return result;
	}
	/// <summary>
	/// RefreshSelection and SetVisuIndex both switch pages through here. In SetVisuIndex the result
	/// decides whether the header scrolls afterwards.
	/// </summary>
	public virtual bool TryShowPage( ClientData2 clientData, short index, IGlobalContext GlobalContext )
	{
		bool result = false;
		result = InnerFrame.ApplyVisuIndex( clientData, index, true, false, GlobalContext );
		return result;
	}
	public virtual bool HandleInnerInput( VisuEvent visuEvent, IGlobalContext GlobalContext )
	{
		bool result = false;
		result = InnerFrame.HandleInput( visuEvent, GlobalContext );
		return result;
	}
	/// <summary>
	/// The handles are reset to -1, so the guards that check for -1 are closed after release.
	/// </summary>
	public virtual bool ReleaseStateHandles( bool inCopyCode, IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		bool result = false;
		if( !inCopyCode )
		{
			if( ClientDataIndex != -( 1 ) )
			{
				lg.Visuelembase.Commands.Pump.Release( ClientDataIndex, GlobalContext );
				ClientDataIndex = -1;
			}
			if( AnimationHandle != -( 1 ) )
			{
				lg.Visuelembase.Commands.Pump.Release( AnimationHandle, GlobalContext );
				AnimationHandle = -1;
			}
		}
		return result;
	}
	/// <summary>
	/// Returns the left button's pressed flag, or false while ClientDataIndex is -1. When it is
	/// set, DrawTabBorders draws the left arrow with FocusFill.
	/// </summary>
	public virtual bool GetLeftButtonEnabled( IGlobalContext GlobalContext )
	{
		bool result = false;
		bool enabled = false;
		if( ClientDataIndex != -( 1 ) )
		{
			enabled = CurrentTabState.State.IsEnabled;
		}
		result = enabled;
		return result;
	}
	/// <summary>
	/// Lays out and draws the tab headers from the scroll position rightwards. It sets ViewBounds'
	/// Y, width and height but not X, so it relies on SetOffset having just set X to Position.X.
	/// Unselected tabs are drawn as they are reached, while the selected one is only measured into
	/// selectedSlots here.
	/// </summary>
	public virtual bool LayoutPageTabs( IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		bool result = false;
		ChildSlots selectedSlots = new ChildSlots(GlobalContext);
		short index = ((short) (0));
		TextStyle selectedText = new TextStyle(GlobalContext);
		ChildSlots tabSlots = new ChildSlots(GlobalContext);
		short selected = ((short) (0));
		bool hidden = false;
		// Example: Position.Y 20, HeaderPadding 23 and TabWidth 100 give an unselected tab Y 22,
		// height 24 and width 100, which FillRectangle turns into rows 22 to 45.
		ViewBounds.Y = System.Convert.ToInt16( ((int) (Position.Y)) + 2 );
		ViewBounds.Extra2 = System.Convert.ToInt16( ((int) (HeaderPadding)) + 1 );
		ViewBounds.Extra1 = TabWidth;
		selected = __ConversionFunctions.REAL_TO_INT((float) SelectedIndexBinding.GetValue( GlobalContext ));
		index = GetScrollPosition( GlobalContext );
		// The loop runs to ItemCount inclusive. The extra pass with index == ItemCount draws the
		// selected tab last, over its neighbours, using the slots saved earlier.
		while (!( index > Pages.ItemCount ))
		{
			hidden = false;
			if( index < Pages.ItemCount )
			{
				hidden = Pages.Items[index].IsDirty;
			}
			if( !hidden )
			{
				ViewBounds.Extra2 = System.Convert.ToInt16( ((int) (HeaderPadding)) + 1 );
				// The selected tab is made 3 px taller, 1 to 2 px wider and raised 2 px. The
				// offsets are undone right after so that the following tabs keep the base
				// geometry.
				if( selected == index )
				{
					ViewBounds.Extra2 = System.Convert.ToInt16( ((int) (HeaderPadding)) + 4 );
					ViewBounds.Extra1 = System.Convert.ToInt16( ((int) (TabWidth)) + 1 );
					ViewBounds.Y = System.Convert.ToInt16( ((int) (ViewBounds.Y)) - 2 );
					// A selected tab that is not the first visible one also grows 1 px to the
					// left, so it covers the border of its left neighbour.
					if( ((int) (selected)) - ((int) (GetScrollPosition( GlobalContext ))) != 0 )
					{
						ViewBounds.X = System.Convert.ToInt16( ((int) (ViewBounds.X)) - 1 );
						ViewBounds.Extra1 = System.Convert.ToInt16( ((int) (TabWidth)) + 2 );
					}
					// With the same numbers the selected tab gets Y 20 and height 27, rows 20 to
					// 46, and the two lower corners then move down to 47. When it is not the first
					// visible tab, X - 1 with width 102 makes it reach one column past each
					// neighbour's edge.
					FillRectangle( ViewBounds, selectedSlots, GlobalContext );
					selectedSlots.Items[lg.Visuelembase.Constants2.CornerBottomLeft].Y = System.Convert.ToInt16( ((int) (selectedSlots.Items[lg.Visuelembase.Constants2.CornerBottomLeft].Y)) + 1 );
					selectedSlots.Items[lg.Visuelembase.Constants2.CornerBottomRight].Y = System.Convert.ToInt16( ((int) (selectedSlots.Items[lg.Visuelembase.Constants2.CornerBottomRight].Y)) + 1 );
					ViewBounds.Y = System.Convert.ToInt16( ((int) (ViewBounds.Y)) + 2 );
					if( ((int) (selected)) - ((int) (GetScrollPosition( GlobalContext ))) != 0 )
					{
						ViewBounds.X = System.Convert.ToInt16( ((int) (ViewBounds.X)) + 1 );
					}
					ViewBounds.Extra1 = TabWidth;
				}
				// If the selected page is hidden or scrolled out, selectedSlots is never filled,
				// and the final draw uses an empty rectangle.
				if( index == Pages.ItemCount )
				{
					// The selected tab's text starts from ItemText, while the unselected tabs use
					// HeaderText. In variant 10 only the selected text color changes.
					selectedText = (TextStyle) ItemText.__getDeepCopy( GlobalContext ); 
					if( StyleVariant == ((short) (10)) )
					{
						selectedText.Font.Color = SelectedTextColor & ((long) (4294967295));
					}
					DrawPageTab( selectedSlots, ActiveStyle, selectedText, selected, GlobalContext );
				}
				else if( !(selected == index) )
				{
					FillRectangle( ViewBounds, tabSlots, GlobalContext );
					DrawPageTab( tabSlots, InactiveStyle, HeaderText, index, GlobalContext );
				}
				// X advances only for pages that are not hidden, so hidden pages take no room.
				ViewBounds.X = System.Convert.ToInt16( ((int) (ViewBounds.X)) + ((int) (TabWidth)) );
			}
		index++; }
		return result;
	}
	/// <summary>
	/// index is this element's entry in Data.Info. That entry keeps the last checksum in Flags and
	/// the last invalidated rectangle in Bounds.
	/// </summary>
	public override bool GetUpdateRects( short index, IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		bool result = false;
		visuelembase.VisuElement2 element = null;
		VisuRectangle updateRect = new VisuRectangle(GlobalContext);
		bool hasClip = false;
		VisuRectangle clipRect = new VisuRectangle(GlobalContext);
		long checksum = ((long) (0));
		// No update is done unless ald accepts the index against Counter.
		if( !lg.Visuelembase.IsUpdateRequired( index, lg.Visuelembase.Commands.Counter, GlobalContext ) )
		{
			// This early return also skips the inner frame's rectangles, which are checked only at
			// the end of the method.
			return result;
		}
		checksum = GetUpdateCounter( GlobalContext ) & ((long) (4294967295));
		element = Data.Info.Items[index];
		// Only when the checksum changed are the old and the new rectangle invalidated, so moving
		// the element repaints both places.
		if( checksum != element.Flags )
		{
			lg.Visuelembase.InvalidateVisu( GlobalContext );
			if( Data.GlobalData.ChartMath.DrawElementHandle( clipRect, GlobalContext ) )
			{
				hasClip = true;
			}
			// The rectangle is the element's Bounds shifted by the region offset, cut to the
			// DrawElementHandle rectangle when there is one, and then enlarged by Spacing.Layer.
			updateRect = lg.Visuelembase.RegionToRect( Data.GlobalData.ChartMath.GetRegionOffset( Bounds, GlobalContext ), GlobalContext );
			lg.Visuelembase.InflateRect( updateRect, ((int) (0)), GlobalContext );
			if( hasClip )
			{
				updateRect = lg.Visuelembase.IntersectRects( updateRect, clipRect, GlobalContext );
			}
			lg.Visuelembase.InflateRect( updateRect, Spacing.Layer, GlobalContext );
			Data.GlobalData.Canvas.Invalidate( updateRect, GlobalContext );
			element.Flags = checksum & ((long) (4294967295));
			if (!(((Object) (element.Bounds)) == lg.Visuelembase.Constants2.NullObject)) 
			{
				VisuRectangle previousRect = element.Bounds;
				VisuRectangle currentRect = updateRect;
				bool isSame = lg.Visuelembase.RectsEqual( previousRect, currentRect, GlobalContext );
				if( !isSame )
				{
					Data.GlobalData.Canvas.Invalidate( element.Bounds, GlobalContext );
				}
				element.Bounds = (VisuRectangle) updateRect.__getDeepCopy( GlobalContext ); 
			}
		}
		// The inner frame's rectangles are checked at the next index whether or not this element
		// changed.
		UpdateRectsFrom( (short) ( index + 1 ), GlobalContext );
		return result;
	}
	/// <summary>
	/// Does nothing while Toggle.IsEnabled is set or the rectangle is all zero. At its own level it
	/// draws the edges of the rectangle shrunk by inset, but only when IsRegionDirty reports the
	/// region enlarged by look.Version as dirty. Other levels go to the inner frame with the same
	/// state, inset, level and flags.
	/// </summary>
	public override bool ProcessText( VisualElementState state, FilledColorScheme fillColors, ElementLook look, short inset, short level, long flags, IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		fillColors = (FilledColorScheme) fillColors.__getDeepCopy( GlobalContext ); 
		look = (ElementLook) look.__getDeepCopy( GlobalContext ); 
		bool result = false;
		VisuRectangle rect = new VisuRectangle(GlobalContext);
		ChildSlots slots = new ChildSlots(GlobalContext);
		ChildSlots drawSlots = new ChildSlots(GlobalContext);
		RenderTarget target = null;
		bool isOwnLevel = false;
		bool isEmpty = false;
		// An all-zero rectangle stands for "no text area", and nothing is drawn.
		if( ( ( ( ( ( state.TempStore.TopLeft.X == ((short) (0)) ) && ( state.TempStore.TopLeft.Y == ((short) (0)) ) ) && ( state.TempStore.BottomRight.X == ((short) (0)) ) ) && ( state.TempStore.BottomRight.Y == ((short) (0)) ) ) ) )
		{
			isEmpty = true;
		}
		if( ! Toggle.IsEnabled & !isEmpty)
		{
			rect.TopLeft = Data.GlobalData.ChartMath.ResolveVisuHandle( state.TempStore.TopLeft, GlobalContext );
			rect.BottomRight = Data.GlobalData.ChartMath.ResolveVisuHandle( state.TempStore.BottomRight, GlobalContext );
			lg.Visuelembase.SetRectangleCorners( rect.TopLeft, rect.BottomRight, slots, GlobalContext );
			drawSlots = (ChildSlots) slots.__getDeepCopy( GlobalContext ); 
			target = Data.PaintBuffer;
			// Text at this element's own level is drawn here; at any other level the request goes
			// to the inner frame.
			isOwnLevel = state.Level == level;
			if( isOwnLevel )
			{
				lg.Visuelembase.InflateRegion( slots, look.Version, GlobalContext );
				lg.Visuelembase.DeflateRegion( drawSlots, inset, inset, inset, inset, GlobalContext );
				if( lg.Visuelembase.IsRegionDirty( Data, slots, GlobalContext ) )
				{
					Data.GlobalData.ChartMath.DrawRegionEdges( drawSlots, ((int) (0)), look, fillColors, true, Data, target, GlobalContext );
				}
			}
			else
			{
				InnerFrame.ProcessText( state, fillColors, look, inset, level, flags, GlobalContext );
			}
		}
		return result;
	}
	public virtual bool SetVisuFlagsInternal( long flags, long mask, IGlobalContext GlobalContext )
	{
		bool result = false;
		InnerFrame.SetVisuFlagsInternal( flags, mask, GlobalContext );
		return result;
	}
	/// <summary>
	/// A failed page switch leaves the scroll position alone; only a successful one lets
	/// AdjustScrollToIndex move it.
	/// </summary>
	public virtual bool SetVisuIndex( ClientData2 clientData, short index, IGlobalContext GlobalContext )
	{
		bool result = false;
		result = TryShowPage( clientData, index, GlobalContext );
		if( result )
		{
			AdjustScrollToIndex( index, GlobalContext );
		}
		return result;
	}
	/// <summary>
	/// The code treats slots 0 and 3 as the left corners and slots 1 and 2 as the right corners.
	/// HandleTabInput uses the two halves as the left and right scroll buttons, and SetOffset asks
	/// for the whole square so that DrawTabBorders can draw both.
	/// </summary>
	public virtual bool AdjustTabHeaderBounds( ChildSlots slots, bool leftHalf, bool rightHalf, IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		bool result = false;
		short halfWidth = ((short) (0));
		ShapePoint buttonBounds = new ShapePoint(GlobalContext);
		buttonBounds = (ShapePoint) Position.__getDeepCopy( GlobalContext ); 
		// The button square sits at the right edge of the element and is two header heights wide:
		// 2 * (HeaderPadding + 1).
		buttonBounds.X = System.Convert.ToInt16( ((int) (buttonBounds.X)) + ((int) (((int) (buttonBounds.Extra1)) - ((int) (((int) (((int) (HeaderPadding)) + ((int) (1)))) * ((int) (2))))))
+ ((int) (((int) (((int) (HeaderPadding)) + ((int) (1)))) * ((int) (0)))) + ((int) (((int) (0)) * ((int) (0)))) + ((int) (((int) (0)) * ((int) (1)))) );
		// Example: Position.X 0, width 400 and HeaderPadding 19 give a square that starts at 360
		// and is 40 wide and 20 high. FillRectangle puts its right edge at 399, the +1 below moves
		// it to 400, and the lower edge also moves one row down.
		buttonBounds.Extra1 = System.Convert.ToInt16( ((int) (((int) (HeaderPadding)) + ((int) (1)))) * ((int) (2)) + ((int) (((int) (0)) * ((int) (1)))) );
		buttonBounds.Extra2 = System.Convert.ToInt16( ((int) (HeaderPadding)) + ((int) (1)) );
		FillRectangle( buttonBounds, slots, GlobalContext );
		slots.Items[1].X = System.Convert.ToInt16( ((int) (((int) (slots.Items[1].X)) + ((int) (((int) (0)) * ((int) (0)))) + ((int) (((int) (0)) * ((int) (0)))) + ((int) (((int) (1)) * ((int) (1)))))
+ ((int) (((int) (0)) * ((int) (1)))) ) );
		slots.Items[2].X = System.Convert.ToInt16( ((int) (((int) (slots.Items[2].X)) + ((int) (((int) (0)) * ((int) (0)))) + ((int) (((int) (0)) * ((int) (0)))) + ((int) (((int) (1)) * ((int) (1)))))
+ ((int) (((int) (0)) * ((int) (1)))) ) );
		slots.Items[lg.Visuelembase.Constants2.CornerBottomLeft].Y = System.Convert.ToInt16( ((int) (((int) (slots.Items[lg.Visuelembase.Constants2.CornerBottomLeft].Y)) + ((int) (((int) (0)) * ((int) (0)))))) + ((int) (((int) (0)) * ((int) (1)))) + ((int) (((int) (1)) * ((int) (1)))) );
		slots.Items[lg.Visuelembase.Constants2.CornerBottomRight].Y = System.Convert.ToInt16( ((int) (((int) (slots.Items[lg.Visuelembase.Constants2.CornerBottomRight].Y)) + ((int) (((int) (0)) * ((int) (0)))))) + ((int) (((int) (0)) * ((int) (1)))) + ((int) (((int) (1)) * ((int) (1)))) );
		if( ( leftHalf | rightHalf ) )
		{
			// The button square is split: leftHalf keeps the left half, rightHalf the right half.
			// Example: a 40-px square gives 20-px halves.
			halfWidth = System.Convert.ToInt16( ((int) (((int) (((int) (((int) (slots.Items[1].X)) - ((int) (slots.Items[0].X))))) * ((int) (1)))) / ((int) (((int) (0)) + ((int) (((int) (0)) + ((int) (2)))))) + ((int) (((int) (0)) * ((int) (0)))) ) );
			// With those numbers leftHalf keeps 360 to 380 and rightHalf keeps 380 to 400, so each
			// button is HeaderPadding + 1 wide, as wide as the header is high. With both flags set
			// the left half wins, because rightHalf then works from the already narrowed right
			// edge: 380 - 20 = 360.
			if( leftHalf )
			{
				slots.Items[1].X = System.Convert.ToInt16( ((int) (((int) (slots.Items[0].X)) + ((int) (((int) (0)) * ((int) (0)))))) + ((int) (((int) (0)) * ((int) (1))))
+ ((int) (((int) (halfWidth)) * ((int) (1)))) );
				slots.Items[2].X = System.Convert.ToInt16( ((int) (((int) (slots.Items[0].X)) + ((int) (((int) (0)) * ((int) (0)))))) + ((int) (((int) (0)) * ((int) (1))))
+ ((int) (((int) (halfWidth)) * ((int) (1)))) );
			}
			if( rightHalf )
			{
				slots.Items[0].X = System.Convert.ToInt16( ((int) (((int) (slots.Items[1].X)) + ((int) (((int) (0)) * ((int) (1)))))) + ((int) (((int) (0)) * ((int) (0))))
+ ((int) (((int) (((int) (0)) * ((int) (0)))) - ((int) (((int) (halfWidth)) * ((int) (1)))))) );
				slots.Items[3].X = System.Convert.ToInt16( ((int) (((int) (slots.Items[2].X)) + ((int) (((int) (0)) * ((int) (1)))))) + ((int) (((int) (0)) * ((int) (0))))
+ ((int) (((int) (((int) (0)) * ((int) (0)))) - ((int) (((int) (halfWidth)) * ((int) (1)))))) );
			}
		}
		return result;
	}
	/// <summary>
	/// Returns without drawing when Canvas.tj answers false for the clip built from the tab slots.
	/// Otherwise it draws the background with style, then an optional image at the left, then the
	/// text in the space that remains. The text takes only its font from textStyle; the style, size
	/// and alignment flags always come from ItemText.
	/// </summary>
	public virtual bool DrawPageTab( ChildSlots slots, TimeValues style, TextStyle textStyle, short index, IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		slots = (ChildSlots) slots.__getDeepCopy( GlobalContext ); 
		style = (TimeValues) style.__getDeepCopy( GlobalContext ); 
		textStyle = (TextStyle) textStyle.__getDeepCopy( GlobalContext ); 
		bool result = false;
		ElementLayer layer = new ElementLayer(GlobalContext);
		RenderTarget target = null;
		ChildSlots imageSlots = new ChildSlots(GlobalContext);
		long imageFlags = ((long) (0));
		__IecString imageName = null;
		char[] text;
		ChildSlots clipSlots = new ChildSlots(GlobalContext);
		target = Data.PaintBuffer;
		clipSlots = (ChildSlots) slots.__getDeepCopy( GlobalContext ); 
		ChildSlots clipRef = clipSlots;
		Data.GlobalData.ChartMath.EnumerateElements( clipRef, GlobalContext );
		if( !Data.GlobalData.Canvas.tj( clipSlots, GlobalContext ) )
		{
			return result;
		}
		lg.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple( slots, false, true, false, true, Data, style, false, GlobalContext );
		imageName = GetPageTitle( index, GlobalContext );
		if (!(((Object) (imageName)) == lg.Visuelembase.Constants2.NullObject)) 
		{
			imageFlags = lg.Visuelembase.Constants2.Mask4096 & ((long) (4294967295));
			imageSlots = (ChildSlots) slots.__getDeepCopy( GlobalContext ); 
			// The image takes a square the height of the tab. The text area then starts after it.
			imageSlots.Items[1].X = System.Convert.ToInt16( ((int) (((int) (imageSlots.Items[0].X)) + ((int) (((int) (imageSlots.Items[3].Y)) * ((int) (1)))))) - ((int) (((int) (imageSlots.Items[0].Y)) * ((int) (1)))) );
			imageSlots.Items[2].X = System.Convert.ToInt16( ((int) (((int) (imageSlots.Items[0].X)) + ((int) (((int) (imageSlots.Items[3].Y)) * ((int) (1)))))) - ((int) (((int) (imageSlots.Items[0].Y)) * ((int) (1)))) );
			// An inset of 5/6 px keeps the image inside the tab border.
			lg.Visuelembase.DeflateRegion( imageSlots, ((int) (5)), ((int) (5)), ((int) (6)), ((int) (6)), GlobalContext );
			Data.GlobalData.ChartMath.ry( new __IecString(Visualisation.GetNamespace((IGlobalContext) GlobalContext )), imageName, imageSlots, imageFlags, layer, ((long) (0)), ((long) (0)), true, Data, target, GlobalContext );
			// The text area's left edges move to the right edge of a square measured from the
			// inset image slots, so the text starts past the image.
			slots.Items[0].X = System.Convert.ToInt16( ((int) (((int) (imageSlots.Items[0].X)) + ((int) (((int) (imageSlots.Items[3].Y)) * ((int) (1)))))) - ((int) (((int) (imageSlots.Items[0].Y)) * ((int) (1)))) );
			slots.Items[3].X = System.Convert.ToInt16( ((int) (((int) (imageSlots.Items[3].X)) + ((int) (((int) (imageSlots.Items[3].Y)) * ((int) (1)))))) - ((int) (((int) (imageSlots.Items[0].Y)) * ((int) (1)))) );
		}
		text = GetPageText( index, GlobalContext );
		if (!(((Object) (text)) == lg.Visuelembase.Constants2.NullObject)) 
		{
			lg.Visuelembase.DeflateRegion( slots, ((int) (2)), ((int) (2)), ((int) (2)), ((int) (2)), GlobalContext );
			Data.GlobalData.ChartMath.dfz( slots, textStyle.Font, text, lg.Visuelembase.Commands.IsPaused, ( ( ( ItemText.Style | ItemText.Size ) | lg.Visuelembase.Constants2.avn ) | ItemText.Alignment ), true, Data, target, true, GlobalContext );
		}
		return result;
	}
	/// <summary>
	/// visibleIndex counts only visible tabs from the scroll position up to the selection, and it
	/// is used directly as an index into ChildElements.Elements. Example: selection 5, scroll 0 and
	/// page 3 hidden give child 4.
	/// </summary>
	public virtual void Visit( IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		cmpvisuhandler.VisuPoint origin = new cmpvisuhandler.VisuPoint(GlobalContext);
		short previousMode = ((short) (0));
		short visibleIndex = ((short) (0));
		previousMode = Data.GlobalData.ChartMath.GetRenderLocation( GlobalContext );
		visibleIndex = CountVisiblePagesTo( ((short) (-(1))), GlobalContext );
		Data.GlobalData.ChartMath.DrawPixel( ((short) (1)), Data, GlobalContext );
		// The child at the visible index is rendered twice, once with mode 1 and once with mode 0.
		// After that the mode saved at the start is restored.
		lg.Visuelembase.gxh( Data, new __IecString( ((int) (0)), "" ), origin, ((long) (0)), BackColor, (cmpvisuhandler.VisuPoint) ChildElements.Elements[visibleIndex].GetSize( GlobalContext ), new __IecString( ChildElements.Elements[visibleIndex].GetNamespace( GlobalContext )), GlobalContext );
		Data.GlobalData.ChartMath.DrawPixel( ((short) (0)), Data, GlobalContext );
		lg.Visuelembase.gxh( Data, new __IecString( ((int) (0)), "" ), origin, ((long) (0)), BackColor, (cmpvisuhandler.VisuPoint) ChildElements.Elements[visibleIndex].GetSize( GlobalContext ), new __IecString( ChildElements.Elements[visibleIndex].GetNamespace( GlobalContext )), GlobalContext );
		Data.GlobalData.ChartMath.DrawPixel( previousMode, Data, GlobalContext );
	}
	public virtual void SetInnerFrameClientData( ClientData2 clientData, IGlobalContext GlobalContext )
	{
		InnerFrame.SetClientData( clientData, GlobalContext );
	}
	/// <summary>
	/// Order matters here: the style mode and font come first, then the colors and
	/// InitializeColors, then the handles, the header height and the binding fallback, and finally
	/// PrepareInnerFrame, which uses all of these.
	/// </summary>
	public override bool Initialize( IVisualisationIEC visualisation, IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		bool result = false;
		FontSettings font = new FontSettings(GlobalContext);
		__IecString alignment = null;
		short padding = ((short) (5));
		long colorResult = ((long) (0));
		Visualisation = visualisation;
		StyleVariant = lg.Visuelembase.GetVisuMode( GlobalContext );
		ItemText.Style = ((short) (0));
		ItemText.Font = (FontSettings) lg.Visuelembase.Commands.Style.GetFont( lg.Visuelembase.StyleKeys.FontStandard.GetString(), (IVisuStructFont) font, ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ); 
		alignment = AlignmentName;
		// AlignmentName is reset after its old value is read. The old value is only a fallback key
		// for the style lookup.
		AlignmentName.__MOVE( __GlobalContext.LeftAlignment );
		alignment = new __IecString( lg.Visuelembase.Commands.Style.GetString( lg.Visuelembase.StyleKeys.TabControlHorizontalAlignment.GetString(), alignment.GetString(), ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) );
		// Only HCENTER gives style 1 and RIGHT gives 2; any other answer from the lookup gives 0.
		if( alignment.Equals( "HCENTER" ) )
		{
			ItemText.Style = ((short) (1));
		}
		else if( alignment.Equals( "RIGHT" ) )
		{
			ItemText.Style = ((short) (2));
		}
		else
		{
			ItemText.Style = ((short) (0));
		}
		TextMargin = __ConversionFunctions.DINT_TO_INT( lg.Visuelembase.Commands.Style.GetDINT( lg.Visuelembase.StyleKeys.TabControlFrameBorder.GetString(), __ConversionFunctions.INT_TO_DINT( TextMargin ), ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) );
		// HeaderText is copied after the alignment and font are set, so unselected tabs share
		// them. The copy is taken before the variant-8 color change below, which touches only
		// HeaderText.
		HeaderText = (TextStyle) ItemText.__getDeepCopy( GlobalContext ); 
		if( StyleVariant == ((short) (8)) )
		{
			BackColor = lg.Visuelembase.Commands.Style.GetColor( lg.Visuelembase.StyleKeys.ElementControlBrightColor.GetString(), (long) 4290690750, ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) & ((long) (4294967295));
			BackColor = lg.Visuelembase.Commands.Style.GetColor( lg.Visuelembase.StyleKeys.ElementTabControlBrightColor.GetString(), BackColor, ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) & ((long) (4294967295));
			InactiveColor = lg.Visuelembase.Commands.Style.GetColor( lg.Visuelembase.StyleKeys.ElementControlDarkColor.GetString(), (long) 4283453520, ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) & ((long) (4294967295));
			LongWrapper resultWrapper = new LongWrapper();
			resultWrapper.value = colorResult;
			// The status of this lookup is written into resultWrapper. FocusColor is stored either
			// way, but it becomes the header text color only when that status equals ErrorCode0.
			long color = lg.Visuelembase.Commands.Style.GetColor( lg.Visuelembase.StyleKeys.FontDefaultBrightColorAlt.GetString(), (long) 4294967295, ((LongWrapper) (resultWrapper)), ((IGlobalContext) (GlobalContext)) );
			colorResult = resultWrapper.value;
			FocusColor = color & ((long) (4294967295));
			if( colorResult == lg.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0 )
			{
				HeaderText.Font.Color = FocusColor & ((long) (4294967295));
			}
		}
		else if( ( StyleVariant==((short) (9))) || (StyleVariant==((short) (10)) ))
		{
			BackColor = lg.Visuelembase.Commands.Style.GetColor( lg.Visuelembase.StyleKeys.ElementControlColor.GetString(), (long) 4288256409, ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) & ((long) (4294967295));
			InactiveColor = lg.Visuelembase.Commands.Style.GetColor( lg.Visuelembase.StyleKeys.ElementControlColorPressed.GetString(), (long) 4291611852, ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) & ((long) (4294967295));
			TextColor = lg.Visuelembase.Commands.Style.GetColor( lg.Visuelembase.StyleKeys.ElementFillColor.GetString(), (long) 4294967295, ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) & ((long) (4294967295));
			HighlightColor = lg.Visuelembase.Commands.Style.GetColor( lg.Visuelembase.StyleKeys.ElementFrameColor.GetString(), (long) 4291611852, ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) & ((long) (4294967295));
		}
		else
		{
			BackColor = lg.Visuelembase.Commands.Style.GetColor( lg.Visuelembase.StyleKeys.ElementControlColor.GetString(), (long) 4292137160, ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) & ((long) (4294967295));
			InactiveColor = BackColor & ((long) (4294967295));
		}
		// InitializeColors uses BackColor, InactiveColor and FocusColor as set by the branch
		// above.
		InitializeColors( GlobalContext );
		// Both branches below set the handle to 0, so the log call after each one is never reached
		// as written.
		if( ( ClientDataIndex == -( 1 ) & lg.Visuelembase.Commands.IsRunning ) )
		{
			// ClientDataIndex leaves -1 only while Commands.IsRunning holds. Otherwise
			// GetScrollPosition, SetScrollPosition and the button getters and setters keep their
			// guarded behaviour, with 0 and false as results.
			ClientDataIndex = 0;
			if( ClientDataIndex == -( 1 ) )
			{
				lg.Visuelembase.LogMessage( new __IecString( ((int) (72)), "Visu.VisuFbTabControl.Initialize: Registering clientspecific data failed" ), lg.Cmplog.EventFlags.FlagC, GlobalContext );
			}
		}
		if( AnimationHandle == -( 1 ) )
		{
			AnimationHandle = 0;
			if( AnimationHandle == -( 1 ) )
			{
				lg.Visuelembase.LogMessage( new __IecString( ((int) (72)), "Visu.VisuFbTabControl.Initialize: Registering clientspecific data failed" ), lg.Cmplog.EventFlags.FlagC, GlobalContext );
			}
		}
		// padding starts at 5, may be replaced by the TabControlTextFrameBorder style value, and
		// is used only for the font-based header height below.
		padding = __ConversionFunctions.DINT_TO_INT( lg.Visuelembase.Commands.Style.GetDINT( lg.Visuelembase.StyleKeys.TabControlTextFrameBorder.GetString(), __ConversionFunctions.INT_TO_DINT( padding ), ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) );
		// If InitialPageIndex is -1 the style value is used. If that is also -1, the header height
		// comes from the font: text height plus padding on both sides. Otherwise the value is
		// clamped to 0..element height.
		if( InitialPageIndex == -( 1 ) )
		{
			// InitialPageIndex is overwritten with the style's answer, so a later Initialize asks
			// the style again only if that answer was -1.
			InitialPageIndex = __ConversionFunctions.DINT_TO_INT( lg.Visuelembase.Commands.Style.GetDINT( lg.Visuelembase.StyleKeys.TabControlTabHeight.GetString(), -( 1 ), ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) );
			if( InitialPageIndex == -( 1 ) )
			{
				// Example: font height 13 with padding 5 gives a header of 23.
				HeaderPadding = System.Convert.ToInt16( ((int) (ItemText.Font.Height)) + ((int) (padding)) * 2 );
			}
			else
			{
				// Example: a request of 50 in an element 40 high gives 40, and -5 gives 0.
				HeaderPadding = System.Math.Min( System.Math.Max( ((short) (0)), InitialPageIndex ), Position.Extra2 );
			}
		}
		else
		{
			HeaderPadding = System.Math.Min( System.Math.Max( ((short) (0)), InitialPageIndex ), Position.Extra2 );
		}
		InnerFrame.SetActiveState( ((short) (1)), GlobalContext );
		InnerFrame.SetOnlineFlag( false, GlobalContext );
		// With no variable bound, the element's own SelectedFrameVariable serves as the selection
		// store, and the inner frame is put in online mode.
		if (((Object) (SelectedIndexBinding)) == lg.Visuelembase.Constants2.NullObject) 
		{
			SelectedIndexBinding = SelectedFrameVariable;
			InnerFrame.SetOnlineFlag( true, GlobalContext );
		}
		ApplyPendingChanges( GlobalContext );
		// The inner frame is prepared last, after the header height is known, because
		// UpdateHeaderElementInfo uses HeaderPadding.
		PrepareInnerFrame( visualisation, GlobalContext );
		return result;
	}
	/// <summary>
	/// Returns inclusive corners, with bottom-right at X + width - 1 and Y + height - 1. Example:
	/// SetOffset's enlarged bounds X 10, Y 20, width 401 and height 201 give (10, 20) to (410,
	/// 220).
	/// </summary>
	public virtual bool ComputeCornerRect( ShapePoint bounds, VisuRectangle rect, IGlobalContext GlobalContext )
	{
		bounds = (ShapePoint) bounds.__getDeepCopy( GlobalContext ); 
		bool result = false;
		rect.TopLeft.X = bounds.X;
		rect.TopLeft.Y = bounds.Y;
		rect.BottomRight.X = System.Convert.ToInt16( ((int) (bounds.X)) + ((int) (bounds.Extra1)) + ((int) (0)) - ((int) (0)) - ((int) (1))
+ ((int) (((int) (0)) * ((int) (1)))) );
		rect.BottomRight.Y = System.Convert.ToInt16( ((int) (((int) (((int) (bounds.Y)) * ((int) (1))))
+ ((int) (bounds.Extra2)))) + ((int) (0)) - ((int) (0)) - ((int) (1))
+ ((int) (((int) (0)) * ((int) (1)))) );
		return result;
	}
	/// <summary>
	/// The right-button pressed flag is kept in the IsHidden field of the state, and the
	/// left-button flag in IsEnabled.
	/// </summary>
	public virtual bool GetRightButtonEnabled( IGlobalContext GlobalContext )
	{
		bool result = false;
		bool enabled = false;
		if( ClientDataIndex != -( 1 ) )
		{
			enabled = CurrentTabState.State.IsHidden;
		}
		result = enabled;
		return result;
	}
	/// <summary>
	/// Example: width 400 with TabWidth 100 fits 4 tabs, so 5 pages overflow and 4 do not. Hidden
	/// pages still count toward ItemCount here.
	/// </summary>
	public virtual bool HasOverflowPages( IGlobalContext GlobalContext )
	{
		bool result = false;
		// Overflow means more pages than fit in the full width. The scroll buttons are drawn and
		// hit-tested only when this is true.
		result = ((int) (Pages.ItemCount)) > ((int) (GetVisiblePageCount( false, GlobalContext )));
		return result;
	}
	public virtual void UpdateHeaderElementInfo( IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		ElementInfo info = new ElementInfo(GlobalContext);
		PageRects[0] = (ShapePoint) Position.__getDeepCopy( GlobalContext ); 
		PageRects[1] = (ShapePoint) Position.__getDeepCopy( GlobalContext ); 
		// The content rectangle is the element rectangle without the header, and inset by
		// TextMargin on the left, right and bottom.
		PageRects[1].X = System.Convert.ToInt16( ((int) (PageRects[1].X)) + ((int) (((int) (((int) (0)) * ((int) (0)))) + ((int) (((int) (0)) * ((int) (1)))))) + ((int) (((int) (TextMargin)) * ((int) (1)))) + ((int) (((int) (0)) * ((int) (0)))) + ((int) (((int) (0)) * ((int) (1)))) );
		// Example: Position (10, 20) with width 400, HeaderPadding 23 and TextMargin 2 places the
		// content rectangle at (12, 45), 396 wide.
		PageRects[1].Y = System.Convert.ToInt16( ((int) (((int) (((int) (((int) (0)) * ((int) (0)))) + ((int) (((int) (PageRects[1].Y)) * ((int) (1)))))) + ((int) (((int) (0)) * ((int) (1))))
+ ((int) (((int) (HeaderPadding)) + ((int) (TextMargin))))) + ((int) (((int) (0)) * ((int) (0)))) + ((int) (((int) (0)) * ((int) (1)))) ) );
		// Example: height 200, header 23, margin 2 gives 200 - 23 - 4 = 173.
		PageRects[1].Extra2 = System.Convert.ToInt16( ((int) (PageRects[1].Extra2)) - ((int) (HeaderPadding)) - 2 * ((int) (TextMargin)) );
		PageRects[1].Extra1 = System.Convert.ToInt16( ((int) (PageRects[1].Extra1)) + ((int) (((int) (((int) (((int) (0)) * ((int) (0)))) + ((int) (((int) (0)) * ((int) (1)))))) + ((int) (((int) (0)) * ((int) (1)))))
+ ((int) (((int) (0)) * ((int) (1))))
+ ((int) (((int) (((int) (0)) * ((int) (0)))) - ((int) (((int) (((int) (2)) * ((int) (1)))) * ((int) (TextMargin)))))) + ((int) (((int) (0)) * ((int) (0)))) + ((int) (((int) (0)) * ((int) (1)))) ) );
		// The rectangle is sent to InnerFrame.ElementInfo directly as a zd request with write
		// access and recursion. Sending it through this element's own ElementInfo would drop it,
		// because that method does not forward zd.
		info.RequestedInfo = lg.Visuelembase.InfoCodeSet.zd;
		info.WriteAccess = true;
		info.Recursive = true;
		info.Param1 = ((long) (0));
		info.Param2Object = PageRects[1];
		InnerFrame.ElementInfo( info, GlobalContext );
	}
	/// <summary>
	/// A page that is already in view leaves the scroll position unchanged: at scroll 0 with 3
	/// slots, pages 0 to 2 cause no change. The slot count is the one with the scroll buttons taken
	/// off, and SetScrollPosition ignores the call while ClientDataIndex is -1.
	/// </summary>
	public virtual void ScrollToPage( short pageIndex, IGlobalContext GlobalContext )
	{
		// Scroll just far enough: left edge moves to the page, or the page is brought in at the
		// right edge.
		if( pageIndex < GetScrollPosition( GlobalContext ) )
		{
			SetScrollPosition( pageIndex, GlobalContext );
		}
		else if( ((int) (pageIndex)) >= ((int) (((int) (GetScrollPosition( GlobalContext ))) + ((int) (GetVisiblePageCount( true, GlobalContext ))))) )
		{
			// Example: page 7 with 3 visible slots scrolls to 7 - 3 + 1 = 5, so the page lands in
			// the last slot.
			SetScrollPosition( System.Convert.ToInt16( ((int) (pageIndex)) - ((int) (GetVisiblePageCount( true, GlobalContext ))) + ((int) (1)) ), GlobalContext );
		}
	}
	/// <summary>
	/// ComputeHitMask and ProcessNavigation both use this as the gate for keyboard navigation.
	/// </summary>
	public override bool ShouldRedraw( IGlobalContext GlobalContext )
	{
		bool result = false;
		// Navigation is active only while the element is neither disabled nor locked by Toggle
		// flags, and after LastIndex has been set.
		if( ( ! Toggle.IsEnabled & ! Toggle.IsFocused ) )
		{
			if( LastIndex >= ((int) (0)) )
			{
				result = true;
			}
		}
		return result;
	}
	/// <summary>
	/// With no pages at all it reports true, so SyncInnerFrame does not treat an empty control as
	/// all hidden. Example: three pages that are all hidden give false; the loop stops with true at
	/// the first visible page.
	/// </summary>
	public virtual bool HasVisiblePages( IGlobalContext GlobalContext )
	{
		bool result = false;
		bool found = false;
		short index = ((short) (0));
		if( Pages.ItemCount > ((short) (0)) )
		{
			found = false;
			index = ((short) (0));
			while (!( index > ((short) (((int) (((int) (((int) (((short) (0))) + ((int) (Pages.ItemCount))))) - ((int) (((short) (1)))))) - ((int) (((int) (((short) (0))) * ((int) (((short) (1))))))))) ))
			{
				if( !Pages.Items[index].IsDirty )
				{
					found = true;
					break;
				}
			index++; }
		}
		else
		{
			found = true;
		}
		result = found;
		return result;
	}
	public virtual bool ApplyBounds( IElementBatch batch, IGlobalContext GlobalContext )
	{
		bool result = false;
		result = InnerFrame.ApplyBounds( batch, GlobalContext );
		return result;
	}
	public override bool SetStaticState( IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		bool result = false;
		short index = ((short) (0));
		// The static state holds only if the base and all children are static, the runtime flag
		// bbh is off, and no selection variable is bound.
		StaticStateSet = true;
		if( StaticStateSet )
		{
			StaticStateSet = base.SetStaticState( GlobalContext );
		}
		index = ((short) (0));
		// Each child is asked in turn, but the children's return values are dropped. The result
		// depends only on the base call, Commands.IsDirty and the binding test below.
		while (!( index > ((short) (((int) (((int) (((int) (((short) (0))) + ((int) (ChildElements.Level))))) - ((int) (((short) (1)))))) - ((int) (((int) (((short) (0))) * ((int) (((short) (1))))))))) ))
		{
			((IVisualElementIEC) ChildElements.Elements[index]).SetStaticState( (IGlobalContext) GlobalContext );
		index++; }
		if( lg.Visuelembase.Commands.IsDirty )
		{
			StaticStateSet = false;
		}
		if (!(((Object) (SelectedIndexBinding)) == lg.Visuelembase.Constants2.NullObject)) 
		{
			StaticStateSet = false;
		}
		result = StaticStateSet;
		return result;
	}
	/// <summary>
	/// Decides who handles a navigation command. StatusNine follows the element path, StatusSixteen
	/// resets navigation when it comes from the owner or the inner frame, and other commands are
	/// kept here while the state differs or a scroll is pending. Commands handled here go through
	/// ProcessNavigation and SetFocusedElement; the rest are forwarded to the inner frame.
	/// </summary>
	public override long ComputeHitMask( ClientData2 clientData, VisualElementState state, VisualElementState targetState, long command, long extra, short[] path, IVisualElementIEC element, short depth
, short ownIndex, short level, IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		long result = ((long) (0));
		bool handled = false;
		bool forward = false;
		VisuRectangle rect = new VisuRectangle(GlobalContext);
		bool reset = false;
		long checksum = ((long) (0));
		result = lg.Visuelembase.Constants.LevelOne & ((long) (4294967295));
		// aau: this element is hit if the path names it at this level. The event is handled here
		// only if the next path entry is abj, otherwise it goes to the inner frame.
		if( command == lg.Visuelembase.Constants.StatusNine )
		{
			if( path[level] == ownIndex )
			{
				handled = true;
				if( level < lg.Visuelembase.Constants.MaxIndex )
				{
					handled = path[((int) (level)) + ((int) (1))] == lg.Visuelembase.Constants.NoIndex;
				}
				if( !handled )
				{
					forward = true;
				}
			}
			else
			{
				// A path that names another element at this level is neither handled nor
				// forwarded, so the default LevelOne is returned.
				handled = false;
			}
		}
		else if( command == lg.Visuelembase.Constants.StatusSixteen )
		{
			// aav from the owner or the inner frame resets the navigation state here; any other
			// source is forwarded.
			if( ( element == Owner | element == InnerFrameRef ) )
			{
				reset = true;
				handled = true;
			}
			else
			{
				forward = true;
			}
		}
		else
		{
			checksum = ComputePagesChecksum( GlobalContext ) & ((long) (4294967295));
			// When the focus state is not yet there, Bp returns false and navigation is reset.
			// When a keyboard scroll is pending, it resets only if the hidden pages changed since
			// the last call.
			if( ( ! lg.Visuelembase.StatesEqual( state, targetState, depth, ownIndex, level, GlobalContext ) & ShouldRedraw( GlobalContext ) ) )
			{
				handled = true;
				reset = true;
			}
			else if( ScrollPending )
			{
				if( !(LastPageChecksum == checksum) )
				{
					reset = true;
				}
				else
				{
					reset = false;
				}
				handled = true;
			}
			else
			{
				forward = true;
			}
			// The checksum is saved on every such command so that the next call can detect a
			// change.
			LastPageChecksum = checksum & ((long) (4294967295));
		}
		// LevelZero from ProcessNavigation means a tab was reached, so the element takes focus at
		// that tab's rectangle. NoIndex, which comes from stepping left at page 0, becomes
		// LevelOne. Any other result lets the inner frame try.
		if( ( ShouldRedraw( GlobalContext ) & handled ) )
		{
			targetState.Element = this;
			result = ProcessNavigation( state, command, rect, reset, GlobalContext ) & ((long) (4294967295));
			if( result == lg.Visuelembase.Constants.LevelZero )
			{
				result = lg.Visuelembase.SetFocusedElement( Data, targetState, rect, depth, ownIndex, level, this, GlobalContext ) & ((long) (4294967295));
				// ScrollPending stays set while this element owns keyboard navigation and is
				// cleared once the inner frame accepts it.
				ScrollPending = true;
			}
			else if( result == __ConversionFunctions.INT_TO_DWORD( lg.Visuelembase.Constants.NoIndex ) )
			{
				result = lg.Visuelembase.Constants.LevelOne & ((long) (4294967295));
			}
			else
			{
				forward = true;
			}
		}
		// When the inner frame turns down StatusTwo or StatusSix, this element takes the command
		// with a reset. The reset reloads SelectedIndex from the binding, so the selected tab
		// receives the focus.
		if( forward )
		{
			result = InnerFrame.ComputeHitMask( clientData, state, targetState, command, extra, path, element, depth, ownIndex, level, GlobalContext ) & ((long) (4294967295));
			if( result == lg.Visuelembase.Constants.LevelZero )
			{
				ScrollPending = false;
			}
			else if( ( command == lg.Visuelembase.Constants.StatusTwo | command == lg.Visuelembase.Constants.StatusSix ) )
			{
				targetState.Element = this;
				result = ProcessNavigation( state, command, rect, true, GlobalContext ) & ((long) (4294967295));
				if( result == lg.Visuelembase.Constants.LevelZero )
				{
					result = lg.Visuelembase.SetFocusedElement( Data, targetState, rect, depth, ownIndex, level, this, GlobalContext ) & ((long) (4294967295));
					ScrollPending = true;
				}
			}
		}
		return result;
	}
	/// <summary>
	/// Uses the same inclusive corner rule as ComputeCornerRect and writes the corners through
	/// SetRectangleCorners. Example: X 110, Y 22, width 100 and height 24 give (110, 22) and (209,
	/// 45).
	/// </summary>
	public virtual bool FillRectangle( ShapePoint bounds, ChildSlots slots, IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		bounds = (ShapePoint) bounds.__getDeepCopy( GlobalContext ); 
		bool result = false;
		cmpvisuhandler.VisuPoint bottomRight = new cmpvisuhandler.VisuPoint(GlobalContext);
		cmpvisuhandler.VisuPoint topLeft = new cmpvisuhandler.VisuPoint(GlobalContext);
		topLeft.X = bounds.X;
		topLeft.Y = bounds.Y;
		bottomRight.X = System.Convert.ToInt16( ((int) (bounds.X)) + ((int) (bounds.Extra1)) + ((int) (0)) - ((int) (0)) - ((int) (1))
+ ((int) (((int) (0)) * ((int) (1)))) );
		bottomRight.Y = System.Convert.ToInt16( ((int) (((int) (((int) (bounds.Y)) * ((int) (1))))
+ ((int) (bounds.Extra2)))) + ((int) (0)) - ((int) (0)) - ((int) (1))
+ ((int) (((int) (0)) * ((int) (1)))) );
		lg.Visuelembase.SetRectangleCorners( topLeft, bottomRight, slots, GlobalContext );
		return result;
	}
	/// <summary>
	/// Takes Bounds slots 0 and 2 as the two corners and maps them through TransformRect.
	/// </summary>
	public virtual VisuRectangle GetBounds( IGlobalContext GlobalContext )
	{
		VisuRectangle result = new VisuRectangle(GlobalContext);
		VisuRectangle rect = new VisuRectangle(GlobalContext);
		rect.TopLeft = (cmpvisuhandler.VisuPoint) Bounds.Items[0].__getDeepCopy( GlobalContext ); 
		rect.BottomRight = (cmpvisuhandler.VisuPoint) Bounds.Items[2].__getDeepCopy( GlobalContext ); 
		VisuRectangle rectRef = rect;
		Data.GlobalData.ChartMath.TransformRect( rectRef, GlobalContext );
		result = (VisuRectangle) rect.__getDeepCopy( GlobalContext ); 
		return result;
	}
	public virtual bool ValidateBounds( cmpvisuhandler.VisuPoint minPoint, cmpvisuhandler.VisuPoint maxPoint, long checksum, ClientData2 clientData, IGlobalContext GlobalContext )
	{
		minPoint = (cmpvisuhandler.VisuPoint) minPoint.__getDeepCopy( GlobalContext ); 
		maxPoint = (cmpvisuhandler.VisuPoint) maxPoint.__getDeepCopy( GlobalContext ); 
		bool result = false;
		return result;
	}
	/// <summary>
	/// HandleTabInput clears this flag on a mouse event over the left button and sets it again on
	/// mouse-down while the scroll position is not 0. The call is ignored while ClientDataIndex is
	/// -1.
	/// </summary>
	public virtual bool SetLeftButtonEnabled( bool enabled, IGlobalContext GlobalContext )
	{
		bool result = false;
		if( ClientDataIndex != -( 1 ) )
		{
			CurrentTabState.State.IsEnabled = enabled;
		}
		return result;
	}
	/// <summary>
	/// Counterpart of SetLeftButtonEnabled for the right button, with the same -1 guard.
	/// </summary>
	public virtual bool SetRightButtonEnabled( bool enabled, IGlobalContext GlobalContext )
	{
		bool result = false;
		if( ClientDataIndex != -( 1 ) )
		{
			CurrentTabState.State.IsHidden = enabled;
		}
		return result;
	}
	public virtual short CountVisiblePagesTo( short pageIndex, IGlobalContext GlobalContext )
	{
		short result = ((short) (0));
		short target = ((short) (0));
		short index = ((short) (0));
		// -1 means "use the selected index from the bound variable".
		if( pageIndex == -(1) )
		{			
			target = __ConversionFunctions.REAL_TO_INT((float) SelectedIndexBinding.GetValue( GlobalContext ));
		}
		else
		{
			target = pageIndex;
		}
		result = target;
		if( Pages.ItemCount > ((short) (0)) )
		{
			// The count starts at the scroll position, not at 0. Only hidden pages between the
			// scroll position and the target are subtracted, so the result is target minus those
			// pages. Example: target 5, scroll 2, page 3 hidden gives 4.
			index = GetScrollPosition( GlobalContext );
			// The loop stops at the target, so hidden pages after it are ignored. With no pages
			// the raw target is returned.
			while (!( index > ((short) (((int) (((int) (((int) (((short) (0))) + ((int) (Pages.ItemCount))))) - ((int) (((short) (1)))))) - ((int) (((int) (((short) (0))) * ((int) (((short) (1))))))))) ))
			{
				if( Pages.Items[index].IsDirty )
				{
					result--;
				}
				if( ((int) (index)) == ((int) (target)) )
				{
					break;
				}
			index++; }
		}
		return result;
	}
	public virtual int GetAdditionalClientDataSize( IGlobalContext GlobalContext )
	{
		int result = 0;
		result = InnerFrame.GetAdditionalClientDataSize( GlobalContext );
		return result;
	}
	/// <summary>
	/// Expects the whole button square from AdjustTabHeaderBounds with both flags false and halves
	/// it with the same arithmetic, so the drawn halves match the hit-test halves. Example: a
	/// square from 360 to 400 gives halfWidth 20, the left button at 360 to 380 and, after every X
	/// moves by 20, the right button at 380 to 400.
	/// </summary>
	public virtual bool DrawTabBorders( ChildSlots slots, TimeValues style, IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		slots = (ChildSlots) slots.__getDeepCopy( GlobalContext ); 
		style = (TimeValues) style.__getDeepCopy( GlobalContext ); 
		bool result = false;
		short halfWidth = ((short) (0));
		bool pressed = false;
		// The two scroll buttons share one square; the left half is drawn first and the right half
		// after shifting by halfWidth.
		halfWidth = System.Convert.ToInt16( ((int) (((int) (((int) (((int) (slots.Items[1].X)) - ((int) (slots.Items[0].X))))) * ((int) (1)))) / ((int) (((int) (2)) + ((int) (((int) (0)) * ((int) (1))))))
+ ((int) (((int) (0)) * ((int) (0)))) ) );
		slots.Items[1].X = System.Convert.ToInt16( ((int) (slots.Items[0].X)) + ((int) (((int) (0)) * ((int) (0))))
+ ((int) (((int) (0)) * ((int) (1)))) + ((int) (((int) (halfWidth)) * ((int) (1)))) );
		slots.Items[2].X = System.Convert.ToInt16( ((int) (slots.Items[0].X)) + ((int) (((int) (0)) * ((int) (0))))
+ ((int) (((int) (0)) * ((int) (1)))) + ((int) (((int) (halfWidth)) * ((int) (1)))) );
		lg.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple( slots, GetLeftButtonEnabled( GlobalContext ), true, true, true, Data, style, false, GlobalContext );
		if( GetLeftButtonEnabled( GlobalContext ) )
		{
			lg.Visuelembase.Commands.Drawer.DrawByStateLevel( slots, GetLeftButtonEnabled( GlobalContext ), FocusFill, ((short) (2)), Data, pressed, GlobalContext );
		}
		else
		{
			// When not pressed, FirstTabFill shows that no more scrolling is possible in that
			// direction and OtherTabFill that it is.
			lg.Visuelembase.Commands.Drawer.DrawByStateLevel( slots, GetLeftButtonEnabled( GlobalContext ), ( ((int) (GetScrollPosition( GlobalContext ))) == ((int) (0)) ) ? ( FirstTabFill ) : ( OtherTabFill ), ((short) (2)), Data, pressed, GlobalContext );
		}
		slots.Items[0].X = System.Convert.ToInt16( ((int) (((int) (slots.Items[0].X)) + ((int) (((int) (0)) * ((int) (0)))))) + ((int) (((int) (0)) * ((int) (1))))
+ ((int) (((int) (halfWidth)) * ((int) (1)))) );
		slots.Items[1].X = System.Convert.ToInt16( ((int) (slots.Items[1].X)) + ((int) (((int) (0)) * ((int) (0))))
+ ((int) (((int) (0)) * ((int) (1)))) + ((int) (((int) (halfWidth)) * ((int) (1)))) );
		slots.Items[2].X = System.Convert.ToInt16( ((int) (slots.Items[2].X)) + ((int) (((int) (0)) * ((int) (0))))
+ ((int) (((int) (0)) * ((int) (1)))) + ((int) (((int) (halfWidth)) * ((int) (1)))) );
		slots.Items[3].X = System.Convert.ToInt16( ((int) (slots.Items[3].X)) + ((int) (((int) (0)) * ((int) (0))))
+ ((int) (((int) (0)) * ((int) (1)))) + ((int) (((int) (halfWidth)) * ((int) (1)))) );
		lg.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple( slots, GetRightButtonEnabled( GlobalContext ), true, true, true, Data, style, false, GlobalContext );
		if( GetRightButtonEnabled( GlobalContext ) )
		{
			lg.Visuelembase.Commands.Drawer.DrawByStateLevel( slots, GetRightButtonEnabled( GlobalContext ), FocusFill, ((short) (3)), Data, pressed, GlobalContext );
		}
		else
		{
			// Example: with 6 child visualisations and 3 visible slots, the right arrow switches
			// to FirstTabFill once the scroll position reaches 3, just as the left arrow does at
			// 0.
			lg.Visuelembase.Commands.Drawer.DrawByStateLevel( slots, GetRightButtonEnabled( GlobalContext ), ( ((int) (GetScrollPosition( GlobalContext ))) >= ( ((int) (((int) (((int) (ChildElements.Level)) - ((int) (((int) (0)) * ((int) (0)))))) - ((int) (((int) (0)) * ((int) (1)))))
- ((int) (((int) (((int) (((int) (0)) * ((int) (1)))) + ((int) (GetVisiblePageCount( true, GlobalContext ))))) * ((int) (1)))) )) ) ? ( FirstTabFill ) : ( OtherTabFill ), ((short) (3)), Data, pressed, GlobalContext );
		}
		return result;
	}
	public override void Deactivate( IGlobalContext GlobalContext )
	{
	}
	/// <summary>
	/// The scroll position lives in CurrentTabState, and the getter and setters do nothing while
	/// ClientDataIndex is -1. Initialize sets it to 0 only when lg.Visuelembase.Commands.zl holds.
	/// </summary>
	public virtual short GetScrollPosition( IGlobalContext GlobalContext )
	{
		short result = ((short) (0));
		short position = ((short) (0));
		if( ClientDataIndex != -( 1 ) )
		{
			position = CurrentTabState.State.Level;
		}
		result = position;
		return result;
	}
	/// <summary>
	/// Wraps the surrounding rectangle with Right and Bottom set to 1.
	/// </summary>
	public virtual ControlState CreateBoundingRect( IGlobalContext GlobalContext )
	{
		ControlState result = new ControlState(GlobalContext);
		result.Handler = (VisuRectangle) GetCompleteSurroundingRect( GlobalContext ); 
		result.Right = ((short) (1));
		result.Bottom = ((short) (1));
		return result;
	}
	public virtual IFrameElement GetFrame( IGlobalContext GlobalContext )
	{
		IFrameElement result = null;
		IFrameElement frame = null;
		frame = (IFrameElement) InnerFrame;
		result = frame;
		return result;
	}
	public virtual void UpdateRectsFrom( short index, IGlobalContext GlobalContext )
	{
		InnerFrame.GetUpdateRects( index, GlobalContext );
	}
	public virtual void PaintInnerFrame( long flags, IGlobalContext GlobalContext )
	{
		InnerFrame.Paint( flags, GlobalContext );
	}
	public virtual bool CanHandleInput( VisuEvent visuEvent, IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		bool result = false;
		VisuEvent inputEvent = visuEvent;
		bool canHandle = lg.Visuelembase.ProbeEventTarget( inputEvent, GlobalContext );
		result = canHandle;
		return result;
	}
	/// <summary>
	/// Does all the drawing of the frame, headers and content for Paint, and does nothing when
	/// IsPaintInitMeasureString holds or ComputeVisibility fails.
	/// </summary>
	public virtual void SetOffset( long flags, IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		VisuRectangle outerRect = new VisuRectangle(GlobalContext);
		ChildSlots contentSlots = new ChildSlots(GlobalContext);
		ChildSlots tabSlots = new ChildSlots(GlobalContext);
		ChildSlots clipSlots = new ChildSlots(GlobalContext);
		short visibleIndex = ((short) (0));
		bool contentVisible = false;
		bool tabVisible = false;
		RenderTarget target = null;
		FilledColorScheme colors = new FilledColorScheme(GlobalContext);
		ElementLook look = new ElementLook(GlobalContext);
		// Draw order matters: the outer frame is drawn first, then the tab headers, then the
		// content area under the header, then the selected tab's lower edge, then the scroll
		// buttons. OpenClip/CloseClip open and close the clip that starts at outerRect.
		if( ( ! lg.Visuelembase.IsPaintInitMeasureString( flags, GlobalContext ) && ComputeVisibility( flags, GlobalContext ) ) )
		{
			target = Data.PaintBuffer;
			// Both content colors come from ActiveStyle.StartTicks, the same field that the
			// selected tab's style starts from.
			colors.SecondaryColor = ActiveStyle.StartTicks & ((long) (4294967295));
			colors.PrimaryColor = ActiveStyle.StartTicks & ((long) (4294967295));
			look.ValueB = Spacing.Offset & ((long) (4294967295));
			look.Version = Spacing.Layer;
			ViewBounds = (ShapePoint) Position.__getDeepCopy( GlobalContext ); 
			// Grow by 1 px in each direction so the clip includes the right and bottom borders.
			ViewBounds.Extra1 = System.Convert.ToInt16( ((int) (ViewBounds.Extra1)) + ((int) (((int) (0)) * ((int) (0)))) + ((int) (((int) (1)) * ((int) (1)))) - ((int) (((int) (0)) * ((int) (0))))
+ ((int) (((int) (0)) * ((int) (1)))) );
			ViewBounds.Extra2 = System.Convert.ToInt16( ((int) (((int) (ViewBounds.Extra2)) * ((int) (1)))) + ((int) (((int) (0)) * ((int) (0))))
+ ((int) (((int) (((int) (0)) * ((int) (1)))) + ((int) (1)))) - ((int) (((int) (0)) * ((int) (0))))
+ ((int) (((int) (0)) * ((int) (1)))) );
			ComputeCornerRect( ViewBounds, outerRect, GlobalContext );
			Data.GlobalData.ChartMath.OpenClip( outerRect, target, GlobalContext );
			// LayoutPageTabs leaves ViewBounds.X past the last tab, so X is reset before the
			// content area and the joining strip are placed.
			LayoutPageTabs( GlobalContext );
			ViewBounds.X = Position.X;
			contentSlots = (ChildSlots) Bounds.__getDeepCopy( GlobalContext ); 
			// The content slots are Bounds with HeaderPadding as DeflateRegion's first amount and
			// 0 for the other three.
			lg.Visuelembase.DeflateRegion( contentSlots, HeaderPadding, ((int) (0)), ((int) (0)), ((int) (0)), GlobalContext );
			clipSlots = (ChildSlots) contentSlots.__getDeepCopy( GlobalContext ); 
			ChildSlots contentClip = clipSlots;
			Data.GlobalData.ChartMath.EnumerateElements( contentClip, GlobalContext );
			contentVisible = Data.GlobalData.Canvas.tj( clipSlots, GlobalContext );
			if( contentVisible )
			{
				DrawStyledElement( colors, look, target, contentSlots, GlobalContext );
			}
			visibleIndex = CountVisiblePagesTo( ((short) (-(1))), GlobalContext );
			ViewBounds.X = System.Convert.ToInt16( ((int) (ViewBounds.X)) + ((int) (((int) (((int) (visibleIndex)) - ((int) (GetScrollPosition( GlobalContext ))))) * ((int) (TabWidth))))
+ ((int) (((int) (0)) * ((int) (1)))) + ((int) (((int) (0)) * ((int) (0)))) + ((int) (((int) (0)) * ((int) (1)))) );
			FillRectangle( ViewBounds, tabSlots, GlobalContext );
			// Fills a 1-px strip at the bottom of the selected tab that joins the tab to the
			// content area. Its top lies at HeaderPadding - 3 below the header top.
			tabSlots.Items[0].Y = System.Convert.ToInt16( ((int) (((int) (tabSlots.Items[0].Y)) * ((int) (1)))) + ((int) (((int) (0)) * ((int) (0)))) + ((int) (((int) (HeaderPadding)) + ((int) (-(3))))) );
			tabSlots.Items[1].Y = System.Convert.ToInt16( ((int) (((int) (tabSlots.Items[1].Y)) * ((int) (1)))) + ((int) (((int) (0)) * ((int) (0)))) + ((int) (((int) (HeaderPadding)) + ((int) (-(3))))) );
			// Example: with Position.Y 20 and HeaderPadding 23, LayoutPageTabs left ViewBounds.Y
			// at 22, so the strip's top is at 42 and its lower corners at 43 before the
			// CornerBottomLeft and CornerBottomRight bump.
			tabSlots.Items[2].Y = System.Convert.ToInt16( ((int) (((int) (tabSlots.Items[0].Y)) * ((int) (1)))) + ((int) (((int) (0)) * ((int) (0)))) + ((int) (((int) (0)) * ((int) (1)))) + ((int) (((int) (1))
+ ((int) (((int) (0)) * ((int) (0))))
+ ((int) (((int) (0)) * ((int) (1)))))) );
			tabSlots.Items[3].Y = System.Convert.ToInt16( ((int) (((int) (tabSlots.Items[0].Y)) * ((int) (1)))) + ((int) (((int) (0)) * ((int) (0)))) + ((int) (((int) (0)) * ((int) (1)))) + ((int) (((int) (1))
+ ((int) (((int) (0)) * ((int) (0))))
+ ((int) (((int) (0)) * ((int) (1)))))) );
			// The first visible tab moves 1 px right so the strip does not cover the outer left
			// border.
			if( ( ( ( ((int) (visibleIndex)) - ((int) (GetScrollPosition( GlobalContext ))) ) - ((int) (((int) (0)) * ((int) (0)))) ) != 0 ) )
			{
				tabSlots.Items[0].X = tabSlots.Items[0].X;
				tabSlots.Items[3].X = tabSlots.Items[3].X;
			}
			else
			{
				tabSlots.Items[0].X = System.Convert.ToInt16( ((int) (((int) (tabSlots.Items[0].X)) + ((int) (((int) (0)) * ((int) (0))))))
+ ((int) (((int) (((int) (0)) * ((int) (1)))) + ((int) (1)))) );
				tabSlots.Items[3].X = System.Convert.ToInt16( ((int) (((int) (tabSlots.Items[3].X)) + ((int) (((int) (0)) * ((int) (0))))))
+ ((int) (((int) (((int) (0)) * ((int) (1)))) + ((int) (1)))) );
			}
			tabSlots.Items[1].X = tabSlots.Items[1].X;
			tabSlots.Items[2].X = tabSlots.Items[2].X;
			tabSlots.Items[lg.Visuelembase.Constants2.CornerBottomLeft].Y = System.Convert.ToInt16( ((int) (((int) (tabSlots.Items[lg.Visuelembase.Constants2.CornerBottomLeft].Y)) + ((int) (((int) (0)) * ((int) (0))))))
+ ((int) (((int) (((int) (0)) * ((int) (1)))) + ((int) (1)))) );
			tabSlots.Items[lg.Visuelembase.Constants2.CornerBottomRight].Y = System.Convert.ToInt16( ((int) (((int) (tabSlots.Items[lg.Visuelembase.Constants2.CornerBottomRight].Y)) + ((int) (((int) (0)) * ((int) (0))))))
+ ((int) (((int) (((int) (0)) * ((int) (1)))) + ((int) (1)))) );
			clipSlots = (ChildSlots) tabSlots.__getDeepCopy( GlobalContext ); 
			ChildSlots tabClip = clipSlots;
			Data.GlobalData.ChartMath.EnumerateElements( tabClip, GlobalContext );
			tabVisible = Data.GlobalData.Canvas.tj( clipSlots, GlobalContext );
			if( tabVisible )
			{
				Data.GlobalData.ChartMath.DrawRegionEdges( tabSlots, ((int) (0)), look, colors, true, Data, target, GlobalContext );
			}
			ViewBounds.X = Position.X;
			// tabSlots is reused for the button square, which is drawn only while there are more
			// pages than fit in the full width.
			if( HasOverflowPages( GlobalContext ) )
			{
				AdjustTabHeaderBounds( tabSlots, false, false, GlobalContext );
				clipSlots = (ChildSlots) tabSlots.__getDeepCopy( GlobalContext ); 
				ChildSlots buttonClip = clipSlots;
				Data.GlobalData.ChartMath.EnumerateElements( buttonClip, GlobalContext );
				tabVisible = Data.GlobalData.Canvas.tj( clipSlots, GlobalContext );
				if( tabVisible )
				{
					DrawTabBorders( tabSlots, ActiveStyle, GlobalContext );
				}
			}
			Data.GlobalData.ChartMath.CloseClip( outerRect, target, GlobalContext );
		}
	}
	/// <summary>
	/// The actual drawing of headers and content happens in SetOffset. This method picks the pass
	/// and adds the inner frame and the error frame.
	/// </summary>
	public override bool Paint( long flags, IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		bool result = false;
		// Flag 0x010000 skips painting. Flag 0x000004 paints only the inner frame, and only when
		// zl holds.
		if( ( flags & ((long) (0x010000)) ) == ((long) (0x010000)) )
		{
			return result;
		}
		else if( ( flags & ((long) (0x000004)) ) == ((long) (0x000004)) )
		{
			if( lg.Visuelembase.Commands.IsRunning )
			{
				PaintInnerFrame( flags, GlobalContext );
				NeedsRepaint = true;
			}
			return result;
		}
		if( !Toggle.IsEnabled )
		{			
			// The tab headers are drawn only when the selected index lies within the pages;
			// otherwise only the frame is painted, by the static/dynamic pass rules.
			if( __ConversionFunctions.REAL_TO_INT((float) SelectedIndexBinding.GetValue( GlobalContext )) < Pages.ItemCount )
			{
				SetOffset( flags, GlobalContext );
				if( lg.Visuelembase.Commands.IsRunning )
				{
					NeedsRepaint = true;
					PaintInnerFrame( flags, GlobalContext );
				}
			}
			else 
			{
				if( Data.GlobalData.ChartMath.DrawRegion( Bounds, Data, GlobalContext ) )
				{
					if( ( ( lg.Visuelembase.PaintsDynamic( flags, GlobalContext ) == ( ! StaticStateSet ) ) | ( lg.Visuelembase.Do( flags, GlobalContext ) == StaticStateSet ) ) )
					{
						PaintInnerFrame( flags, GlobalContext );
					}
				}
			}
		}
		// An error text is shown only for a nonzero code without bit 31, and only in a pass with
		// flag 0x000002.
		if( ( ErrorCode != ((long) (0)) && ( ErrorCode & ((long) (0x80000000)) ) == ((long) (0)) && ( flags & ((long) (0x000002)) ) == ((long) (0x000002)) ) )
		{
			// Example: ErrorCode 5 in a pass with flag 0x000002 draws ErrorText, whereas
			// 0x80000005 does not draw it in any pass.
			lg.Visuelembase.DrawErrorFrame( Data, Bounds, ErrorText, GlobalContext );
		}
		return result;
	}
	public virtual bool IsActive5( IGlobalContext GlobalContext )
	{
		bool result = false;
		bool active = false;
		active = true;
		result = active;
		return result;
	}
	public virtual void ForwardElementInfo( ElementInfo info, IGlobalContext GlobalContext )
	{
		InnerFrame.ElementInfo( info, GlobalContext );
	}
	/// <summary>
	/// This count subtracts 2 * HeaderPadding, whereas GetVisiblePageCount(true) subtracts 2 *
	/// (HeaderPadding + 1), so the two can differ by one. Width 340, HeaderPadding 20 and TabWidth
	/// 100 give 3 here and 2 there.
	/// </summary>
	public virtual short GetVisibleCount( IGlobalContext GlobalContext )
	{
		short result = ((short) (0));
		if( ( ((int) (TabWidth)) <= ((int) (0)) ) )
		{
			result = ((short) (0));
			return result;
		}
		// Tabs that fit between the two paddings. Example: width 400, padding 20, TabWidth 100
		// gives (400 - 40) / 100 = 3. A TabWidth of 0 or less returns 0 and so avoids a division
		// by zero.
		result = System.Convert.ToInt16( ( ((int) (Position.Extra1)) - 2 * ((int) (HeaderPadding)) ) / ((int) (TabWidth)) );
		return result;
	}
	/// <summary>
	/// Returns the page's ImageId, which DrawPageTab uses as the image name, but only when it is
	/// non-empty. Otherwise it returns null and DrawPageTab draws no image.
	/// </summary>
	public virtual __IecString GetPageTitle( short index, IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		__IecString result = null;
		result = null;
		if( index >= Pages.ItemCount )
		{
			return result;
		}
		if( lg.Visuelembase.GetStringLength( Pages.Items[index].ImageId.value, GlobalContext ) > ((short) (0)) )
		{
			result = Pages.Items[index].ImageId;
		}
		return result;
	}
	/// <summary>
	/// Integer division truncates: width 450 with TabWidth 100 gives 4 without buttons.
	/// </summary>
	public virtual short GetVisiblePageCount( bool withButtons, IGlobalContext GlobalContext )
	{
		short result = ((short) (0));
		// Without buttons the whole width counts. With buttons, two squares of HeaderPadding + 1
		// are taken off. Example: width 400, padding 19, TabWidth 100 gives (400 - 40) / 100 = 3.
		result = System.Convert.ToInt16( ((int) (((int) (((int) (Position.Extra1)) - ((int) (0)) - ((int) (0)) - ((int) (0))
+ ((int) (0)) + ((int) (0)))) * ((int) (1))) ) / ((int) (TabWidth)) );
		if( withButtons )
		{
			result = System.Convert.ToInt16( ((int) (((int) (((int) (Position.Extra1)) - ((int) (((int) (((int) (HeaderPadding)) + ((int) (1)))) * ((int) (2)))))) * ((int) (1)))
/ ((int) (TabWidth)) ) );
		}
		return result;
	}
	/// <summary>
	/// Moves the navigation cursor SelectedIndex without writing the binding. On a move it scrolls
	/// the tab into view, writes the tab's rectangle into rect and returns LevelZero. LevelOne
	/// means no move (right end reached or an unknown command), and NoIndex means the left end.
	/// When ShouldRedraw fails it returns 0.
	/// </summary>
	public virtual long ProcessNavigation( VisualElementState state, long command, VisuRectangle rect, bool reset, IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		long result = ((long) (0));
		if( ShouldRedraw( GlobalContext ) )
		{
			if( reset )
			{
				// A reset re-reads the bound index instead of stepping, so keyboard navigation
				// restarts from the value the variable holds now.
				SelectedIndex = __ConversionFunctions.REAL_TO_INT((float) SelectedIndexBinding.GetValue( GlobalContext ));
			}
			else if( ( command == lg.Visuelembase.Constants.StatusOne || command == lg.Visuelembase.Constants.StatusSeven ) )
			{
				// Step right past hidden pages. If the last page is reached first, aaz is returned
				// and SelectedIndex keeps the last value it was stepped to, even if that page is
				// hidden.
				while (true)
				{
					// The bound is ItemCount - 1, so SelectedIndex never goes past the last page;
					// with zero pages the loop returns at once.
					if( SelectedIndex < ((short) (((int) (((int) (((int) (((short) (0))) + ((int) (Pages.ItemCount))))) - ((int) (((short) (1)))))) - ((int) (((int) (((short) (0))) * ((int) (((short) (1)))))))) ) )
					{
						// Example: five pages, SelectedIndex 1 and page 2 hidden: the cursor goes
						// to 2, which is hidden, so it goes on to 3 and stops there.
						SelectedIndex++;
					}
					else
					{
						result = lg.Visuelembase.Constants.LevelOne & ((long) (4294967295));
						return result;
					}
					if( !Pages.Items[SelectedIndex].IsDirty )
					{
						break;
					}
				}
			}
			else if( ( command == lg.Visuelembase.Constants.StatusTwo || command == lg.Visuelembase.Constants.StatusFive ) )
			{
				// Step left past hidden pages. At index 0 the abj code is returned, which
				// ComputeHitMask turns into aaz.
				while (true)
				{
					if( SelectedIndex > ((short) (0)) )
					{
						// Example: SelectedIndex 3 with page 2 hidden: the cursor goes to 2, which
						// is hidden, then to 1 and stops there.
						SelectedIndex--;
					}
					else
					{
						result = __ConversionFunctions.INT_TO_DWORD( lg.Visuelembase.Constants.NoIndex ) & ((long) (4294967295));
						return result;
					}
					if( !Pages.Items[SelectedIndex].IsDirty )
					{
						break;
					}
				}
			}
			else
			{
				result = lg.Visuelembase.Constants.LevelOne & ((long) (4294967295));
				return result;
			}
			// Scrolling runs before the rectangle is computed, because ComputePageRect subtracts
			// the current scroll position.
			ScrollToPage( SelectedIndex, GlobalContext );
			VisuRectangle pageRect = rect;
			ComputePageRect( SelectedIndex, pageRect, GlobalContext );
			result = lg.Visuelembase.Constants.LevelZero & ((long) (4294967295));
		}
		return result;
	}
	/// <summary>
	/// Runs after the base update. It first reconciles the bound index with the hidden flags, then
	/// calls SyncInnerFrame, and then pushes the selected page to the inner frame when the element
	/// is not static and Toggle.IsEnabled is clear.
	/// </summary>
	public override bool Update( IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		bool result = false;
		short index = ((short) (0));
		short counter = ((short) (0));
		long checksum = ((long) (0));
		IVisualElementIEC self = null;
		bool changed = false;
		base.Update( GlobalContext );
		// The checksum covers only the hidden flags of the pages. If it changes, or the selected
		// page becomes hidden, a new visible selection is looked for.
		checksum = ComputePagesChecksum( GlobalContext ) & ((long) (4294967295));
		if( !(LastChecksum == checksum) )
		{
			LastChecksum = checksum & ((long) (4294967295));
			changed = true;
		}
		else
		{
			if( Pages.ItemCount > ((short) (0)) )
			{
				index = __ConversionFunctions.REAL_TO_INT((float) SelectedIndexBinding.GetValue( GlobalContext ));
				// A bound index outside Pages is left as it is here.
				if( (index >= ((short) (0))) && (index < Pages.ItemCount) && Pages.Items[index].IsDirty )
				{
					changed = true;
				}
			}
		}
		if( changed )
		{
			self = this;
			// When this element holds the current input animation, ShowPage is told FocusChanged
			// before the selection moves.
			if (((Object) (Data.InputData.Animation.Element)) == ((Object) (self))) 
			{
				lg.Visuelembase.Commands.Items.ShowPage( Data, lg.Visuelembase.Constants.FocusChanged, GlobalContext );
			}
			index = __ConversionFunctions.REAL_TO_INT((float) SelectedIndexBinding.GetValue( GlobalContext ));
			// A bound index outside Pages is left as it is here too.
			if( (index >= ((short) (0))) && (index < Pages.ItemCount) )
			{
				counter = ((short) (0));
				// Search forward from the current index for a page that is not hidden. Running off
				// the end wraps to 0 without further checks, so if every page is hidden the result
				// is 0 or the last index tried.
				while (!( counter > ((short) (((int) (((int) (((int) (((short) (0))) + ((int) (Pages.ItemCount))))) - ((int) (((short) (1)))))) - ((int) (((int) (((short) (0))) * ((int) (((short) (1))))))))) ))
				{
					// Example: four pages, index 2 and page 2 hidden: the index moves to 3, which
					// is visible, and the search stops there.
					if( !Pages.Items[index].IsDirty )
					{
						break;
					}
					index++;
					if( !(index < Pages.ItemCount) )
					{
						index = ((short) (0));
						break;
					}
				counter++; }
			}
			// The index is written back even when it was out of range and so unchanged.
			SelectedIndexBinding.SetValue(index, GlobalContext );
			// The scroll position goes back to 0 after any change in visibility, so the layout
			// starts from the first tab again.
			SetScrollPosition( ((short) (0)), GlobalContext );
		}
		SyncInnerFrame( GlobalContext );
		if( !StaticStateSet )
		{
			// While the element is disabled through Toggle, the selected page is not pushed to the
			// inner frame.
			if( Toggle.IsEnabled )
			{
				return result;
			}
			if (!(((Object) (SelectedIndexBinding)) == lg.Visuelembase.Constants2.NullObject)) 
			{
				index = __ConversionFunctions.REAL_TO_INT((float) SelectedIndexBinding.GetValue( GlobalContext ));
				if( (index >= ((short) (0))) & (index<ChildElements.Level) )
				{
					// The |= keeps VisuIndexApplied set once any apply has succeeded, so later
					// calls still scroll the tab into view.
					VisuIndexApplied |= SetVisuIndex( Data, index, GlobalContext );
					if( VisuIndexApplied )
					{
						ScrollToPage( index, GlobalContext );
					}
				}
			}
		}
		return result;
	}
	/// <summary>
	/// Turns the base colors from Initialize into the tab styles and arrow fills for the current
	/// StyleVariant, so it must run after Initialize's color branch. Variant 10 builds ActiveStyle
	/// from InactiveColor and InactiveStyle from BackColor, the reverse of variants 8 and 9.
	/// </summary>
	public virtual bool InitializeColors( IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		bool result = false;
		if( StyleVariant == ((short) (8)) )
		{
			ActiveStyle.StartTicks = BackColor & ((long) (4294967295));
			ActiveStyle.CurrentTicks = BackColor & ((long) (4294967295));
			ActiveStyle.DurationTicks = BackColor & ((long) (4294967295));
			InactiveStyle.StartTicks = InactiveColor & ((long) (4294967295));
			// FocusColor serves only as the fallback for the ElementTabControlSecondFrameColor
			// lookup that follows.
			InactiveStyle.CurrentTicks = FocusColor & ((long) (4294967295));
			InactiveStyle.CurrentTicks = lg.Visuelembase.Commands.Style.GetColor( lg.Visuelembase.StyleKeys.ElementTabControlSecondFrameColor.GetString(), InactiveStyle.CurrentTicks, ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) & ((long) (4294967295));
			OtherTabFill.SecondaryColor = InactiveStyle.StartTicks & ((long) (4294967295));
			OtherTabFill.PrimaryColor = InactiveStyle.StartTicks & ((long) (4294967295));
			FirstTabFill.SecondaryColor = lg.Visuelembase.Constants2.ColorArgbGray & ((long) (4294967295));
			FirstTabFill.PrimaryColor = lg.Visuelembase.Constants2.ColorArgbGray & ((long) (4294967295));
			FocusFill.SecondaryColor = lg.Visuelembase.Commands.Style.GetColor( lg.Visuelembase.StyleKeys.ElementControlHighlightColor.GetString(), (long) 4278252543, ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) & ((long) (4294967295));
			FocusFill.PrimaryColor = FocusFill.SecondaryColor & ((long) (4294967295));
		}
		else if( StyleVariant == ((short) (9)) )
		{
			ActiveStyle.StartTicks = BackColor & ((long) (4294967295));
			ActiveStyle.CurrentTicks = lg.Visuelembase.Commands.Style.GetColor( lg.Visuelembase.StyleKeys.ElementControlColorBright.GetString(), (long) 4293322470, ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) & ((long) (4294967295));
			InactiveStyle.StartTicks = InactiveColor & ((long) (4294967295));
			InactiveStyle.CurrentTicks = lg.Visuelembase.Commands.Style.GetColor( lg.Visuelembase.StyleKeys.ElementControlColorPressedBright.GetString(), (long) 4294967295, ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) & ((long) (4294967295));
			InactiveStyle.CurrentTicks = lg.Visuelembase.Commands.Style.GetColor( lg.Visuelembase.StyleKeys.ElementTabControlSecondFrameColor.GetString(), InactiveStyle.CurrentTicks, ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) & ((long) (4294967295));
			OtherTabFill.SecondaryColor = lg.Visuelembase.Commands.Style.GetColor( lg.Visuelembase.StyleKeys.ElementControlArrowColor.GetString(), (long) 4283256141, ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) & ((long) (4294967295));
			OtherTabFill.PrimaryColor = OtherTabFill.SecondaryColor & ((long) (4294967295));
			FirstTabFill.SecondaryColor = (long) 4291611852;
			FirstTabFill.PrimaryColor = (long) 4291611852;
			FocusFill.SecondaryColor = lg.Visuelembase.Commands.Style.GetColor( lg.Visuelembase.StyleKeys.ElementControlHighlightColor.GetString(), (long) 4288075264, ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) & ((long) (4294967295));
			FocusFill.PrimaryColor = FocusFill.SecondaryColor & ((long) (4294967295));
		}
		else if( StyleVariant == ((short) (10)) )
		{
			InactiveStyle.StartTicks = BackColor & ((long) (4294967295));
			InactiveStyle.CurrentTicks = lg.Visuelembase.Commands.Style.GetColor( lg.Visuelembase.StyleKeys.ElementControlColorBright.GetString(), (long) 4293322470, ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) & ((long) (4294967295));
			InactiveStyle.CurrentTicks = lg.Visuelembase.Commands.Style.GetColor( lg.Visuelembase.StyleKeys.ElementTabControlSecondFrameColor.GetString(), InactiveStyle.CurrentTicks, ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) & ((long) (4294967295));
			InactiveStyle.DurationTicks = lg.Visuelembase.Commands.Style.GetColor( lg.Visuelembase.StyleKeys.ElementButtonFrameColor.GetString(), (long) 4288256409, ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) & ((long) (4294967295));
			ActiveStyle.StartTicks = InactiveColor & ((long) (4294967295));
			ActiveStyle.CurrentTicks = lg.Visuelembase.Commands.Style.GetColor( lg.Visuelembase.StyleKeys.ElementControlColorPressedBright.GetString(), (long) 4294967295, ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) & ((long) (4294967295));
			ActiveStyle.DurationTicks = InactiveStyle.DurationTicks & ((long) (4294967295));
			OtherTabFill.SecondaryColor = lg.Visuelembase.Commands.Style.GetColor( lg.Visuelembase.StyleKeys.ElementControlArrowColor.GetString(), (long) 4283256141, ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) & ((long) (4294967295));
			OtherTabFill.PrimaryColor = lg.Visuelembase.Commands.Style.GetColor( lg.Visuelembase.StyleKeys.ElementControlArrowColorDark.GetString(), (long) 4286085240, ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) & ((long) (4294967295));
			FirstTabFill.SecondaryColor = (long) 4291611852;
			FirstTabFill.PrimaryColor = (long) 4291611852;
			FocusFill.SecondaryColor = lg.Visuelembase.Commands.Style.GetColor( lg.Visuelembase.StyleKeys.ElementControlArrowColorPressed.GetString(), (long) 4278252543, ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) & ((long) (4294967295));
			FocusFill.PrimaryColor = lg.Visuelembase.Commands.Style.GetColor( lg.Visuelembase.StyleKeys.ElementControlArrowColorPressedDark.GetString(), (long) 4278221311, ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) & ((long) (4294967295));
			SelectedTextColor = lg.Visuelembase.Commands.Style.GetColor( lg.Visuelembase.StyleKeys.ElementControlHighlightColor.GetString(), (long) 4278252543, ((LongWrapper) (null)), ((IGlobalContext) (GlobalContext)) ) & ((long) (4294967295));
		}
		else
		{
			ActiveStyle.StartTicks = BackColor & ((long) (4294967295));
			// In the default variant every style color is derived from BackColor through
			// AdjustBrightness, OtherTabFill and FocusFill use ColorArgbRed, and FirstTabFill uses
			// ColorArgbGray.
			ActiveStyle.CurrentTicks = lg.Visuelembase.AdjustBrightness( ActiveStyle.StartTicks, ((int) (182)), GlobalContext ) & ((long) (4294967295));
			ActiveStyle.DurationTicks = lg.Visuelembase.AdjustBrightness( ActiveStyle.StartTicks, ((int) (43)), GlobalContext ) & ((long) (4294967295));
			InactiveStyle.StartTicks = lg.Visuelembase.AdjustBrightness( BackColor, ((int) (161)), GlobalContext ) & ((long) (4294967295));
			InactiveStyle.CurrentTicks = lg.Visuelembase.AdjustBrightness( BackColor, ((int) (182)), GlobalContext ) & ((long) (4294967295));
			InactiveStyle.DurationTicks = lg.Visuelembase.AdjustBrightness( BackColor, ((int) (43)), GlobalContext ) & ((long) (4294967295));
			OtherTabFill.SecondaryColor = lg.Visuelembase.Constants2.ColorArgbRed & ((long) (4294967295));
			OtherTabFill.PrimaryColor = lg.Visuelembase.Constants2.ColorArgbRed & ((long) (4294967295));
			FirstTabFill.SecondaryColor = lg.Visuelembase.Constants2.ColorArgbGray & ((long) (4294967295));
			FirstTabFill.PrimaryColor = lg.Visuelembase.Constants2.ColorArgbGray & ((long) (4294967295));
			FocusFill.SecondaryColor = OtherTabFill.SecondaryColor & ((long) (4294967295));
			FocusFill.PrimaryColor = OtherTabFill.SecondaryColor & ((long) (4294967295));
		}
		return result;
	}
	/// <summary>
	/// Reports ItemText's font together with its style and size flags; the flags argument is left
	/// unchanged.
	/// </summary>
	public override bool GetTextProperties( IVisuStructFont font, LongWrapper textFlags, LongWrapper flags, IGlobalContext GlobalContext )
	{
		bool result = false;
		((FontSettings) font).__MOVE( ItemText.Font, GlobalContext );
		textFlags.value = ( ItemText.Style | ItemText.Size ) & ((long) (4294967295));
		return result;
	}
	public virtual bool IsVisible( IGlobalContext GlobalContext )
	{
		bool result = false;
		result = HasVisiblePages( GlobalContext );
		return result;
	}
	public override bool HandleInput( IVisuStructEvent visuEvent, IGlobalContext GlobalContext )
	{
		bool result = false;
		result = HandleTabInput( (VisuEvent) visuEvent, false, GlobalContext );
		return result;
	}
	/// <summary>
	/// Handles mouse input on the header. With overflow, the two halves of the button square scroll
	/// by one step, and on mouse-up a click on a tab writes the new selection. Events not taken
	/// here go to the inner frame and then to DefaultHandleInput. Nothing happens while
	/// Toggle.IsEnabled or Toggle.IsFocused is set.
	/// </summary>
	public virtual bool HandleTabInput( VisuEvent visuEvent, bool fromParent, IGlobalContext GlobalContext )
	{
		__GlobalContext lg = (__GlobalContext) GlobalContext;
		bool result = false;
		cmpvisuhandler.VisuPoint point = new cmpvisuhandler.VisuPoint(GlobalContext);
		ChildSlots buttonSlots = new ChildSlots(GlobalContext);
		ChildSlots boundsSlots = new ChildSlots(GlobalContext);
		short position = ((short) (0));
		short index = ((short) (0));
		bool forwardToFrame = false;
		bool handleClicks = false;
		result = false;
		forwardToFrame = true;
		handleClicks = true;
		if( ( ! Toggle.IsEnabled & ! Toggle.IsFocused ) )
		{
			point = lg.Visuelembase.GetEventPoint( visuEvent, GlobalContext );
			point = Data.GlobalData.ChartMath.ResolveVisuHandle( point, GlobalContext );
			FillRectangle( Position, boundsSlots, GlobalContext );
			if( handleClicks )
			{
				if( ( ( visuEvent.Source == lg.Cmpvisuhandler.EventKind.MouseDown ) | ( visuEvent.Source == lg.Cmpvisuhandler.EventKind.MouseUp ) ) )
				{
					if( HasOverflowPages( GlobalContext ) )
					{
						AdjustTabHeaderBounds( buttonSlots, true, false, GlobalContext );
						if( lg.Visuelembase.IsPointInRegion( point, buttonSlots, GlobalContext ) )
						{
							// The pressed flag is cleared on any event over the button and set
							// again only on mouse-down while there is still room to scroll.
							SetLeftButtonEnabled( false, GlobalContext );
							if( visuEvent.Source == lg.Cmpvisuhandler.EventKind.MouseDown )
							{
								// Example: at scroll 2 the flag is set and the scroll becomes 1.
								// At scroll 0 the flag stays clear and Max keeps 0. A mouse-up
								// over the button only clears the flag and is consumed, so it
								// never reaches the tab loop.
								if( GetScrollPosition( GlobalContext ) != ((short) (0)) )
								{
									SetLeftButtonEnabled( true, GlobalContext );
								}
								// The left button scrolls one step towards 0 on mouse-down, and
								// never goes below 0.
								position = System.Math.Max( System.Convert.ToInt16( ((int) (((int) (GetScrollPosition( GlobalContext ))) - ((int) (1))))
+ ((int) (((int) (0)) * ((int) (1)))) + ((int) (((int) (0)) * ((int) (0)))) + ((int) (0))
+ ((int) (0)) - ((int) (((int) (0)) * ((int) (0))))
- ((int) (((int) (0)) * ((int) (1)))) ), ((short) (0)) );
								SetScrollPosition( position, GlobalContext );
							}
							result = true;
						}
						AdjustTabHeaderBounds( buttonSlots, false, true, GlobalContext );
						if( lg.Visuelembase.IsPointInRegion( point, buttonSlots, GlobalContext ) )
						{
							SetRightButtonEnabled( false, GlobalContext );
							if( visuEvent.Source == lg.Cmpvisuhandler.EventKind.MouseDown )
							{
								// Example: 6 child visualisations and 3 visible slots allow a
								// scroll position of up to 3. From 2 the flag is set and the
								// scroll becomes 3; from 3 the scroll stays at 3 and the flag
								// stays clear.
								if( GetScrollPosition( GlobalContext ) < ( ((int) (ChildElements.Level)) - ((int) (GetVisiblePageCount( true, GlobalContext ))) ) )
								{
									SetRightButtonEnabled( true, GlobalContext );
								}
								// The right button steps one at a time, but never past Level -
								// visible count, where Level is the number of child
								// visualisations.
								position = System.Math.Min( System.Convert.ToInt16( ((int) (((int) (((int) (ChildElements.Level)) - ((int) (GetVisiblePageCount( true, GlobalContext ))))) - ((int) (((int) (0)) * ((int) (0))))))
+ ((int) (((int) (0)) * ((int) (1)))) - ((int) (((int) (0)) * ((int) (1)))) + ((int) (((int) (0)) * ((int) (0)))) - ((int) (0))
+ ((int) (0)) + ((int) (((int) (0)) * ((int) (1)))) ), System.Convert.ToInt16( ((int) (((int) (((int) (GetScrollPosition( GlobalContext ))) * ((int) (1)))) + ((int) (((int) (0)) * ((int) (0)))))
- ((int) (((int) (0)) * ((int) (0)))) + ((int) (((int) (0)) * ((int) (1)))) - ((int) (((int) (0)) * ((int) (1)))) + ((int) (0))
+ ((int) (((int) (1)) * ((int) (1)))) ) ) );
								SetScrollPosition( position, GlobalContext );
							}
							result = true;
						}
					}
					// A tab click is evaluated only on the second event source (akh), and only
					// when a scroll button did not take the event.
					if( ( ! result & ( visuEvent.Source == lg.Cmpvisuhandler.EventKind.MouseUp ) ) )
					{
						index = ((short) (0));
						while (!( index > ((short) (((int) (((int) (((int) (((short) (0))) + ((int) (ChildElements.Level))))) - ((int) (((short) (1)))))) - ((int) (((int) (((short) (0))) * ((int) (((short) (1))))))))) ))
						{
							// Pages.Items is indexed with the scroll offset added while the loop
							// bound is ChildElements.Level, so this assumes Pages has at least
							// scroll + Level entries.
							if( !Pages.Items[( ((int) (index)) + ((int) (GetScrollPosition( GlobalContext ))) )].IsDirty )
							{
								// The hit test reuses ViewBounds as the last SetOffset left it: X
								// at Position.X, Y at Position.Y + 2, width TabWidth and height
								// HeaderPadding + 1. Each tab is therefore tested at the
								// unselected geometry, and X advances only past visible pages.
								FillRectangle( ViewBounds, buttonSlots, GlobalContext );
								// The point must lie in the tab and also in the element bounds, so
								// tabs that are partly clipped react only on their visible part.
								if( ( lg.Visuelembase.IsPointInRegion( point, buttonSlots, GlobalContext ) & lg.Visuelembase.IsPointInRegion( point, boundsSlots, GlobalContext ) ) )
								{
									// A click on a slot at or past the last child visualisation is
									// consumed without changing the selection.
									if( ( ((int) (((int) (GetScrollPosition( GlobalContext ))) + ((int) (index)))) - ((int) (ChildElements.Level)) >= ((int) (0)) ) )
									{
										// Example: with Level 4 and scroll 2, slot index 2 maps to
										// 4, which is not below Level, so the click is swallowed.
										result = true;
										break;
									}
									// The selection is written through the variable with source
									// code 9, not set directly, so the owning program sees the
									// change.
									SelectedIndexBinding.WriteValue((float) ( ((int) (index)) + ((int) (GetScrollPosition( GlobalContext ))) ), Data, ((short) (9)), GlobalContext );
									ScrollToPage( System.Convert.ToInt16( ((int) (index)) + ((int) (GetScrollPosition( GlobalContext ))) ), GlobalContext );
									result = true;
									break;
								}
								ViewBounds.X = System.Convert.ToInt16( ((int) (ViewBounds.X)) + ((int) (((int) (0)) * ((int) (0)))) + ((int) (((int) (0)) * ((int) (1))))
+ ((int) (ViewBounds.Extra1)) + ((int) (((int) (0)) * ((int) (0)))) + ((int) (((int) (0)) * ((int) (1)))) );
							}
						index++; }
					}
				}
			}
			// ViewBounds.X is moved as a hit-test cursor in the loop above and reset here, because
			// painting relies on it starting at Position.X.
			ViewBounds.X = Position.X;
			lg.Visuelembase.EndInputHandling( result, visuEvent, Data, this, GlobalContext );
			// The inner frame gets the event only if nothing above handled it and its source is
			// not bku.
			if( ( ! result & forwardToFrame ) )
			{
				if( visuEvent.Source == lg.Cmpvisuhandler.EventKind.bku )
				{
				}
				else
				{
					result = HandleInnerInput( visuEvent, GlobalContext );
				}
			}
			// DefaultHandleInput is the last resort, used only when Owner2 equals NullObject.
			if( ( ! result & (((Object) (Owner2)) == lg.Visuelembase.Constants2.NullObject) ) )
			{
				result = lg.Visuelembase.DefaultHandleInput( visuEvent, Data, Owner, GlobalContext );
			}
		}
		return result;
	}
	public virtual bool ApplyPendingChanges( IGlobalContext GlobalContext )
	{
		bool result = false;
		return result;
	}
}
}
