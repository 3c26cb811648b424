/*
 * Implements an integer combo box: a closed box showing the bound value as translated text, and a
 * drop-down list of rows over a number range, a text list or a value array.
 * CreateAnimationInstances and CreateMultipleUsageInstances create binding and style objects from
 * numbered design-time keys, and SetValuesGeneric then fills them. AttachVisualisation applies
 * theme values once, and RefreshContent derives SourceMode, the item range, the page size
 * VisibleCount and the ListBox2 limits each cycle. HandleInput opens the list through StartEdit,
 * IsMaskSet paints rows through DrawRows, and IsVisible closes it. SetClientData can make ItemData
 * and ComboState one shared state object.
 */
using System;
using System.Collections;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	using System.Runtime.CompilerServices;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using __Predefined;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;
	
	
	public class ComboBoxIntegerElement: ComboBoxInteger, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemsAcceptor, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ISeekable, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ISubscriber, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementRenderer, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess, IVariableOwner
	{
		/// <summary>
		/// Translated text of the current value. RefreshContent clears Caption before it asks the
		/// translator, so a null Caption means no translation exists, and PaintContent then shows
		/// the plain number instead. The texts also enter both checksums through GetTextsChecksum.
		/// </summary>
		public ElementTexts LabelText;
		/// <summary>
		/// Theme control colour read in AttachVisualisation. It seeds DrawState in display modes
		/// other than 8, is the base for the two AdjustBrightness shades in the default mode, and
		/// becomes the scroll strip colour in SetDropdownRect.
		/// </summary>
		public long FrameColor;
		/// <summary>
		/// Set to the element itself by __init; __MOVE copies this reference unchanged, so on a
		/// copy it still names the element copied from.
		/// </summary>
		public IElementLayoutHandler OwnerElement;
		/// <summary>
		/// Set by RefreshContent when PrefixBinding.Text is non-empty. It makes PaintContent,
		/// IsMaskSet and DrawRows reserve a prefix box before the text. It is only updated while
		/// the runtime is running and a ValueBinding exists.
		/// </summary>
		public bool HasPrefixText;
		/// <summary>
		/// Height of the prefix box in pixels. AttachVisualisation sets it to Layout.upperLimit or
		/// the theme value plus one, so a theme value of 30 gives 31.
		/// </summary>
		public short ElementHeight;
		/// <summary>
		/// Width of the prefix box, from Layout.lowerWarning or the theme, again plus one;
		/// GetRowRect subtracts it from the row width.
		/// </summary>
		public short ElementWidth;
		/// <summary>
		/// Gap in pixels between the left edge and the prefix box or the text. Unlike the two sizes
		/// above it gets no +1.
		/// </summary>
		public short ElementMargin;
		/// <summary>
		/// Width of the scroll strip on the right of the list, copied from Layout.defaultValue at
		/// the end of AttachVisualisation; SetDropdownRect and GetItemRect reserve this width.
		/// </summary>
		public short TextIndent;
		/// <summary>
		/// Scroll list shown beside the rows. Its ValueVariable is FirstRowVariable and its
		/// ScaleVariable is PageSizeVariable, so writes to ListBox2.ValueVariable are writes to the
		/// first-row link.
		/// </summary>
		public ElementBase2 ListBox2;
		/// <summary>
		/// Inclusive lower bound of the items. Depending on SourceMode it is a plain number, a
		/// position in ValueList or ValueArray, or a text id.
		/// </summary>
		public short MinIndex;
		/// <summary>
		/// Inclusive upper bound. ComputeItemRange and SetFullRange cap it at 32766,
		/// SetRangeFromSettings and ResetSelection copy Selection.size as it is, and RefreshContent
		/// shows no rows when it ends below MinIndex.
		/// </summary>
		public short MaxIndex;
		/// <summary>
		/// Link used as ListBox2.ValueVariable. AttachVisualisation forces it and sets 1;
		/// SetClientData later binds it by the name m_iindexcurrentfirstrow to ComboState once a
		/// client data id is held.
		/// </summary>
		public VariableLink FirstRowVariable;
		/// <summary>
		/// Page size link used as ListBox2.ScaleVariable; AttachVisualisation binds it to
		/// m_ipagesize on this element, forces it and sets it to 1.
		/// </summary>
		public VariableLink PageSizeVariable;
		/// <summary>
		/// List state kept between cycles: the first row indexCurrentFirstRow, the 1-based
		/// highlighted row rowCount (0 for none), showScrollbar, the rebuild request scrollDown,
		/// the redraw request scrollUp, and the limits and page size seen last. SetClientData can
		/// make ItemData the same object.
		/// </summary>
		public ListScrollElement ComboState;
		/// <summary>
		/// Client data handle; -1 means none is held. AttachVisualisation sets it to 0 while the
		/// runtime is running, SetClientData tests it, and IsSelectionChanged releases it and puts
		/// back -1.
		/// </summary>
		public int ClientDataId;
		/// <summary>
		/// Page size from the last RefreshContent pass that showed the scroll list; it starts at 1.
		/// </summary>
		public short PreviousVisibleCount;
		public bool IsEnabled8;
		public int PendingValue;
		/// <summary>
		/// Number of entries in ValueArray as returned by prb in UpdateSourceMode. The code that
		/// reads the array uses it as the length, for example index ValueCount - 1 for the last
		/// value.
		/// </summary>
		public short ValueCount;
		/// <summary>
		/// Name of the list the values come from. RefreshContent copies it from TextBinding.Text
		/// and puts a non-empty namespace and a dot in front; UpdateSourceMode looks the array up
		/// by it.
		/// </summary>
		public __IecString ItemListName;
		/// <summary>
		/// Copy of ItemListName made each time the name is rebuilt; it is passed together with
		/// ItemListName to prb.
		/// </summary>
		public __IecString ItemListFullName;
		public __IecString ItemListSecondary;
		/// <summary>
		/// Last qualified list name, or the NoTextlistInLibraryMarker text set by
		/// AttachVisualisation. RefreshContent does not rebuild the name while ItemListName equals
		/// it.
		/// </summary>
		public __IecString ItemListPrefix;
		/// <summary>
		/// Text list source. When set, GetStatus serves as the entry count and GetTextId(i) as the
		/// id at position i, and every range and selection check looks at it before ValueArray.
		/// </summary>
		public ITextEntry ValueList;
		/// <summary>
		/// Values loaded by UpdateSourceMode, ValueCount long. With Selection.autoSize (SourceMode
		/// 1 and 2) a clicked row writes its array value instead of the row number; in SourceMode 4
		/// the first and last values set the range.
		/// </summary>
		public long[] ValueArray;
		/// <summary>
		/// Total number of items in the range, not the rows of one page; GetVisibleCount returns
		/// this value. Example: MinIndex 0 and MaxIndex 100 give 101.
		/// </summary>
		public short VisibleItemCount;
		/// <summary>
		/// Stripe colours for even and odd rows, which DrawRows uses only in display modes 8, 9 and
		/// 10.
		/// </summary>
		public long RowColorEven;
		public long RowColorOdd;
		/// <summary>
		/// Fill of the selected row in every mode; in display mode 8 also the text colour of that
		/// row, and the value GetDropDownOffset returns.
		/// </summary>
		public long SelectedRowColor;
		/// <summary>
		/// Value source chosen by UpdateSourceMode from the two Selection flags; it is 1 to 4 after
		/// that call.
		/// </summary>
		public short SourceMode;
		/// <summary>
		/// 0-based list row last focused through ComputeFallbackResult; IsVisible sets it to -1
		/// when the list closes.
		/// </summary>
		public short LastRowIndex;
		public ZoomableElement LayoutRect;
		/// <summary>
		/// One-shot repaint request; IsFlagSet invalidates the element when it is set and clears
		/// it.
		/// </summary>
		public bool NeedsRedraw;
		/// <summary>
		/// Clip state taken by DrawOverlay before drawing into the buffer and handed back by
		/// EndOverlay.
		/// </summary>
		public ZoomableElement ClipRegion;
		/// <summary>
		/// Set by IsVisible when the list closes while a row is highlighted.
		/// </summary>
		public bool HasSelectionChange;
		/// <summary>
		/// True once StartEdit has stored SavedClipRegion; Draw and RenderElement then run their
		/// focus calls under that saved zoom.
		/// </summary>
		public bool UsesSavedClip;
		public ZoomableElement SavedClipRegion;
		/// <summary>
		/// Copied from the global ElementIndexHolder when __init runs; being a short, it does not
		/// follow later changes there.
		/// </summary>
		public short DefaultBorderWidth;
		/// <summary>
		/// Bound variable holding the selected value. It stays null until CreateAnimationInstances
		/// sees its key, and the paint, input and range paths check it against NullObject or need
		/// it set.
		/// </summary>
		public OnlineVariableValue ValueBinding;
		/// <summary>
		/// Starts as the shared Commands.Resources object. Until CreateAnimationInstances replaces
		/// it, the writes to Text and BoolTextFalse in SetValuesGeneric, RefreshContent and
		/// DrawRows change that shared object.
		/// </summary>
		public DynamicTexts TextBinding;
		/// <summary>
		/// Starts as the shared Commands.Symbols object; a non-empty Text becomes the prefix shown
		/// before each value.
		/// </summary>
		public TextHolder PrefixBinding;
		public short DefaultItemSpacing;
		/// <summary>
		/// Layout overrides: minimum 1 makes step the page size, defaultValue becomes TextIndent,
		/// and with IsHandlingInput set lowerLimit, lowerWarning, upperLimit and upperWarning give
		/// row height, prefix width, prefix height and margin.
		/// </summary>
		public RangeSettings Layout;
		/// <summary>
		/// Text buffer set from a design-time key; __MOVE shares the array with copies.
		/// </summary>
		public char[] RawTextBuffer;
		/// <summary>
		/// Range settings: minSize and size are the lower and upper limit, and useFixedSize and
		/// autoSize pick SourceMode. autoSize also decides whether a clicked row writes an item
		/// value or the row number.
		/// </summary>
		public SizeSettings Selection;
		/// <summary>
		/// Style sources: with IsHandlingInput set, Width 1 takes the text styles from HeaderStyle
		/// with HeaderSlot and RowStyle with RowSlot.
		/// </summary>
		public PositionPair Bindings;
		/// <summary>
		/// Error code set through SetErrorState and mixed into the last step of GetUpdateCounter.
		/// </summary>
		protected long ErrorCode = 0L;
		protected String ErrorText = "???";
		
		/// <summary>
		/// Activate runs __init, so every field has its default when the constructor returns.
		/// </summary>
		public ComboBoxIntegerElement(IGlobalContext GlobalContext)
			: base(GlobalContext)
		{
			// The cast throws InvalidCastException for a context of another type, so the element
			// cannot be built on a foreign context.
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			// Activate ignores both flags and runs __init, which in turn runs base.__init; the
			// false result is not used here.
			Activate(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Resets every field of this class to its start value after base.__init has reset the
		/// inherited ones. Activate calls it, so construction and any later Activate call both
		/// discard the current state, including bindings and list sources.
		/// </summary>
		public override void __init(IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			LabelText = new ElementTexts(GlobalContext);
			FrameColor = ((long) (0));
			OwnerElement = this;
			HasPrefixText = false;
			ElementHeight = ((short) (0));
			ElementWidth = ((short) (0));
			ElementMargin = ((short) (0));
			TextIndent = ((short) (0));
			ListBox2 = new ElementBase2(GlobalContext);
			MinIndex = ((short) (0));
			MaxIndex = ((short) (0));
			FirstRowVariable = new VariableLink(GlobalContext);
			PageSizeVariable = new VariableLink(GlobalContext);
			ComboState = new ListScrollElement(GlobalContext);
			// -1 marks that no client data entry is held yet; AttachVisualisation and
			// SetClientData branch on it.
			ClientDataId = -1;
			PreviousVisibleCount = ((short) (1));
			IsEnabled8 = true;
			PendingValue = ((int) (0));
			ValueCount = ((short) (0));
			ItemListName = new __IecString();
			ItemListFullName = new __IecString();
			ItemListSecondary = new __IecString();
			ItemListPrefix = new __IecString();
			// Both list sources start empty, so SetFullRange and ComputeItemRange take their fixed
			// 0..100 range until UpdateSourceMode loads an array.
			ValueList = null;
			ValueArray = null;
			VisibleItemCount = ((short) (0));
			RowColorEven = ((long) (0));
			RowColorOdd = ((long) (0));
			SelectedRowColor = ((long) (0));
			// The default SourceMode of 3 means a fixed awj..awk range until RefreshContent
			// recomputes it.
			SourceMode = ((short) (3));
			LastRowIndex = ((short) (0));
			LayoutRect = new ZoomableElement(GlobalContext);
			NeedsRedraw = false;
			ClipRegion = new ZoomableElement(GlobalContext);
			HasSelectionChange = false;
			UsesSavedClip = false;
			SavedClipRegion = new ZoomableElement(GlobalContext);
			DefaultBorderWidth = globals.Visuinterfaces.ElementIndexHolder.ElementIndex;
			// With no binding, GetFirstChildElement returns null and PaintContent draws no value
			// text.
			ValueBinding = null;
			// These shared objects stay in place unless CreateAnimationInstances replaces them
			// with element-owned ones.
			TextBinding = globals.Visuelembase.Commands.Resources;
			PrefixBinding = globals.Visuelembase.Commands.Symbols;
			DefaultItemSpacing = ((short) (20));
			// Fresh settings objects; their fields keep their own defaults until SetValuesGeneric
			// writes them.
			Layout = new RangeSettings(GlobalContext);
			Selection = new SizeSettings(GlobalContext);
			Bindings = new PositionPair(GlobalContext);
		}
		
		/// <summary>
		/// Builds a new element, which runs __init through the constructor, then overwrites it with
		/// this element's state through __MOVE, so the reference fields named there end up shared
		/// with the copy.
		/// </summary>
		public override Object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			ComboBoxIntegerElement __target = new ComboBoxIntegerElement(GlobalContext);
			__target.__MOVE(this, GlobalContext);
			return __target;
		}
		
		/// <summary>
		/// Copies state from another element. Style and geometry objects are deep copied.
		/// ComboState, ItemData, ValueList, ValueArray and the bindings are reference fields
		/// assigned directly, so source and copy share them.
		/// </summary>
		public override void __MOVE(Object obj, IGlobalContext GlobalContext)
		{
			// Throws InvalidCastException when obj is not a ComboBoxIntegerElement.
			ComboBoxIntegerElement _from = (ComboBoxIntegerElement)obj;
			Data = _from.Data;
			Visualisation = _from.Visualisation;
			Owner = _from.Owner;
			// Geometry and style members are cloned through __getDeepCopy, so later changes on
			// either element do not reach the other.
			Toggle = (ElementFlags2)(_from.Toggle.__getDeepCopy(GlobalContext));
			StaticStateSet = _from.StaticStateSet;
			IsEnabled = _from.IsEnabled;
			LineWidth = _from.LineWidth;
			LastIndex = _from.LastIndex;
			Position = (ShapePoint)(_from.Position.__getDeepCopy(GlobalContext));
			Bounds = (ChildSlots)(_from.Bounds.__getDeepCopy(GlobalContext));
			ItemRect = (ShapePoint)(_from.ItemRect.__getDeepCopy(GlobalContext));
			DropDownRect = (ShapePoint)(_from.DropDownRect.__getDeepCopy(GlobalContext));
			IsExpanded = _from.IsExpanded;
			// Caption and Tooltip copy the string content into this element's own string objects
			// instead of taking the source's.
			Caption.__MOVE(_from.Caption);
			DrawState = (TimeValues)(_from.DrawState.__getDeepCopy(GlobalContext));
			LinkState = (ElementFlags2)(_from.LinkState.__getDeepCopy(GlobalContext));
			CaptionFont = (FontSettings)(_from.CaptionFont.__getDeepCopy(GlobalContext));
			Tooltip.__MOVE(_from.Tooltip);
			DisplayMode = _from.DisplayMode;
			ItemOffset = (FilledColorScheme)(_from.ItemOffset.__getDeepCopy(GlobalContext));
			IsEnabled7 = _from.IsEnabled7;
			ItemData = _from.ItemData;
			RefreshState = _from.RefreshState;
			IsPendingDraw = _from.IsPendingDraw;
			PendingFrame = _from.PendingFrame;
			PendingRectParams = (ElementLook)(_from.PendingRectParams.__getDeepCopy(GlobalContext));
			PendingItemOffset = (FilledColorScheme)(_from.PendingItemOffset.__getDeepCopy(GlobalContext));
			AnchorX = _from.AnchorX;
			AnchorY = _from.AnchorY;
			ArrowBox = (TextStyle)(_from.ArrowBox.__getDeepCopy(GlobalContext));
			ArrowOffset = _from.ArrowOffset;
			OffsetX = _from.OffsetX;
			OffsetY = _from.OffsetY;
			AltOffsetX = _from.AltOffsetX;
			AltOffsetY = _from.AltOffsetY;
			VisibleCount = _from.VisibleCount;
			ScrollIndex = _from.ScrollIndex;
			CaptionBox = (VisualDialog)(_from.CaptionBox.__getDeepCopy(GlobalContext));
			DropDownArrow = (DisplayDefaults)(_from.DropDownArrow.__getDeepCopy(GlobalContext));
			ArrowSpacing = _from.ArrowSpacing;
			ListBox = (TextStyle)(_from.ListBox.__getDeepCopy(GlobalContext));
			IsContentHidden = _from.IsContentHidden;
			IsReversed = _from.IsReversed;
			TooltipData = (visuelembase.ElementTexts)(_from.TooltipData.__getDeepCopy(GlobalContext));
			ChildElement = _from.ChildElement;
			IsHandlingInput = _from.IsHandlingInput;
			InputBinding = _from.InputBinding;
			TextBox = (TextStyle)(_from.TextBox.__getDeepCopy(GlobalContext));
			LabelText = (ElementTexts)(_from.LabelText.__getDeepCopy(GlobalContext));
			FrameColor = _from.FrameColor;
			// OwnerElement is copied as a reference, so a copy keeps naming the source element.
			OwnerElement = _from.OwnerElement;
			HasPrefixText = _from.HasPrefixText;
			ElementHeight = _from.ElementHeight;
			ElementWidth = _from.ElementWidth;
			ElementMargin = _from.ElementMargin;
			TextIndent = _from.TextIndent;
			ListBox2 = (ElementBase2)(_from.ListBox2.__getDeepCopy(GlobalContext));
			MinIndex = _from.MinIndex;
			MaxIndex = _from.MaxIndex;
			FirstRowVariable = (VariableLink)(_from.FirstRowVariable.__getDeepCopy(GlobalContext));
			PageSizeVariable = (VariableLink)(_from.PageSizeVariable.__getDeepCopy(GlobalContext));
			// Because ComboState is shared, the copy and the source see the same first row,
			// highlighted row and rebuild flags.
			ComboState = _from.ComboState;
			ClientDataId = _from.ClientDataId;
			PreviousVisibleCount = _from.PreviousVisibleCount;
			IsEnabled8 = _from.IsEnabled8;
			PendingValue = _from.PendingValue;
			ValueCount = _from.ValueCount;
			// The four list name strings are copied by content.
			ItemListName.__MOVE(_from.ItemListName);
			ItemListFullName.__MOVE(_from.ItemListFullName);
			ItemListSecondary.__MOVE(_from.ItemListSecondary);
			ItemListPrefix.__MOVE(_from.ItemListPrefix);
			ValueList = _from.ValueList;
			ValueArray = _from.ValueArray;
			VisibleItemCount = _from.VisibleItemCount;
			RowColorEven = _from.RowColorEven;
			RowColorOdd = _from.RowColorOdd;
			SelectedRowColor = _from.SelectedRowColor;
			SourceMode = _from.SourceMode;
			LastRowIndex = _from.LastRowIndex;
			LayoutRect = (ZoomableElement)(_from.LayoutRect.__getDeepCopy(GlobalContext));
			NeedsRedraw = _from.NeedsRedraw;
			ClipRegion = (ZoomableElement)(_from.ClipRegion.__getDeepCopy(GlobalContext));
			HasSelectionChange = _from.HasSelectionChange;
			UsesSavedClip = _from.UsesSavedClip;
			SavedClipRegion = (ZoomableElement)(_from.SavedClipRegion.__getDeepCopy(GlobalContext));
			DefaultBorderWidth = _from.DefaultBorderWidth;
			ValueBinding = _from.ValueBinding;
			TextBinding = _from.TextBinding;
			PrefixBinding = _from.PrefixBinding;
			DefaultItemSpacing = _from.DefaultItemSpacing;
			// Layout, Selection and Bindings are cloned, so range and style edits on the copy stay
			// local; RawTextBuffer is not.
			Layout = (RangeSettings)_from.Layout.__getDeepCopy(GlobalContext);
			RawTextBuffer = _from.RawTextBuffer;
			Selection = (SizeSettings)_from.Selection.__getDeepCopy(GlobalContext);
			Bindings = (PositionPair)_from.Bindings.__getDeepCopy(GlobalContext);
		}
		
		/// <summary>
		/// Applies design-time values by numeric key. Each key has its own try, so one bad value
		/// does not stop the others. For number fields, a string that fails TryParse leaves the
		/// field unchanged.
		/// </summary>
		public virtual void SetValuesGeneric(System.Collections.Hashtable values)
		{
			// value and item_value live outside the per-key tries so the outer catch can print the
			// key and value last tried.
			Object value = null;
			Object item_value = null;
			short tmp;
			int tmpInt;
			long tmpLong;
			
			try
			{
				// Keys are boxed long values. Hashtable matches through Equals, and a boxed long
				// never equals a boxed int of the same number, so the caller must store keys as
				// long.
				value = ((long) (397264524));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// ValueBinding is null after __init. CreateAnimationInstances must create
						// it first, or this write fails and is swallowed.
						ValueBinding.VariableName = (String)item_value;
						ValueBinding.Element = this;
				}
				catch( System.Exception e){}
				}
				value = ((long) (2114174855));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// The (String) cast throws for any other type; the exception is swallowed
						// and Text stays as it was.
						TextBinding.Text = new __IecString((String)item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (3774423699));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						TextBinding.BoolTextFalse = new __IecString((String)item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (1759708742));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						TextBinding.AltText = new __IecString((String)item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (1965383614));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// Non-string values go through Convert.ToInt32, which throws
						// OverflowException outside the int range; that key is then skipped.
						if (item_value is System.String && Int32.TryParse((String)item_value, out tmpInt)) TextBinding.TextIndex = tmpInt;
						else if(!(item_value is System.String)) TextBinding.TextIndex = System.Convert.ToInt32(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (1601986498));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// Until CreateAnimationInstances creates an own TextHolder, this writes
						// the Text of the shared Commands.Symbols object.
						PrefixBinding.Text = new __IecString((String)item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (715398917));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// Example: "25" sets 25, "abc" leaves the start value 20, and a boxed
						// double 25.6 gives 26, because Convert.ToInt16 rounds to the nearest
						// integer.
						if (item_value is System.String && Int16.TryParse((String)item_value, out tmp)) DefaultItemSpacing = tmp;
						else if(!(item_value is System.String)) DefaultItemSpacing = System.Convert.ToInt16(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (210202613));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// Layout.minimum 1 makes AttachVisualisation and RefreshContent use
						// Layout.step as the page size; any other value uses the theme row count.
						if (item_value is System.String && Int16.TryParse((String)item_value, out tmp)) Layout.minimum = tmp;
						else if(!(item_value is System.String)) Layout.minimum = System.Convert.ToInt16(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (1795088690));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// Rows per page, used only while Layout.minimum is 1.
						if (item_value is System.String && Int16.TryParse((String)item_value, out tmp)) Layout.step = tmp;
						else if(!(item_value is System.String)) Layout.step = System.Convert.ToInt16(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (707399976));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// Row height source while IsHandlingInput is set: -1 takes the theme
						// value, any other value n gives ScrollIndex n + 1.
						if (item_value is System.String && Int16.TryParse((String)item_value, out tmp)) Layout.lowerLimit = tmp;
						else if(!(item_value is System.String)) Layout.lowerLimit = System.Convert.ToInt16(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (3929720075));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// Prefix box height source under IsHandlingInput; n gives ElementHeight n
						// + 1 and -1 the theme value.
						if (item_value is System.String && Int16.TryParse((String)item_value, out tmp)) Layout.upperLimit = tmp;
						else if(!(item_value is System.String)) Layout.upperLimit = System.Convert.ToInt16(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (565784572));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// Prefix box width source under IsHandlingInput; n gives ElementWidth n +
						// 1.
						if (item_value is System.String && Int16.TryParse((String)item_value, out tmp)) Layout.lowerWarning = tmp;
						else if(!(item_value is System.String)) Layout.lowerWarning = System.Convert.ToInt16(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (1182657236));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// Margin source under IsHandlingInput; n is used unchanged as
						// ElementMargin.
						if (item_value is System.String && Int16.TryParse((String)item_value, out tmp)) Layout.upperWarning = tmp;
						else if(!(item_value is System.String)) Layout.upperWarning = System.Convert.ToInt16(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (2168378147));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// Scroll strip width; AttachVisualisation replaces -1 with the theme size,
						// and the result becomes TextIndent.
						if (item_value is System.String && Int16.TryParse((String)item_value, out tmp)) Layout.defaultValue = tmp;
						else if(!(item_value is System.String)) Layout.defaultValue = System.Convert.ToInt16(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (3438453433));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						RawTextBuffer = __IecString.__toCharArray((String)item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (4063738070));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// Boolean keys are applied only when the value is boxed bool; strings are
						// ignored.
						if (item_value is System.Boolean) Selection.useFixedSize = (System.Boolean)item_value;
				}
				catch( System.Exception e){}
				}
				value = ((long) (1007499258));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// Lower limit. In SourceMode 3 and in ResetSelection it becomes MinIndex;
						// in SourceMode 1 it filters the values.
						if (item_value is System.String && Int16.TryParse((String)item_value, out tmp)) Selection.minSize = tmp;
						else if(!(item_value is System.String)) Selection.minSize = System.Convert.ToInt16(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (1791101126));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// Upper limit, the counterpart of minSize; AttachVisualisation raises it
						// to minSize when useFixedSize is set and it is lower.
						if (item_value is System.String && Int16.TryParse((String)item_value, out tmp)) Selection.size = tmp;
						else if(!(item_value is System.String)) Selection.size = System.Convert.ToInt16(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (1158228618));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// autoSize, together with useFixedSize, selects SourceMode; like the other
						// boolean keys it is only taken from a boxed bool.
						if (item_value is System.Boolean) Selection.autoSize = (System.Boolean)item_value;
				}
				catch( System.Exception e){}
				}
				value = ((long) (686910351));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// Bindings.Width 1 switches both text styles to the values from
						// HeaderStyle with HeaderSlot and RowStyle with RowSlot.
						if (item_value is System.String && Int16.TryParse((String)item_value, out tmp)) Bindings.Width = tmp;
						else if(!(item_value is System.String)) Bindings.Width = System.Convert.ToInt16(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (2028009121));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// The header style keys write into the current HeaderStyle object.
						// CreateMultipleUsageInstances replaces that object when any of these keys
						// is present, so it must run before this method or these values are lost.
						if (item_value is System.String && Int16.TryParse((String)item_value, out tmp)) Bindings.HeaderStyle.Style = tmp;
						else if(!(item_value is System.String)) Bindings.HeaderStyle.Style = System.Convert.ToInt16(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (3191134607));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int16.TryParse((String)item_value, out tmp)) Bindings.HeaderStyle.Size = tmp;
						else if(!(item_value is System.String)) Bindings.HeaderStyle.Size = System.Convert.ToInt16(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (3218484809));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int16.TryParse((String)item_value, out tmp)) Bindings.HeaderStyle.Alignment = tmp;
						else if(!(item_value is System.String)) Bindings.HeaderStyle.Alignment = System.Convert.ToInt16(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (2919971128));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						Bindings.HeaderStyle.Font.FaceName = new __IecString((String)item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (1546705513));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int16.TryParse((String)item_value, out tmp)) Bindings.HeaderStyle.Font.Height = tmp;
						else if(!(item_value is System.String)) Bindings.HeaderStyle.Font.Height = System.Convert.ToInt16(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (3398726742));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// Font style, weight and colour are 64-bit, so a string value must parse
						// with Int64.TryParse.
						if (item_value is System.String && Int64.TryParse((String)item_value, out tmpLong)) Bindings.HeaderStyle.Font.Style = tmpLong;
						else if(!(item_value is System.String)) Bindings.HeaderStyle.Font.Style = System.Convert.ToInt64(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (596717991));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int64.TryParse((String)item_value, out tmpLong)) Bindings.HeaderStyle.Font.Weight = tmpLong;
						else if(!(item_value is System.String)) Bindings.HeaderStyle.Font.Weight = System.Convert.ToInt64(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (2814868741));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int64.TryParse((String)item_value, out tmpLong)) Bindings.HeaderStyle.Font.Color = tmpLong;
						else if(!(item_value is System.String)) Bindings.HeaderStyle.Font.Color = System.Convert.ToInt64(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (1336542701));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int64.TryParse((String)item_value, out tmpLong)) Bindings.HeaderStyle.Color = tmpLong;
						else if(!(item_value is System.String)) Bindings.HeaderStyle.Color = System.Convert.ToInt64(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (1411101200));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// The header slot keys need Bindings.HeaderSlot, which
						// CreateAnimationInstances creates when any of them is present.
						Bindings.HeaderSlot.Source.FaceName = new __IecString((String)item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (2064110715));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int16.TryParse((String)item_value, out tmp)) Bindings.HeaderSlot.Source.Height = tmp;
						else if(!(item_value is System.String)) Bindings.HeaderSlot.Source.Height = System.Convert.ToInt16(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (4292594727));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int64.TryParse((String)item_value, out tmpLong)) Bindings.HeaderSlot.Source.Style = tmpLong;
						else if(!(item_value is System.String)) Bindings.HeaderSlot.Source.Style = System.Convert.ToInt64(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (3490674657));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int64.TryParse((String)item_value, out tmpLong)) Bindings.HeaderSlot.Source.Weight = tmpLong;
						else if(!(item_value is System.String)) Bindings.HeaderSlot.Source.Weight = System.Convert.ToInt64(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (2458436980));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int64.TryParse((String)item_value, out tmpLong)) Bindings.HeaderSlot.Source.Color = tmpLong;
						else if(!(item_value is System.String)) Bindings.HeaderSlot.Source.Color = System.Convert.ToInt64(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (1807248207));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int64.TryParse((String)item_value, out tmpLong)) Bindings.HeaderSlot.ColorValue = tmpLong;
						else if(!(item_value is System.String)) Bindings.HeaderSlot.ColorValue = System.Convert.ToInt64(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (2881127557));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int64.TryParse((String)item_value, out tmpLong)) Bindings.HeaderSlot.RawBits = tmpLong;
						else if(!(item_value is System.String)) Bindings.HeaderSlot.RawBits = System.Convert.ToInt64(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (1733033247));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// ChangeFlags is 32-bit, unlike the 64-bit fields around it.
						if (item_value is System.String && Int32.TryParse((String)item_value, out tmpInt)) Bindings.HeaderSlot.ChangeFlags = tmpInt;
						else if(!(item_value is System.String)) Bindings.HeaderSlot.ChangeFlags = System.Convert.ToInt32(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (3156165363));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// The row style keys mirror the header style keys and also depend on
						// CreateMultipleUsageInstances running first.
						if (item_value is System.String && Int16.TryParse((String)item_value, out tmp)) Bindings.RowStyle.Style = tmp;
						else if(!(item_value is System.String)) Bindings.RowStyle.Style = System.Convert.ToInt16(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (608928648));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int16.TryParse((String)item_value, out tmp)) Bindings.RowStyle.Size = tmp;
						else if(!(item_value is System.String)) Bindings.RowStyle.Size = System.Convert.ToInt16(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (2384768865));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int16.TryParse((String)item_value, out tmp)) Bindings.RowStyle.Alignment = tmp;
						else if(!(item_value is System.String)) Bindings.RowStyle.Alignment = System.Convert.ToInt16(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (2609865539));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						Bindings.RowStyle.Font.FaceName = new __IecString((String)item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (457570106));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int16.TryParse((String)item_value, out tmp)) Bindings.RowStyle.Font.Height = tmp;
						else if(!(item_value is System.String)) Bindings.RowStyle.Font.Height = System.Convert.ToInt16(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (225859768));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int64.TryParse((String)item_value, out tmpLong)) Bindings.RowStyle.Font.Style = tmpLong;
						else if(!(item_value is System.String)) Bindings.RowStyle.Font.Style = System.Convert.ToInt64(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (3518252228));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int64.TryParse((String)item_value, out tmpLong)) Bindings.RowStyle.Font.Weight = tmpLong;
						else if(!(item_value is System.String)) Bindings.RowStyle.Font.Weight = System.Convert.ToInt64(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (1613058539));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int64.TryParse((String)item_value, out tmpLong)) Bindings.RowStyle.Font.Color = tmpLong;
						else if(!(item_value is System.String)) Bindings.RowStyle.Font.Color = System.Convert.ToInt64(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (2286430467));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int64.TryParse((String)item_value, out tmpLong)) Bindings.RowStyle.Color = tmpLong;
						else if(!(item_value is System.String)) Bindings.RowStyle.Color = System.Convert.ToInt64(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (1345248789));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// The row slot keys need Bindings.RowSlot from CreateAnimationInstances.
						Bindings.RowSlot.Source.FaceName = new __IecString((String)item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (1114900856));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int16.TryParse((String)item_value, out tmp)) Bindings.RowSlot.Source.Height = tmp;
						else if(!(item_value is System.String)) Bindings.RowSlot.Source.Height = System.Convert.ToInt16(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (2411007428));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int64.TryParse((String)item_value, out tmpLong)) Bindings.RowSlot.Source.Style = tmpLong;
						else if(!(item_value is System.String)) Bindings.RowSlot.Source.Style = System.Convert.ToInt64(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (1228887430));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int64.TryParse((String)item_value, out tmpLong)) Bindings.RowSlot.Source.Weight = tmpLong;
						else if(!(item_value is System.String)) Bindings.RowSlot.Source.Weight = System.Convert.ToInt64(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (3806725271));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int64.TryParse((String)item_value, out tmpLong)) Bindings.RowSlot.Source.Color = tmpLong;
						else if(!(item_value is System.String)) Bindings.RowSlot.Source.Color = System.Convert.ToInt64(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (3987583946));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int64.TryParse((String)item_value, out tmpLong)) Bindings.RowSlot.ColorValue = tmpLong;
						else if(!(item_value is System.String)) Bindings.RowSlot.ColorValue = System.Convert.ToInt64(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (2506990016));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int64.TryParse((String)item_value, out tmpLong)) Bindings.RowSlot.RawBits = tmpLong;
						else if(!(item_value is System.String)) Bindings.RowSlot.RawBits = System.Convert.ToInt64(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (3781043610));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int32.TryParse((String)item_value, out tmpInt)) Bindings.RowSlot.ChangeFlags = tmpInt;
						else if(!(item_value is System.String)) Bindings.RowSlot.ChangeFlags = System.Convert.ToInt32(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (390574330));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// Tooltip caption and hint are stored as char arrays in TooltipData.
						TooltipData.Caption = __IecString.__toCharArray((String)item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (571893170));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						TooltipData.Hint = __IecString.__toCharArray((String)item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (2880254039));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// The four ChildElement.Source flags and ChangeMask write into the
						// DualElement that CreateAnimationInstances creates for these keys.
						if (item_value is System.Boolean) ChildElement.Source.IsEnabled = (System.Boolean)item_value;
				}
				catch( System.Exception e){}
				}
				value = ((long) (2496894244));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.Boolean) ChildElement.Source.IsFocused = (System.Boolean)item_value;
				}
				catch( System.Exception e){}
				}
				value = ((long) (2032199554));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.Boolean) ChildElement.Source.IsVisible = (System.Boolean)item_value;
				}
				catch( System.Exception e){}
				}
				value = ((long) (684573748));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.Boolean) ChildElement.Source.IsLocked = (System.Boolean)item_value;
				}
				catch( System.Exception e){}
				}
				value = ((long) (1992176533));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int32.TryParse((String)item_value, out tmpInt)) ChildElement.ChangeMask = tmpInt;
						else if(!(item_value is System.String)) ChildElement.ChangeMask = System.Convert.ToInt32(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (4010712728));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// IsHandlingInput makes AttachVisualisation and RefreshContent take sizes
						// from Layout and, with Bindings.Width 1, styles from Bindings.
						if (item_value is System.Boolean) IsHandlingInput = (System.Boolean)item_value;
				}
				catch( System.Exception e){}
				}
				value = ((long) (2831247615));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// The cast throws for any object that is not a VisuFbInputBase, leaving
						// InputBinding unchanged.
						InputBinding = (VisuFbInputBase)item_value;
				}
				catch( System.Exception e){}
				}
				value = ((long) (1649127785));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// Position X and Y place the element; Extra1 and Extra2 serve as width and
						// height, and AttachVisualisation does nothing while either is 0.
						if (item_value is System.String && Int16.TryParse((String)item_value, out tmp)) Position.X = tmp;
						else if(!(item_value is System.String)) Position.X = System.Convert.ToInt16(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (357335551));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int16.TryParse((String)item_value, out tmp)) Position.Y = tmp;
						else if(!(item_value is System.String)) Position.Y = System.Convert.ToInt16(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (2422045748));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int16.TryParse((String)item_value, out tmp)) Position.Extra1 = tmp;
						else if(!(item_value is System.String)) Position.Extra1 = System.Convert.ToInt16(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (2134141914));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int16.TryParse((String)item_value, out tmp)) Position.Extra2 = tmp;
						else if(!(item_value is System.String)) Position.Extra2 = System.Convert.ToInt16(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (3719097617));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						if (item_value is System.String && Int16.TryParse((String)item_value, out tmp)) Position.Extra3 = tmp;
						else if(!(item_value is System.String)) Position.Extra3 = System.Convert.ToInt16(item_value);
				}
				catch( System.Exception e){}
				}
				value = ((long) (9223372036854775793));
				if (values.ContainsKey(value))
				{
					try
					{
						item_value = values[value];
						// A second key also writes InputBinding; when both are present, this later
						// one wins.
						InputBinding = (VisuFbInputBase)item_value;
				}
				catch( System.Exception e){}
				}
			}
			catch (System.Exception ee)
			{
				// Reached only for errors outside the per-key tries. It reports the last key and
				// value tried.
				System.Console.WriteLine("Invalid assignment: id = " + value + ", value = " + item_value);
				System.Console.WriteLine(ee.StackTrace);
			}
		}
		
		/// <summary>
		/// Creates the binding objects for every key that is present. SetValuesGeneric assumes this
		/// has run, so that its writes have a target.
		/// </summary>
		public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Holds the key last checked; the catch prints only the stack trace.
			Object value = null;
			try
			{
				// When several keys of one group are present, each creates a new object and the
				// later replaces the earlier, so the binding ends up as one fresh instance for
				// SetValuesGeneric to fill.
				value = ((long) (397264524));
				if (values.ContainsKey(value))
				{
					ValueBinding = new OnlineVariableValue(GlobalContext);
				}
				value = ((long) (2203921616));
				if (values.ContainsKey(value))
				{
					ValueBinding = new OnlineVariableValue(GlobalContext);
				}
				value = ((long) (2114174855));
				if (values.ContainsKey(value))
				{
					// Any text key swaps the shared Commands.Resources object for an element-owned
					// DynamicTexts.
					TextBinding = new DynamicTexts(GlobalContext);
				}
				value = ((long) (3774423699));
				if (values.ContainsKey(value))
				{
					TextBinding = new DynamicTexts(GlobalContext);
				}
				value = ((long) (1759708742));
				if (values.ContainsKey(value))
				{
					TextBinding = new DynamicTexts(GlobalContext);
				}
				value = ((long) (1965383614));
				if (values.ContainsKey(value))
				{
					TextBinding = new DynamicTexts(GlobalContext);
				}
				value = ((long) (1601986498));
				if (values.ContainsKey(value))
				{
					// The prefix key swaps the shared Commands.Symbols object for an own
					// TextHolder.
					PrefixBinding = new TextHolder(GlobalContext);
				}
				value = ((long) (1411101200));
				if (values.ContainsKey(value))
				{
					// A header slot makes GetUpdateCounter and ComputeStateChecksum include its
					// checksum and makes SetStaticState keep the element dynamic.
					Bindings.HeaderSlot = new RecordSlot(GlobalContext);
				}
				value = ((long) (2064110715));
				if (values.ContainsKey(value))
				{
					Bindings.HeaderSlot = new RecordSlot(GlobalContext);
				}
				value = ((long) (4292594727));
				if (values.ContainsKey(value))
				{
					Bindings.HeaderSlot = new RecordSlot(GlobalContext);
				}
				value = ((long) (3490674657));
				if (values.ContainsKey(value))
				{
					Bindings.HeaderSlot = new RecordSlot(GlobalContext);
				}
				value = ((long) (2458436980));
				if (values.ContainsKey(value))
				{
					Bindings.HeaderSlot = new RecordSlot(GlobalContext);
				}
				value = ((long) (1807248207));
				if (values.ContainsKey(value))
				{
					Bindings.HeaderSlot = new RecordSlot(GlobalContext);
				}
				value = ((long) (2881127557));
				if (values.ContainsKey(value))
				{
					Bindings.HeaderSlot = new RecordSlot(GlobalContext);
				}
				value = ((long) (1733033247));
				if (values.ContainsKey(value))
				{
					Bindings.HeaderSlot = new RecordSlot(GlobalContext);
				}
				value = ((long) (1345248789));
				if (values.ContainsKey(value))
				{
					// A row slot enters ComputeStateChecksum and SetStaticState the same way.
					Bindings.RowSlot = new RecordSlot(GlobalContext);
				}
				value = ((long) (1114900856));
				if (values.ContainsKey(value))
				{
					Bindings.RowSlot = new RecordSlot(GlobalContext);
				}
				value = ((long) (2411007428));
				if (values.ContainsKey(value))
				{
					Bindings.RowSlot = new RecordSlot(GlobalContext);
				}
				value = ((long) (1228887430));
				if (values.ContainsKey(value))
				{
					Bindings.RowSlot = new RecordSlot(GlobalContext);
				}
				value = ((long) (3806725271));
				if (values.ContainsKey(value))
				{
					Bindings.RowSlot = new RecordSlot(GlobalContext);
				}
				value = ((long) (3987583946));
				if (values.ContainsKey(value))
				{
					Bindings.RowSlot = new RecordSlot(GlobalContext);
				}
				value = ((long) (2506990016));
				if (values.ContainsKey(value))
				{
					Bindings.RowSlot = new RecordSlot(GlobalContext);
				}
				value = ((long) (3781043610));
				if (values.ContainsKey(value))
				{
					Bindings.RowSlot = new RecordSlot(GlobalContext);
				}
				value = ((long) (2880254039));
				if (values.ContainsKey(value))
				{
					// RefreshContent commits ChildElement every cycle while the element is not
					// static and copies its Target back into Toggle.
					ChildElement = new DualElement(GlobalContext);
				}
				value = ((long) (2496894244));
				if (values.ContainsKey(value))
				{
					ChildElement = new DualElement(GlobalContext);
				}
				value = ((long) (2032199554));
				if (values.ContainsKey(value))
				{
					ChildElement = new DualElement(GlobalContext);
				}
				value = ((long) (684573748));
				if (values.ContainsKey(value))
				{
					ChildElement = new DualElement(GlobalContext);
				}
				value = ((long) (1992176533));
				if (values.ContainsKey(value))
				{
					ChildElement = new DualElement(GlobalContext);
				}
			}
			catch (System.Exception ee)
			{
				System.Console.WriteLine(ee.StackTrace);
			}
		}
		
		/// <summary>
		/// Creates new text styles for any style key that is present, before the style values are
		/// applied.
		/// </summary>
		public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Each present key replaces the whole TextStyle object, so values set earlier on the
			// old HeaderStyle or RowStyle are not kept.
			Object value = null;
			try
			{
				value = ((long) (2028009121));
				if (values.ContainsKey(value))
				{
					Bindings.HeaderStyle = new TextStyle(GlobalContext);
				}
				value = ((long) (3191134607));
				if (values.ContainsKey(value))
				{
					Bindings.HeaderStyle = new TextStyle(GlobalContext);
				}
				value = ((long) (3218484809));
				if (values.ContainsKey(value))
				{
					Bindings.HeaderStyle = new TextStyle(GlobalContext);
				}
				value = ((long) (2919971128));
				if (values.ContainsKey(value))
				{
					Bindings.HeaderStyle = new TextStyle(GlobalContext);
				}
				value = ((long) (1546705513));
				if (values.ContainsKey(value))
				{
					Bindings.HeaderStyle = new TextStyle(GlobalContext);
				}
				value = ((long) (3398726742));
				if (values.ContainsKey(value))
				{
					Bindings.HeaderStyle = new TextStyle(GlobalContext);
				}
				value = ((long) (596717991));
				if (values.ContainsKey(value))
				{
					Bindings.HeaderStyle = new TextStyle(GlobalContext);
				}
				value = ((long) (2814868741));
				if (values.ContainsKey(value))
				{
					Bindings.HeaderStyle = new TextStyle(GlobalContext);
				}
				value = ((long) (1336542701));
				if (values.ContainsKey(value))
				{
					Bindings.HeaderStyle = new TextStyle(GlobalContext);
				}
				value = ((long) (3156165363));
				if (values.ContainsKey(value))
				{
					Bindings.RowStyle = new TextStyle(GlobalContext);
				}
				value = ((long) (608928648));
				if (values.ContainsKey(value))
				{
					Bindings.RowStyle = new TextStyle(GlobalContext);
				}
				value = ((long) (2384768865));
				if (values.ContainsKey(value))
				{
					Bindings.RowStyle = new TextStyle(GlobalContext);
				}
				value = ((long) (2609865539));
				if (values.ContainsKey(value))
				{
					Bindings.RowStyle = new TextStyle(GlobalContext);
				}
				value = ((long) (457570106));
				if (values.ContainsKey(value))
				{
					Bindings.RowStyle = new TextStyle(GlobalContext);
				}
				value = ((long) (225859768));
				if (values.ContainsKey(value))
				{
					Bindings.RowStyle = new TextStyle(GlobalContext);
				}
				value = ((long) (3518252228));
				if (values.ContainsKey(value))
				{
					Bindings.RowStyle = new TextStyle(GlobalContext);
				}
				value = ((long) (1613058539));
				if (values.ContainsKey(value))
				{
					Bindings.RowStyle = new TextStyle(GlobalContext);
				}
				value = ((long) (2286430467));
				if (values.ContainsKey(value))
				{
					Bindings.RowStyle = new TextStyle(GlobalContext);
				}
			}
			catch (System.Exception ee)
			{
				System.Console.WriteLine(ee.StackTrace);
			}
		}
		
		/// <summary>
		/// Stores the code that GetUpdateCounter mixes in as its last step.
		/// </summary>
		public void SetErrorState(long dwError)
		{
			ErrorCode = dwError;
		}
		public void SetErrorText(String stError)
		{
			ErrorText = stError;
		}
		/// <summary>
		/// Ignores both flags and runs __init again, so every call resets this element's own state;
		/// it always returns false.
		/// </summary>
		public override bool Activate(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}
		public double GetValueAsDouble(String stVariable, IGlobalContext GlobalContext)
		{
			double result = 0;
			return result;
		}
		public bool GetValueAsBoolean(String stVariable, IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}
		public System.String GetValueAsString(String stVariable, IGlobalContext GlobalContext)
		{
			String result = null;
			return result;
		}
		public void WriteValueAsDouble(String stVariable, double value, IGlobalContext GlobalContext)
		{
		}
		public void WriteValueAsBoolean(String stVariable, bool value, IGlobalContext GlobalContext)
		{
		}
		public void WriteValueAsString(String stVariable, String value, IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// Closes the drop-down and resets the per-opening state. It always returns false.
		/// </summary>
		public override bool IsVisible(IGlobalContext GlobalContext)
		{
			bool result = false;
			// Closes the dialog that StartEdit opened with ShowDialog.
			CaptionBox.CloseDialog(Data, GlobalContext);
			// Records that a row was highlighted before pla is cleared, so the change is not lost.
			if (ComboState.rowCount > 0)
			{
				HasSelectionChange = true;
			}

			// isEnabled false lets SyncSelectedRow run again on the next opening, isInitialized
			// false marks the list closed for HandleInput, CommitEdit and the paint paths, and
			// needsRedraw makes the next RefreshContent mark the input animation dirty.
			ItemData.isEnabled = false;
			ItemData.isInitialized = false;
			ItemData.needsRedraw = true;
			// No row is highlighted after closing, so StepForward and StepBackward start again
			// from 0.
			ComboState.rowCount = 0;
			LastRowIndex = (short)-1;
			// The fresh checksum is stored so that IsFlagSet does not see a change from this reset
			// alone. NeedsRedraw then forces exactly one repaint.
			ItemData.currentTimestamp = (long)(ComputeStateChecksum(GlobalContext) & 0xFFFFFFFF);

			NeedsRedraw = true;
			// The overlay buffer is freed only when CanShowDropDown holds.
			if (CanShowDropDown(GlobalContext))
			{
				// The draw batch is marked dirty before the overlay buffer is freed.
				Data.GlobalData.DrawBatch.MarkDirty(GlobalContext);
				ReleaseOverlay(GlobalContext);
			}
			
			return result;
		}

		/// <summary>
		/// Setup from theme settings. It runs only while IsEnabled7 is set and the element has a
		/// non-zero size, and it clears IsEnabled7 at the end, so it runs once.
		/// </summary>
		public override bool AttachVisualisation(IVisualisationIEC visualisation, IGlobalContext GlobalContext) 
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			bool result = false;
			// Fallback for the frame and control colours when the theme has none.
			long defaultColor = 0xFFD4D0C8;
			__IecString tooltipText = null;
			__IecString stGetValueText = null;
			bool useStyleSettings = false;
			// A zero width or height skips the whole setup and leaves IsEnabled7 set, so the setup
			// is tried again on the next call.
			if (IsEnabled7 & ((!(Position.Extra2 == 0)) & (!(Position.Extra1 == 0))))
			{
				Visualisation = visualisation;

				tooltipText = Tooltip;
				// DisplayMode selects one of the colour branches below: 8, 9, 10 or the default.
				DisplayMode = globals.Visuelembase.GetVisuMode(GlobalContext);
				// A value of -1 in Layout.pmq means "take it from the theme". The same rule holds
				// for oob, pkl, pkm and pkn below.
				if (Layout.defaultValue == ((short) (-1)))
				{
					Layout.defaultValue = (short)(__ConversionFunctions.DINT_TO_INT(globals.Visuelembase.Commands.Style.GetDINT(globals.Visuelembase.StyleKeys.ScrollBarSize.GetString(), (System.Int32)((System.Int32) (20)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)));
				}
				// Theme fonts and alignment apply unless the bindings path below turns this off.
				useStyleSettings = true;
				if (IsHandlingInput)
				{
					// Bindings.pbc == 1 takes the styles from the bindings, and the theme font and
					// alignment block below is then skipped.
					if (Bindings.Width == 1)
					{
						TextStyle textStyle = new TextStyle(GlobalContext);
						
						// textStyle refers to TextBox itself, so ResolveTextStyle works on TextBox
						// in place; the same holds for listStyle and ListBox.
						textStyle = TextBox;
						
						globals.Visuelembase.ResolveTextStyle(Bindings.HeaderStyle, Bindings.HeaderSlot, textStyle, GlobalContext);
						TextStyle listStyle = new TextStyle(GlobalContext);
						
						listStyle = ListBox;
						
						globals.Visuelembase.ResolveTextStyle(Bindings.RowStyle, Bindings.RowSlot, listStyle, GlobalContext);
						useStyleSettings = false;
					}
					// Each theme flag is true when its integer value is non-zero.
					IsContentHidden = !(__ConversionFunctions.DINT_TO_INT(globals.Visuelembase.Commands.Style.GetDINT(globals.Visuelembase.StyleKeys.DropDownSingleBoxColor.GetString(), (System.Int32)((System.Int32) (0)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) == 0);
					IsReversed = !(__ConversionFunctions.DINT_TO_INT(globals.Visuelembase.Commands.Style.GetDINT(globals.Visuelembase.StyleKeys.DropDownButtonUseScrollbarSize.GetString(), (System.Int32)((System.Int32) (0)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) == 0);
				}
				if (useStyleSettings)
				{
					// The fonts chain their defaults: FontStandard falls back to CaptionFont, the
					// combo box font to that result, and the selection font to the combo box font,
					// so the most specific theme entry that exists wins.
					TextBox.Font = (FontSettings)(globals.Visuelembase.Commands.Style.GetFont(globals.Visuelembase.StyleKeys.FontStandard.GetString(), (IVisuStructFont)CaptionFont, (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
					TextBox.Font = (FontSettings)(globals.Visuelembase.Commands.Style.GetFont(globals.Visuelembase.StyleKeys.ElementComboBoxIntegerFont.GetString(), (IVisuStructFont)TextBox.Font, (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
					ListBox.Font = (FontSettings)(globals.Visuelembase.Commands.Style.GetFont(globals.Visuelembase.StyleKeys.ElementComboBoxIntegerSelectionFont.GetString(), (IVisuStructFont)TextBox.Font, (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
					// Colours travel as long; & 0xFFFFFFFF keeps only the low 32 bits of the theme
					// value.
					TextBox.Font.Color = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementComboBoxIntegerFontColor.GetString(), (System.Int64)TextBox.Font.Color, (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
					ListBox.Font.Color = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementComboBoxIntegerSelectionFontColor.GetString(), (System.Int64)TextBox.Font.Color, (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
					// tooltipText refers to the Tooltip object, so after Tooltip.__MOVE the
					// default passed to GetString is the LeftAlignment text. Tooltip is used as
					// scratch text this way and ends the method holding TrueText.
					tooltipText = Tooltip;
					Tooltip.__MOVE(__GlobalContext.LeftAlignment);
					stGetValueText = new __IecString(globals.Visuelembase.Commands.Style.GetString(globals.Visuelembase.StyleKeys.ComboBoxIntegerHorizontalAlignment.GetString(), tooltipText.GetString(), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
					// The horizontal alignment code is LEFT 0, RIGHT 2, anything else 1. It is
					// ORed with the vertical code (TOP 0, BOTTOM 8, else 4) when text is drawn.
					if (stGetValueText.Equals((Object)"LEFT"))
					{
						TextBox.Style = ((short) (0));
					}
					else
					{
						if (stGetValueText.Equals((Object)"RIGHT"))
						{
							TextBox.Style = ((short) (2));
						}
						else
						{
							TextBox.Style = ((short) (1));
						}
					}
					// The same default trick with the vertical centre text serves the vertical
					// alignment lookup.
					Tooltip.__MOVE(__GlobalContext.VerticalCenter);
					stGetValueText = new __IecString(globals.Visuelembase.Commands.Style.GetString(globals.Visuelembase.StyleKeys.ComboBoxIntegerVerticalAlignment.GetString(), tooltipText.GetString(), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
					if (stGetValueText.Equals((Object)"TOP"))
					{
						TextBox.Size = ((short) (0));
					}
					else
					{
						if (stGetValueText.Equals((Object)"BOTTOM"))
						{
							TextBox.Size = ((short) (8));
						}
						else
						{
							TextBox.Size = ((short) (4));
						}
					}
				}
				// The arrow style starts as a copy of the text style, so later changes to ArrowBox
				// do not touch TextBox.
				ArrowBox = (TextStyle)(TextBox.__getDeepCopy(GlobalContext));
				if (DisplayMode == 8)
				{
					// In display mode 8 the arrow colour is looked up twice: first the bright
					// default font colour, then the combo box font colour with that result as its
					// default.
					ArrowBox.Font.Color = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.FontDefaultBrightColor.GetString(), (System.Int64)((System.Int64) (0xFFFFFFFF)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
					ArrowBox.Font.Color = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementComboBoxIntegerFontColor.GetString(), (System.Int64)ArrowBox.Font.Color, (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
				}
				// Both item offset colours take the theme frame colour.
				ItemOffset.SecondaryColor = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementFrameColor.GetString(), (System.Int64)defaultColor, (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
				ItemOffset.PrimaryColor = ((long) (ItemOffset.SecondaryColor & 0xFFFFFFFF));
				FrameColor = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementControlColor.GetString(), (System.Int64)defaultColor, (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
				if (DisplayMode == 8)
				{
					// Display mode 8 reads box, stripe, selection and arrow colours from the
					// theme, each with its own default; AnchorX also seeds DrawState.StartTicks.
					AnchorX = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementComboBoxIntegerBoxColor.GetString(), (System.Int64)((System.Int64) (0xFF505050)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
					
					DrawState.StartTicks = ((long) (AnchorX & 0xFFFFFFFF));
					RowColorEven = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementComboBoxIntegerListFirstColor.GetString(), (System.Int64)((System.Int64) (0xFFE6E6E6)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
					RowColorOdd = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementComboBoxIntegerListSecondColor.GetString(), (System.Int64)((System.Int64) (0xFFBEBEBE)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
					SelectedRowColor = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementComboBoxIntegerSelectionColor.GetString(), (System.Int64)((System.Int64) (0xFF00F3FF)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
					OffsetX = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementControlArrowColor.GetString(), (System.Int64)((System.Int64) (0xFFE6E6E6)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
				}
				else
				{
					if (DisplayMode == 9)
					{
						
						// Modes 9 and 10 share their colour keys and defaults except for the
						// arrow; mode 10 also fills the dark and pressed arrow variants.
						DrawState.StartTicks = ((long) (FrameColor & 0xFFFFFFFF));
						DrawState.CurrentTicks = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementControlColorBright.GetString(), (System.Int64)((System.Int64) (0xFFE6E6E6)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
						RowColorEven = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementComboBoxIntegerListFirstColor.GetString(), (System.Int64)((System.Int64) (0xFFFFFFFF)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
						RowColorOdd = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementComboBoxIntegerListSecondColor.GetString(), (System.Int64)((System.Int64) (0xFFE6E6E6)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
						SelectedRowColor = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementComboBoxIntegerSelectionColor.GetString(), (System.Int64)((System.Int64) (0xFF96D600)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
						ArrowOffset = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementFrameColor.GetString(), (System.Int64)((System.Int64) (0xFFCCCCCC)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
						OffsetX = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementControlArrowColor.GetString(), (System.Int64)((System.Int64) (0xFF4D4D4D)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
					}
					else
					{
						if (DisplayMode == 10)
						{
							
							DrawState.StartTicks = ((long) (FrameColor & 0xFFFFFFFF));
							DrawState.CurrentTicks = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementControlColorBright.GetString(), (System.Int64)((System.Int64) (0xFFE6E6E6)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
							RowColorEven = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementComboBoxIntegerListFirstColor.GetString(), (System.Int64)((System.Int64) (0xFFFFFFFF)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
							RowColorOdd = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementComboBoxIntegerListSecondColor.GetString(), (System.Int64)((System.Int64) (0xFFE6E6E6)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
							SelectedRowColor = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementComboBoxIntegerSelectionColor.GetString(), (System.Int64)((System.Int64) (0xFF96D600)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
							ArrowOffset = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementFrameColor.GetString(), (System.Int64)((System.Int64) (0xFFCCCCCC)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
							OffsetX = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementControlArrowColor.GetString(), (System.Int64)((System.Int64) (0xFFB3B3B3)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
							OffsetY = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementControlArrowColorDark.GetString(), (System.Int64)((System.Int64) (0xFF787878)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
							AltOffsetX = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementControlArrowColorPressed.GetString(), (System.Int64)((System.Int64) (0xFF00F3FF)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
							AltOffsetY = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementControlArrowColorPressedDark.GetString(), (System.Int64)((System.Int64) (0xFF0079FF)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
						}
						else
						{
							
							// Other modes derive two shades of FrameColor through AdjustBrightness
							// and set no stripe colours, so RowColorEven and RowColorOdd keep
							// their earlier values; DrawRows does not use them in these modes.
							DrawState.StartTicks = ((long) (FrameColor & 0xFFFFFFFF));
							DrawState.CurrentTicks = ((long) (globals.Visuelembase.AdjustBrightness((System.Int64)FrameColor, (System.Int16)((System.Int16) (158)), GlobalContext) & 0xFFFFFFFF));
							DrawState.DurationTicks = ((long) (globals.Visuelembase.AdjustBrightness((System.Int64)FrameColor, (System.Int16)((System.Int16) (98)), GlobalContext) & 0xFFFFFFFF));
							SelectedRowColor = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementComboBoxIntegerSelectionColor.GetString(), (System.Int64)((System.Int64) (0xFFE0E0E0)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
							ArrowOffset = ((long) (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementFrameColor.GetString(), (System.Int64)((System.Int64) (0xFFD4D0C8)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF));
							OffsetX = ((long) (0xFF000000));
						}
					}
				}
				// Layout.pmn == 1 takes the page size from the element; any other value takes the
				// theme value with a default of 10 rows.
				if (Layout.minimum == 1)
				{
					VisibleCount = Layout.step;
				}
				else
				{
					VisibleCount = (short)(__ConversionFunctions.DINT_TO_INT(globals.Visuelembase.Commands.Style.GetDINT(globals.Visuelembase.StyleKeys.ComboBoxIntegerVisibleRows.GetString(), (System.Int32)((System.Int32) (10)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)));
				}
				if (Selection.useFixedSize)
				{
					// An upper limit below the lower one is raised to the lower one, which gives a
					// single-value range rather than a negative count.
					if ((Selection.size < Selection.minSize))
					{
						Selection.size = Selection.minSize;
					}
					// MinIndex and MaxIndex are only seeded here; RefreshContent recomputes them
					// every cycle through UpdateValueRange or ResetSelection.
					MinIndex = (short)Selection.minSize;
					MaxIndex = (short)Selection.size;
				}
				else
				{
					// Without explicit limits, the fixed range is 0..100.
					MinIndex = ((short) (0));
					MaxIndex = ((short) (100));
				}
				if (!IsHandlingInput)
				{
					// Theme sizes get +1 added. Example: the default of 30 gives ScrollIndex 31. A
					// value written into Layout gets the same +1.
					ScrollIndex = (short)((short)(__ConversionFunctions.DINT_TO_INT(globals.Visuelembase.Commands.Style.GetDINT(globals.Visuelembase.StyleKeys.ComboBoxIntegerHeightRows.GetString(), (System.Int32)((System.Int32) (30)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) + ((short) (1))));
					ElementWidth = (short)((short)(__ConversionFunctions.DINT_TO_INT(globals.Visuelembase.Commands.Style.GetDINT(globals.Visuelembase.StyleKeys.ComboBoxIntegerImageWidth.GetString(), (System.Int32)((System.Int32) (30)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) + ((short) (1))));
					ElementHeight = (short)((short)(__ConversionFunctions.DINT_TO_INT(globals.Visuelembase.Commands.Style.GetDINT(globals.Visuelembase.StyleKeys.ComboBoxIntegerImageHeight.GetString(), (System.Int32)((System.Int32) (30)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) + ((short) (1))));
					ElementMargin = (short)(__ConversionFunctions.DINT_TO_INT(globals.Visuelembase.Commands.Style.GetDINT(globals.Visuelembase.StyleKeys.ComboBoxIntegerImageOffset.GetString(), (System.Int32)((System.Int32) (10)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)));
					ItemRect.Extra2 = (short)((short)(__ConversionFunctions.DINT_TO_INT(globals.Visuelembase.Commands.Style.GetDINT(globals.Visuelembase.StyleKeys.ComboBoxIntegerHeightRows.GetString(), (System.Int32)((System.Int32) (30)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) + ((short) (1))));
				}
				else
				{
					if (Layout.lowerLimit == -1)
					{
						// Under IsHandlingInput each size comes from its own Layout field, with -1
						// meaning the theme value. Example: Layout.lowerLimit 24 gives ScrollIndex
						// 25.
						ScrollIndex = (short)((short)(__ConversionFunctions.DINT_TO_INT(globals.Visuelembase.Commands.Style.GetDINT(globals.Visuelembase.StyleKeys.ComboBoxIntegerHeightRows.GetString(), (System.Int32)((System.Int32) (30)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) + ((short) (1))));
					}
					else
					{
						ScrollIndex = (short)((short)(Layout.lowerLimit + ((short) (1))));
					}
					if (Layout.lowerWarning == -1)
					{
						ElementWidth = (short)((short)(__ConversionFunctions.DINT_TO_INT(globals.Visuelembase.Commands.Style.GetDINT(globals.Visuelembase.StyleKeys.ComboBoxIntegerImageWidth.GetString(), (System.Int32)((System.Int32) (30)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) + ((short) (1))));
					}
					else
					{
						ElementWidth = (short)((short)(Layout.lowerWarning + ((short) (1))));
					}
					if (Layout.upperLimit == -1)
					{
						ElementHeight = (short)((short)(__ConversionFunctions.DINT_TO_INT(globals.Visuelembase.Commands.Style.GetDINT(globals.Visuelembase.StyleKeys.ComboBoxIntegerImageHeight.GetString(), (System.Int32)((System.Int32) (30)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) + ((short) (1))));
					}
					else
					{
						ElementHeight = (short)((short)(Layout.upperLimit + ((short) (1))));
					}
					if (Layout.upperWarning == -1)
					{
						ElementMargin = (short)(__ConversionFunctions.DINT_TO_INT(globals.Visuelembase.Commands.Style.GetDINT(globals.Visuelembase.StyleKeys.ComboBoxIntegerImageOffset.GetString(), (System.Int32)((System.Int32) (10)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)));
					}
					else
					{
						// The margin takes Layout.upperWarning unchanged, without +1.
						ElementMargin = (short)Layout.upperWarning;
					}
				}

				Tooltip.__MOVE(__GlobalContext.TrueText);
				stGetValueText = new __IecString(globals.Visuelembase.Commands.Style.GetString(globals.Visuelembase.StyleKeys.ComboBoxIntegerGrayBackground.GetString(), tooltipText.GetString(), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));

				// ListBox2 is marked modified and wired to the two forced links before Initialize
				// runs below.
				ListBox2.SetModified(true, GlobalContext);
				ListBox2.ValueVariable = FirstRowVariable;
				// Both list variables are forced and start at 1 before ListBox2 is initialised.
				// FirstRowVariable is bound to the client data later, in SetClientData.
				FirstRowVariable.SetForced(true, GlobalContext);
				FirstRowVariable.RawValue = ((long) (__ConversionFunctions.INT_TO_DWORD((System.Int16)((System.Int16) (1)))));
				// RefreshContent will not copy TextBinding.Text into ItemListName while it equals
				// this marker.
				ItemListPrefix.__MOVE(__GlobalContext.NoTextlistInLibraryMarker);
				PageSizeVariable.SetVariable("m_ipagesize", this, GlobalContext);
				PageSizeVariable.SetForced(true, GlobalContext);
				PageSizeVariable.RawValue = ((long) (__ConversionFunctions.INT_TO_DWORD((System.Int16)((System.Int16) (1)))));
				ListBox2.ScaleVariable = PageSizeVariable;
				// ItemRect is rebuilt from Position here, so earlier writes to ItemRect.Extra2 in
				// this method are overwritten.
				ItemRect = (ShapePoint)(Position.__getDeepCopy(GlobalContext));
				// TextIndent takes Layout.defaultValue after the -1 case above was resolved from
				// the theme.
				TextIndent = Layout.defaultValue;
				ListBox2.Counters.Row = ((short) (1));
				ListBox2.Counters.Layer = ((short) (0));
				ListBox2.Initialize(Visualisation, GlobalContext);
				// StaticStateSet false lets RefreshContent run its binding updates until
				// SetStaticState decides otherwise.
				StaticStateSet = false;
				IsEnabled7 = false;
				// Registers this element as client data of the caption dialog.
				CaptionBox.RegisterClientData(visualisation, this, GlobalContext);
			}
			// Runs on every call, outside the one-time setup; & evaluates both sides.
			if ((ClientDataId == -1) & globals.Visuelembase.Commands.IsRunning)
			{
				ClientDataId = 0;
				if (ClientDataId == -1)
				{
					globals.Visuelembase.LogMessage(new __IecString(77, "Visu.VisuFbComboBoxInteger.Initialize: Registering clientspecific data failed"), globals.Cmplog.EventFlags.FlagC, GlobalContext);
				}
			}
			return result;
		}
		/// <summary>
		/// Reads the pending flag ComboState.pkw and clears it, so each request causes one redraw.
		/// </summary>
		public override bool HasPendingRedraw(IGlobalContext GlobalContext)
		{
			bool result = false;
			// ClampSelection sets scrollUp when the range limits change; IsFlagSet calls this
			// method on every pass, so that change yields one repaint.
			if (ComboState.scrollUp)
			{
				ComboState.scrollUp = false;
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Mixes base, text, open-state, binding and scroll-list values so that any change alters
		/// the counter.
		/// </summary>
		public override long GetUpdateCounter(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			long result = 0;
			long textChecksum = 0;
			// The base counter is cut to its low 32 bits before mixing.
			result = (long)(base.GetUpdateCounter(GlobalContext) & 0xFFFFFFFF);
			textChecksum = (long)(globals.Visuelembase.GetTextsChecksum(TextBinding, LabelText, GlobalContext) & 0xFFFFFFFF);
			result = (long)(globals.Visuelembase.VisuFctAddChecksum((System.Int64)result, (System.Int64)textChecksum, GlobalContext) & 0xFFFFFFFF);
			// A fixed 1 is mixed in while the list is open, so opening or closing alters the input
			// even when the texts are equal.
			if (ItemData.isInitialized)
			{
				result = (long)(globals.Visuelembase.VisuFctAddChecksum((System.Int64)result, (System.Int64)((System.Int64) (1)), GlobalContext) & 0xFFFFFFFF);
			}
			// Only the header slot is mixed in here; ComputeStateChecksum also mixes the row slot
			// and the highlighted row.
			if (!((Object)Bindings.HeaderSlot == globals.Visuelembase.Constants2.NullObject))
			{
				result = (long)(globals.Visuelembase.VisuFctAddChecksum((System.Int64)result, (System.Int64)Bindings.HeaderSlot.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFF);
			}
			if (ComboState.showScrollbar)
			{
				// ListBox2's counter counts only while the scroll list is shown and its
				// Toggle.IsEnabled is false.
				if (!ListBox2.Toggle.IsEnabled)
				{
					result = (long)(globals.Visuelembase.VisuFctAddChecksum((System.Int64)result, (System.Int64)ListBox2.GetUpdateCounter(GlobalContext), GlobalContext) & 0xFFFFFFFF);
				}
			}
			// ErrorCode is mixed in last, and this result alone is not masked to 32 bits.
			result = (long)(globals.Visuelembase.VisuFctAddChecksum((System.Int64)result, (System.Int64)ErrorCode, GlobalContext));
			return result;
		}
		/// <summary>
		/// Closes an open list and hands focus back to the box. The focus rectangle is set under
		/// the zoom saved by StartEdit or directly, the highlighted row and RefreshState go back to
		/// 0, and the target is pointed at this element. It always returns 0; ComputeDrawResult and
		/// RenderElement call it.
		/// </summary>
		public virtual long Draw(VisualElementState target, short primaryId, short secondaryId, short level, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			long result = 0;
			ZoomableElement savedZoom = new ZoomableElement(GlobalContext);
			ChildSlots slots = new ChildSlots(GlobalContext);
			VisuRectangle itemRect = new VisuRectangle(GlobalContext);
			ResetItemIndex(slots, itemRect, GlobalContext);
			if (UsesSavedClip)
			{
				// As in RenderElement, SavedClipRegion is applied around SetFocusedElement and the
				// earlier state is put back afterwards.
				savedZoom = Data.GlobalData.ChartMath.CloneSummary(SavedClipRegion, GlobalContext);
				globals.Visuelembase.SetFocusedElement(Data, target, itemRect, primaryId, secondaryId, level, this, GlobalContext);
				Data.GlobalData.ChartMath.CloneSummary(savedZoom, GlobalContext);
			}
			else
			{
				globals.Visuelembase.SetFocusedItem(Data, target, itemRect, primaryId, secondaryId, level, GlobalContext);
			}
			// Highlight and key-step state are reset before the list closes, so the next key press
			// is treated as a first press.
			ComboState.rowCount = (short)0;
			RefreshState = (short)0;
			target.Visualisation = Visualisation;
			if (ItemData.isInitialized)
			{
				IsVisible(GlobalContext);
			}
			
			target.Element = this;
			MarkBoundsDirty(target, GlobalContext);
			
			return result;
		}
		/// <summary>
		/// Sets the start row (ComboState.pkv) from the source mode. When TextBinding.Text equals
		/// the Njq.njr marker, the start row is always awj.
		/// </summary>
		public virtual void ApplyScrollPosition(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			if (!TextBinding.Text.Equals(globals.Visuelemswincontrols.VisuConstants.EmptyText))

			{
				// Mode 1 uses MinIndex, which FilterValuesByMin set to the position of the first
				// value at or above Selection.minSize.
				if (SourceMode == 1)
				{
					ComboState.indexCurrentFirstRow = (short)MinIndex;
				}
				else if(SourceMode == 2)
				{
					// Mode 2 always starts at position 0.
					ComboState.indexCurrentFirstRow = (short)(0);
				}
				else if(SourceMode == 3)
				{
					// Mode 3 starts at the lower limit itself; example: minSize 5 gives first row
					// 5.
					ComboState.indexCurrentFirstRow = (short)Selection.minSize;
				}
				else if(SourceMode == 4)
				{
					// The first text id is used only when the list reports at least one entry, so
					// GetTextId(0) is not read on an empty list.
					if (!((Object)ValueList == globals.Visuelembase.Constants2.NullObject) && ValueList.GetStatus(GlobalContext) > ((short) (0)))
					{
						// Example: a text list whose first id is 3 gives first row 3.
						ComboState.indexCurrentFirstRow = (short)(__ConversionFunctions.LINT_TO_INT(ValueList.GetTextId((System.Int16)((System.Int16) (0)), GlobalContext)));
					}
					else
					{
						// When the array is empty or missing, the start row falls back to 0.
						if (!(ValueArray == globals.Visuelembase.Constants2.NullObject) & ValueCount > ((short) (0)))
						{
							// Example: an array whose first value is 10 gives first row 10.
							ComboState.indexCurrentFirstRow = (short)(__ConversionFunctions.LINT_TO_INT(((long) (ValueArray.GetValue((System.Int32)((System.Int16) (0)))))));
						}
						else
						{
							ComboState.indexCurrentFirstRow = (short)((short) (0));
						}
					}
				}
				else
				{
				}
			}
			else
			{
				ComboState.indexCurrentFirstRow = (short)Selection.minSize;
			}
		}
		/// <summary>
		/// Runs once per opening; ItemData.pfh blocks later calls until IsVisible clears it. It
		/// finds the bound value's row between MinIndex and MaxIndex, then picks a first row that
		/// keeps that value visible.
		/// </summary>
		public virtual bool SyncSelectedRow(IGlobalContext GlobalContext)
		{
			bool result = false;
			float firstRow = 0;
			short row = 0;
			long currentValue = 0;
			// isEnabled false means this opening has not been synced yet.
			if (!ItemData.isEnabled)
			{
					// The raw value is compared with each number from MinIndex to MaxIndex, so
					// items are treated as plain integers here.
					currentValue = ValueBinding.GetRawValue(GlobalContext);
			
					// A value below MinIndex shows the list from MinIndex and leaves
					// ComboState.pla unchanged.
					if (currentValue < (MinIndex))
					{
							currentValue = (MinIndex);
					}
					else
					{
							// Example with MinIndex 0, MaxIndex 100 and VisibleCount 10: a value
							// of 42 stops the loop at 42 with rowCount 1; 42 is not above 90, so
							// the first row becomes 42 and the value sits on the first line.
							row = MinIndex;
							// The loop ends with currentValue one past MaxIndex if no row matches.
							// In that case pla is not set, and the clamp below moves the first row
							// to the last page.
							for (; !(row > MaxIndex); row++)
							{
									currentValue = ((long) (__ConversionFunctions.INT_TO_LINT(row)));
									if (currentValue == ValueBinding.GetRawValue(GlobalContext))
									{
											ComboState.rowCount = (short)((short) (1));
											break;
									}
							}
					}
					// This keeps the last page full. Example with MaxIndex 100, VisibleCount 10
					// and value 95: pla = 10 - (100 - 95) = 5 and the first row becomes 91, so 95
					// is the 5th row (1-based).
					if (currentValue > (MaxIndex - VisibleCount))
					{
							ComboState.rowCount = (short)(__ConversionFunctions.LINT_TO_INT((VisibleCount - (MaxIndex - currentValue))));
							currentValue = (MaxIndex - VisibleCount + 1);
					}
					// The first row is only written while the scroll list is the active scroller;
					// otherwise it stays as it was.
					if (IsListBoxActive(GlobalContext))
					{
							firstRow = (float)(__ConversionFunctions.LINT_TO_INT(currentValue));
							// The write goes through ListBox2.ValueVariable, which
							// AttachVisualisation set to FirstRowVariable.
							ListBox2.ValueVariable.WriteValue((float)firstRow, Data, (int)0, GlobalContext);
					}
					// Marks the opening as synced; the result is always false.
					ItemData.isEnabled = true;
			}
			return result;
		}
		/// <summary>
		/// Frees the overlay paint buffer and timer only when one is held. A handle of -1 means
		/// none, and both fields are reset so that a second call does nothing.
		/// </summary>
		public virtual bool ReleaseOverlay(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			bool result = false;
			// selectedIndex is both the paint buffer handle and the timer handle, and isPressed is
			// only set after UpdateOverlay created the buffer.
			if ((!((Object)ItemData == globals.Visuelembase.Constants2.NullObject)) && (ItemData.status.isPressed && !(ItemData.status.selectedIndex == -1))) 
				{
					Data.PaintBuffer.ReleaseBuffer(ItemData.status.selectedIndex, GlobalContext);
					Data.Timer.Release(ItemData.status.selectedIndex, GlobalContext);
					ItemData.status.selectedIndex = (short)((short) (-1));
					ItemData.status.isPressed = false;
				}
			return result;
		}

		/// <summary>
		/// Passes a deep copy of Bounds to DrawRegion so that call cannot change the element's own
		/// bounds, and returns its result.
		/// </summary>
		public override bool ComputeVisibility(long flags, IGlobalContext GlobalContext)
		{
			bool result = false;
			ChildSlots area = new ChildSlots(GlobalContext);
			
			area = (ChildSlots)(Bounds.__getDeepCopy(GlobalContext));
			
			result = Data.GlobalData.ChartMath.DrawRegion(area, Data, GlobalContext);
			
			return result;
		}
		public virtual void Subscribe(IObserver observer, IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// Closes the list when it is open; the result is always false.
		/// </summary>
		public override bool IsReadyState(IGlobalContext GlobalContext)
		{
			bool result = false;
			if (ItemData.isInitialized)
			{
				IsVisible(GlobalContext);
			}
			return result;
		}
		
		/// <summary>
		/// ItemData is shared with ComboState rather than copied. The first binding sets pkx so
		/// that the next refresh rebuilds the list.
		/// </summary>
		public override bool SetClientData(IVisuStructClientData clientData, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			bool result = false;
			
			// The base class takes the client data first; the list state is wired next, and
			// ListBox2 receives the same client data at the end.
			base.SetClientData((ClientData2)clientData, GlobalContext);
			// | evaluates both tests; the state link happens when a client data id is held or the
			// runtime is not running.
			if ((!(ClientDataId == -1)) | (!globals.Visuelembase.Commands.IsRunning))
			{
					ItemData = ComboState;
					// isScrolling marks that the first binding happened, and scrollDown then asks
					// RefreshContent for one full rebuild.
					if (!ComboState.isScrolling)
					{
							ComboState.scrollDown = true;
							ComboState.isScrolling = true;
					}
			}
			
			// The first-row variable is tied to the client data only when ClientDataId is not -1.
			if (!(ClientDataId == -1))
			  FirstRowVariable.SetVariable("m_iindexcurrentfirstrow", ComboState, GlobalContext);
			  
			ListBox2.SetClientData((ClientData2)clientData, GlobalContext);
			return result;
		}
		public virtual void ApplyTo(IItemsSink sink, IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// Range for source mode 4. With a text list, MinIndex is the first id (at least 0) and
		/// MaxIndex is the last id clamped to 0..32766. With an array, the range is 0..(last -
		/// first value). With neither, it is the fixed range 0..100 (101 items).
		/// </summary>
		public virtual void ComputeItemRange(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			long upperValue = 0;
			if (!((Object)ValueList == globals.Visuelembase.Constants2.NullObject) && ValueList.GetStatus(GlobalContext) > ((short) (0)))
			{
				// Negative first ids are raised to 0. Example: ids -3..12 give MinIndex 0,
				// MaxIndex 12 and 13 items.
				MinIndex = (short)(System.Math.Max((short)(__ConversionFunctions.LINT_TO_INT(ValueList.GetTextId((System.Int16)((System.Int16) (0)), GlobalContext))), (short)((short) (0))));
				// GetStatus serves as the entry count, so the last id sits at position GetStatus -
				// 1.
				upperValue = ((long) (ValueList.GetTextId((short)(ValueList.GetStatus(GlobalContext) - ((short) (1))), GlobalContext)));
				// Values of 32767 and above are cut to 32766, so that MaxIndex + 1 in later row
				// counts still fits in a short.
				if (!(upperValue < 32767))
				{
						upperValue = ((long) (((System.Int16) 32766)));
				}
				else
				{
						if ((upperValue < (((long) (((System.Int16) 0))))))
						{
								upperValue = (((long) (((System.Int16) 0))));
						}
				}
				MaxIndex = (short)(__ConversionFunctions.LINT_TO_INT(upperValue));
				// Example: ids from 5 to 12 give MinIndex 5, MaxIndex 12 and 8 items. Gaps between
				// ids are still counted as rows here.
				VisibleItemCount = (short)(MaxIndex - MinIndex + ((short) (1)));
			}
			else
			{
					if (!(ValueArray == globals.Visuelembase.Constants2.NullObject))
					{
							MinIndex = (short)((short) (0));
							// ValueCount must be at least 1 whenever ValueArray is set, or index
							// ValueCount - 1 is -1.
							upperValue = ((long) (ValueArray.GetValue(ValueCount - ((short) (1)))) - ((long) (ValueArray.GetValue((System.Int32)((System.Int16) (0))))));
							if (!(upperValue < 32767))
							{
									upperValue = (((long) (((System.Int16) 32766))));
							}
							else
							{
									if (((long) (upperValue) < ((long) (((System.Int16) 0)))))
									{
											upperValue = (((long) (((System.Int16) 0))));
									}
							}
							MaxIndex = (short)(__ConversionFunctions.LINT_TO_INT(upperValue));
							// The array case always starts at 0, so the item count is MaxIndex +
							// 1. Example: values 10..25 give MaxIndex 15 and 16 items.
							VisibleItemCount = (short)(MaxIndex + ((short) (1)));
					}
					else
					{
							MinIndex = (short)((short) (0));
							MaxIndex = (short)((short) (100));
							VisibleItemCount = (short)((short) (101));
					}
			}
		}

		/// <summary>
		/// Only the vertical delta moves the list, through ScrollRows; dx is ignored and a dy of 0
		/// does nothing.
		/// </summary>
		public virtual void SetPosition(short dx, short dy, IGlobalContext GlobalContext)
		{
				if (!(dy == 0))
				{
					ScrollRows(dy, GlobalContext);
				}
		}
		/// <summary>
		/// While the overlay buffer exists, the last row drawn is the buffer's last row in
		/// status.width, which UpdateOverlay can place beyond the page. Otherwise it is the page
		/// end; example: first row 91 and VisibleCount 10 give 100.
		/// </summary>
		public virtual short GetLastVisibleRow(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			short result = 0;
			short lastRow = 0;
			if ((!((Object)ItemData == globals.Visuelembase.Constants2.NullObject)) && ItemData.status.isPressed)
			{
				lastRow = (short)(ItemData.status.width);
			}
			else
			{
				lastRow = (short)((short)(ComboState.indexCurrentFirstRow + VisibleCount - ((short) (1))));
			}
			result = lastRow;
			return result;
		}
		/// <summary>
		/// Opens the list. The clip region is saved so that later draws use the zoom that was
		/// active when the list opened.
		/// </summary>
		public virtual bool StartEdit(VisuRectangle rect, bool withModifier, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			bool result = false;
			bool overlayActive = false;
			
			// The list counts as open from here on, before the dialog and overlay exist.
			ItemData.isInitialized = true;
			UpdateDropDownPosition(GlobalContext);
			if (CanShowDropDown(GlobalContext))
			{
					// The overlay buffer is built only when a drop-down can be shown and the
					// scroll list is needed; isActive then makes DrawOverlay start and EndOverlay
					// end a full paint.
					if (ComboState.showScrollbar)
					{
							overlayActive = true;
							UpdateOverlay(true, GlobalContext);
							ItemData.status.isActive = true;
					}
			}
			Data.InputData.Animation.IsDirty = true;
			// The dialog gets the zoom saved in ItemData and whether an overlay is active.
			CaptionBox.ShowDialog(rect, Data, this, ItemData.zoomElement, DropDownArrow, overlayActive, null, withModifier, true, GlobalContext);
			SavedClipRegion = Data.GlobalData.ChartMath.GetDrawContext(GlobalContext);
			UsesSavedClip = true;
			SyncItemsFromBuffer(GlobalContext);
			if (!((Object)Data == globals.Visuelembase.Constants2.NullObject))
			{
					// ClipDropDownItems decides from the list height whether it opens above the
					// item; example: 10 rows of 31 px need 310 px. The result goes to isVisible,
					// which GetItemBounds, GetRowRect and the key handling read.
					ItemData.isVisible = ClipDropDownItems(Data, (short)((short)(VisibleCount * ScrollIndex)), ItemData.zoomElement, GlobalContext);
					if (ComboState.showScrollbar)
					{
							// Lays the scroll list out again when the open direction changed since
							// the last layout.
							if ((!(IsExpanded)) & ItemData.isVisible | IsExpanded & !ItemData.isVisible)
							{
									ListBox2.Position.Y = (short)((short) (1));
									ListBox2.UpdateLayout(GlobalContext);
									IsExpanded = ItemData.isVisible;
							}
					}
			}
			// Always true, so HandleInput reports a click on the closed box as handled.
			result = true;
			return result;
		}
		/// <summary>
		/// Closes the list only when it is open; returns true if it was open.
		/// </summary>
		public virtual bool CommitEdit(IGlobalContext GlobalContext)
		{
			bool result = false;
			if (ItemData.isInitialized)
			{
				IsVisible(GlobalContext);
				result = true;
			}
			return result;
		}
		public virtual IElementView GetView(IGlobalContext GlobalContext)
		{
			IElementView result = null;
			return result;
		}
		/// <summary>
		/// Frees the client data entry once, when one is held.
		/// </summary>
		public override bool IsSelectionChanged(bool flag, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			bool result = false;
			if (!(ClientDataId == -1))
			{
				globals.Visuelembase.Commands.Pump.Release(ClientDataId, GlobalContext);
				ClientDataId = -1;
			}
			
			return result;
		}
		/// <summary>
		/// True when bit 0 of flags is clear.
		/// </summary>
		public virtual bool SetTime(long flags, IGlobalContext GlobalContext)
		{
			bool result = false;
			result = false;
			// Example: flags 6 returns true and flags 7 returns false.
			if (((flags & ((long) (1))) == ((long) (0))))
			{
				result = true;
			}
			
			return result;
		}
		public virtual void ResetVisualState(IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// Returns SelectedRowColor cut to 32 bits; no position is computed.
		/// </summary>
		public override long GetDropDownOffset(IGlobalContext GlobalContext)
		{
			long result = 0;
			long color = 0;
			color = (long)(SelectedRowColor & 0xFFFFFFFF);
			result = (long)(color & 0xFFFFFFFF);
			
			return result;
		}

		/// <summary>
		/// Paints the closed box. It first remembers size and zoom so that an open list can tell a
		/// resize from a small change.
		/// </summary>
		public override bool PaintContent(long flags, IGlobalContext GlobalContext)
		{	
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			bool result = false;
			long textFlags = 0;
			char[] text;
			bool hasText = false;
			long rawValue = 0;
			ChildSlots area = new ChildSlots(GlobalContext);
			RenderTarget target = null;
			ShapePoint arrowRect = new ShapePoint(GlobalContext);
			ShapePoint prefixRect = new ShapePoint(GlobalContext);
			ElementLayer layer = new ElementLayer(GlobalContext);
			ShapePoint textRect = new ShapePoint(GlobalContext);
			__IecString textBuffer = new __IecString();
			__IecString textBufferW = new __IecString();
			bool showPrefix = false;
			bool outOfRange = false;
			ZoomableElement zoom = new ZoomableElement(GlobalContext);
			cmpvisuhandler.VisuPoint size = new cmpvisuhandler.VisuPoint(GlobalContext);
			short padding = ((short) (0));
			short indentX = ((short) (0));
			short indentY = ((short) (0));
			
			target = Data.PaintBuffer;
			area = (ChildSlots)(Bounds.__getDeepCopy(GlobalContext));

			zoom = Data.GlobalData.ChartMath.GetDrawContext(GlobalContext);
			// The item's width and height in Extra1 and Extra2 are reported to ChartMath as the
			// current visual size.
			size.X = (short)ItemRect.Extra1;
			
			size.Y = (short)ItemRect.Extra2;
			
			cmpvisuhandler.VisuPoint visualSize = (cmpvisuhandler.VisuPoint)(size);
			
			Data.GlobalData.ChartMath.OnVisualChanged(visualSize, GlobalContext);
		
			// hasFocus is false on the first paint after binding; the else branch then lays out
			// the scroll list, records size and zoom and sets it, so later paints only compare
			// sizes.
			if (ItemData.hasFocus)
			{
					// A size change of more than one step in any direction closes the open list.
					if (!IsNeighbourCell(size, GlobalContext))
					{
							// The new size and zoom are stored before CommitEdit, so the next
							// paint compares against them.
							ComboState.scrollPosition = (cmpvisuhandler.VisuPoint)(size.__getDeepCopy(GlobalContext));
							ItemData.zoomElement = (ZoomableElement)(zoom.__getDeepCopy(GlobalContext));
							CommitEdit(GlobalContext);
					}
			}
			else
			{
					// First paint: decide the open direction, lay out the scroll list for it and
					// record the size and zoom the list will use.
					ItemData.isVisible = ClipDropDownItems(Data, (short)((short)(VisibleCount * ScrollIndex)), ItemData.zoomElement, GlobalContext);
					ListBox2.Position.Y = (short)((short) (1));
					ListBox2.UpdateLayout(GlobalContext);
					IsExpanded = ItemData.isVisible;
					ComboState.scrollPosition = (cmpvisuhandler.VisuPoint)(size.__getDeepCopy(GlobalContext));
					ItemData.zoomElement = (ZoomableElement)(zoom.__getDeepCopy(GlobalContext));
					ItemData.hasFocus = true;
			}
			
			globals.Visuelembase.ShapeToRectangle(ItemRect, area, GlobalContext);
			// Only the Mask8192 bit is set in the prefix text flags.
			textFlags = (textFlags | globals.Visuelembase.Constants2.Mask8192) & 0xFFFFFFFF;
			ShapePoint arrowLayout = new ShapePoint(GlobalContext);
			
			// arrowLayout is the arrowRect object, so LayoutDropDownItem fills arrowRect, whose
			// width is subtracted from the text rect below.
			arrowLayout = arrowRect;
			
			LayoutDropDownItem(area, TextIndent, arrowLayout, GlobalContext);
			prefixRect = (ShapePoint)(ItemRect.__getDeepCopy(GlobalContext));
			// The prefix box is ElementWidth by ElementHeight, starts ElementMargin in and is
			// centred vertically; example: item height 40 and prefix height 31 give Y + 20 - 15 =
			// Y + 5 with integer division.
			prefixRect.Extra2 = (short)ElementHeight;
			prefixRect.Extra1 = (short)ElementWidth;
			prefixRect.X = (short)((short)(prefixRect.X + ElementMargin));
			prefixRect.Y = (short)((short)(prefixRect.Y + ItemRect.Extra2 / ((short) (2)) - prefixRect.Extra2 / ((short) (2))));
			showPrefix = true;
			
			textRect = (ShapePoint)(ItemRect.__getDeepCopy(GlobalContext));
			padding = ((short) (4));
			ShortWrapper indentXWrapper = new ShortWrapper((short) (0));
			ShortWrapper indentYWrapper = new ShortWrapper((short) (0));
			// GetTextMargins returns the theme indents through the two wrappers.
			globals.Visuelembase.GetTextMargins(true, indentXWrapper, indentYWrapper, GlobalContext);
			indentX = (short)indentXWrapper.value;
			indentY = (short)indentYWrapper.value;
			// For left-aligned text with a prefix, the theme indent replaces the padding when it
			// is larger, and is then not applied a second time.
			if ((TextBox.Style == 0) & (indentX > ((short) (0))))
				{
					if (HasPrefixText)
					{
						padding = System.Math.Max((short)(indentX), (short)(padding));
						
							indentX = ((short) (0));
					}
				}
			
			
			if (HasPrefixText)
			{
					// Example with width 200, prefix 31, margin 10, padding 4 and arrow 20: the
					// text starts 45 px in and is 200 - 31 - 10 - 20 - 8 = 131 wide.
					textRect.X = (short)((short)(textRect.X + prefixRect.Extra1 + ElementMargin + padding));
					textRect.Extra1 = (short)((short)(textRect.Extra1 - prefixRect.Extra1 - ElementMargin - arrowRect.Extra1 - padding * ((short) (2))));
			}
			else
			{
					// Without a prefix the text starts after the margin; example: width 200, arrow
					// 20, margin 10 and padding 4 leave 166 px.
					textRect.X = (short)((short)(textRect.X + ElementMargin));
					textRect.Extra1 = (short)((short)(textRect.Extra1 - arrowRect.Extra1 - ElementMargin - padding));
			}
			
			// The translated text is the default; below it may be replaced by the dash marker or
			// the plain number.
			text = LabelText.Caption;
			// Value text is drawn only when a binding exists and the runtime is running; &
			// evaluates both sides.
			if (!((Object)ValueBinding == globals.Visuelembase.Constants2.NullObject) & globals.Visuelembase.Commands.IsRunning)
			{
					// hasText tells CheckValueOutOfRange whether a translation exists; SourceMode
					// 1 and 2 treat a missing one as out of range.
					hasText = !((Object)text == globals.Visuelembase.Constants2.NullObject);
					LongWrapper rawValueWrapper = new LongWrapper(rawValue);
					
					BoolWrapper outOfRangeWrapper = new BoolWrapper(outOfRange);
					
					BoolWrapper hasTextWrapper = new BoolWrapper(hasText);
					
					// CheckValueOutOfRange returns the same flag it writes into outOfRangeWrapper
					// and never clears it, so outOfRange must start false, as it does here.
					bool isOutOfRange = CheckValueOutOfRange(rawValueWrapper, outOfRangeWrapper, hasTextWrapper, GlobalContext);
					
					rawValue = (long)rawValueWrapper.value;
					outOfRange = (bool)outOfRangeWrapper.value;
					hasText = (bool)hasTextWrapper.value;
					
					if (isOutOfRange)
					{
							// An out-of-range value shows the dash marker and hides the prefix.
							if (outOfRange)
							{
									showPrefix = false;
									if (!globals.Visuelembase.Commands.IsPaused)
									{
											textBuffer.__MOVE(__GlobalContext.TripleDashText);
											text = textBuffer.value;
									}
									else
									{
											textBufferW.__MOVE(__GlobalContext.TripleDashText);
											text = textBufferW.value;
									}
							}
					}
					else
					{
							// When no translation exists, the text falls back to the value rounded
							// to an integer.
							if (text == globals.Visuelembase.Constants2.NullObject)
							{
									if (!globals.Visuelembase.Commands.IsPaused)
									{
											textBuffer.__MOVE(__ConversionFunctions.INT_TO_STRING((short)(__ConversionFunctions.REAL_TO_INT((float)(ValueBinding.GetValue(GlobalContext))))));
											text = textBuffer.value;
									}
									else
									{
											textBufferW.__MOVE(__ConversionFunctions.INT_TO_STRING((short)(__ConversionFunctions.REAL_TO_INT((float)(ValueBinding.GetValue(GlobalContext))))));
											text = textBufferW.value;
									}
							}
					}
					globals.Visuelembase.ShapeToRectangle(textRect, area, GlobalContext);
					// Theme indents are applied only when one is positive; the left indent may
					// already be 0 from the prefix case above.
					if (indentX > ((short) (0)) | indentY > ((short) (0)))
					{
						
							globals.Visuelembase.ApplyTextMargins(area, TextBox, (short)indentX, (short)indentY, (short) 0, null, GlobalContext);
					}
					// Alignment is the horizontal code ORed with the vertical one; example: RIGHT
					// 2 and BOTTOM 8 give 10. The font is ArrowBox's, a copy of TextBox that may
					// carry its own colour in display mode 8.
					Data.GlobalData.ChartMath.DrawCharText(area, ArrowBox.Font, text, globals.Visuelembase.Commands.IsPaused, TextBox.Style | TextBox.Size, true, Data, target, GlobalContext);
					// The prefix caption built by RefreshContent is drawn in its own box, except
					// when the value was out of range.
					if (showPrefix && HasPrefixText && __IecString.__LEN(Caption) > ((short) (0)))
					{
							globals.Visuelembase.ShapeToRectangle(prefixRect, area, GlobalContext);
							Data.GlobalData.ChartMath.ry(new __IecString((Visualisation.GetNamespace((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext))), Caption, area, textFlags, layer, (long) 0, (long) 0, true, Data, target, GlobalContext);
					}
			}
			return result;
		}

		/// <summary>
		/// Row rect in the list below the item, or above it when ItemData.pfg is set. A row past
		/// VisibleCount returns the item rect itself.
		/// </summary>
		public virtual ShapePoint GetRowRect(short row, IGlobalContext GlobalContext)
		{
			ShapePoint result = new ShapePoint(GlobalContext);
			ShapePoint rowRect = new ShapePoint(GlobalContext);
			ShapePoint listRect = new ShapePoint(GlobalContext);
			// Rows up to VisibleCount are placed, so the extra partial row at index VisibleCount
			// still gets a list rect.
			if (row > VisibleCount)
			{
					rowRect = (ShapePoint)(ItemRect.__getDeepCopy(GlobalContext));
			}
			else
			{
					listRect = (ShapePoint)(ItemRect.__getDeepCopy(GlobalContext));
					if (!ItemData.isVisible)
					{
							// Below the item the list starts 2 px under its bottom edge; example:
							// Y 100 and height 30 give 132.
							listRect.Y = (short)((short)(listRect.Y + ItemRect.Extra2 + ((short) (2))));
					}
					else
					{
							// Above the item it starts one page higher, plus 2; example: Y 100
							// with 10 rows of 31 gives -208.
							listRect.Y = (short)((short)(listRect.Y - VisibleCount * ScrollIndex + ((short) (2))));
					}
					listRect.X = (short)((short)(listRect.X + ElementMargin));
					// Example with item width 200, ElementWidth 31 and margin 10: 200 - 31 - 10 -
					// 2 = 157.
					listRect.Extra1 = (short)((short)(ItemRect.Extra1 - ElementWidth - ElementMargin - ((short) (2))));
					
					rowRect = (ShapePoint)(listRect.__getDeepCopy(GlobalContext));
					// Row n starts n·ScrollIndex below the list top. Example with ScrollIndex 31:
					// row 2 is at +62.
					rowRect.Y = (short)((short)(rowRect.Y + row * ScrollIndex));
					rowRect.Extra2 = (short)ScrollIndex;
			}
			result = (ShapePoint)(rowRect.__getDeepCopy(GlobalContext));
			return result;
		}
		/// <summary>
		/// Chooses how MinIndex, MaxIndex and VisibleItemCount are computed. A SourceMode other
		/// than 1..4 leaves them untouched.
		/// </summary>
		public virtual void UpdateValueRange(IGlobalContext GlobalContext)
		{
			// Mode 1 filters by value, mode 2 takes the whole source, mode 3 uses the Selection
			// limits and mode 4 derives the range from the source's ids or values.
			if (SourceMode == 1)
			{
					FilterValuesByMin(GlobalContext);
			}
			else if(SourceMode == 2)
			{
					SetFullRange(GlobalContext);
			}
			else if(SourceMode == 3)
			{
					SetRangeFromSettings(GlobalContext);
			}
			else if(SourceMode == 4)
			{
					ComputeItemRange(GlobalContext);
			}
			else
			{
			}
		}
		/// <summary>
		/// Rect used for the highlight frame. It is relative to the list origin (x 1, y 2) and is
		/// one pixel shorter than a row.
		/// </summary>
		public virtual ShapePoint GetItemRect(short row, IGlobalContext GlobalContext)
		{
			ShapePoint result = new ShapePoint(GlobalContext);
			ShapePoint itemRect = new ShapePoint(GlobalContext);
			if (row > VisibleCount)
			{
					itemRect = (ShapePoint)(ItemRect.__getDeepCopy(GlobalContext));
			}
			else
			{
					// Example: row 2 with ScrollIndex 31 gives Y 2 + 62 = 64 and height 30; the
					// width leaves out the TextIndent strip.
					itemRect = (ShapePoint)(ItemRect.__getDeepCopy(GlobalContext));
					itemRect.Y = (short)((short) (2));
					itemRect.X = (short)((short) (1));
					itemRect.Extra1 = (short)((short)(ItemRect.Extra1 - TextIndent));
					itemRect.Y = (short)((short)(itemRect.Y + row * ScrollIndex));
					itemRect.Extra2 = (short)((short)(ScrollIndex - ((short) (1))));
			}
			result = (ShapePoint)(itemRect.__getDeepCopy(GlobalContext));
			return result;
		}
		/// <summary>
		/// area is replaced by a copy so DrawRegion cannot change the caller's region. The result
		/// is also true while the overlay is marked active, so an active overlay always repaints.
		/// </summary>
		public virtual bool RedrawIfChanged(long flags, ChildSlots area, IGlobalContext GlobalContext)
		{
			area = (ChildSlots)(area.__getDeepCopy(GlobalContext));
			bool result = false;
			result = Data.GlobalData.ChartMath.DrawRegion(area, Data, GlobalContext) | ItemData.status.isActive;
			return result;
		}
		/// <summary>
		/// True when point is the stored cell or one step left, right, up or down, or one step
		/// diagonally where both moves have the same sign. The two mixed diagonals (+1,-1) and
		/// (-1,+1) return false.
		/// </summary>
		public virtual bool IsNeighbourCell(cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext)
		{
			bool result = false;
			// Example with a stored cell of (10, 20): (11, 21) and (9, 19) return true, while (11,
			// 19) returns false, which makes PaintContent close an open list.
			result = ((ComboState.scrollPosition.X == point.X));
			result = result & (ComboState.scrollPosition.Y == point.Y);
			if (result)
			{
					return result;
			}
			else
			{
					result = (ComboState.scrollPosition.X + ((short) (1)) == point.X);
					result = result & (ComboState.scrollPosition.Y == point.Y);
					if (result)
					{
							return result;
					}
					else
					{
							result = (ComboState.scrollPosition.X == point.X);
							result = result & (ComboState.scrollPosition.Y + ((short) (1)) == point.Y);
							if (result)
							{
									return result;
							}
							else
							{
									result = (ComboState.scrollPosition.X + ((short) (1)) == point.X);
									result = result & (ComboState.scrollPosition.Y + ((short) (1)) == point.Y);
									if (result)
									{
											return result;
									}
									else
									{
											result = (ComboState.scrollPosition.X - ((short) (1)) == point.X);
											result = result & (ComboState.scrollPosition.Y == point.Y);
											if (result)
											{
													return result;
											}
											else
											{
													result = (ComboState.scrollPosition.X == point.X);
													result = result & (ComboState.scrollPosition.Y - ((short) (1)) == point.Y);
													if (result)
													{
															return result;
													}
													else
													{
															result = (ComboState.scrollPosition.X - ((short) (1)) == point.X);
															result = result & (ComboState.scrollPosition.Y - ((short) (1)) == point.Y);
															if (result)
															{
																	return result;
															}
															else
															{
																	return result;
															}
													}
											}
									}
							}
					}
			}
		}

		/// <summary>
		/// Paints the open list: outer edges, the rows through DrawRows, the border, ListBox2 and a
		/// pending highlight frame. It acts only on a pass with flag value 2 set, while the list is
		/// open, the element enabled and RedrawIfChanged true, and it always returns false.
		/// </summary>
		public override bool IsMaskSet(long flags, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			bool result = false;
			RenderTarget target = null;
			ShapePoint frame = new ShapePoint(GlobalContext);
			ChildSlots area = new ChildSlots(GlobalContext);
			ElementLook look = new ElementLook(GlobalContext);
			FilledColorScheme fill = new FilledColorScheme(GlobalContext);
			ShapePoint prefixRect = new ShapePoint(GlobalContext);
			ShapePoint rowRect = new ShapePoint(GlobalContext);
			ShapePoint textRect = new ShapePoint(GlobalContext);
			PointList line = new PointList(GlobalContext);
			cmpvisuhandler.VisuPoint[] linePoints = new cmpvisuhandler.VisuPoint[]{(cmpvisuhandler.VisuPoint)new cmpvisuhandler.VisuPoint(GlobalContext), (cmpvisuhandler.VisuPoint)new cmpvisuhandler.VisuPoint(GlobalContext)};
			ChildSlots highlightArea = new ChildSlots(GlobalContext);
			short selectedRow = ((short) (0));
			ShapePoint selectedRect = new ShapePoint(GlobalContext);
			FilledColorScheme fillCopy = new FilledColorScheme(GlobalContext);
			FilledColorScheme rowFill = null;
			if (globals.Visuelembase.IsPaintInitMeasureString(flags, GlobalContext))
			{
					// The measure-string init pass draws nothing.
					return result;
			}

			// The visible area is taken as a region and shrunk by one pixel before drawing.
			area = globals.Visuelembase.RectToRegion(GetVisibleElement(GlobalContext), GlobalContext);
			globals.Visuelembase.DeflateRegion(area, 0, 0, 1, 1, GlobalContext);
			if ((flags & ((long) (2))) != ((long) (0)))
			{
					if (ItemData.isInitialized & IsEnabled & RedrawIfChanged(flags, area, GlobalContext))
					{
							
							frame = globals.Visuelembase.GetRectangleFromPoints(area, GlobalContext);
						
							target = Data.PaintBuffer;
							
							prefixRect = (ShapePoint)(ItemRect.__getDeepCopy(GlobalContext));
							look.ValueB = ((long) (5));
							if (!(DisplayMode == 8))
							{
									Data.GlobalData.ChartMath.DrawRegionEdges(area, (short)((short) (0)), look, fill, true, Data, target, GlobalContext);
							}
							look.ValueB = ((long) (0));
							// The rects below are in list coordinates: the prefix box at
							// (ElementMargin, 1), the text area one row tall, and the row rect
							// across the item width minus 1.
							prefixRect.Y = (short)((short) (1));
							prefixRect.X = (short)ElementMargin;
							prefixRect.Extra1 = (short)ElementWidth;
							prefixRect.Extra2 = (short)ElementHeight;
							textRect = (ShapePoint)(prefixRect.__getDeepCopy(GlobalContext));
							textRect.Extra2 = (short)ScrollIndex;
							rowRect = (ShapePoint)(ItemRect.__getDeepCopy(GlobalContext));
							rowRect.Extra1 = (short)((short)(rowRect.Extra1 - ((short) (1))));
							rowRect.Y = (short)((short) (1));
							rowRect.X = (short)((short) (0));
							rowRect.Extra2 = (short)ScrollIndex;
							if (HasPrefixText)
							{
									// With a prefix, the text starts 4 px after the prefix box;
									// example: item 200, prefix 31, scroll strip 20 and margin 10
									// leave 200 - 31 - 20 - 10 - 8 = 131 px.
									textRect.X = (short)((short)(prefixRect.X + ((short) (4)) + prefixRect.Extra1));
									if (ComboState.showScrollbar)
									{
											textRect.Extra1 = (short)((short)(ItemRect.Extra1 - prefixRect.Extra1 - ListBox2.Position.Extra1 - ElementMargin - ((short) (8))));
									}
									else
									{
											textRect.Extra1 = (short)((short)(ItemRect.Extra1 - prefixRect.Extra1 - ElementMargin - ((short) (8))));
									}
							}
							else
							{
									textRect.X = (short)prefixRect.X;
									if (IsListBoxActive(GlobalContext))
									{
											textRect.Extra1 = (short)((short)(ItemRect.Extra1 - ListBox2.Position.Extra1 - ElementMargin - ((short) (8))));
									}
									else
									{
											textRect.Extra1 = (short)((short)(ItemRect.Extra1 - ElementMargin - ((short) (8))));
									}
							}
							if (!(DisplayMode == 8))
							{
									// Fill colour by mode: 1 takes ItemOffset's primary colour, 10
									// takes ArrowOffset, other modes a fixed colour.
									if (DisplayMode == 1)
									{
											
											fill.PrimaryColor = ((long) (ItemOffset.PrimaryColor & 0xFFFFFFFF));
									}
									else
									{
											if (DisplayMode == 10)
											{
												
													fill.PrimaryColor = ((long) (ArrowOffset & 0xFFFFFFFF));
											}
											else
											{
												
													fill.PrimaryColor = ((long) (0xFFC3C4CB));
											}
									}

									// fillCopy keeps this colour for the closing border, because
									// fill is changed below for the edge lines and by DrawRows for
									// each row.
									fillCopy = (FilledColorScheme)(fill.__getDeepCopy(GlobalContext));
									if (!(DisplayMode == 10) & !(DisplayMode == 9))
									{
											// Two lines run down the right edge from 8 px below
											// the top and along the bottom edge from 8 px in,
											// drawn in a fixed colour.
											linePoints[(int)((short) (0))].X = (short)((short)(frame.X + frame.Extra1));
											linePoints[(int)((short) (0))].Y = (short)((short)(frame.Y + ((short) (8))));
											linePoints[(int)((short) (1))].X = (short)((short)(frame.X + frame.Extra1));
											linePoints[(int)((short) (1))].Y = (short)((short)(frame.Y + frame.Extra2 - ((short) (1))));
											fill.PrimaryColor = ((long) (0xFF908B87));
											line.Count = (short)((short) (2));
											line.Points = (cmpvisuhandler.VisuPoint[])(linePoints);
											Data.GlobalData.ChartMath.DrawPolyline(line, GlobalContext);
											Data.GlobalData.ChartMath.DrawPolygonEdges(line, (short)((short) (0)), look, fill, true, true, Data, target, GlobalContext);
											linePoints[(int)((short) (0))].X = (short)((short)(frame.X + ((short) (8))));
											linePoints[(int)((short) (0))].Y = (short)((short)(frame.Y + frame.Extra2));
											linePoints[(int)((short) (1))].X = (short)((short)(frame.X + frame.Extra1 - ((short) (1))));
											linePoints[(int)((short) (1))].Y = (short)((short)(frame.Y + frame.Extra2));
											Data.GlobalData.ChartMath.DrawPolyline(line, GlobalContext);
											Data.GlobalData.ChartMath.DrawPolygonEdges(line, (short)((short) (0)), look, fill, true, true, Data, target, GlobalContext);
									}
									look.ValueA = ((long) (0));
							}
							else
							{
									// In mode 8 rows grow by 1 px both ways so neighbouring rows
									// meet.
									rowRect.Extra2 = (short)((short)(rowRect.Extra2 + ((short) (1))));
									rowRect.Extra1 = (short)((short)(rowRect.Extra1 + ((short) (1))));
							}
							
							// rowFill is the same object as fill, so the colour changes DrawRows
							// makes stay in fill.
							rowFill = fill;
							
							DrawRows(target, area, rowRect, textRect, prefixRect, look, flags, rowFill, GlobalContext);
							look.ValueA = ((long) (1));
							globals.Visuelembase.DeflateRegion(area, -1, 0, 0, 0, GlobalContext);
							if (!(DisplayMode == 8))
							{
								
									Data.GlobalData.ChartMath.coj(area, (short)((short) (0)), look, fillCopy, true, Data, target, true, (short)((short) (0)), (short)((short) (0)), GlobalContext);
							}
							if (IsListBoxActive(GlobalContext))
							{
									// Flag 16 is added when ListBox2 paints itself inside the
									// list.
									ListBox2.Paint((long)(flags | ((long) (16))), GlobalContext);
							}
							if (IsPendingDraw & (ComboState.rowCount > ((short) (0))))
							{
									// rowCount is 1-based, so row rowCount - 1 is framed; example:
									// rowCount 3 frames row 2 at Y 2 + 2·ScrollIndex.
									selectedRow = (short)ComboState.rowCount;
									selectedRect = GetItemRect((short)(selectedRow - ((short) (1))), GlobalContext);
									globals.Visuelembase.ShapeToRectangle(selectedRect, area, GlobalContext);
									highlightArea = (ChildSlots)(area.__getDeepCopy(GlobalContext));
									globals.Visuelembase.InflateRegion(area, PendingRectParams.Version, GlobalContext);
									// highlightArea is the copy taken before the inflate, drawn
									// shrunk by PendingFrame on each side.
									globals.Visuelembase.DeflateRegion(highlightArea, PendingFrame, PendingFrame, PendingFrame, PendingFrame, GlobalContext);
									Data.GlobalData.ChartMath.DrawRegionEdges(highlightArea, (short)((short) (0)), PendingRectParams, PendingItemOffset, true, Data, Data.PaintBuffer, GlobalContext);
									// The frame is drawn once per request.
									IsPendingDraw = false;
							}
					}
			}
			return result;
		}
		public override cmpvisuhandler.VisuPoint GetContentPoint(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			cmpvisuhandler.VisuPoint result = new cmpvisuhandler.VisuPoint(GlobalContext);
			cmpvisuhandler.VisuPoint point = new cmpvisuhandler.VisuPoint(GlobalContext);
			
			point = GetVisuHandle(GlobalContext);
			
			// While the overlay buffer exists, the point's Y becomes the buffer height stored in
			// position.Extra2.
			if ((!((Object)ItemData == globals.Visuelembase.Constants2.NullObject)) && ItemData.status.isPressed)
			{
					point.Y = (short)(ItemData.status.position.Extra2);
			}
			result = (cmpvisuhandler.VisuPoint)(point);
			return result;
		}
		/// <summary>
		/// Like GetUpdateCounter but without the base and error parts. It is compared with
		/// ItemData.pfu in IsFlagSet.
		/// </summary>
		public virtual long ComputeStateChecksum(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			long result = 0;
			long checksum = 0;
			long textChecksum = 0;
			
			textChecksum = (long)(globals.Visuelembase.GetTextsChecksum(TextBinding, LabelText, GlobalContext) & 0xFFFFFFFF);
			
			checksum = (long)(globals.Visuelembase.VisuFctAddChecksum((System.Int64)checksum, (System.Int64)textChecksum, GlobalContext) & 0xFFFFFFFF);
			// The highlighted row and both slots count only while the list is open, so moving the
			// highlight changes the checksum only then.
			if (ItemData.isInitialized)
			{
					checksum = (long)(globals.Visuelembase.VisuFctAddChecksum((System.Int64)checksum, (System.Int64)((System.Int64) (1)), GlobalContext) & 0xFFFFFFFF);
					if (!((Object)ComboState == globals.Visuelembase.Constants2.NullObject))
					{
							checksum = (long)(globals.Visuelembase.VisuFctAddChecksum((System.Int64)checksum, (System.Int64)(__ConversionFunctions.INT_TO_DWORD((System.Int16)ComboState.rowCount)), GlobalContext) & 0xFFFFFFFF);
					}
					if (!((Object)Bindings.HeaderSlot == globals.Visuelembase.Constants2.NullObject))
					{
							checksum = (long)(globals.Visuelembase.VisuFctAddChecksum((System.Int64)checksum, (System.Int64)Bindings.HeaderSlot.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFF);
					}
					if (!((Object)Bindings.RowSlot == globals.Visuelembase.Constants2.NullObject))
					{
							checksum = (long)(globals.Visuelembase.VisuFctAddChecksum((System.Int64)checksum, (System.Int64)Bindings.RowSlot.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFF);
					}
			}
			if (ComboState.showScrollbar)
			{
					if (!ListBox2.Toggle.IsEnabled)
					{
							checksum = (long)(globals.Visuelembase.VisuFctAddChecksum((System.Int64)checksum, (System.Int64)ListBox2.GetUpdateCounter(GlobalContext), GlobalContext) & 0xFFFFFFFF);
					}
			}
			result = ((long) checksum);
			return result;
		}
		/// <summary>
		/// Returns the LabelText.Caption array itself, not a copy; it is null when no translation
		/// was found.
		/// </summary>
		public override char[] GetText(IGlobalContext GlobalContext)
		{
			char[] result = null;
			result = ((char[])LabelText.Caption);
			return result;
		}
		/// <summary>
		/// Builds the overlay buffer for the open list once; it does nothing while ItemData.pfl.pfn
		/// is set. Timer handle -1 means not yet allocated.
		/// </summary>
		public virtual bool UpdateOverlay(bool force, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			bool result = false;
			short viewHeight = 0;
			short rowHeight = 0;
			short spaceAbove = 0;
			short spaceBelow = 0;
			short offsetAbove = 0;
			short offsetBelow = 0;
			short topOffset = 0;
			short bottomOffset = 0;
			short firstValue = 0;
			short lastRow = 0;
			if (!((Object)ItemData == globals.Visuelembase.Constants2.NullObject) && !ItemData.status.isPressed)
			{
					// The handle is allocated once and reused; ClearOverlay frees the buffer but
					// keeps the handle.
					if (ItemData.status.selectedIndex == -1)
					{
							ItemData.status.selectedIndex = Data.Timer.Allocate(GlobalContext);
					}
					
					lastRow = GetLastVisibleRow(GlobalContext);
					// viewHeight is the height of the primary store, and rowHeight is ScrollIndex
					// after ForwardCount.
					viewHeight = (short)((short)(Data.PrimaryStore.BottomRight.Y - Data.PrimaryStore.TopLeft.Y));
					rowHeight = Data.GlobalData.ChartMath.ForwardCount((System.Int16)ScrollIndex, GlobalContext);
					// firstValue is the lowest first row the scroll list allows.
					firstValue = __ConversionFunctions.REAL_TO_INT((float)(ListBox2.MinValue));
					if (globals.Visuelembase.Commands.IsEnabled)
					{
							// GetVisibleCount returns the total item count, so both spaces scale
							// with all items, not one page.
							spaceAbove = (short)(__ConversionFunctions.REAL_TO_INT((float)(globals.Visuelembase.Commands.Gain)) * GetVisibleCount(GlobalContext) * rowHeight + viewHeight - Data.GlobalData.ChartMath.ForwardLevel((System.Int16)((short)(ItemRect.Y + ItemRect.Extra2)), GlobalContext));
							
							spaceBelow = (short)(__ConversionFunctions.REAL_TO_INT((float)(globals.Visuelembase.Commands.Gain)) * GetVisibleCount(GlobalContext) * rowHeight + Data.GlobalData.ChartMath.ForwardLevel((System.Int16)((short)(ItemRect.Y + ItemRect.Extra2)), GlobalContext) + (lastRow - ComboState.indexCurrentFirstRow + ((short) (1))) * rowHeight);
					}
					else
					{
							// Example without Commands.IsEnabled, with Gain 0, 101 items and
							// rowHeight 31: both spaces are 1 · 101 · 31 = 3131.
							spaceAbove = (short)((short)(__ConversionFunctions.REAL_TO_INT((float)(((long) (1)) + globals.Visuelembase.Commands.Gain))) * GetVisibleCount(GlobalContext) * rowHeight);
							
							spaceBelow = (short)((short)(__ConversionFunctions.REAL_TO_INT((float)(((long) (1)) + globals.Visuelembase.Commands.Gain))) * GetVisibleCount(GlobalContext) * rowHeight);
					}
					// Pixels of the rows above the page plus the scroll remainder; example: first
					// row 40, firstValue 0, ScrollIndex 31 and offsetX 5 give 40 · 31 + 5 = 1245
					// before ForwardCount.
					offsetAbove = Data.GlobalData.ChartMath.ForwardCount((System.Int16)((short)((ComboState.indexCurrentFirstRow - firstValue) * ScrollIndex + ItemData.status.offsetX)), GlobalContext);
					
					// Pixels of the rows after the last visible row; example with 101 items, rows
					// 0..49 visible and offsetX 5: (101 - 50) · 31 - 5 = 1576.
					offsetBelow = Data.GlobalData.ChartMath.ForwardCount((System.Int16)((short)((GetVisibleCount(GlobalContext) - (lastRow - firstValue + ((short) (1)))) * ScrollIndex - ItemData.status.offsetX)), GlobalContext);
					
					// When the offset above fits in the available space, the list starts exactly
					// on a row. Otherwise it is cut at spaceAbove, and pfr holds how far into a
					// row that cut falls.
					if ((offsetAbove) < (spaceAbove))
					{
							topOffset = (short)(offsetAbove);
							
							ItemData.status.offsetY = (short)((short) (0));
					}
					else
					{
							topOffset = (short)(spaceAbove);
							
							// Remainder within a row, kept in 0..ScrollIndex-1 by the double
							// modulo. Example with ScrollIndex 20 and a difference of 45: (20 - 5)
							// % 20 = 15.
							ItemData.status.offsetY = (short)((short)((ScrollIndex - (Data.GlobalData.ChartMath.ForwardCode((System.Int16)(topOffset), GlobalContext) - ItemData.status.offsetX) % ScrollIndex) % ScrollIndex));
					}
					// The part below the page is capped by the space below in the same way.
					bottomOffset = System.Math.Min((System.Int16)offsetBelow, (System.Int16)spaceBelow);
					
					ItemData.status.position.X = (short)((short) (0));
					// position.Y is where the visible page starts inside the buffer;
					// EditVisibility and DrawOverlay use it as the offset.
					ItemData.status.position.Y = (short)(topOffset);
					// The first buffered row is never above firstValue. The last buffered row is
					// never past one page after firstValue.
					ItemData.status.height = (short)(System.Math.Max((System.Int16)firstValue, (System.Int16)((short)(ComboState.indexCurrentFirstRow - (topOffset - Data.GlobalData.ChartMath.ForwardCount((System.Int16)(ItemData.status.offsetX), GlobalContext) + rowHeight) / rowHeight))));
					
					ItemData.status.width = (short)(System.Math.Min((System.Int16)((short)(firstValue + GetVisibleCount(GlobalContext) - ((short) (1)))), (System.Int16)((short)(lastRow + (bottomOffset + rowHeight) / rowHeight))));
					
					// The buffer width is the transformed item width; its height is the part
					// above, the page and the part below.
					ItemData.status.position.Extra1 = (short)(Data.GlobalData.ChartMath.ForwardIndex((System.Int16)(ItemRect.Extra1), GlobalContext));
					ItemData.status.position.Extra2 = (short)((short)(bottomOffset + topOffset + (lastRow - ComboState.indexCurrentFirstRow + ((short) (1))) * rowHeight));
					Data.PaintBuffer.CreateBuffer(ItemData.status.selectedIndex, (short)(ItemData.status.position.Extra1), (short)(ItemData.status.position.Extra2), (long)(((long) (1))), GlobalContext);
					// pfn is set only when a buffer handle exists, so a failed allocation leaves
					// the overlay off and it is tried again on the next call.
					if (!(ItemData.status.selectedIndex == -1))
					{
							ItemData.status.isPressed = true;
							result = true;
					}
			}

			return result;
		}

		/// <summary>
		/// Places the scroll list in a strip TextIndent wide on the right, from y 1 to 3 pixels
		/// short of the drop-down bottom. The strip is drawn in the frame colour.
		/// </summary>
		public virtual bool SetDropdownRect(ShapePoint rect, IGlobalContext GlobalContext)
		{
			bool result = false;
			// Example: item width 200 and TextIndent 20 give X 180 and width 19; with a
			// DropDownRect height of 332 and item height 20 the strip is 309 px tall. The rect
			// passed in is filled too, and ListBox2 gets a copy.
			rect.X = (short)((short)(ItemRect.Extra1 - TextIndent));
			rect.Y = (short)((short) (1));
			rect.Extra1 = (short)((short)(TextIndent - ((short) (1))));
			rect.Extra2 = (short)((short)(DropDownRect.Extra2 - ItemRect.Extra2 - ((short) (3))));
			ListBox2.Position = (ShapePoint)(rect.__getDeepCopy(GlobalContext));
			ListBox2.Masks.ColorMaskHigh = ((long) (FrameColor & 0xFFFFFFFF));
			return result;
		}

		/// <summary>
		/// Redirects drawing into the overlay buffer at the zoom saved when the list opened.
		/// EndOverlay must follow to restore ClipRegion and the target.
		/// </summary>
		public virtual void DrawOverlay(RenderTarget target, long flags, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			ZoomableElement zoom = new ZoomableElement(GlobalContext);
			
			if ((!((Object)target == globals.Visuelembase.Constants2.NullObject) & !((Object)ItemData == globals.Visuelembase.Constants2.NullObject)) && ItemData.status.isPressed)
			{
					// The zoom is built with 0 for its first two values and the scale and gain
					// saved when the list opened.
					zoom.SetWithDivisors(((float) (0)), ((float) (0)), (float)(ItemData.zoomElement.ScaleX), (float)(ItemData.zoomElement.ScaleY), (float)(ItemData.zoomElement.GainX), (float)(ItemData.zoomElement.GainY), GlobalContext);
					
					// ClipRegion receives what CloneSummary returns here, and EndOverlay hands it
					// back to CloneSummary.
					ClipRegion = Data.GlobalData.ChartMath.CloneSummary(zoom, GlobalContext);
					
					target.byi(ItemData.status.flags, (short)((short) (0)), ItemData.status.selectedIndex, true, false, ItemData.status.position.X, ItemData.status.position.Y, GlobalContext);
					target.byg(ItemData.status.selectedIndex, GlobalContext);
					// An active overlay starts a full paint of the canvas, which EndOverlay ends.
					if (ItemData.status.isActive)
					{
							Data.GlobalData.Canvas.BeginFullPaint(GlobalContext);
					}
			}
		}
		/// <summary>
		/// The static state is set only when no binding, animation or child element is present.
		/// </summary>
		public override bool SetStaticState(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			bool result = false;
			if (!((Object)ValueBinding == globals.Visuelembase.Constants2.NullObject) | !((Object)TextBinding == globals.Visuelembase.Constants2.NullObject) | !((Object)Bindings.HeaderSlot == globals.Visuelembase.Constants2.NullObject) | !((Object)Bindings.RowSlot == globals.Visuelembase.Constants2.NullObject) | !((Object)ChildElement == globals.Visuelembase.Constants2.NullObject))
			{
					StaticStateSet = false;
			}
			else
			{
					StaticStateSet = true;
			}
			
			// ListBox2 decides its own static state whatever this element decided.
			ListBox2.SetStaticState(GlobalContext);
			return result;
		}

		/// <summary>
		/// Repaints only when the checksum changed, a redraw was requested or NeedsRedraw is set.
		/// When the area moved, the old region is invalidated too, so no trace is left.
		/// </summary>
		public override bool IsFlagSet(short flag, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			bool result = false;
			VisuRectangle region = new VisuRectangle(GlobalContext);
			VisuRectangle clipRect = new VisuRectangle(GlobalContext);
			bool hasClip = false;
			long checksum = 0;
			short frameWidth = 0;
			ElementLook look = new ElementLook(GlobalContext);
			
			checksum = (long)(ComputeStateChecksum(GlobalContext) & 0xFFFFFFFF);
			// The | operators call HasPendingRedraw on every pass, so a pending scrollUp is
			// consumed even when the checksum alone already differs.
			if (!(checksum == ItemData.currentTimestamp) | HasPendingRedraw(GlobalContext) | NeedsRedraw)
			{
					NeedsRedraw = false;
					ItemData.currentTimestamp = (long)(checksum & 0xFFFFFFFF);
					// DrawElementHandle fills clipRect; only a true result makes it used below.
					if (Data.GlobalData.ChartMath.DrawElementHandle(clipRect, GlobalContext))
					{
							hasClip = true;
					}
			
					region = (VisuRectangle)(GetVisibleElement(GlobalContext));
					// zoomRegion is the same object as region, so TransformRect converts region in
					// place.
					VisuRectangle zoomRegion = region;
					
					Data.GlobalData.ChartMath.TransformRect(zoomRegion, GlobalContext);
			
					IVisualElementIEC element = this;
			
					// The element holding input focus grows its region by the configured focus
					// frame width.
					if ((Object)element == (Object)Data.InputData.Animation.Element)
					{
							look = (ElementLook)(globals.Visuelembase.Commands.ItemHolder.GetConfigCopy(GlobalContext).__getDeepCopy(GlobalContext));
							frameWidth = (short)(look.Version);
							globals.Visuelembase.InflateRect(region, frameWidth, GlobalContext);
					}
			
					// The element clip applies only while the list is closed; an open list can
					// draw outside it.
					if (hasClip & !ItemData.isInitialized)
					{
							region = (VisuRectangle)(globals.Visuelembase.IntersectRects(region, clipRect, GlobalContext));
					}
			
					Data.GlobalData.Canvas.Invalidate(region, GlobalContext);
					if (!((Object)ItemData == globals.Visuelembase.Constants2.NullObject))
					{
							VisuRectangle previousRegion = ItemData.bounds;
							VisuRectangle currentRegion = region;
							
							// When the region moved, the previous one is grown by the same frame
							// width and invalidated too; frameWidth is 0 unless this element holds
							// focus.
							bool isSame = globals.Visuelembase.RectsEqual(previousRegion, currentRegion, GlobalContext);
							if (!isSame)
							{
									globals.Visuelembase.InflateRect(ItemData.bounds, frameWidth, GlobalContext);
									Data.GlobalData.Canvas.Invalidate(ItemData.bounds, GlobalContext);
							}
							
							// A copy is stored so later changes to region do not alter the
							// remembered bounds.
							ItemData.bounds = (VisuRectangle)(region.__getDeepCopy(GlobalContext));
					}
			}
			return result;
		}
		/// <summary>
		/// Returns LevelZero after Draw when ShouldRedraw holds, otherwise LevelOne; Draw's own
		/// result is not used.
		/// </summary>
		public override long ComputeDrawResult(ClientData2 clientData, VisualElementState source, VisualElementState target, long key, long keyFlags, short primaryId, short secondaryId, short level, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			long result = 0;
			
			result = (long)(globals.Visuelembase.Constants.LevelZero & 0xFFFFFFFF);
			if (ShouldRedraw(GlobalContext))
			{
					Draw(target, primaryId, secondaryId, level, GlobalContext);
			}
			else
			{
					result = (long)(globals.Visuelembase.Constants.LevelOne & 0xFFFFFFFF);
			}

			return result;
		}
		/// <summary>
		/// Source mode 1. MinIndex becomes the first index whose value is at least awj. Only the
		/// values at or below awk after it are counted. MaxIndex is the last index counted.
		/// </summary>
		public virtual void FilterValuesByMin(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			short firstIndex = 0;
			short lastIndex = 0;
			short index = 0;
			short lastMatch = 0;
			bool found = false;
			// Here MinIndex and MaxIndex become positions in the list or array, not values.
			VisibleItemCount = (short)((short) (0));
			if (!((Object)ValueList == globals.Visuelembase.Constants2.NullObject))
			{
					firstIndex = (short)((short) (0));
					lastIndex = (short)((short)(ValueList.GetStatus(GlobalContext) - ((short) (1))));
					index = firstIndex;
					// Example with array values 2, 5, 8, 11, 14, minSize 5 and size 11: MinIndex
					// becomes 1, the values 5, 8 and 11 count as 3 items and MaxIndex is 3; 14
					// fails and MaxIndex stays 3.
					for (; !(index > lastIndex); index++)
					{
							if (!found)
							{
									if (!(ValueList.GetTextId(index, GlobalContext) < Selection.minSize))
									{
											MinIndex = (short)(index);
											found = true;
									}
							}
							if (found)
							{
									// Values after a failing one are still counted, so an unsorted
									// list 5, 20, 7 with size 10 gives 2 items and MaxIndex 2.
									if (!(ValueList.GetTextId(index, GlobalContext) > Selection.size))
									{
											VisibleItemCount = (short)(VisibleItemCount + ((short) (1)));
											lastMatch = (short)((short)(index));
									}
									// MaxIndex is rewritten on every pass after the first match,
									// so it stays at the last index that passed the awk test. If
									// no value passes, it is 0.
									MaxIndex = (short)((short)(lastMatch));
							}
					}
			}
			else
			{
					if (!(ValueArray == globals.Visuelembase.Constants2.NullObject))
					{
							firstIndex = (short)((short) (0));
							// ValueCount 0 gives lastIndex -1, so the loop does not run and the
							// range collapses below.
							lastIndex = (short)((short)(ValueCount - ((short) (1))));
							index = firstIndex;
							for (; !(index > lastIndex); index++)
							{
									if (!found)
									{
											if (!((long) (ValueArray.GetValue(index)) < Selection.minSize))
											{
													MinIndex = (short)(index);
													found = true;
											}
									}
									if (found)
									{
											if (!((long) (ValueArray.GetValue(index)) > Selection.size))
											{
													VisibleItemCount = (short)(VisibleItemCount + ((short) (1)));
													lastMatch = (short)(index);
											}
											MaxIndex = (short)(lastMatch);
									}
							}
					}
					else
					{
							// Without any list or array, the MinIndex and MaxIndex already set are
							// kept as they are.
							VisibleItemCount = (short)(MaxIndex - MinIndex + ((short) (1)));
							found = true;
					}
			}
			// An empty or fully filtered list collapses to zero rows, and VisibleCount is set to 0
			// as well, so RefreshContent turns the scroll list off.
			if (!found)
			{
					MinIndex = (short)((short) (0));
					MaxIndex = (short)((short) (0));
					VisibleItemCount = (short)((short) (0));
					VisibleCount = (short)((short) (0));
			}
			
			// ClampSelection runs in every case, the collapsed one included.
			ClampSelection(GlobalContext);
		}
		/// <summary>
		/// Returns VisibleItemCount, the total number of items, not the page size VisibleCount.
		/// </summary>
		public virtual short GetVisibleCount(IGlobalContext GlobalContext)
		{
			short result = 0;
			short count = 0;
			count = VisibleItemCount;
			result = (short)(count);
			return result;
		}
		public override void Deactivate(IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// Keeps the first row (ComboState.pkv) within reach of a full page. Example with MinIndex
		/// 0, VisibleItemCount 101 and VisibleCount 10: lastFirstRow = 91.
		/// </summary>
		public virtual void ClampSelection(IGlobalContext GlobalContext)
		{
			bool showsAll = false;
			bool beyondEnd = false;
			short lastFirstRow = 0;
			// When zero rows are shown, or every item fits, no scrolling is possible, so the start
			// position is rebuilt from the source mode.
			showsAll = (VisibleCount == 0) | (VisibleCount >= VisibleItemCount);
			lastFirstRow = (short)((short)(MinIndex + VisibleItemCount - VisibleCount));
			// Example: with lastFirstRow 91, a first row of 95 is pulled back to 91. A first row
			// below MinIndex is not raised here.
			beyondEnd = (ComboState.indexCurrentFirstRow > lastFirstRow);
			if (showsAll)
			{
					ApplyScrollPosition(GlobalContext);
			}
			else
			{
					if (beyondEnd)
					{
							ComboState.indexCurrentFirstRow = (short)(lastFirstRow);
					}
			}
			// plb and plc hold the awj/awk limits from the last call. A change in either limit
			// resets the start row, closes the list and clears the pixel offset, then the new
			// limits are stored.
			if (!(ComboState.visibleRows == Selection.minSize) | !(ComboState.rowHeight == Selection.size))
			{
					ComboState.scrollUp = true;
					ApplyScrollPosition(GlobalContext);
					CommitEdit(GlobalContext);
					ComboState.status.offsetX = (short)((short) (0));
			}
			ComboState.visibleRows = (short)Selection.minSize;
			ComboState.rowHeight = (short)Selection.size;
		}
		/// <summary>
		/// Input while the list is open. The order is: E.dew close event, then the scroll list,
		/// then drag, then the two sources that are only consumed, then a row click.
		/// </summary>
		public override bool ShouldUpdateVisual(VisuEvent visuEvent, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			bool result = false;
			cmpvisuhandler.VisuPoint point = new cmpvisuhandler.VisuPoint(GlobalContext);
			ChildSlots rowArea = new ChildSlots(GlobalContext);
			short row = 0;
			ShapePoint rowRect = new ShapePoint(GlobalContext);
			IVisualElementIEC listElement = null;
			short index = 0;
			long itemValue = 0;
			short rowCount = 0;
			result = false;
			// Input is handled only while the list is open and neither Toggle flag is set;
			// RefreshContent sets IsEnabled to the inverse of Toggle.IsEnabled.
			if (!Toggle.IsEnabled & !Toggle.IsFocused & ItemData.isInitialized)
			{
					point = globals.Visuelembase.GetEventPoint(visuEvent, GlobalContext);
					
					// The event point is converted into the element's coordinates before any hit
					// test.
					point = Data.GlobalData.ChartMath.ResolveVisuHandle(point, GlobalContext);
					
					if (visuEvent.Source == globals.Cmpvisuhandler.EventKind.akn && visuEvent.Sequence == 0)
					{
							// Source akn with sequence 0 and flags 27 closes the list without
							// choosing a value.
							if (visuEvent.Flags == 27)
							{
									IsVisible(GlobalContext);
									RefreshState = (short)0;
									result = true;
									return result;
							}
					}
			
					if (IsListBoxActive(GlobalContext))
					{
						listElement = ListBox2;
						
						// An event the input palette binds to ListBox2 goes to it alone.
						if (Data.InputData.Palette.TryBindElementOnly(listElement, GlobalContext))
						{
							result = ListBox2.HandleInput(visuEvent, GlobalContext);
							return result;
						}
					}
					VisuEvent dragEvent = visuEvent;
					// When hpz reports a drag for the overlay's status flags, a move scrolls the
					// list and ends the handling.
					bool isDrag = globals.Visuelembase.hpz(ItemData.status.flags, dragEvent, GlobalContext);
					if (isDrag)
					{
							VisuEvent moveEvent = visuEvent;
							bool handled = HandleDragDrop(moveEvent, GlobalContext);
							if (handled)
							{
									result = true;
									return result;
							}
					}
					
					if ((visuEvent.Source == globals.Cmpvisuhandler.EventKind.bvf) | (visuEvent.Source == globals.Cmpvisuhandler.EventKind.bvg))
					{
							// These two sources count as handled with no further action, so the
							// row and scroll-list handling below is skipped.
							result = true;
					}
					if (!result)
					{
							if ((visuEvent.Source == globals.Cmpvisuhandler.EventKind.MouseDown))
							{
									// A mouse-down acts on rows only with a binding, and not on
									// the scroll list area while that list is active.
									if (!((Object)ValueBinding == globals.Visuelembase.Constants2.NullObject) & !(IsListBoxActive(GlobalContext) & globals.Visuelembase.IsPointInRegion(point, ListBox2.Bounds, GlobalContext)))
									{
											rowRect = (ShapePoint)(ItemRect.__getDeepCopy(GlobalContext));
											rowRect.X = (short)((short) (0));
											rowRect.Y = (short)((short) (0));
											rowRect.Extra2 = (short)ScrollIndex;
											if (IsListBoxActive(GlobalContext))
											{
													// With the scroll list active, the hit rows leave
													// out a strip of the item height minus 4; example:
													// item height 30 narrows them by 26 px.
													rowRect.Extra1 = (short)((short)(rowRect.Extra1 - (ItemRect.Extra2 - ((short) (4)))));
											}
									
											if (!((Object)ItemData == globals.Visuelembase.Constants2.NullObject))
											{
													// Rows shift up by the pixel remainder so the hit
													// tests match the drawn rows.
													rowRect.Y = (short)((short)(rowRect.Y - ItemData.status.offsetX));
													// A partly scrolled list shows one extra partial
													// row, so it gets one more hit test.
													if (!(ItemData.status.offsetX == 0))
													{
															rowCount = (short)((short)(VisibleCount + ((short) (1))));
													}
													else
													{
															rowCount = (short)(VisibleCount);
													}
											}
											row = (short)((short) (0));
											for (; !(row > rowCount - 1); row++)
											{
													globals.Visuelembase.ShapeToRectangle(rowRect, rowArea, GlobalContext);
													// The clicked row's item is its row number plus the
													// first row ComboState.pkv.
													index = (short)(row + ComboState.indexCurrentFirstRow);
													if (globals.Visuelembase.IsPointInRegion(point, rowArea, GlobalContext))
													{
															// CopyItemArrays runs before the value is read from
															// the list or array.
															CopyItemArrays(GlobalContext);
															// With pmt, the item's value from the list or array
															// is written. Otherwise the row index itself is
															// written as the value.
															if (Selection.autoSize)
															{
																	if (!((Object)ValueList == globals.Visuelembase.Constants2.NullObject))
																	{
																			itemValue = ValueList.GetTextId(index, GlobalContext);
																	}
																	else
																	{
																			if (!(ValueArray == globals.Visuelembase.Constants2.NullObject))
																			{
																					// The index is used as a position into the array
																					// here.
																					itemValue = ValueArray[(int)index];
																			}
																	}
																	ValueBinding.WriteRawValue(itemValue, Data, (short)0, GlobalContext);
															}
															else
															{
																	// Without autoSize, the item number itself is
																	// written as a float.
																	ValueBinding.WriteValue((float)index, Data, (short)0, GlobalContext);
															}
															result = true;
															Data.InputData.IsEnabled = true;
															globals.Visuelembase.ShapeToRectangle(ItemRect, rowArea, GlobalContext);
															break;
													}
													rowRect.Y = (short)((short)(rowRect.Y + rowRect.Extra2));
											}
											// The list closes whether or not a row was hit, so a
											// click beside the rows also closes it, and result
											// becomes CommitEdit's true.
											RefreshState = (short)0;
											result = CommitEdit(GlobalContext);
											globals.Visuelembase.EndInputHandling(result, visuEvent, Data, this, GlobalContext);
									}
							}
							else
							{
							}
					}
					
					// Unhandled events fall through to the active scroll list.
					if (IsListBoxActive(GlobalContext) & !result)
					{
							result = ListBox2.HandleInput(visuEvent, GlobalContext);
					}
			}
			return result;
		}
		/// <summary>
		/// Renders the open list into the overlay. A draw result of -1 stops the process before
		/// anything is drawn.
		/// </summary>
		public override bool EditVisibility(IElementBatch batch, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			bool result = false;
			IRenderHandler renderHandler = null;
			ValueState valueState = new ValueState(GlobalContext);
			cmpvisuhandler.VisuPoint size = new cmpvisuhandler.VisuPoint(GlobalContext);
			VisuRectangle bounds = new VisuRectangle(GlobalContext);
			ZoomableElement savedZoom = new ZoomableElement(GlobalContext);

			if ((ItemData.isInitialized & ComboState.showScrollbar) & !((Object)ItemData == globals.Visuelembase.Constants2.NullObject) && !IsListBoxActive(GlobalContext))
			{
					// With touch handling off, the status flags become -1 and nothing is drawn.
					if (globals.Visuelembase.IsTouchHandlingDisabled(this, GlobalContext))
					{
							ItemData.status.flags = -1;
							return result;
					}
					
					// Only a batch that also implements IRenderHandler can render the list.
					if ((renderHandler = batch as IRenderHandler) != null)
					{
							// The bounds are computed under the zoom saved when the list opened,
							// and the previous state is set back right after.
							savedZoom = Data.GlobalData.ChartMath.CloneSummary(ItemData.zoomElement, GlobalContext);
							
							bounds = Data.GlobalData.ChartMath.CloneBounds(GetItemBounds(GlobalContext), GlobalContext);
							Data.GlobalData.ChartMath.CloneSummary(savedZoom, GlobalContext);
							
							if (!(DisplayMode == 8))
							{
									// Outside display mode 8 the bounds shrink as in
									// GetVisibleBounds.
									globals.Visuelembase.DeflateRect(bounds, (short)((short) (1)), (short)((short) (1)), (short)((short) (0)), (short)((short) (1)), GlobalContext);
							}
							
							ItemData.status.flags = renderHandler.ComputeDrawResult(1, bounds, false, GlobalContext);
							if (ItemData.status.flags == -1)
							{
									return result;
							}
							renderHandler.HandleRender(bounds, false, GlobalContext);
							// Y is minus the transformed top part of the buffer, so the visible
							// page lines up with the item bounds.
							valueState.Point.Y = (short)(-Data.GlobalData.ChartMath.ForwardCode((System.Int16)(ItemData.status.position.Y), GlobalContext));
							
							valueState.Scale = (float)(((long) (1)));
							size.X = (short)(Data.GlobalData.ChartMath.ForwardLimit((System.Int16)(ItemData.status.position.Extra1), GlobalContext));
							
							size.Y = (short)(Data.GlobalData.ChartMath.ForwardCode((System.Int16)(ItemData.status.position.Extra2), GlobalContext));
							
							batch.DrawZoomed(GetItemBounds(GlobalContext), size, valueState, GlobalContext);
							
							if (ItemData.status.isPressed)
							{
									// The buffer handle and its position go to CheckDrawState
									// while the buffer exists.
									renderHandler.CheckDrawState((short)0, ItemData.status.selectedIndex, true, false, ItemData.status.position.X, ItemData.status.position.Y, GlobalContext);
							}
					}
			}
			
			return result;
		}
		/// <summary>
		/// ListBox2 takes input and is drawn in the list when the runtime uses multitouch scroll
		/// bars, or when the scroll list is needed but no drop-down overlay can be shown; otherwise
		/// scrolling goes through the overlay and drag handling.
		/// </summary>
		public virtual bool IsListBoxActive(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			bool result = false;
			bool isActive = false;
			if (globals.Visuelembase.IsMultitouchWithScrollbars(GlobalContext))
			{
					isActive = true;
			}
			else
			{
					isActive = ComboState.showScrollbar && !CanShowDropDown(GlobalContext);
			}
			
			result = (bool)(isActive);
			
			return result;
		}
		/// <summary>
		/// Focus path into the rows. Index 0 is the box and index n is list row n-1. LastRowIndex
		/// stores the 0-based row.
		/// </summary>
		public override long ComputeFallbackResult(ClientData2 clientData, VisualElementState source, VisualElementState target, short[] path, short primaryId, short secondaryId, short level, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			long result = 0;
			short index = 0;
			VisuRectangle rect = new VisuRectangle(GlobalContext);
			ChildSlots area = new ChildSlots(GlobalContext);
			ShapePoint rowRect = new ShapePoint(GlobalContext);
			
				// Only a path that names this element's secondaryId at this level is handled; any
				// other gets LevelOne.
				if (path[(int)(level)] == secondaryId)
				{
					if (ShouldRedraw(GlobalContext))
					{
							// The next path entry selects the box (0) or a list row.
							index = (short)(path.GetValue(level + ((short) (1))));
							// Indices up to VisibleCount + 1 are accepted, which includes the
							// extra partial row.
							if (((int)index >= (int)((short) (0))) && ((int)index <= (int)(VisibleCount + ((short) (1)))))
							{
									// The surrounding rect is focused first; the box or row focus
									// below then sets the result to LevelZero.
									result = (long)(globals.Visuelembase.SetFocusedElement(Data, target, (VisuRectangle)GetSurroundingRect(GlobalContext), primaryId, secondaryId, level, this, GlobalContext) & 0xFFFFFFFF);
									if (index == 0)
									{
											
											globals.Visuelembase.ShapeToRectangle(ItemRect, area, GlobalContext);
											
											rect = globals.Visuelembase.RegionToRect(area, GlobalContext);
											globals.Visuelembase.SetFocusedItem(Data, target, rect, index, index, (short)((short)(level + ((short) (1)))), GlobalContext);
											// RefreshState 0 marks the box as focused, which
											// StepForward and StepBackward treat as a first press.
											RefreshState = (short)index;
											result = (long)(globals.Visuelembase.Constants.LevelZero & 0xFFFFFFFF);
									}
									else
									{
											if (((index > ((short) (0))) && ItemData.isInitialized))
											{
													// Example: index 3 focuses row 2, sets RefreshState
													// 3 and LastRowIndex 2. A following StepForward only
													// resets RefreshState to 2, and StepBackward returns
													// LevelOne.
													rowRect = (ShapePoint)(GetRowRect((short)(index - ((short) (1))), GlobalContext));
													
													globals.Visuelembase.ShapeToRectangle(rowRect, area, GlobalContext);
													
													rect = globals.Visuelembase.RegionToRect(area, GlobalContext);
													globals.Visuelembase.SetFocusedItem(Data, target, rect, index, index, (short)((short)(level + ((short) (1)))), GlobalContext);
													RefreshState = index;
													LastRowIndex = index;
													LastRowIndex = (short)(LastRowIndex - ((short) (1)));
													result = (long)(globals.Visuelembase.Constants.LevelZero & 0xFFFFFFFF);
											}
									}
							}
							else
							{
									// Larger indices up to MaxIndex are accepted too; GetRowRect
									// returns the item rect itself for them.
									if ((((int)index > (int)((short) (0))) && ((int)index <= (int)(MaxIndex))))
									{
											rowRect = (ShapePoint)(GetRowRect((short)(index - ((short) (1))), GlobalContext));
											
											globals.Visuelembase.ShapeToRectangle(rowRect, area, GlobalContext);
											
											rect = globals.Visuelembase.RegionToRect(area, GlobalContext);
											globals.Visuelembase.SetFocusedItem(Data, target, rect, index, index, (short)((short)(level + ((short) (1)))), GlobalContext);
											RefreshState = index;
											LastRowIndex = index;
											LastRowIndex = (short)(LastRowIndex - ((short) (1)));
											result = (long)(globals.Visuelembase.Constants.LevelZero & 0xFFFFFFFF);
									}
							}
					}
					else
					{
							result = (long)(globals.Visuelembase.Constants.LevelOne & 0xFFFFFFFF);
					}
				}
				else
				{
					result = (long)(globals.Visuelembase.Constants.LevelOne & 0xFFFFFFFF);
				}
				
			
			return result;
		}
		/// <summary>
		/// Clears both Selection flags, so the next UpdateSourceMode picks SourceMode 4, and takes
		/// the range straight from the limits; example: minSize 0 and size 100 give 101 items.
		/// RefreshContent calls it when TextBinding.Text equals EmptyText.
		/// </summary>
		public virtual void ResetSelection(IGlobalContext GlobalContext)
		{
			Selection.autoSize = false;
			Selection.useFixedSize = false;
			MinIndex = (short)Selection.minSize;
			MaxIndex = (short)Selection.size;
			VisibleItemCount = (short)(MaxIndex - MinIndex + ((short) (1)));
			ClampSelection(GlobalContext);
		}
		/// <summary>
		/// SourceMode 2 takes the whole source. With a text list MaxIndex is the last id capped to
		/// 0..32766 while the count is the number of entries; with an array the range is positions
		/// 0..ValueCount - 1, so 7 values give 0..6.
		/// </summary>
		public virtual void SetFullRange(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			long lastValue = 0;
			if (!((Object)ValueList == globals.Visuelembase.Constants2.NullObject))
			{
					MinIndex = (short)((short) (0));
					lastValue = ((long) (ValueList.GetTextId((short)(ValueList.GetStatus(GlobalContext) - ((short) (1))), GlobalContext)));
					if (!(lastValue < 32767))
					{
							MaxIndex = ((short) 32766);
					}
					else
					{
							if ((lastValue < (((long) (((System.Int16) 0))))))
							{
									MaxIndex = (short)((short) (0));
							}
							else
							{
									MaxIndex = (short)(__ConversionFunctions.LINT_TO_INT(lastValue));
							}
					}
					VisibleItemCount = (short)(ValueList.GetStatus(GlobalContext));
			}
			else
			{
					if (!(ValueArray == globals.Visuelembase.Constants2.NullObject))
					{
							MinIndex = (short)((short) (0));
							MaxIndex = (short)(ValueCount - ((short) (1)));
							VisibleItemCount = (short)(ValueCount);
					}
					else
					{
							MinIndex = (short)((short) (0));
							MaxIndex = (short)((short) (100));
							VisibleItemCount = (short)((short) (101));
					}
			}
		}
		
		/// <summary>
		/// Key step. RefreshState 0 is the first press, which only moves pla within the page. At 2,
		/// reaching the page edge scrolls the list by one. Opening upward (pfg) reverses the
		/// direction.
		/// </summary>
		public virtual long StepForward(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			long result = 0;
			float firstRow = 0;
			result = (long)(globals.Visuelembase.Constants.LevelZero & 0xFFFFFFFF);
			// isVisible false means the list opens below the box.
			if (!ItemData.isVisible)
			{
					// Example below the box with VisibleCount 10: presses move rowCount through 1,
					// 2 ... 10; at 10 under RefreshState 2 the scroll list's first row grows by 1
					// instead, and without an active scroll list nothing moves.
					if (RefreshState == 0)
					{
							if (ComboState.rowCount < VisibleCount)
							{
									ComboState.rowCount = (short)(ComboState.rowCount + ((short) (1)));
							}
					}
					else
					{
							if (RefreshState == 2)
							{
									if (ComboState.rowCount < VisibleCount)
									{
											ComboState.rowCount = (short)(ComboState.rowCount + ((short) (1)));
									}
									else
									{
											if (IsListBoxActive(GlobalContext))
											{
													firstRow = (float)(ListBox2.ValueVariable.GetValue(GlobalContext) + (double)1);
													ListBox2.ValueVariable.WriteValue((float)firstRow, Data, (int)0, GlobalContext);
											}
									}
							}
					}
					result = (long)(globals.Visuelembase.Constants.LevelFive & 0xFFFFFFFF);
					RefreshState = (short)((short) (2));
			}
			else
			{
					if (RefreshState == 0)
					{
							// Above the box the first press highlights the bottom row, next to the
							// box, and later presses move up toward row 1.
							ComboState.rowCount = (short)VisibleCount;
					}
					else
					{
							if (RefreshState == 2)
							{
									// At row 1 the list scrolls back by one row instead.
									if ((ComboState.rowCount == 1) & IsListBoxActive(GlobalContext))
									{
											firstRow = (float)(ListBox2.ValueVariable.GetValue(GlobalContext) - (double)1);
											ListBox2.ValueVariable.WriteValue((float)firstRow, Data, (int)0, GlobalContext);
									}
									else
									{
											ComboState.rowCount = (short)(ComboState.rowCount - ((short) (1)));
									}
							}
					}
					result = (long)(globals.Visuelembase.Constants.LevelFive & 0xFFFFFFFF);
					RefreshState = (short)((short) (2));
			}
			return result;
		}
		/// <summary>
		/// Draws the visible rows. The rects are deep copies, so the row offsets added here do not
		/// leak back to the caller.
		/// </summary>
		public virtual void DrawRows(RenderTarget target, ChildSlots area, ShapePoint rowRect, ShapePoint textRect, ShapePoint prefixRect, ElementLook look, long flags, FilledColorScheme fill, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			area = (ChildSlots)(area.__getDeepCopy(GlobalContext));
			rowRect = (ShapePoint)(rowRect.__getDeepCopy(GlobalContext));
			textRect = (ShapePoint)(textRect.__getDeepCopy(GlobalContext));
			prefixRect = (ShapePoint)(prefixRect.__getDeepCopy(GlobalContext));
			look = (ElementLook)(look.__getDeepCopy(GlobalContext));
			short row = ((short) (0));
			long itemValue = 0;
			float rowValue = 0;
			ShapePoint highlightRect = new ShapePoint(GlobalContext);
			bool highlightText = false;
			ElementTexts texts = new ElementTexts(GlobalContext);
			IVisuTextTranslator translator = null;
			char[] text;
			__IecString textBuffer = new __IecString();
			__IecString textBufferW = new __IecString();
			__IecString prefixText = new __IecString();
			long textFlags = 0;
			ElementLayer layer = new ElementLayer(GlobalContext);
			FontSettings font = new FontSettings(GlobalContext);
			long fontColor = 0;
			bool isEven = false;
			bool isSelected = false;
			FilledColorScheme defaultFill = new FilledColorScheme(GlobalContext);
			// Drawing always goes to Data.PaintBuffer, whatever target is passed in.
			target = Data.PaintBuffer;
			textFlags = (textFlags | globals.Visuelembase.Constants2.Mask8192) & 0xFFFFFFFF;
			// A copy of the text font is used so colour changes for the selected row can be
			// undone; fontColor keeps the original colour.
			font = (FontSettings)(TextBox.Font.__getDeepCopy(GlobalContext));
			fontColor = (long)(font.Color & 0xFFFFFFFF);
			// DrawOverlay redirects drawing into the buffer when it exists; EndOverlay at the end
			// pairs with it.
			DrawOverlay(target, flags, GlobalContext);
			if (!((Object)ItemData == globals.Visuelembase.Constants2.NullObject))
			{
					// Rows are shifted up by the sub-row remainder pfr, so a list cut partway
					// through a row lines up with the overlay.
					rowRect.Y = (short)((short)(rowRect.Y - ItemData.status.offsetY));
					textRect.Y = (short)((short)(textRect.Y - ItemData.status.offsetY));
					prefixRect.Y = (short)((short)(prefixRect.Y - ItemData.status.offsetY));
			}
			// With the buffer, rows from status.height to status.width are drawn, including those
			// above and below the page; without it only the page.
			row = __getFirstVisibleRow(GlobalContext);

			for (; !(row > GetLastVisibleRow(GlobalContext)); row++)
			{
					if ((Selection.autoSize & !((Object)ValueList == globals.Visuelembase.Constants2.NullObject)))
					{
							// In autoSize mode the row number is a position in the list or array,
							// used to fetch the item's value.
							itemValue = ((long) (ValueList.GetTextId(row, GlobalContext)));
					}
					else
					{
							if ((Selection.autoSize & !(ValueArray == globals.Visuelembase.Constants2.NullObject)))
							{
									itemValue = ((long) (ValueArray.GetValue((System.Int32)(row))));
							}
					}
					// With an overlay, the stripe follows the row number. Without one it toggles
					// from false, so the first row drawn gets the odd colour.
					if (ItemData.status.isPressed)
					{
							isEven = (row) % ((int)((short) (2))) == ((short) (0));
					}
					else
					{
							isEven = !(isEven);
					}
					if (((DisplayMode == 8) | (DisplayMode == 9)) | (DisplayMode == 10))
					{
							if (isEven)
							{
									fill.SecondaryColor = ((long) (RowColorEven & 0xFFFFFFFF));
									fill.PrimaryColor = ((long) (RowColorEven & 0xFFFFFFFF));
							}
							else
							{
									fill.SecondaryColor = ((long) (RowColorOdd & 0xFFFFFFFF));
									fill.PrimaryColor = ((long) (RowColorOdd & 0xFFFFFFFF));
							}
					}
					else
					{
							// Other modes fill each row with a fresh scheme whose primary colour
							// equals its secondary one, so no stripes appear.
							fill.__MOVE(defaultFill, GlobalContext);
							
							fill.PrimaryColor = (long)(fill.SecondaryColor & 0xFFFFFFFF);
					}
					globals.Visuelembase.ShapeToRectangle(rowRect, area, GlobalContext);
					Data.GlobalData.ChartMath.DrawRegionEdges(area, (short)((short) (0)), look, fill, true, Data, target, GlobalContext);
					if (!((Object)ValueBinding == globals.Visuelembase.Constants2.NullObject))
					{
							isSelected = false;
							// With a text list or array, a row is selected when its value equals
							// the raw bound value. Otherwise it is selected when the row index
							// equals the numeric value.
							if ((Selection.autoSize & (!((Object)ValueList == globals.Visuelembase.Constants2.NullObject) | !(ValueArray == globals.Visuelembase.Constants2.NullObject))))
							{
									// Example: array values 10, 20, 30 and a raw bound value of 20
									// select row 1.
									if (itemValue == ValueBinding.GetRawValue(GlobalContext))
									{
											isSelected = true;
									}
							}
							else
							{
									rowValue = (float)(((long) (row)));
									// The float comparison means a bound value of 3.0 selects row
									// 3, while 3.5 selects none.
									if (rowValue == ValueBinding.GetValue(GlobalContext))
									{
											isSelected = true;
									}
							}
							if (isSelected)
							{
									if (DisplayMode == 8)
									{
											// Mode 8 marks the selected row with a 5 px bar at the
											// left and colours its text instead of filling the
											// row.
											highlightRect = (ShapePoint)(textRect.__getDeepCopy(GlobalContext));
											highlightRect.X = (short)((short) (0));
											highlightRect.Extra1 = (short)((short) (5));
											highlightRect.Extra2 = (short)((short)(highlightRect.Extra2 + ((short) (1))));
											
											fill.SecondaryColor = ((long) (SelectedRowColor & 0xFFFFFFFF));
											
											fill.PrimaryColor = ((long) (SelectedRowColor & 0xFFFFFFFF));
											
											highlightText = true;
											globals.Visuelembase.ShapeToRectangle(highlightRect, area, GlobalContext);
											Data.GlobalData.ChartMath.DrawRegionEdges(area, (short)((short) (0)), look, fill, true, Data, target, GlobalContext);
									}
									else
									{
											highlightRect = (ShapePoint)(rowRect.__getDeepCopy(GlobalContext));
											// Modes 9 and 10 fill the whole row; other modes fill
											// the text area, widened left to 2 px before the
											// prefix box and across the prefix when one is shown.
											if (!((DisplayMode == 9) | (DisplayMode == 10)))
											{
													highlightRect = (ShapePoint)(textRect.__getDeepCopy(GlobalContext));
													highlightRect.Y = (short)((short)(highlightRect.Y - ((short) (1))));
													highlightRect.X = (short)((short)(prefixRect.X - ((short) (2))));
													highlightRect.Extra2 = (short)((short)(highlightRect.Extra2 + ((short) (1))));
													if (HasPrefixText)
													{
															highlightRect.Extra1 = (short)((short)(highlightRect.Extra1 + prefixRect.Extra1 + ((short) (4))));
													}
											}
											fill.SecondaryColor = ((long) (SelectedRowColor & 0xFFFFFFFF));
											fill.PrimaryColor = ((long) (SelectedRowColor & 0xFFFFFFFF));
											
											globals.Visuelembase.ShapeToRectangle(highlightRect, area, GlobalContext);
											
											Data.GlobalData.ChartMath.DrawRegionEdges(area, (short)((short) (0)), look, fill, true, Data, target, GlobalContext);
									}
							}
					}
					if ((Selection.autoSize & !((Object)ValueList == globals.Visuelembase.Constants2.NullObject)))
					{
							// BoolTextFalse carries the row's value or number as the text the
							// translator looks up for this row.
							TextBinding.BoolTextFalse.__MOVE(__ConversionFunctions.LINT_TO_STRING(itemValue));
					}
					else
					{
							if ((Selection.autoSize & !(ValueArray == globals.Visuelembase.Constants2.NullObject)))
							{
									TextBinding.BoolTextFalse.__MOVE(__ConversionFunctions.LINT_TO_STRING(itemValue));
							}
							else
							{
									TextBinding.BoolTextFalse.__MOVE(__ConversionFunctions.INT_TO_STRING((short)row));
							}
					}
					// Caption is cleared first so a null result means no translation exists.
					texts.Caption = null;
					translator = Visualisation.GetTranslator((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
					translator.GetLanguageText((IVisuStructElementTexts)texts, (IVisuStructDynamicTexts)TextBinding, Visualisation.GetNamespace((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext), (char[])null, (char[])null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
					
					text = texts.Caption;
					// In index mode a missing translation falls back to the row number. In value
					// mode a missing translation leaves the row without text.
					if ((text == globals.Visuelembase.Constants2.NullObject & !Selection.autoSize))
					{
							if (!globals.Visuelembase.Commands.IsPaused)
							{
									textBuffer.__MOVE(__ConversionFunctions.DINT_TO_STRING((int)(row)));
									text = textBuffer.value;
							}
							else
							{
									textBufferW.__MOVE(__ConversionFunctions.DINT_TO_STRING((int)(row)));
									text = textBufferW.value;
							}
					}
					else
					{
							if ((text == globals.Visuelembase.Constants2.NullObject & Selection.autoSize))
							{
									text = null;
							}
					}
					if (!(text == globals.Visuelembase.Constants2.NullObject))
					{
							if (HasPrefixText)
							{
									// The prefix reads prefix, a dot and the value for a text list
									// in autoSize mode, and prefix, a dot and the row otherwise;
									// example: prefix P and row 4 give P.4.
									prefixText.__MOVE(__IecString.__CONCAT(PrefixBinding.Text, "."));
									if ((Selection.autoSize & !((Object)ValueList == globals.Visuelembase.Constants2.NullObject)))
									{
											prefixText.__MOVE(__IecString.__CONCAT(prefixText, __ConversionFunctions.LINT_TO_STRING(itemValue)));
									}
									else
									{
											prefixText.__MOVE(__IecString.__CONCAT(prefixText, __ConversionFunctions.INT_TO_STRING((short)row)));
									}
									globals.Visuelembase.ShapeToRectangle(prefixRect, area, GlobalContext);
									Data.GlobalData.ChartMath.ry(new __IecString((Visualisation.GetNamespace((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext))), prefixText, area, textFlags, layer, (long) 0, (long) 0, true, Data, target, GlobalContext);
							}
							globals.Visuelembase.ShapeToRectangle(textRect, area, GlobalContext);
							if (highlightText)
							{
									
									// Mode 8 shows the selection by text colour; other modes
									// switch to the ListBox font for the selected row and back
									// afterwards.
									font.Color = ((long) (SelectedRowColor & 0xFFFFFFFF));
							}
							else
							{
									if (isSelected)
									{
											font = (FontSettings)(ListBox.Font.__getDeepCopy(GlobalContext));
									}
							}
							Data.GlobalData.ChartMath.dfz(area, font, text, globals.Visuelembase.Commands.IsPaused, TextBox.Style | TextBox.Size, true, Data, target, true, GlobalContext);
							if (highlightText)
							{
									
									font.Color = ((long) (fontColor & 0xFFFFFFFF));
									highlightText = false;
							}
							else
							{
									if (isSelected)
									{
											font = (FontSettings)(TextBox.Font.__getDeepCopy(GlobalContext));
									}
							}
							// All three rects advance one row only when text was drawn, so a row
							// without text is painted over by the next one.
							prefixRect.Y = (short)((short)(prefixRect.Y + ScrollIndex));
							textRect.Y = (short)(prefixRect.Y);
							rowRect.Y = (short)(prefixRect.Y);
					}
			}

			EndOverlay(target, GlobalContext);
		}
		/// <summary>
		/// SourceMode 3 uses the Selection limits as plain numbers; example: minSize 10 and size 20
		/// give 11 items. Limits in the wrong order give a negative count, which RefreshContent
		/// sets to 0.
		/// </summary>
		public virtual void SetRangeFromSettings(IGlobalContext GlobalContext)
		{
			MinIndex = (short)Selection.minSize;
			MaxIndex = (short)Selection.size;
			VisibleItemCount = (short)(MaxIndex - MinIndex + ((short) (1)));
			ClampSelection(GlobalContext);
		}
		/// <summary>
		/// Moves the list by a pixel delta. Whole rows go into ComboState.pkv and the rest stays in
		/// ItemData.pfl.pfq, which always ends in 0..ScrollIndex-1. ScrollIndex must not be zero,
		/// because it is used as a divisor.
		/// </summary>
		public virtual void ScrollRows(short delta, IGlobalContext GlobalContext)
		{
			
			short offset = 0;
			short rows = 0;
			
			
			if (!((Object)ItemData == ((__GlobalContext)GlobalContext).Visuelembase.Constants2.NullObject))
			{
					// Example downward with ScrollIndex 20, offsetX 5 and delta 40: offset 45
					// moves the first row by 2 and leaves 5. The first row is not kept inside the
					// range here.
					offset = (short)((short)(ItemData.status.offsetX + delta));
					
					// C# integer division truncates toward zero. Example with ScrollIndex 20, pfq
					// 5 and delta -12: offset is -7, so rows is 0 and pfq is -7 before the fix-up
					// below.
					rows = (short)((short)(offset / ScrollIndex));
					
					ComboState.indexCurrentFirstRow = (short)(ComboState.indexCurrentFirstRow + rows);
					
					ItemData.status.offsetX = (short)((short)(offset % ScrollIndex));
					// A negative remainder is moved into range by borrowing one row. In the
					// example, pfq becomes -7 + 20 = 13 and pkv drops by 1, so the net shift is
					// still -12 pixels.
					if ((ItemData.status.offsetX < 0))
					{
							ItemData.status.offsetX = (short)(ItemData.status.offsetX + ScrollIndex);
							
							ComboState.indexCurrentFirstRow = (short)(ComboState.indexCurrentFirstRow - ((short) (1)));
					}
			}
		}
		/// <summary>
		/// Runs a StepCommand on the event and, when it reports a move, converts it into element
		/// units, scrolls by the negated vertical movement and rebuilds the overlay at the new
		/// position. Returns true only for a move.
		/// </summary>
		public virtual bool HandleDragDrop(VisuEvent visuEvent, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			bool result = false;
			StepCommand step = new StepCommand(GlobalContext);
			cmpvisuhandler.VisuPoint movement = new cmpvisuhandler.VisuPoint(GlobalContext);
			
			step.Index = Data.GlobalData.ahn;
			
			step.Info = visuEvent;
			
			step.Execute(GlobalContext);
			visuEvent = (VisuEvent)(step.Info.__getDeepCopy(GlobalContext));
			if (step.HasMove)
			{
					movement = globals.Visuelembase.TouchMoveToElementUnits(step, Data.GlobalData.ChartMath.GetDrawContext(GlobalContext), GlobalContext);
					// The sign is flipped, so a movement of +30 scrolls the list 30 px toward
					// earlier rows.
					movement.Y = (short)(-movement.Y);
					ScrollRows(movement.Y, GlobalContext);
					ClearOverlay(GlobalContext);
					Data.GlobalData.DrawBatch.MarkDirty(GlobalContext);
					result = true;
			}
			return result;
		}
		/// <summary>
		/// Drops the overlay and builds it again after a drag. The second UpdateOverlay finds pfn
		/// already set when the first call succeeded, so it returns false and pfo ends up cleared.
		/// </summary>
		public virtual bool ClearOverlay(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			bool result = false;
			if (!((Object)ItemData == globals.Visuelembase.Constants2.NullObject))
			{
					// isPressed is cleared first so UpdateOverlay does not skip; the handle in
					// selectedIndex is kept and reused for the new buffer.
					ItemData.status.isPressed = false;
					
					Data.PaintBuffer.ReleaseBuffer(ItemData.status.selectedIndex, GlobalContext);
					
					result = UpdateOverlay(false, GlobalContext);
					
					ItemData.status.isActive = UpdateOverlay(false, GlobalContext);
			}
			return result;
		}
		/// <summary>
		/// Keyboard navigation. When a key would move past the first or last item it is either held
		/// at the boundary or it closes the list, and the direction flips when the list opens
		/// upward.
		/// </summary>
		public virtual long RenderElement(ClientData2 clientData, VisualElementState source, VisualElementState target, long key, long keyFlags, short[] path, IVisualElementIEC element, short primaryId, short secondaryId, short level, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			long result = 0;
			ChildSlots area = new ChildSlots(GlobalContext);
			VisuRectangle rect = new VisuRectangle(GlobalContext);
			ShapePoint rowRect = new ShapePoint(GlobalContext);
			bool stepped = false;
			bool atBoundary = false;
			bool closeList = false;
			result = (long)(globals.Visuelembase.Constants.LevelZero & 0xFFFFFFFF);
			// Keys are handled only when a redraw is due and source and target describe the same
			// focus state; otherwise the result is LevelOne.
			if ((ShouldRedraw(GlobalContext) & globals.Visuelembase.StatesEqual(source, target, primaryId, secondaryId, level, GlobalContext)))
			{
					if (RefreshState == ((short) (0)))
					{
							// From the box, StatusTwo always leaves, and StatusEight or StatusSix
							// leave when they point away from the list, which depends on
							// isVisible.
							if (((key == globals.Visuelembase.Constants.StatusTwo) | ((key == globals.Visuelembase.Constants.StatusEight) & ItemData.isVisible)) | ((key == globals.Visuelembase.Constants.StatusSix) & !ItemData.isVisible))
							{
									result = (long)(globals.Visuelembase.Constants.LevelOne & 0xFFFFFFFF);
									IsVisible(GlobalContext);
									return result;
							}
					}
					else
					{
							if (RefreshState == ((short) (2)))
							{
									// Last row reached when first row + pla ≥ MaxIndex + 1.
									// Example with first row 91 and pla 10 against MaxIndex 100.
									if (ItemData.isVisible & ((long)(ListBox2.ValueVariable.GetRawValue(GlobalContext)) + ComboState.rowCount) >= ((long)(MaxIndex + ((short) (1)))))
									{
											if (key == globals.Visuelembase.Constants.StatusEight)
											{
													atBoundary = true;
											}
											else
											{
													if (key == globals.Visuelembase.Constants.StatusOne)
													{
															closeList = true;
													}
											}
									}
									else
									{
											// First row at MinIndex with row 1 highlighted is the
											// start of the list, for both open directions.
											if (((!ItemData.isVisible & ListBox2.ValueVariable.GetRawValue(GlobalContext) == ((long)(MinIndex))) & ComboState.rowCount == ((short) (1))))
											{
													if (key == globals.Visuelembase.Constants.StatusSix)
													{
															atBoundary = true;
													}
													else
													{
															if (key == globals.Visuelembase.Constants.StatusTwo)
															{
																	closeList = true;
															}
													}
											}
											else
											{
													if (((ItemData.isVisible & ListBox2.ValueVariable.GetRawValue(GlobalContext) == ((long)(MinIndex))) & ComboState.rowCount == ((short) (1))))
													{
															if (key == globals.Visuelembase.Constants.StatusSix)
															{
																	atBoundary = true;
															}
															else
															{
																	if (key == globals.Visuelembase.Constants.StatusTwo)
																	{
																			closeList = true;
																	}
															}
													}
													else
													{
															if (!ItemData.isVisible & ((long)(ListBox2.ValueVariable.GetRawValue(GlobalContext)) + ComboState.rowCount) >= ((long)(MaxIndex + ((short) (1)))))
															{
																	if (key == globals.Visuelembase.Constants.StatusEight)
																	{
																			atBoundary = true;
																	}
																	else
																	{
																			if (key == globals.Visuelembase.Constants.StatusOne)
																			{
																					closeList = true;
																			}
																	}
															}
													}
											}
									}
							}
					}
					// At a boundary the focus stays put and LevelFive is returned.
					if (atBoundary)
					{
							result = (long)(globals.Visuelembase.Constants.LevelFive & 0xFFFFFFFF);
					}
					else
					{
							if (closeList)
							{
									// Closing goes through Draw, which also hands focus back to
									// the box.
									Draw(target, primaryId, secondaryId, level, GlobalContext);
							}
							else
							{
									stepped = true;
									// The step helpers are swapped for a list above the box, so
									// StatusEight and StatusOne always move the highlight down the
									// screen and StatusSix and StatusTwo up.
									if ((key == globals.Visuelembase.Constants.StatusEight | key == globals.Visuelembase.Constants.StatusOne))
									{
											if (ItemData.isVisible)
											{
													VisuRectangle stepRect = rect;
													
													long stepResult = StepBackward(stepRect, GlobalContext);
													
													result = (long)(stepResult & 0xFFFFFFFF);
											}
											else
											{
													result = (long)(StepForward(GlobalContext) & 0xFFFFFFFF);
											}
									}
									else if((key == globals.Visuelembase.Constants.StatusSix | key == globals.Visuelembase.Constants.StatusTwo))
									{
											if (ItemData.isVisible)
											{
													result = (long)(StepForward(GlobalContext) & 0xFFFFFFFF);
											}
											else
											{
													VisuRectangle stepRect = rect;
													
													long stepResult = StepBackward(stepRect, GlobalContext);
													
													result = (long)(stepResult & 0xFFFFFFFF);
											}
									}
									else
									{
									}
							}
					}
			}
			else
			{
					result = (long)(globals.Visuelembase.Constants.LevelOne & 0xFFFFFFFF);
			}
			// After a step, the highlighted row rect becomes the new focus area. When the list
			// opened with a saved zoom, that zoom is applied for the call and then restored.
			if (result == globals.Visuelembase.Constants.LevelZero | result == globals.Visuelembase.Constants.LevelFive)
			{
					if (stepped)
					{
							if (ItemData.isInitialized)
							{
									// A step changed the row, so a repaint is requested;
									// SyncSelectedRow only acts on the first call of an opening.
									NeedsRedraw = true;
									
									SyncSelectedRow(GlobalContext);
							}
							if (ComboState.rowCount > ((short) (0)))
							{
									// The focus rect follows the highlighted row; with no row
									// highlighted the rect stays empty.
									rowRect = (ShapePoint)(GetRowRect((short)(ComboState.rowCount - ((short) (1))), GlobalContext));
									globals.Visuelembase.ShapeToRectangle(rowRect, area, GlobalContext);
									rect = (VisuRectangle)(globals.Visuelembase.RegionToRect(area, GlobalContext));
							}
							if (UsesSavedClip)
							{
									ZoomableElement savedZoom = new ZoomableElement(GlobalContext);
									savedZoom = Data.GlobalData.ChartMath.CloneSummary(SavedClipRegion, GlobalContext);
									
									globals.Visuelembase.SetFocusedElement(Data, target, rect, primaryId, secondaryId, level, this, GlobalContext);
									Data.GlobalData.ChartMath.CloneSummary(savedZoom, GlobalContext);
							}
							else
							{
									globals.Visuelembase.SetFocusedItem(Data, target, rect, primaryId, secondaryId, level, GlobalContext);
							}
							
							RefreshState = (short)((short) (2));
							
							// Focus now belongs to the caption dialog, with the source element as
							// parent.
							target.Visualisation = CaptionBox;
							
							target.ParentElement = source.Element;
							
							MarkBoundsDirty(target, GlobalContext);
					}
					else
					{
							if (atBoundary)
							{
									// At a boundary the target copies the source's focus state, so
									// focus stays on this element.
									target.Element = this;
									
									target.ParentElement = source.Element;
									target.PrimarySlots[(int)(level)] = primaryId;
									target.SecondarySlots[(int)(level)] = secondaryId;
									target.Level = (short)(level);
									
									target.TempStore = (VisuRectangle)(source.TempStore.__getDeepCopy(GlobalContext));
									
									target.Visualisation = CaptionBox;
							}
					}
			}
			else
			{
					// On aaz, the list is closed and the step state is reset to 1 with no
					// highlighted row.
					if (result == globals.Visuelembase.Constants.LevelOne)
					{
							// RefreshState 1 is neither 0 nor 2, so StepBackward returns LevelOne
							// until something sets it again.
							RefreshState = (short)((short) (1));
							ComboState.rowCount = (short)((short) (0));
							
							IsVisible(GlobalContext);
					}
			}
			
			return result;
		}

		/// <summary>
		/// Counterpart to DrawOverlay. It restores the clip saved there and closes the buffer; it
		/// runs only under the same pfn condition.
		/// </summary>
		public virtual void EndOverlay(RenderTarget target, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			if (!((Object)target == globals.Visuelembase.Constants2.NullObject) & !((Object)ItemData == globals.Visuelembase.Constants2.NullObject) && ItemData.status.isPressed)
			{
					// Hands the clip state kept in ClipRegion back to CloneSummary before the
					// buffer is closed.
					Data.GlobalData.ChartMath.CloneSummary(ClipRegion, GlobalContext);
					target.byh(ItemData.status.selectedIndex, GlobalContext);
					if (ItemData.status.isActive)
					{
							Data.GlobalData.Canvas.EndFullPaint(GlobalContext);
							ItemData.status.isActive = false;
					}
			}
		}
		
		/// <summary>
		/// Counterpart of GetLastVisibleRow: with the overlay buffer the rows start at
		/// status.height, the first buffered row, which can lie above the page; otherwise at the
		/// first row.
		/// </summary>
		public virtual short __getFirstVisibleRow(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			short result = 0;
			short firstRow = 0;
			if ((!((Object)ItemData == globals.Visuelembase.Constants2.NullObject)) && ItemData.status.isPressed)
			{
					firstRow = (short)(ItemData.status.height);
			}
			else
			{
					firstRow = (short)(ComboState.indexCurrentFirstRow);
			}
			result = firstRow;
			return result;
		}
		/// <summary>
		/// Returns ValueBinding, which is null until CreateAnimationInstances made one.
		/// </summary>
		public override ValueBase GetFirstChildElement(IGlobalContext GlobalContext)
		{
			ValueBase result = null;
			ValueBase value = null;
			value = ValueBinding;
			result = value;
			return result;
		}
		/// <summary>
		/// Mirror of StepForward. With RefreshState neither 0 nor 2 it returns aaz, which
		/// RenderElement treats as leaving the list.
		/// </summary>
		public virtual long StepBackward(VisuRectangle rect, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			long result = 0;
			
			result = (long)(globals.Visuelembase.Constants.LevelZero & 0xFFFFFFFF);
			if (!ItemData.isVisible)
			{
					// Below the box this moves the highlight up toward row 1; at row 1 under
					// RefreshState 2 the first row drops by one instead.
					if (RefreshState == 0)
					{
							// Unlike StepForward, RefreshState 0 here returns LevelZero and leaves
							// RefreshState unchanged; RenderElement sets it to 2 after the step.
							if (ComboState.rowCount > ((short) (1)))
							{
									ComboState.rowCount = (short)(ComboState.rowCount - ((short) (1)));
							}
					}
					else
					{
							if (RefreshState == 2)
							{
									if (ComboState.rowCount > ((short) (1)))
									{
											ComboState.rowCount = (short)(ComboState.rowCount - ((short) (1)));
									}
									else
									{
											if (IsListBoxActive(GlobalContext))
											{
													ListBox2.ValueVariable.WriteValue((float)(ListBox2.ValueVariable.GetValue(GlobalContext) - (double)1), Data, (int)0, GlobalContext);
											}
									}
									result = (long)(globals.Visuelembase.Constants.LevelFive & 0xFFFFFFFF);
							}
							else
							{
									result = (long)(globals.Visuelembase.Constants.LevelOne & 0xFFFFFFFF);
							}
					}
			}
			else
			{
					// Above the box it moves the highlight down toward row VisibleCount, then
					// scrolls forward by one row.
					if (RefreshState == 0)
					{
							if (ComboState.rowCount < VisibleCount)
							{
									ComboState.rowCount = (short)(ComboState.rowCount + ((short) (1)));
							}
					}
					else
					{
							if (RefreshState == 2)
							{
									if (ComboState.rowCount < VisibleCount)
									{
											ComboState.rowCount = (short)(ComboState.rowCount + ((short) (1)));
									}
									else
									{
											if (IsListBoxActive(GlobalContext))
											{
													ListBox2.ValueVariable.WriteValue((float)(ListBox2.ValueVariable.GetValue(GlobalContext) + (double)1), Data, (int)0, GlobalContext);
											}
									}
									result = (long)(globals.Visuelembase.Constants.LevelFive & 0xFFFFFFFF);
							}
							else
							{
									result = (long)(globals.Visuelembase.Constants.LevelOne & 0xFFFFFFFF);
							}
					}
			}
			return result;
		}
		/// <summary>
		/// Drop-down area below the item, or above it when ItemData.pfg is set. Its height is
		/// always VisibleCount·ScrollIndex.
		/// </summary>
		public virtual VisuRectangle GetItemBounds(IGlobalContext GlobalContext)
		{
			VisuRectangle result = new VisuRectangle(GlobalContext);
			VisuRectangle bounds = new VisuRectangle(GlobalContext);
			if (!ItemData.isVisible)
			{
					// Example: an item at X 10, Y 100, 200 wide and 30 high with 10 rows of 31
					// gives top 130, bottom 440 and right 209 below, or top -210 and bottom 100
					// above.
					bounds.TopLeft.X = (short)ItemRect.X;
					bounds.TopLeft.Y = (short)((short)(ItemRect.Y + ItemRect.Extra2));
					bounds.BottomRight.X = (short)((short)(ItemRect.X + ItemRect.Extra1 - ((short) (1))));
					bounds.BottomRight.Y = (short)((short)(bounds.TopLeft.Y + VisibleCount * ScrollIndex));
			}
			else
			{
					bounds.TopLeft.X = (short)ItemRect.X;
					bounds.TopLeft.Y = (short)((short)(ItemRect.Y - VisibleCount * ScrollIndex));
					bounds.BottomRight.X = (short)((short)(ItemRect.X + ItemRect.Extra1 - ((short) (1))));
					bounds.BottomRight.Y = (short)ItemRect.Y;
			}
			result = (VisuRectangle)(bounds.__getDeepCopy(GlobalContext));
			return result;
		}
		/// <summary>
		/// Converts Bounds, which RefreshContent builds from Position with both corners one pixel
		/// higher, into a rectangle.
		/// </summary>
		public override VisuRectangle CreateRegion(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			VisuRectangle result = new VisuRectangle(GlobalContext);
			VisuRectangle region = new VisuRectangle(GlobalContext);
			region = globals.Visuelembase.RegionToRect(Bounds, GlobalContext);
			result = (VisuRectangle)(region);
			return result;
		}
		/// <summary>
		/// A click on the closed box opens the list. While the list is open, a click on the box or
		/// outside the drop-down closes it.
		/// </summary>
		public override bool HandleInput(IVisuStructEvent visuEvent, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			bool result = false;
			cmpvisuhandler.VisuPoint point = new cmpvisuhandler.VisuPoint(GlobalContext);
			ChildSlots itemArea = new ChildSlots(GlobalContext);
			ChildSlots dropDownArea = new ChildSlots(GlobalContext);
			VisuFbInputBase input = InputBinding;
			VisuRectangle region = new VisuRectangle(GlobalContext);
			result = false;
			// Gesture events are left to other handlers.
			if (globals.Visuelembase.IsGestureEvent((VisuEvent)visuEvent, GlobalContext))
			{
				return result;
			}
			
			// An event from the E.dew source goes straight to InputBinding and nothing else
			// handles it.
			if (!((Object)InputBinding == globals.Visuelembase.Constants2.NullObject) && (((VisuEvent)visuEvent).Source == globals.Visuelembase.Constants2.InputSource))
			{
					result = InputBinding.DispatchMouseEvent((VisuEvent)visuEvent, Data, Owner, LastIndex, GlobalContext);
				
				return result;
			}
			// Toggle.IsEnabled and Toggle.IsFocused both block input here.
			if (!Toggle.IsEnabled)
			{
			if (!Toggle.IsFocused)
			{
			point = globals.Visuelembase.GetEventPoint((VisuEvent)visuEvent, GlobalContext);
					if ((((VisuEvent)visuEvent).Source == globals.Cmpvisuhandler.EventKind.MouseDown))
					{
							point = Data.GlobalData.ChartMath.ResolveVisuHandle(point, GlobalContext);
							
							globals.Visuelembase.ShapeToRectangle(ItemRect, itemArea, GlobalContext);
							globals.Visuelembase.ShapeToRectangle(DropDownRect, dropDownArea, GlobalContext);
							region = (VisuRectangle)(GetVisibleElement(GlobalContext));
							// The region passed to StartEdit is the visible area grown by one
							// pixel on one side.
							globals.Visuelembase.DeflateRect(region, (short)((short) (-1)), (short)((short) (0)), (short)((short) (0)), (short)((short) (0)), GlobalContext);
							if (!ItemData.isInitialized)
							{
									if (globals.Visuelembase.IsPointInRegion(point, itemArea, GlobalContext))
									{
											// The Sequence bit StepEight tells StartEdit whether a
											// modifier was held.
											result = StartEdit(region, !((((VisuEvent)visuEvent).Sequence & globals.Visuelembase.Constants2.StepEight) == 0), GlobalContext);
											globals.Visuelembase.EndInputHandling(result, (VisuEvent)visuEvent, Data, this, GlobalContext);
									}
							}
							else
							{
									// While open, a click on the box or anywhere outside the
									// drop-down rect closes the list; clicks on the rows are left
									// to ShouldUpdateVisual.
									if (globals.Visuelembase.IsPointInRegion(point, itemArea, GlobalContext) || !globals.Visuelembase.IsPointInRegion(point, dropDownArea, GlobalContext))
									{
											result = CommitEdit(GlobalContext);
											globals.Visuelembase.EndInputHandling(result, (VisuEvent)visuEvent, Data, this, GlobalContext);
									}
							}
					}
					else if((((VisuEvent)visuEvent).Source == globals.Cmpvisuhandler.EventKind.MouseUp))
					{
					VisuEvent mouseEvent = (VisuEvent)visuEvent;
					
					// A mouse-up reaches ListBox2 only when the input palette has it bound.
					bool accepted = Data.InputData.Palette.IsElementBound(ListBox2, mouseEvent, GlobalContext);
					if (accepted)
					{
							result = ListBox2.HandleInput((VisuEvent)visuEvent, GlobalContext);
					}
						}
					else
					{
					}
					// A mouse-down on the box always sets result through StartEdit or CommitEdit,
					// so this forwarding is reached by other event kinds, such as a mouse-up
					// ListBox2 did not take.
					if (!result)
					{
							
							globals.Visuelembase.ShapeToRectangle(ItemRect, itemArea, GlobalContext);
							
							point = Data.GlobalData.ChartMath.ResolveVisuHandle(point, GlobalContext);
							if (globals.Visuelembase.IsPointInRegion(point, itemArea, GlobalContext))
							{
									// When nothing else handled the event, a click on the box is
									// forwarded to InputBinding, but only when LastIndex is 0 or
									// more.
									if (!((Object)InputBinding == globals.Visuelembase.Constants2.NullObject))
									{
											if (!(LastIndex < ((short) (0))))
											{
													
													input.DispatchMouseEvent((VisuEvent)visuEvent, Data, this, LastIndex, GlobalContext);
											}
									}
							}
					}
			}
	}
			return result;
		}
		/// <summary>
		/// Maps the two selection flags to SourceMode: muv and pmt give 1, pmt only gives 2, muv
		/// only gives 3, neither gives 4. UpdateValueRange, ApplyScrollPosition,
		/// CheckValueOutOfRange and RefreshContent all switch on this value.
		/// </summary>
		public virtual void UpdateSourceMode(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			// The count and the array are both looked up by ItemListName; ValueCount is then what
			// the rest of the code uses as the array length.
			ValueCount = globals.Visuelembase.prb(ItemListName, ItemListFullName, GlobalContext);
			ValueArray = globals.Visuelembase.pro(ItemListName, GlobalContext);
			// ValueList is cleared on every refresh, so after this call the value source is only
			// the array loaded from ItemListName.
			ValueList = null;
			// The four flag combinations cover every case, so SourceMode is always 1 to 4 after
			// this call.
			if (Selection.useFixedSize & Selection.autoSize)
			{
					SourceMode = (short)((short) (1));
			}
			else
			{
					if (!Selection.useFixedSize & Selection.autoSize)
					{
							SourceMode = (short)((short) (2));
					}
					else
					{
							if (Selection.useFixedSize & !Selection.autoSize)
							{
									SourceMode = (short)((short) (3));
							}
							else
							{
									if (!Selection.useFixedSize & !Selection.autoSize)
									{
											SourceMode = (short)((short) (4));
									}
							}
					}
			}
		}
		/// <summary>
		/// The same rect EditVisibility renders into, but computed under the current zoom instead
		/// of the saved one.
		/// </summary>
		public virtual VisuRectangle GetVisibleBounds(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			VisuRectangle result = new VisuRectangle(GlobalContext);
			result = Data.GlobalData.ChartMath.CloneBounds(GetItemBounds(GlobalContext), GlobalContext);
			if (!(DisplayMode == 8))
			{
					globals.Visuelembase.DeflateRect(result, (short)((short) (1)), (short)((short) (1)), (short)((short) (0)), (short)((short) (1)), GlobalContext);
			}
			return result;
		}
		/// <summary>
		/// Fills outOfRange by source mode and returns it. For the Njq.njr text, the check is only
		/// against MinIndex and MaxIndex.
		/// </summary>
		public virtual bool CheckValueOutOfRange(LongWrapper value, BoolWrapper outOfRange, BoolWrapper hasText, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			bool result = false;
			// The flag is only ever set to true here, never cleared, and value is written only in
			// SourceMode 1.
			if (!TextBinding.Text.Equals((Object)globals.Visuelemswincontrols.VisuConstants.EmptyText))
			{
				if (SourceMode == 1)
				{
					if (!((Object)ValueList == globals.Visuelembase.Constants2.NullObject))
					{
						value.value = ValueBinding.GetRawValue(GlobalContext);
					}
					else
					{
						if (!(ValueArray == globals.Visuelembase.Constants2.NullObject))
						{
							value.value = ValueBinding.GetRawValue(GlobalContext);
						}
					}
					if (!((Object)ValueList == globals.Visuelembase.Constants2.NullObject) | !(ValueArray == globals.Visuelembase.Constants2.NullObject))
					{
						// In mode 1, a value with no matching text also counts as out of range.
						if (value.value < Selection.minSize | value.value > Selection.size | !hasText.value)
						{
							outOfRange.value = true;
						}
					}
					else
					{
						// Mode 1 without a list or array counts every value as out of range.
						outOfRange.value = true;
					}
				}
				else if(SourceMode == 2)
				{
					if (!hasText.value)
					{
						outOfRange.value = true;
					}
				}
				else if(SourceMode == 3)
				{
					// Example in mode 3 with limits 0 and 10: 11 is out of range, 10 is not.
					if (ValueBinding.GetValue(GlobalContext) < Selection.minSize | ValueBinding.GetValue(GlobalContext) > Selection.size)
					{
						outOfRange.value = true;
					}
				}
				else if(SourceMode == 4)
				{
					if (!((Object)ValueList == globals.Visuelembase.Constants2.NullObject))
					{
						// Each limit is tested only when it is a valid position in the list or
						// array, so a bad index is never read.
						if ((MinIndex < ValueList.GetStatus(GlobalContext) && ValueBinding.GetValue(GlobalContext) < MinIndex) | (MaxIndex < ValueList.GetStatus(GlobalContext) && ValueBinding.GetValue(GlobalContext) > MaxIndex))
						{
							outOfRange.value = true;
						}
					}
					else
					{
						if (!(ValueArray == globals.Visuelembase.Constants2.NullObject))
						{
							// Example with array values 10..25, MinIndex 0 and MaxIndex 15: 9 and
							// 26 are out of range.
							if ((MinIndex < ValueCount && ValueBinding.GetValue(GlobalContext) < ValueArray[(int)MinIndex]) | (MaxIndex < ValueCount && ValueBinding.GetValue(GlobalContext) > ValueArray[(int)MaxIndex]))
							{
								outOfRange.value = true;
							}
						}
					}
				}
				else
				{
				}
			}
			else
			{
				// In the EmptyText case the check uses the plain MinIndex..MaxIndex range that
				// ResetSelection set.
				if (ValueBinding.GetValue(GlobalContext) < MinIndex | ValueBinding.GetValue(GlobalContext) > MaxIndex)
				{
					outOfRange.value = true;
				}
			}
			result = outOfRange.value;
			return result;
		}
		/// <summary>
		/// Per-cycle refresh. Its order matters: texts and source come first, then the range, then
		/// the VisibleCount clamps, then the drop-down geometry, and finally the scroll bar limits.
		/// Each step reads what the step before it wrote.
		/// </summary>
		public override bool RefreshContent(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			bool result = false;
			IVisuTextTranslator translator = null;
			ShapePoint dropDownRect = new ShapePoint(GlobalContext);
			__IecString namespaceText = new __IecString(255);
			__IecString prefixText = null;
			short dotPosition = 0;
			cmpvisuhandler.VisuPoint topLeft = new cmpvisuhandler.VisuPoint(GlobalContext);
			cmpvisuhandler.VisuPoint bottomRight = new cmpvisuhandler.VisuPoint(GlobalContext);
			// Toggle is rebuilt from LinkState each cycle, and ChildElement may change it below.
			Toggle = (ElementFlags2)(LinkState.__getDeepCopy(GlobalContext));
			// The needsRedraw request left by IsVisible marks the input animation dirty once.
			if (ItemData.needsRedraw)
			{
				Data.InputData.Animation.IsDirty = true;
				ItemData.needsRedraw = false;
			}
			if (Layout.minimum == 1)
			{
				VisibleCount = Layout.step;
			}
			else
			{
				VisibleCount = (short)(__ConversionFunctions.DINT_TO_INT(globals.Visuelembase.Commands.Style.GetDINT(globals.Visuelembase.StyleKeys.ComboBoxIntegerVisibleRows.GetString(), (System.Int32)((System.Int32) (10)), (LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)));
			}
			if (IsHandlingInput)
			{
				if (Bindings.Width == 1)
				{
					TextStyle textStyle = new TextStyle(GlobalContext);
					
					textStyle = TextBox;
					
					globals.Visuelembase.ResolveTextStyle(Bindings.HeaderStyle, Bindings.HeaderSlot, textStyle, GlobalContext);
					TextStyle listStyle = new TextStyle(GlobalContext);
					
					listStyle = ListBox;
					
					globals.Visuelembase.ResolveTextStyle(Bindings.RowStyle, Bindings.RowSlot, listStyle, GlobalContext);
					// ArrowBox becomes a fresh copy of the resolved TextBox, so the arrow colour
					// AttachVisualisation set for display mode 8 is not kept on this path.
					ArrowBox = (TextStyle)(TextBox.__getDeepCopy(GlobalContext));
				}
			}
			// The binding and text work runs only for an element that is not static.
			if (!StaticStateSet)
			{
				if (!((Object)ChildElement == globals.Visuelembase.Constants2.NullObject))
				{
					ChildElement.Target = Toggle;
					ChildElement.Commit(GlobalContext);
					Toggle = (ElementFlags2)(ChildElement.Target.__getDeepCopy(GlobalContext));
				}
				if (globals.Visuelembase.Commands.IsRunning & !((Object)ValueBinding == globals.Visuelembase.Constants2.NullObject))
				{
					// BoolTextFalse holds the current value as text for the translator: the raw
					// value for list sources in autoSize mode, the INT conversion of the value
					// otherwise.
					if (Selection.autoSize & (!((Object)ValueList == globals.Visuelembase.Constants2.NullObject) | !(ValueArray == globals.Visuelembase.Constants2.NullObject)))
					{
						TextBinding.BoolTextFalse.__MOVE(__ConversionFunctions.LINT_TO_STRING(ValueBinding.GetRawValue(GlobalContext)));
					}
					else
					{
						TextBinding.BoolTextFalse.__MOVE(__ConversionFunctions.INT_TO_STRING((short)(__ConversionFunctions.REAL_TO_INT((float)(ValueBinding.GetValue(GlobalContext))))));
					}
					if (__IecString.__LEN(PrefixBinding.Text) > ((short) (0)))
					{
						prefixText = PrefixBinding.Text;
						// Caption becomes prefix, a dot and the value, for example P and 3 give
						// P.3; PaintContent draws it in the prefix box.
						Caption.__MOVE(__IecString.__CONCAT(prefixText, "."));
						Caption.__MOVE(__IecString.__CONCAT(Caption, __ConversionFunctions.INT_TO_STRING((short)(__ConversionFunctions.REAL_TO_INT((float)(ValueBinding.GetValue(GlobalContext)))))));
						HasPrefixText = true;
					}
					else
					{
						HasPrefixText = false;
					}
				}
				if (!Toggle.IsEnabled)
				{
					// The list name is rebuilt only when the text changes and does not equal the
					// stored prefix. A non-empty namespace is put in front with a dot, for example
					// "ns" and "List" give "ns.List".
					if (!ItemListName.Equals((Object)TextBinding.Text) & !ItemListName.Equals((Object)ItemListPrefix))
					{
						// A new list name requests a full rebuild through scrollDown.
						ItemListName.__MOVE(TextBinding.Text);
						ComboState.scrollDown = true;
						if (!((Object)Visualisation.GetNamespace((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) == globals.Visuelembase.Constants2.NullObject))
						{
							namespaceText.__MOVE(Visualisation.GetNamespace((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
							if (!namespaceText.Equals((Object)""))
							{
								namespaceText.__MOVE(__IecString.__CONCAT(namespaceText, "."));
								ItemListName.__MOVE(__IecString.__CONCAT(namespaceText, ItemListName));
							}
						}
						ItemListFullName.__MOVE(ItemListName);
						dotPosition = __IecString.__FIND(ItemListName, ".");
						// __FIND returns 0 when no dot is found, so ItemListPrefix is only updated
						// for qualified names.
						if (dotPosition > ((short) (0)))
						{
							ItemListPrefix.__MOVE(ItemListName);
						}
					}
					LabelText.Caption = null;
					translator = Visualisation.GetTranslator((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
					translator.GetLanguageText((IVisuStructElementTexts)LabelText, (IVisuStructDynamicTexts)TextBinding, Visualisation.GetNamespace((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext), (char[])null, (char[])null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				}
				else
				{
					// A disabled element closes its open list.
					if (ItemData.isInitialized)
					{
						IsVisible(GlobalContext);
					}
				}
				IsEnabled = !Toggle.IsEnabled;
			}
			if (!TextBinding.Text.Equals((Object)globals.Visuelemswincontrols.VisuConstants.EmptyText))
			{
				// The source mode comes first, then the range that depends on it.
				UpdateSourceMode(GlobalContext);
				UpdateValueRange(GlobalContext);
			}
			else
			{
				// The EmptyText case takes the range straight from the Selection limits.
				ResetSelection(GlobalContext);
			}
			// Negative counts come from an inverted range in the computations above. They are
			// forced to 0 here so that the comparisons below stay meaningful.
			if (VisibleItemCount < ((short) (0)))
			{
				VisibleItemCount = (short)((short) (0));
			}
			// An inverted range or a negative page size shows no rows.
			if (MaxIndex < MinIndex | VisibleCount < ((short) (0)))
			{
				VisibleCount = (short)((short) (0));
			}
			// The page can never be taller than the item count. Example: 5 items with VisibleCount
			// 10 gives a page of 5 rows.
			if (VisibleCount > VisibleItemCount)
			{
				VisibleCount = (short)VisibleItemCount;
			}
			// The scroll list (ComboState.pld) is turned on only when there are more items than
			// rows on the page.
			if (VisibleCount == 0 | VisibleCount >= VisibleItemCount)
			{
				ComboState.showScrollbar = false;
			}
			else
			{
				ComboState.showScrollbar = true;
			}
			// The drop-down rect starts as a copy of the element position.
			DropDownRect = (ShapePoint)(Position.__getDeepCopy(GlobalContext));
			// Drop-down height is the item height plus one page plus 2. Example with item height
			// 20, 10 rows and ScrollIndex 31: 20 + 310 + 2 = 332.
			DropDownRect.Extra2 = (short)((short)(ItemRect.Extra2 + VisibleCount * ScrollIndex + ((short) (2))));
			if (ItemData.isVisible)
			{
				// When the list opens above, ComputeItemOffset places the rect's top.
				DropDownRect.Y = ComputeItemOffset(DropDownRect.Extra2, ItemRect.Extra2, GlobalContext);
			}
			// Older protocol versions get the rect 1 px smaller in both directions.
			if (Data.GlobalData.ProtocolVersion < globals.Cmpvisuhandler.EventKind.ExactSizeVersion)
			{
				DropDownRect.Extra1 = (short)((short)(DropDownRect.Extra1 - ((short) (1))));
				DropDownRect.Extra2 = (short)((short)(DropDownRect.Extra2 - ((short) (1))));
			}
			topLeft.X = (short)Position.X;
			topLeft.Y = (short)Position.Y;
			bottomRight.X = (short)((short)(Position.X + Position.Extra1));
			bottomRight.Y = (short)((short)(Position.Y + Position.Extra2));
			// Example: Position X 10, Y 100, 200 by 30 passes corners (10, 100) and (210, 130)
			// before the shift below.
			globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, Bounds, GlobalContext);
			// Both bound corners are moved up one pixel after Cq builds them.
			Bounds.Items[0].Y = (short)((short)(Bounds.Items[0].Y - ((short) (1))));
			Bounds.Items[1].Y = (short)((short)(Bounds.Items[1].Y - ((short) (1))));
			// ComboState.pkx requests a full rebuild. It forces pld on for this pass, lays out the
			// scroll list and initialises it once, then clears the request.
			if (ComboState.scrollDown)
			{
				// The rebuild sets the start row, forces showScrollbar on for this pass, places
				// the scroll strip and initialises ListBox2.
				ApplyScrollPosition(GlobalContext);
				ComboState.showScrollbar = true;
				SetDropdownRect(dropDownRect, GlobalContext);
				ListBox2.Initialize(Visualisation, GlobalContext);
				ComboState.scrollDown = false;
			}
			if (ComboState.showScrollbar)
			{
				// The scroll list is initialised again only when the page size differs from the
				// one stored in ple.
				if (!(ComboState.scrollbarWidth == VisibleCount))
				{
					SetDropdownRect(dropDownRect, GlobalContext);
					ListBox2.Initialize(Visualisation, GlobalContext);
				}
				// The page size is stored in scrollbarWidth for the next comparison.
				ComboState.scrollbarWidth = VisibleCount;
				if (!TextBinding.Text.Equals((Object)globals.Visuelemswincontrols.VisuConstants.EmptyText))
				{
					if (SourceMode == 1)
					{
						ListBox2.MinValue = (float)MinIndex;
						// Highest first row = items - page + MinIndex. Example with MinIndex 0,
						// 101 items and 10 rows: 91, which matches lastFirstRow in ClampSelection.
						ListBox2.MaxValue = (float)(VisibleItemCount - VisibleCount + MinIndex);
					}
					else if(SourceMode == 2)
					{
						ListBox2.MinValue = (float)MinIndex;
						ListBox2.MaxValue = (float)(VisibleItemCount - VisibleCount + MinIndex);
					}
					else if(SourceMode == 3)
					{
						ListBox2.MinValue = (float)MinIndex;
						ListBox2.MaxValue = (float)(VisibleItemCount - VisibleCount + MinIndex);
					}
					else if(SourceMode == 4)
					{
						if (!((Object)ValueList == globals.Visuelembase.Constants2.NullObject) && ValueList.GetStatus(GlobalContext) > ((short) (0)))
						{
							// With a text list the limits are id-based; example: ids 5..12 with 3
							// rows give MinValue 5 and MaxValue 12 + 1 - 3 = 10.
							ListBox2.MinValue = __ConversionFunctions.LINT_TO_INT(ValueList.GetTextId((System.Int16)((System.Int16) (0)), GlobalContext));
							ListBox2.MaxValue = (float)(MaxIndex + 1 - VisibleCount);
						}
						else
						{
							// The array's last value is indexed only when MaxIndex is inside the
							// array. Otherwise the scroll bar falls back to 0-based limits.
							if (!(ValueArray == globals.Visuelembase.Constants2.NullObject) & MaxIndex < ValueCount & ValueCount > ((short) (0)))
							{
								// With an array the limits come from its values; example: values
								// 10..25 with MaxIndex 15 and 10 rows give 10 and 25 + 1 - 10 =
								// 16.
								ListBox2.MinValue = __ConversionFunctions.LINT_TO_INT(ValueArray[0]);
								ListBox2.MaxValue = (float)(__ConversionFunctions.LINT_TO_INT(ValueArray[(int)MaxIndex]) + 1 - VisibleCount);
							}
							else
							{
								ListBox2.MinValue = (float)0;
								ListBox2.MaxValue = (float)(VisibleItemCount - VisibleCount + MinIndex);
							}
						}
					}
					else
					{
					}
				}
				else
				{
					// In the EmptyText case the limits follow MinIndex and MaxIndex; example:
					// 0..100 with 10 rows gives 0 and 91.
					ListBox2.MinValue = (float)MinIndex;
					ListBox2.MaxValue = MaxIndex + 1 - VisibleCount;
				}
				// The scroll list is laid out again when the open direction (ItemData.pfg) differs
				// from the one used last time (IsExpanded).
				if (!IsExpanded & ItemData.isVisible | IsExpanded & !ItemData.isVisible)
				{
					ListBox2.Position.Y = (short)((short) (1));
					ListBox2.UpdateLayout(GlobalContext);
					IsExpanded = ItemData.isVisible;
				}
				// ListBox2 gets ChildElement as its state element and then updates with the new
				// limits.
				ListBox2.StateElement = ChildElement;
				PreviousVisibleCount = VisibleCount;
				ListBox2.Update(GlobalContext);
			}
			return result;
		}
	}
}
