/*
 * Drives a combo box that edits an integer variable by picking a row from a multi-column table
 * shown in a drop-down list. Configuration arrives as hashtables keyed by numeric ids:
 * CreateAnimationInstances and CreateMultipleUsageInstances create the sub-objects that
 * SetValuesGeneric then fills, and AttachVisualisation copies the result into Core, which owns the
 * list. Each cycle RefreshContent syncs sizes, bounds and the selection, PaintContent draws the
 * closed box and IsMaskSet paints the open list. HandleInput, ShouldUpdateVisual and
 * ComputeDrawResult open, navigate and close the list, with State.isInitialized as the open flag
 * and RefreshState as the focus step.
 */
using System;
using System.Collections;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	public class ComboBoxElement:ComboBoxInteger, IVisualElementIEC2, visuelembase.ISubscriber, visuelembase.IItemsAcceptor, visuelembase.IElementHost, visuelembase.ISeekable, IVisualElementIECGenericAccess
	{
		/// <summary>
		/// Colour read from the style in AttachVisualisation for display modes 8, 9 and 10; in any
		/// other mode it stays 0. GetDropDownOffset returns its low 32 bits.
		/// </summary>
		public long BackColor=0;
		/// <summary>
		/// Set when a mouse press opens the list, handed to Core.UpdateState by the next IsMaskSet
		/// paint with a bound variable, and cleared there.
		/// </summary>
		public bool SelectionChanged=false;
		/// <summary>
		/// True until RefreshContent has bound ChangesVariable into at least one column's first
		/// child handler; while it is true, RefreshContent also reapplies the configured visible
		/// row count each cycle.
		/// </summary>
		public bool ColumnsPending=true;
		/// <summary>
		/// Owns the list with its columns and rows; nearly every layout, paint, input and checksum
		/// step in this class is forwarded to it. AttachVisualisation fills it from this element's
		/// configuration.
		/// </summary>
		public ColumnsVisualElement Core=null;
		/// <summary>
		/// 0 until the first mouse interaction moves it to 1; nothing here sets it back except
		/// __init. In mode 0 cell texts and checksums depend on ValueSource being good and the
		/// first column's handler being valid, while mode 1 skips that check.
		/// </summary>
		public short EditMode=0;
		/// <summary>
		/// Shared list state: isInitialized is the open flag, isVisible the direction chosen by
		/// ClipDropDownItems, RelativePosition the focused row and Column the selected value.
		/// SetClientData can make ItemData refer to this same object.
		/// </summary>
		public TableRowElement State=null;
		/// <summary>
		/// -1 means no slot is held. AttachVisualisation sets it to 0 while Commands.IsRunning is
		/// true, IsSelectionChanged releases it back to -1, and SetClientData aliases ItemData to
		/// State whenever it is not -1.
		/// </summary>
		public int ClientDataSlot=-1;
		/// <summary>
		/// The integer variable the box shows and writes. It stays null until
		/// CreateAnimationInstances creates it; most readers compare it with NullObject first,
		/// while TrySelectByValue relies on its caller for that check.
		/// </summary>
		public visuelembase.OnlineVariableValue ValueSource=null;
		public __Generated.__Predefined.__IecString Caption3=null;
		/// <summary>
		/// Handed to Core.CallHandler in AttachVisualisation; GetUpdateCounter mixes Core's own
		/// checksum in only while that handler is set.
		/// </summary>
		public IComplexElementCall ComplexCall=null;
		/// <summary>
		/// Configured column set. AttachVisualisation hands Core a deep copy, so changes made to
		/// this object after attach do not reach the list.
		/// </summary>
		public ElementSet Columns=null;
		/// <summary>
		/// Second online variable, passed to Core as ElementBinding; its checksum joins
		/// GetUpdateCounter whenever it exists.
		/// </summary>
		public visuelembase.OnlineVariableValue ItemValue=null;
		public short ItemOffset2=0;
		/// <summary>
		/// Row pitch in pixels. AttachVisualisation copies it into ScrollIndex, which sizes the
		/// list as ScrollIndex * VisibleCount + 2, and into Core.ColumnCount2.
		/// </summary>
		public short RowHeight=20;
		/// <summary>
		/// Configured row count. RefreshContent treats 5 as the default that needs no resize, -1
		/// asks the style for the count, and any other negative value sets VisibleCount to 0 and
		/// closes an open list.
		/// </summary>
		public short VisibleRowCount=5;
		public short MaxVisibleRows=5;
		/// <summary>
		/// -1 is replaced in AttachVisualisation by the ScrollBarSize style value, default 20, and
		/// then passed on as Core.LastSelectedIndex; PaintContent also feeds it to
		/// LayoutDropDownItem.
		/// </summary>
		public short SelectedIndex=-1;
		/// <summary>
		/// Char buffer built from a configured string; AttachVisualisation gives Core this same
		/// array as its buffer.
		/// </summary>
		public char[] TextBuffer=null;
		/// <summary>
		/// Header and row text styles with their dynamic slots. Width equal to 1 makes
		/// AttachVisualisation and RefreshContent resolve TextBox and ListBox from these instead of
		/// from the style defaults.
		/// </summary>
		public PositionPair Data3=null;
		/// <summary>
		/// Becomes Core.BaseRow, the value of the first row; AdjustForOffset, TrySelectByValue and
		/// ComputeDrawResult measure the variable from it.
		/// </summary>
		public short ScrollOffset=0;
		/// <summary>
		/// Decremented when keyboard navigation moves up from the top visible row while Core
		/// reports a non-zero CurrentValue2; it is the only field reachable by name through
		/// GetValueAsDouble and WriteValueAsDouble.
		/// </summary>
		public short FirstVisibleRow=0;

		/// <summary>
		/// Set through SetErrorState and added last into GetUpdateCounter, so a new error code
		/// changes the counter value.
		/// </summary>
		protected long ErrorCode = 0;
		protected string ErrorText = "???";
		/// <summary>
		/// Activate ignores both of its flags and simply runs __init, so a new element holds the
		/// values __init assigns, including fresh Core, State, Columns and Data3 objects.
		/// </summary>
		public ComboBoxElement(IGlobalContext GlobalContext):base(GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			Activate(false,false,GlobalContext);
			return;
		}

		/// <summary>
		/// Resets every field after base.__init. Core, State, Caption3, Columns and Data3 are
		/// created anew, while ValueSource, ItemValue and ComplexCall return to null, so bound
		/// variables are lost until CreateAnimationInstances and SetValuesGeneric run again.
		/// </summary>
		public override void __init(IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext global = (__GlobalContext)GlobalContext;
			BackColor=0;
			SelectionChanged=false;
			ColumnsPending=true;
			Core = new ColumnsVisualElement(GlobalContext);
			EditMode=0;
			State = new TableRowElement(GlobalContext);
			ClientDataSlot=-1;
			ValueSource=null;
			Caption3 = new __Generated.__Predefined.__IecString();
			ComplexCall=null;
			Columns = new ElementSet(GlobalContext);
			ItemValue=null;
			ItemOffset2=0;
			RowHeight=20;
			VisibleRowCount=5;
			MaxVisibleRows=5;
			SelectedIndex=-1;
			Data3 = new PositionPair(GlobalContext);
			ScrollOffset=0;
			FirstVisibleRow=0;
		}

		/// <summary>
		/// The constructor builds a complete default element and __MOVE then overwrites it,
		/// replacing the fresh Core, Columns and Data3 made by __init with deep copies of the
		/// source's.
		/// </summary>
		public override object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			var result = new ComboBoxElement(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}

		/// <summary>
		/// Copies every field from another ComboBoxElement; any other type fails the cast with
		/// InvalidCastException. Flags, rectangles, styles, Core, Columns and Data3 are
		/// deep-copied, but Data, Owner, State, ItemData, ValueSource, ItemValue, ComplexCall,
		/// TextBuffer, ChildElement and InputBinding are shared by reference, so both elements then
		/// see the same open state and the same bound variables.
		/// </summary>
		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			var context = (ComboBoxElement)obj;

			Data = context.Data;
			Visualisation = context.Visualisation;
			Owner = context.Owner;
			Toggle = (visuelembase.ElementFlags2)context.Toggle.__getDeepCopy(GlobalContext);
			StaticStateSet = context.StaticStateSet;
			IsEnabled = context.IsEnabled;
			LineWidth = context.LineWidth;
			LastIndex = context.LastIndex;
			Position = (visuelembase.ShapePoint)context.Position.__getDeepCopy(GlobalContext);
			Bounds = (visuelembase.ChildSlots)context.Bounds.__getDeepCopy(GlobalContext);
			ItemRect = (visuelembase.ShapePoint)context.ItemRect.__getDeepCopy(GlobalContext);
			DropDownRect = (visuelembase.ShapePoint)context.DropDownRect.__getDeepCopy(GlobalContext);
			IsExpanded = context.IsExpanded;
			// Caption, Tooltip and Caption3 are moved into the existing string objects instead of
			// having their references replaced.
			Caption.__MOVE(context.Caption);
			DrawState = (visuelembase.TimeValues)context.DrawState.__getDeepCopy(GlobalContext);
			LinkState = (visuelembase.ElementFlags2)context.LinkState.__getDeepCopy(GlobalContext);
			CaptionFont = (visuelembase.FontSettings)context.CaptionFont.__getDeepCopy(GlobalContext);
			Tooltip.__MOVE(context.Tooltip);
			DisplayMode = context.DisplayMode;
			ItemOffset = (visuelembase.FilledColorScheme)context.ItemOffset.__getDeepCopy(GlobalContext);
			IsEnabled7 = context.IsEnabled7;
			ItemData = context.ItemData;
			RefreshState = context.RefreshState;
			IsPendingDraw = context.IsPendingDraw;
			PendingFrame = context.PendingFrame;
			PendingRectParams = (visuelembase.ElementLook)context.PendingRectParams.__getDeepCopy(GlobalContext);
			PendingItemOffset = (visuelembase.FilledColorScheme)context.PendingItemOffset.__getDeepCopy(GlobalContext);
			AnchorX = context.AnchorX;
			AnchorY = context.AnchorY;
			ArrowBox = (visuelembase.TextStyle)context.ArrowBox.__getDeepCopy(GlobalContext);
			ArrowOffset = context.ArrowOffset;
			OffsetX = context.OffsetX;
			OffsetY = context.OffsetY;
			AltOffsetX = context.AltOffsetX;
			AltOffsetY = context.AltOffsetY;
			VisibleCount = context.VisibleCount;
			ScrollIndex = context.ScrollIndex;
			CaptionBox = (visuelembase.VisualDialog)context.CaptionBox.__getDeepCopy(GlobalContext);
			DropDownArrow = (visuelembase.DisplayDefaults)context.DropDownArrow.__getDeepCopy(GlobalContext);
			ArrowSpacing = context.ArrowSpacing;
			ListBox = (visuelembase.TextStyle)context.ListBox.__getDeepCopy(GlobalContext);
			IsContentHidden = context.IsContentHidden;
			IsReversed = context.IsReversed;
			TooltipData = (visuelembase.ElementTexts)context.TooltipData.__getDeepCopy(GlobalContext);
			ChildElement = context.ChildElement;
			IsHandlingInput = context.IsHandlingInput;
			InputBinding = context.InputBinding;
			TextBox = (visuelembase.TextStyle)context.TextBox.__getDeepCopy(GlobalContext);
			BackColor = context.BackColor;
			SelectionChanged = context.SelectionChanged;
			ColumnsPending = context.ColumnsPending;
			Core = (ColumnsVisualElement)context.Core.__getDeepCopy(GlobalContext);
			EditMode = context.EditMode;
			State = context.State;
			ClientDataSlot = context.ClientDataSlot;
			ValueSource = context.ValueSource;
			Caption3.__MOVE(context.Caption3);

			ComplexCall = context.ComplexCall;
			Columns = (ElementSet)context.Columns.__getDeepCopy(GlobalContext);
			ItemValue = context.ItemValue;
			ItemOffset2 = context.ItemOffset2;
			RowHeight = context.RowHeight;
			VisibleRowCount = context.VisibleRowCount;
			MaxVisibleRows = context.MaxVisibleRows;
			SelectedIndex = context.SelectedIndex;
			TextBuffer = context.TextBuffer;
			Data3 = (PositionPair)context.Data3.__getDeepCopy(GlobalContext);
			ScrollOffset = context.ScrollOffset;
			FirstVisibleRow = context.FirstVisibleRow;
		}

		/// <summary>
		/// Resolves a path key, without regard to case, to one element of a dynamic array. Only
		/// "columns.column" is known, mapping iIndex into Columns.Columns; any other key returns
		/// null. An index outside the array throws inside the try, is logged with its key and
		/// index, and also yields null, as does a null key.
		/// </summary>
		public IGenericSetterProvider GetDynamicArrayElementGeneric(string key, int iIndex)
		{
			IGenericSetterProvider result = null;
			try
			{
				string sKey = key.ToLowerInvariant();
				switch (sKey)
				{
					case "columns.column":
						result = this.Columns.Columns[iIndex];
						break;
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("Index out of range: " + key + "[" + iIndex + "]");
				Console.WriteLine(ex.StackTrace);
			}
			return result;
		}

         /// <summary>
         /// Applies configured values from a hashtable keyed by boxed long ids; an int key with the
         /// same number is not found, because Hashtable compares keys with Equals. Each id has its
         /// own try with an empty catch, so a wrong type or a null target skips only that entry,
         /// and the outer catch logs failures outside them, such as a null table. Writes into
         /// ValueSource, ItemValue, the Data3 slots and ChildElement need CreateAnimationInstances
         /// to have run first, or they hit null and are dropped.
         /// </summary>
         public virtual void SetValuesGeneric(Hashtable values)
         {
            object genericKey = null;
            object genericValue = null;
            try
            {
               // ValueSource gets the variable name and then this element as its owner; a
               // non-string value throws in the cast before either is set.
               genericKey = 397264524L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     ValueSource.VariableName = (string)genericValue;
                     ValueSource.Element = this;
                  }
                  catch
                  {
                  }
               }
               genericKey = 3867015221L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     // Caption3 is replaced by a new string object, so anything still holding the
                     // old object keeps the old text.
                     Caption3 = new __Generated.__Predefined.__IecString((string)genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 72808681L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     ComplexCall = (IComplexElementCall)genericValue;
                  }
                  catch
                  {
                  }
               }
               genericKey = 2702530833L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     // The whole column array is swapped; ColumnCount arrives as a separate entry
                     // and is not checked against the array length here.
                     Columns.Columns = (TableColumn[])genericValue;
                  }
                  catch
                  {
                  }
               }
               genericKey = 1217457711L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     // Numeric entries all follow one pattern: a string is parsed with TryParse
                     // and left unapplied if it does not parse, any other value goes through
                     // Convert. For example "12" and 12.4 give 12, "abc" changes nothing, and
                     // 40000 overflows a short, throws and is skipped. Convert rounds halves to
                     // even, so 12.5 gives 12.
                     if (genericValue is string && Int16.TryParse((string)genericValue, out short n1)) Columns.ColumnCount = n1; else if (!(genericValue is string)) Columns.ColumnCount = Convert.ToInt16(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 1128707560L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     ItemValue.VariableName = (string)genericValue;
                     ItemValue.Element = this;
                  }
                  catch
                  {
                  }
               }
               genericKey = 1890135627L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int16.TryParse((string)genericValue, out short n1)) ItemOffset2 = n1; else if (!(genericValue is string)) ItemOffset2 = Convert.ToInt16(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 3649724534L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int16.TryParse((string)genericValue, out short n1)) RowHeight = n1; else if (!(genericValue is string)) RowHeight = Convert.ToInt16(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 1943969894L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int16.TryParse((string)genericValue, out short n1)) VisibleRowCount = n1; else if (!(genericValue is string)) VisibleRowCount = Convert.ToInt16(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 3748141318L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int16.TryParse((string)genericValue, out short n1)) MaxVisibleRows = n1; else if (!(genericValue is string)) MaxVisibleRows = Convert.ToInt16(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 1970058906L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int16.TryParse((string)genericValue, out short n1)) SelectedIndex = n1; else if (!(genericValue is string)) SelectedIndex = Convert.ToInt16(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 3438453433L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     // Converted by the IEC string helper into a new char array. Core keeps the
                     // array it received at attach time, so a later entry replaces this field but
                     // not the buffer Core already holds.
                     TextBuffer = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((string)genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 686910351L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int16.TryParse((string)genericValue, out short n1)) Data3.Width = n1; else if (!(genericValue is string)) Data3.Width = Convert.ToInt16(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 2028009121L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int16.TryParse((string)genericValue, out short n1)) Data3.HeaderStyle.Style = n1; else if (!(genericValue is string)) Data3.HeaderStyle.Style = Convert.ToInt16(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 3191134607L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int16.TryParse((string)genericValue, out short n1)) Data3.HeaderStyle.Size = n1; else if (!(genericValue is string)) Data3.HeaderStyle.Size = Convert.ToInt16(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 3218484809L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int16.TryParse((string)genericValue, out short n1)) Data3.HeaderStyle.Alignment = n1; else if (!(genericValue is string)) Data3.HeaderStyle.Alignment = Convert.ToInt16(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 2919971128L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     // Font names are wrapped in a new string object; the numeric font fields that
                     // follow use 16-bit heights and 64-bit style, weight and colour values.
                     Data3.HeaderStyle.Font.FaceName = new __Generated.__Predefined.__IecString((string)genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 1546705513L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int16.TryParse((string)genericValue, out short n1)) Data3.HeaderStyle.Font.Height = n1; else if (!(genericValue is string)) Data3.HeaderStyle.Font.Height = Convert.ToInt16(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 3398726742L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int64.TryParse((string)genericValue, out long n1)) Data3.HeaderStyle.Font.Style = n1; else if (!(genericValue is string)) Data3.HeaderStyle.Font.Style = Convert.ToInt64(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 596717991L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int64.TryParse((string)genericValue, out long n1)) Data3.HeaderStyle.Font.Weight = n1; else if (!(genericValue is string)) Data3.HeaderStyle.Font.Weight = Convert.ToInt64(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 2814868741L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int64.TryParse((string)genericValue, out long n1)) Data3.HeaderStyle.Font.Color = n1; else if (!(genericValue is string)) Data3.HeaderStyle.Font.Color = Convert.ToInt64(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 1336542701L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int64.TryParse((string)genericValue, out long n1)) Data3.HeaderStyle.Color = n1; else if (!(genericValue is string)) Data3.HeaderStyle.Color = Convert.ToInt64(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 1411101200L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     Data3.HeaderSlot.Source.FaceName = new __Generated.__Predefined.__IecString((string)genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 2064110715L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int16.TryParse((string)genericValue, out short n1)) Data3.HeaderSlot.Source.Height = n1; else if (!(genericValue is string)) Data3.HeaderSlot.Source.Height = Convert.ToInt16(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 4292594727L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int64.TryParse((string)genericValue, out long n1)) Data3.HeaderSlot.Source.Style = n1; else if (!(genericValue is string)) Data3.HeaderSlot.Source.Style = Convert.ToInt64(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 3490674657L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int64.TryParse((string)genericValue, out long n1)) Data3.HeaderSlot.Source.Weight = n1; else if (!(genericValue is string)) Data3.HeaderSlot.Source.Weight = Convert.ToInt64(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 2458436980L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int64.TryParse((string)genericValue, out long n1)) Data3.HeaderSlot.Source.Color = n1; else if (!(genericValue is string)) Data3.HeaderSlot.Source.Color = Convert.ToInt64(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 1807248207L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int64.TryParse((string)genericValue, out long n1)) Data3.HeaderSlot.ColorValue = n1; else if (!(genericValue is string)) Data3.HeaderSlot.ColorValue = Convert.ToInt64(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 2881127557L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int64.TryParse((string)genericValue, out long n1)) Data3.HeaderSlot.RawBits = n1; else if (!(genericValue is string)) Data3.HeaderSlot.RawBits = Convert.ToInt64(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 1733033247L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     // Change flags are parsed as 32-bit integers, unlike the neighbouring 64-bit
                     // fields.
                     if (genericValue is string && Int32.TryParse((string)genericValue, out int n1)) Data3.HeaderSlot.ChangeFlags = n1; else if (!(genericValue is string)) Data3.HeaderSlot.ChangeFlags = Convert.ToInt32(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 3156165363L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int16.TryParse((string)genericValue, out short n1)) Data3.RowStyle.Style = n1; else if (!(genericValue is string)) Data3.RowStyle.Style = Convert.ToInt16(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 608928648L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int16.TryParse((string)genericValue, out short n1)) Data3.RowStyle.Size = n1; else if (!(genericValue is string)) Data3.RowStyle.Size = Convert.ToInt16(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 2384768865L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int16.TryParse((string)genericValue, out short n1)) Data3.RowStyle.Alignment = n1; else if (!(genericValue is string)) Data3.RowStyle.Alignment = Convert.ToInt16(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 2609865539L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     Data3.RowStyle.Font.FaceName = new __Generated.__Predefined.__IecString((string)genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 457570106L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int16.TryParse((string)genericValue, out short n1)) Data3.RowStyle.Font.Height = n1; else if (!(genericValue is string)) Data3.RowStyle.Font.Height = Convert.ToInt16(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 225859768L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int64.TryParse((string)genericValue, out long n1)) Data3.RowStyle.Font.Style = n1; else if (!(genericValue is string)) Data3.RowStyle.Font.Style = Convert.ToInt64(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 3518252228L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int64.TryParse((string)genericValue, out long n1)) Data3.RowStyle.Font.Weight = n1; else if (!(genericValue is string)) Data3.RowStyle.Font.Weight = Convert.ToInt64(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 1613058539L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int64.TryParse((string)genericValue, out long n1)) Data3.RowStyle.Font.Color = n1; else if (!(genericValue is string)) Data3.RowStyle.Font.Color = Convert.ToInt64(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 2286430467L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int64.TryParse((string)genericValue, out long n1)) Data3.RowStyle.Color = n1; else if (!(genericValue is string)) Data3.RowStyle.Color = Convert.ToInt64(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 1345248789L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     Data3.RowSlot.Source.FaceName = new __Generated.__Predefined.__IecString((string)genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 1114900856L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int16.TryParse((string)genericValue, out short n1)) Data3.RowSlot.Source.Height = n1; else if (!(genericValue is string)) Data3.RowSlot.Source.Height = Convert.ToInt16(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 2411007428L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int64.TryParse((string)genericValue, out long n1)) Data3.RowSlot.Source.Style = n1; else if (!(genericValue is string)) Data3.RowSlot.Source.Style = Convert.ToInt64(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 1228887430L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int64.TryParse((string)genericValue, out long n1)) Data3.RowSlot.Source.Weight = n1; else if (!(genericValue is string)) Data3.RowSlot.Source.Weight = Convert.ToInt64(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 3806725271L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int64.TryParse((string)genericValue, out long n1)) Data3.RowSlot.Source.Color = n1; else if (!(genericValue is string)) Data3.RowSlot.Source.Color = Convert.ToInt64(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 3987583946L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int64.TryParse((string)genericValue, out long n1)) Data3.RowSlot.ColorValue = n1; else if (!(genericValue is string)) Data3.RowSlot.ColorValue = Convert.ToInt64(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 2506990016L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int64.TryParse((string)genericValue, out long n1)) Data3.RowSlot.RawBits = n1; else if (!(genericValue is string)) Data3.RowSlot.RawBits = Convert.ToInt64(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 3781043610L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int32.TryParse((string)genericValue, out int n1)) Data3.RowSlot.ChangeFlags = n1; else if (!(genericValue is string)) Data3.RowSlot.ChangeFlags = Convert.ToInt32(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 1636615684L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int16.TryParse((string)genericValue, out short n1)) ScrollOffset = n1; else if (!(genericValue is string)) ScrollOffset = Convert.ToInt16(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 953738271L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int16.TryParse((string)genericValue, out short n1)) FirstVisibleRow = n1; else if (!(genericValue is string)) FirstVisibleRow = Convert.ToInt16(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 390574330L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     TooltipData.Caption = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((string)genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 571893170L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     TooltipData.Hint = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((string)genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 2880254039L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     // Boolean entries apply only when the value already is a bool; a string such
                     // as "true" is ignored, not parsed.
                     if (genericValue is bool) ChildElement.Source.IsEnabled = (bool)genericValue;
                  }
                  catch
                  {
                  }
               }
               genericKey = 2496894244L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is bool) ChildElement.Source.IsFocused = (bool)genericValue;
                  }
                  catch
                  {
                  }
               }
               genericKey = 2032199554L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is bool) ChildElement.Source.IsVisible = (bool)genericValue;
                  }
                  catch
                  {
                  }
               }
               genericKey = 684573748L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is bool) ChildElement.Source.IsLocked = (bool)genericValue;
                  }
                  catch
                  {
                  }
               }
               genericKey = 1992176533L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int32.TryParse((string)genericValue, out int n1)) ChildElement.ChangeMask = n1; else if (!(genericValue is string)) ChildElement.ChangeMask = Convert.ToInt32(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 4010712728L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is bool) IsHandlingInput = (bool)genericValue;
                  }
                  catch
                  {
                  }
               }
               genericKey = 2831247615L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     // A value of any other type throws in the cast and leaves the previous
                     // binding in place.
                     InputBinding = (visuinputs.VisuFbInputBase)genericValue;
                  }
                  catch
                  {
                  }
               }
               genericKey = 1649127785L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     // Position holds the element rectangle: X and Y, with Extra1 as width and
                     // Extra2 as height, as RefreshContent's corner computation shows.
                     if (genericValue is string && Int16.TryParse((string)genericValue, out short n1)) Position.X = n1; else if (!(genericValue is string)) Position.X = Convert.ToInt16(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 357335551L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int16.TryParse((string)genericValue, out short n1)) Position.Y = n1; else if (!(genericValue is string)) Position.Y = Convert.ToInt16(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 2422045748L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int16.TryParse((string)genericValue, out short n1)) Position.Extra1 = n1; else if (!(genericValue is string)) Position.Extra1 = Convert.ToInt16(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 2134141914L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int16.TryParse((string)genericValue, out short n1)) Position.Extra2 = n1; else if (!(genericValue is string)) Position.Extra2 = Convert.ToInt16(genericValue);
                  }
                  catch
                  {
                  }
               }
               genericKey = 3719097617L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     if (genericValue is string && Int16.TryParse((string)genericValue, out short n1)) Position.Extra3 = n1; else if (!(genericValue is string)) Position.Extra3 = Convert.ToInt16(genericValue);
                  }
                  catch
                  {
                  }
               }
               // A second id also sets InputBinding; entries are applied in this fixed order, so
               // when both ids are present this later one wins.
               genericKey = 9223372036854775793L;
               if (values.ContainsKey(genericKey))
               {
                  try
                  {
                     genericValue = values[genericKey];
                     InputBinding = (visuinputs.VisuFbInputBase)genericValue;
                  }
                  catch
                  {
                  }
               }
            }
            catch (Exception e)
            {
               // Reached only for failures outside the per-entry tries; genericKey and
               // genericValue then show the last entry that was being handled.
               Console.WriteLine("Invalid assignment: id = " + genericKey + ", value = " + genericValue);
               Console.WriteLine(e.StackTrace);
            }
         }

         /// <summary>
         /// Creates the dynamic sub-objects that SetValuesGeneric writes into: ValueSource,
         /// ItemValue, Data3.HeaderSlot, Data3.RowSlot and ChildElement. Several ids map to the
         /// same target and each creates a fresh object, so only the presence of any of them
         /// matters and earlier instances are discarded. Once any of these exists, SetStaticState
         /// leaves StaticStateSet false and the element is re-evaluated every cycle.
         /// </summary>
         public virtual void CreateAnimationInstances(Hashtable values, IGlobalContext GlobalContext)
         {
            object genericKey = null;
            try
            {
               genericKey = 397264524L;
               if (values.ContainsKey(genericKey))
               {
                  ValueSource = new visuelembase.OnlineVariableValue(GlobalContext);
               }
               // This id is handled only here, so it creates ValueSource without any variable name
               // being assigned by SetValuesGeneric.
               genericKey = 2203921616L;
               if (values.ContainsKey(genericKey))
               {
                  ValueSource = new visuelembase.OnlineVariableValue(GlobalContext);
               }
               genericKey = 1128707560L;
               if (values.ContainsKey(genericKey))
               {
                  ItemValue = new visuelembase.OnlineVariableValue(GlobalContext);
               }
               genericKey = 3976549694L;
               if (values.ContainsKey(genericKey))
               {
                  ItemValue = new visuelembase.OnlineVariableValue(GlobalContext);
               }
               genericKey = 1411101200L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.HeaderSlot = new visuelembase.RecordSlot(GlobalContext);
               }
               genericKey = 2064110715L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.HeaderSlot = new visuelembase.RecordSlot(GlobalContext);
               }
               genericKey = 4292594727L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.HeaderSlot = new visuelembase.RecordSlot(GlobalContext);
               }
               genericKey = 3490674657L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.HeaderSlot = new visuelembase.RecordSlot(GlobalContext);
               }
               genericKey = 2458436980L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.HeaderSlot = new visuelembase.RecordSlot(GlobalContext);
               }
               genericKey = 1807248207L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.HeaderSlot = new visuelembase.RecordSlot(GlobalContext);
               }
               genericKey = 2881127557L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.HeaderSlot = new visuelembase.RecordSlot(GlobalContext);
               }
               genericKey = 1733033247L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.HeaderSlot = new visuelembase.RecordSlot(GlobalContext);
               }
               genericKey = 1345248789L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.RowSlot = new visuelembase.RecordSlot(GlobalContext);
               }
               genericKey = 1114900856L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.RowSlot = new visuelembase.RecordSlot(GlobalContext);
               }
               genericKey = 2411007428L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.RowSlot = new visuelembase.RecordSlot(GlobalContext);
               }
               genericKey = 1228887430L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.RowSlot = new visuelembase.RecordSlot(GlobalContext);
               }
               genericKey = 3806725271L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.RowSlot = new visuelembase.RecordSlot(GlobalContext);
               }
               genericKey = 3987583946L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.RowSlot = new visuelembase.RecordSlot(GlobalContext);
               }
               genericKey = 2506990016L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.RowSlot = new visuelembase.RecordSlot(GlobalContext);
               }
               genericKey = 3781043610L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.RowSlot = new visuelembase.RecordSlot(GlobalContext);
               }
               genericKey = 2880254039L;
               if (values.ContainsKey(genericKey))
               {
                  ChildElement = new visuelembase.DualElement(GlobalContext);
               }
               genericKey = 2496894244L;
               if (values.ContainsKey(genericKey))
               {
                  ChildElement = new visuelembase.DualElement(GlobalContext);
               }
               genericKey = 2032199554L;
               if (values.ContainsKey(genericKey))
               {
                  ChildElement = new visuelembase.DualElement(GlobalContext);
               }
               genericKey = 684573748L;
               if (values.ContainsKey(genericKey))
               {
                  ChildElement = new visuelembase.DualElement(GlobalContext);
               }
               genericKey = 1992176533L;
               if (values.ContainsKey(genericKey))
               {
                  ChildElement = new visuelembase.DualElement(GlobalContext);
               }
            }
            catch (Exception e)
            {
               Console.WriteLine(e.StackTrace);
            }
         }

         /// <summary>
         /// Replaces Data3.HeaderStyle and Data3.RowStyle with fresh TextStyle objects when any of
         /// their ids is present; repeated ids just recreate the same target. Running it after
         /// SetValuesGeneric would discard the style values already written.
         /// </summary>
         public virtual void CreateMultipleUsageInstances(Hashtable values, IGlobalContext GlobalContext)
         {
            object genericKey = null;
            try
            {
               genericKey = 2028009121L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.HeaderStyle = new visuelembase.TextStyle(GlobalContext);
               }
               genericKey = 3191134607L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.HeaderStyle = new visuelembase.TextStyle(GlobalContext);
               }
               genericKey = 3218484809L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.HeaderStyle = new visuelembase.TextStyle(GlobalContext);
               }
               genericKey = 2919971128L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.HeaderStyle = new visuelembase.TextStyle(GlobalContext);
               }
               genericKey = 1546705513L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.HeaderStyle = new visuelembase.TextStyle(GlobalContext);
               }
               genericKey = 3398726742L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.HeaderStyle = new visuelembase.TextStyle(GlobalContext);
               }
               genericKey = 596717991L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.HeaderStyle = new visuelembase.TextStyle(GlobalContext);
               }
               genericKey = 2814868741L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.HeaderStyle = new visuelembase.TextStyle(GlobalContext);
               }
               genericKey = 1336542701L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.HeaderStyle = new visuelembase.TextStyle(GlobalContext);
               }
               genericKey = 3156165363L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.RowStyle = new visuelembase.TextStyle(GlobalContext);
               }
               genericKey = 608928648L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.RowStyle = new visuelembase.TextStyle(GlobalContext);
               }
               genericKey = 2384768865L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.RowStyle = new visuelembase.TextStyle(GlobalContext);
               }
               genericKey = 2609865539L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.RowStyle = new visuelembase.TextStyle(GlobalContext);
               }
               genericKey = 457570106L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.RowStyle = new visuelembase.TextStyle(GlobalContext);
               }
               genericKey = 225859768L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.RowStyle = new visuelembase.TextStyle(GlobalContext);
               }
               genericKey = 3518252228L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.RowStyle = new visuelembase.TextStyle(GlobalContext);
               }
               genericKey = 1613058539L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.RowStyle = new visuelembase.TextStyle(GlobalContext);
               }
               genericKey = 2286430467L;
               if (values.ContainsKey(genericKey))
               {
                  Data3.RowStyle = new visuelembase.TextStyle(GlobalContext);
               }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.StackTrace);
            }
         }

         public void SetErrorState(long dwError)
         {
             ErrorCode = dwError;
         }
         public void SetErrorText(string stError)
         {
             ErrorText = stError;
         }

        /// <summary>
        /// Ignores initial and keepValues and always re-runs __init, so no value survives an
        /// activation; it always returns false.
        /// </summary>
        public override Boolean Activate(Boolean initial,Boolean keepValues, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			Boolean result=false;
			return result;
		}
		/// <summary>
		/// The lookup is exact and case-sensitive; only "m_ifirstvisiblerow" is known and any other
		/// name yields 0.
		/// </summary>
		public double GetValueAsDouble(string stVariable, IGlobalContext GlobalContext)
		{
			double result=0;
			if(stVariable.Equals("m_ifirstvisiblerow"))
			{
				result=(double)((short)(this.FirstVisibleRow));
				return result;
			}
			return result;
		}
		public bool GetValueAsBoolean(string stVariable, IGlobalContext GlobalContext)
		{
			bool result=false;
			return result;
		}
		public string GetValueAsString(string stVariable, IGlobalContext GlobalContext)
		{
			string result=null;
			return result;
		}
		/// <summary>
		/// The cast truncates toward zero, so 3.9 becomes 3 and -2.7 becomes -2; unknown names are
		/// ignored.
		/// </summary>
		public void WriteValueAsDouble(string stVariable,double value, IGlobalContext GlobalContext)
		{
			if(stVariable.Equals("m_ifirstvisiblerow"))
			{
				this.FirstVisibleRow=(short)(value);
			}
		}
		public void WriteValueAsBoolean(string stVariable,bool value, IGlobalContext GlobalContext)
		{
		}
		public void WriteValueAsString(string stVariable,string value, IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// Lets the base collect its update rectangles but reports false whatever the base returns.
		/// </summary>
		public override Boolean GetUpdateRects(short updateId, IGlobalContext GlobalContext)
		{
			Boolean result;
			result=false;
			base.GetUpdateRects(updateId,GlobalContext);
			return result;
		}
		/// <summary>
		/// Builds a change counter by folding checksums into the base counter with
		/// VisuFctAddChecksum, masking each step to 32 bits. The parts are the column heights,
		/// ItemValue, a constant 1 while ItemData is open, the header slot, and Core's own checksum
		/// while a call handler is set; with a bound variable in EditMode 0 it adds either the
		/// focused columns' handler checksums, when the value is good, or the variable's own
		/// checksum, when it is not. ErrorCode is added last.
		/// </summary>
		public override long GetUpdateCounter(IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			long result=(long)(0);
			long childChecksum=(long)(0);
			short column=(short)(0);
			short childIndex=(short)(0);
			result=(long)(base.GetUpdateCounter(GlobalContext)&0xFFFFFFFF);
			result=(long)(global.Visuelembase.VisuFctAddChecksum(result,ComputeColumnChecksum(GlobalContext),GlobalContext)&0xFFFFFFFF);
			if(!(this.ItemValue == global.Visuelembase.Constants2.NullObject))
			{
				result=(long)(global.Visuelembase.VisuFctAddChecksum(result,this.ItemValue.GetChecksum(GlobalContext),GlobalContext)&0xFFFFFFFF);
			}
			if(this.ItemData.isInitialized)
			{
				result=(long)(global.Visuelembase.VisuFctAddChecksum(result,(long)(1),GlobalContext)&0xFFFFFFFF);
			}
			if(!(this.Data3.HeaderSlot == global.Visuelembase.Constants2.NullObject))
			{
				result=(long)(global.Visuelembase.VisuFctAddChecksum(result,this.Data3.HeaderSlot.GetChecksum(GlobalContext),GlobalContext)&0xFFFFFFFF);
			}
			if(!(this.Core.CallHandler == global.Visuelembase.Constants2.NullObject))
			{
				result=(long)(global.Visuelembase.VisuFctAddChecksum(result,this.Core.ComputeChecksum5(GlobalContext),GlobalContext)&0xFFFFFFFF);
				// & evaluates both sides. The block needs a bound variable and EditMode 0, so
				// after the first click moves EditMode to 1 the value no longer feeds the counter.
				if(!(this.ValueSource == global.Visuelembase.Constants2.NullObject)&this.EditMode == (int)(0))
				{
					if(this.ValueSource.IsGood(GlobalContext))
					{
						// column is still 0 here, so the validity check looks only at the first
						// column's first child; the loop below then walks all columns.
						if(!(this.Core.elements.Columns[(int)column].Children[(int)0].EventHandler == global.Visuelembase.Constants2.NullObject))
						{
							if(this.Core.elements.Columns[(int)column].Children[(int)0].EventHandler.IsValid(GlobalContext))
							{
								childIndex=(short)(0);
								column=(short)(0);
								while(!(column > this.Core.elements.ColumnCount-1))
								{
									// Only focused columns contribute, each through its first
									// child, since childIndex stays 0.
									if(this.Core.elements.Columns[(int)column].IsFocused)
									{
										if(!(this.Core.elements.Columns[(int)column].Children[(int)childIndex].EventHandler == global.Visuelembase.Constants2.NullObject))
										{
											childChecksum=(long)(this.Core.elements.Columns[(int)column].Children[(int)childIndex].EventHandler.GetChecksum(GlobalContext)&0xFFFFFFFF);
											result=(long)(global.Visuelembase.VisuFctAddChecksum(result,childChecksum,GlobalContext)&0xFFFFFFFF);
										}
									}
									column+=1;
								}
							}
						}
					}
					else
					{
						// While the variable is not good, its own checksum is added instead of the
						// column handlers'.
						result=(long)(global.Visuelembase.VisuFctAddChecksum(result,this.ValueSource.GetChecksum(GlobalContext),GlobalContext)&0xFFFFFFFF);
					}
				}
			}
			result=(long)(global.Visuelembase.VisuFctAddChecksum(result,this.ErrorCode,GlobalContext));
			return result;
		}
		/// <summary>
		/// Hit-tests the point against the element. While the list is open the whole Bounds
		/// rectangle counts; while it is closed only the box built from ItemRect does. Both
		/// rectangles pass through GetRegionOffset before the test.
		/// </summary>
		public override bool ContainsPoint(IVisuStructPoint point, IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
		    // The point is deep-copied and the parameter replaced, so nothing done with it below
		    // reaches the caller's object; a point that is not a VisuPoint fails the cast.
		    point = (cmpvisuhandler.VisuPoint)((cmpvisuhandler.VisuPoint)(object)point).__getDeepCopy(GlobalContext);
			bool result=(bool)(false);
			visuelembase.ChildSlots bounds=new visuelembase.ChildSlots(GlobalContext);
			visuelembase.ChildSlots itemBounds=new visuelembase.ChildSlots(GlobalContext);
			if(this.State.isInitialized)
			{
				bounds=(visuelembase.ChildSlots)(this.Data.GlobalData.ChartMath.GetRegionOffset(this.Bounds,GlobalContext));
			}
			else
			{
				global.Visuelembase.ShapeToRectangle(this.ItemRect,itemBounds,GlobalContext);
				bounds=(visuelembase.ChildSlots)(this.Data.GlobalData.ChartMath.GetRegionOffset(itemBounds,GlobalContext));
			}
            result = (bool)(global.Visuelembase.IsPointInRegion((cmpvisuhandler.VisuPoint)(object)point, bounds, GlobalContext));
            return result;
		}

		public virtual void ResetColumns(short column, short row, IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			TableCallParam callParam = new TableCallParam(GlobalContext);
		}

		/// <summary>
		/// Returns BackColor reduced to its low 32 bits; the second mask changes nothing further.
		/// </summary>
		public override long GetDropDownOffset(IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			long result=(long)(0);
			long color=(long)(0);
			color=(long)(((long)(this.BackColor)&0xFFFFFFFF));
			result=(long)((color&0xFFFFFFFF));
			return result;
		}

		/// <summary>
		/// StaticStateSet becomes false when any dynamic part exists (value, header slot, row slot
		/// or ChildElement), which makes RefreshContent re-commit ChildElement and recompute
		/// IsEnabled every cycle; with none of them it becomes true. | evaluates all four tests.
		/// Core then sets its own state, and the result is always false.
		/// </summary>
		public override bool SetStaticState(IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			bool result=false;
			if(!(this.ValueSource == global.Visuelembase.Constants2.NullObject)|!(this.Data3.HeaderSlot == global.Visuelembase.Constants2.NullObject)|!(this.Data3.RowSlot == global.Visuelembase.Constants2.NullObject)|!(this.ChildElement == global.Visuelembase.Constants2.NullObject))
			{
				this.StaticStateSet=false;
			}
			else
			{
				this.StaticStateSet=true;
			}
			this.Core.SetStaticState(GlobalContext);
			return result;
		}

		/// <summary>
		/// Observers are attached to Core rather than to this element.
		/// </summary>
		public virtual void Subscribe(visuelembase.IObserver observer, IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			this.Core.Subscribe(observer,GlobalContext);
		}

		/// <summary>
		/// Handles a step that can move past the last item. Only states 0 to 2 are handled; others
		/// return LevelZero and leave state untouched. A closed list returns LevelOne with state
		/// -1. An open list enters state 2 on the focused row, and if that row is the last item of
		/// column 0 it closes the list, or with stayOpen reports handled instead; either way it
		/// returns LevelFive.
		/// </summary>
		public virtual long StepColumnSelection(Boolean stayOpen, ShortWrapper state, ShortWrapper row, ShortWrapper column, BoolWrapper handled, IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			long result=(long)(0);
			long status=(long)(global.Visuelembase.Constants.LevelZero);
			short columnIndex=(short)(0);
			handled.value=(Boolean)(false);
			if(state.value>=0&state.value<=2)
			{
				if(this.State.isInitialized)
				{
					state.value=(short)(2);
					row.value=(short)(this.State.RelativePosition);
					column.value=(short)(0);
					if(this.Core.GetClientBound(GlobalContext))
					{
						// row counts from the top of the page and CurrentValue2 is added to reach
						// the item index: row 3 with CurrentValue2 6 in a 10-item column is 9, the
						// last item.
						if(row.value+this.Core.CurrentValue2 == this.Core.elements.Columns[(int)columnIndex].ItemCount-1)
						{
							if(!stayOpen)
							{
								this.State.isInitialized=(bool)(false);
							}
							else
							{
								handled.value=(Boolean)(true);
							}
							status=(long)(global.Visuelembase.Constants.LevelFive&0xFFFFFFFF);
						}
						else
						{
							status=(long)(global.Visuelembase.Constants.LevelFive&0xFFFFFFFF);
						}
					}
					else
					{
						if(row.value+this.Core.CurrentValue2 == this.Core.elements.Columns[(int)columnIndex].ItemCount-1)
						{
							if(!stayOpen)
							{
								this.State.isInitialized=(bool)(false);
							}
							else
							{
								handled.value=(Boolean)(true);
							}
							status=(long)(global.Visuelembase.Constants.LevelFive&0xFFFFFFFF);
						}
						else
						{
							status=(long)(global.Visuelembase.Constants.LevelFive&0xFFFFFFFF);
						}
					}
				}
				else
				{
					status=(long)(global.Visuelembase.Constants.LevelOne&0xFFFFFFFF);
					state.value=(short)(-1);
				}
			}
			result=(long)(status&0xFFFFFFFF);
			return result;
		}

		/// <summary>
		/// Draws the closed box. With a bound variable while Commands.IsRunning is true it shows
		/// the selected row's cells, one per focused column, or "No selection" when
		/// Core.NeedsRedraw returns false. With the list closed and Commands.IsRunning false it
		/// writes a "Column" placeholder into each column. The first call while State.hasFocus is
		/// false also picks the list direction. Always returns false.
		/// </summary>
		public override Boolean PaintContent(long paintFlags, IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			Boolean result=false;
			char[] text;
			long textLength=(long)(0);
			visuelembase.ChildSlots rect=new visuelembase.ChildSlots(GlobalContext);
			visuelembase.RenderTarget paintBuffer=null;
			visuelembase.ShapePoint cell=new visuelembase.ShapePoint(GlobalContext);
			visuelembase.TextStyle cellStyle=new visuelembase.TextStyle(GlobalContext);
			short value=(short)(0);
			short row=(short)(0);
			short column=(short)(0);
			short columnWidth=(short)(0);
			short remainingWidth=(short)(0);
			__Generated.__Predefined.__IecString columnText=new __Generated.__Predefined.__IecString("Column");
			__Generated.__Predefined.__IecString noSelectionText=new __Generated.__Predefined.__IecString("No selection");
			visuelembase.ElementTexts cellText=new visuelembase.ElementTexts(GlobalContext);
			long drawFlags=(long)(global.Visuelembase.Constants2.TwoLong);
			visuelembase.ElementLayer layer=new visuelembase.ElementLayer(GlobalContext);
			visuelembase.ChildSlots markerRect=new visuelembase.ChildSlots(GlobalContext);
			short center=(short)(0);
			short edge=(short)(0);
			visuelembase.ElementTexts variableText=new visuelembase.ElementTexts(GlobalContext);
			__Generated.__Predefined.__IecString formatText=new __Generated.__Predefined.__IecString(2,"%s");
			Boolean drawCells=(Boolean)(true);
			Boolean hasValue=(Boolean)(false);
			paintBuffer=this.Data.PaintBuffer;
			rect=(visuelembase.ChildSlots)(this.Bounds.__getDeepCopy(GlobalContext));
			// The draw context is refreshed on every paint and then passed to ClipDropDownItems.
			this.State.zoomElement=this.Data.GlobalData.ChartMath.GetDrawContext(GlobalContext);
			// hasFocus acts as a done flag: the direction test runs only while it is false and
			// sets it true, and only when Data is present.
			if(!this.State.hasFocus)
			{
				if(!(this.Data == global.Visuelembase.Constants2.NullObject))
				{
					// ClipDropDownItems uses the list height to pick the direction; true places
					// the list above the box (see SetClientData), after which Core's origin is
					// reset to 0 and DropDownRect is aligned with it.
					this.State.isVisible=this.ClipDropDownItems(this.Data,this.Core.BaseState.Extra2,this.State.zoomElement,GlobalContext);
					this.IsExpanded=(Boolean)(this.State.isVisible);
					if(this.State.isVisible)
					{
						this.Core.BaseState.Y=(short)(0);
						this.Core.UpdateClientBounds(GlobalContext);
						this.DropDownRect.Y=(short)(this.Core.BaseState.Y);
					}
					this.State.hasFocus=(bool)(true);
				}
			}
			global.Visuelembase.ShapeToRectangle(this.ItemRect,rect,GlobalContext);
			// Mask8192 is added before any column; drawFlags is never cleared inside the loop, so
			// bits added for one column stay set for later columns.
			drawFlags=(long)((drawFlags|global.Visuelembase.Constants2.Mask8192)&0xFFFFFFFF);
			visuelembase.ShapePoint itemPosition=new visuelembase.ShapePoint(GlobalContext);
			this.LayoutDropDownItem(rect,this.SelectedIndex,itemPosition,GlobalContext);
			cell=(visuelembase.ShapePoint)(this.ItemRect.__getDeepCopy(GlobalContext));
			if(!(this.ValueSource == global.Visuelembase.Constants2.NullObject)&global.Visuelembase.Commands.IsRunning)
			{
				// When Core.NeedsRedraw returns false the cells are skipped and "No selection" is
				// drawn across the whole box instead.
				if(!this.Core.NeedsRedraw(GlobalContext))
				{
					drawCells=(Boolean)(false);
					global.Visuelembase.ShapeToRectangle(this.ItemRect,rect,GlobalContext);
					cellText.Caption=(char[])(noSelectionText.value);
					this.Data.GlobalData.ChartMath.dfz(rect,this.ArrowBox.Font,cellText.Caption,global.Visuelembase.Commands.IsPaused,cellStyle.Style|this.TextBox.Size,true,this.Data,paintBuffer,true,GlobalContext);
				}
				if(drawCells)
				{
					hasValue=(Boolean)(false);
					// In EditMode 0 the cells appear only while the variable is good and the first
					// column's handler is valid; once EditMode is 1 they are always drawn.
					if(this.EditMode == (int)(0))
					{
						if(this.ValueSource.IsGood(GlobalContext))
						{
							if(!(this.Core.elements.Columns[(int)column].Children[(int)0].EventHandler == global.Visuelembase.Constants2.NullObject))
							{
								if(this.Core.elements.Columns[(int)column].Children[(int)0].EventHandler.IsValid(GlobalContext))
								{
									hasValue=(Boolean)(true);
								}
							}
						}
					}
					else
					{
						hasValue=(Boolean)(true);
					}
					if(hasValue)
					{
						// The variable's value is converted to a row number; the unset marker
						// skips all cell drawing.
						value=(short)(__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(this.ValueSource.GetValue(GlobalContext))));
						row=(short)(value);
						if(!(value == global.Visuelemswincontrols.VisuConstants.UnsetValueA))
						{
							// AdjustForOffset makes the row relative to Core.BaseRow, while
							// ReadRowText below still receives the raw value.
							row=(short)(this.AdjustForOffset(row,GlobalContext));
							// Available width is the box width minus its height, keeping back a
							// square at the right edge. With width 200 and height 20 it is 180;
							// columns of 100 and 100 yield cells of 100 and 80, and the next
							// column stops the loop because remainingWidth is negative.
							remainingWidth=(short)(cell.Extra1-this.ItemRect.Extra2);
							column=(short)(0);
							while(!(column > this.Core.elements.ColumnCount-1))
							{
								// Columns that are not focused or have no item height are skipped
								// without moving cell.X.
								if(this.Core.elements.Columns[(int)column].IsFocused&this.Core.GetItemHeight(column,GlobalContext) > 0)
								{
									// cell.X moves by the previous column's width before this
									// column's width is read, so the first column moves by 0.
									cell.X=(short)(cell.X+columnWidth);
									columnWidth=(short)(this.Core.elements.Columns[(int)column].GetTabIndex(GlobalContext));
									if(remainingWidth < 0)
									{
										column=(short)(this.Core.elements.ColumnCount);
									}
									else
									{
										remainingWidth-=columnWidth;
										cellStyle.Style=(short)(this.Core.elements.Columns[(int)column].TextAlignment);
										cell.Extra1=(short)(columnWidth);
										if(remainingWidth < 0)
										{
											cell.Extra1=(short)(cell.Extra1+remainingWidth);
										}
										global.Visuelembase.ShapeToRectangle(cell,rect,GlobalContext);
										cellText.Caption=(char[])(this.Core.elements.Columns[(int)column].Children[(int)0].GetText(GlobalContext));
										if(!(cellText.Caption == global.Visuelembase.Constants2.NullObject))
										{
											// A cell whose caption is empty draws no text in this
											// step.
											if(global.Visuelembase.GetStringLength(cellText.Caption,GlobalContext) > 0)
											{
												text=(char[])(global.Visuelembase.GetPaintedCaption(this.Core.elements.Columns[(int)column].Children[(int)0].EventHandler,this.Visualisation,cellText,GlobalContext));
												text=(char[])(this.Core.ReadRowText(value,column,text,GlobalContext));
												this.Data.GlobalData.ChartMath.dfz(rect,this.ArrowBox.Font,text,global.Visuelembase.Commands.IsPaused,cellStyle.Style|this.TextBox.Size,true,this.Data,paintBuffer,true,GlobalContext);
											}
										}
										// Columns with a text override also format their value
										// into a marker drawn with ry, in addition to any caption
										// text drawn above.
										if(this.Core.elements.Columns[(int)column].HasTextOverride&!(this.Core.elements.Columns[(int)column].Children[(int)0].EventHandler == global.Visuelembase.Constants2.NullObject))
										{
											text=(char[])(global.Visuelembase.Commands.SourceBuffer);
											textLength=(long)(global.Visuelembase.Constants2.DefaultTimeout&0xFFFFFFFF);
											layer.Offset=(long)(5);
											if(this.Core.elements.Columns[(int)column].opt.bbw)
											{
												drawFlags=(long)((drawFlags|global.Visuelembase.Constants2.FourLong)&0xFFFFFFFF);
											}
											markerRect=(visuelembase.ChildSlots)(rect.__getDeepCopy(GlobalContext));
											// With opt.olf equal to 1 the marker is narrowed to
											// ScrollIndex pixels centred in the cell and clamped
											// to its edges: a cell from 100 to 180 with
											// ScrollIndex 20 has centre 140 and gives 130 to 150.
											if(this.Core.elements.Columns[(int)column].opt.olf == 1)
											{
												center=(short)(markerRect.Items[(int)global.Visuelembase.Constants2.CornerTopLeft].X+(markerRect.Items[(int)global.Visuelembase.Constants2.CornerTopRight].X-markerRect.Items[(int)global.Visuelembase.Constants2.CornerTopLeft].X)/2);
												edge=(short)(Math.Max((short)(center-this.ScrollIndex/2),markerRect.Items[(int)global.Visuelembase.Constants2.CornerTopLeft].X));
												markerRect.Items[(int)global.Visuelembase.Constants2.CornerTopLeft].X=(short)(edge);
												markerRect.Items[(int)global.Visuelembase.Constants2.CornerBottomLeft].X=(short)(edge);
												edge=(short)(Math.Min((short)(center+this.ScrollIndex/2),markerRect.Items[(int)global.Visuelembase.Constants2.CornerTopRight].X));
												markerRect.Items[(int)global.Visuelembase.Constants2.CornerTopRight].X=(short)(edge);
												markerRect.Items[(int)global.Visuelembase.Constants2.CornerBottomRight].X=(short)(edge);
												drawFlags=(long)((drawFlags|global.Visuelembase.Constants2.Mask4096)&0xFFFFFFFF);
											}
											else
											{
												drawFlags=(long)((drawFlags|global.Visuelembase.Constants2.Mask8192)&0xFFFFFFFF);
											}
											// Commit must come after the buffer, characters and
											// length are set and before they are read back, so
											// these assignments keep their order.
											variableText.Caption=(char[])(formatText.value);
											this.Core.elements.Columns[(int)column].Children[(int)0].EventHandler.Buffer=variableText;
											this.Core.elements.Columns[(int)column].Children[(int)0].EventHandler.Characters=text;
											this.Core.elements.Columns[(int)column].Children[(int)0].EventHandler.Length=textLength;
											this.Core.elements.Columns[(int)column].Children[(int)0].EventHandler.Commit(GlobalContext);
											text=(char[])(this.Core.elements.Columns[(int)column].Children[(int)0].EventHandler.Characters);
											textLength=(long)(this.Core.elements.Columns[(int)column].Children[(int)0].EventHandler.Length);
											variableText=(visuelembase.ElementTexts)(this.Core.elements.Columns[(int)column].Children[(int)0].EventHandler.Buffer.__getDeepCopy(GlobalContext));
											text=(char[])(variableText.Caption);
											text=(char[])(this.Core.ReadRowText(value,column,text,GlobalContext));
											this.Data.GlobalData.ChartMath.ry(new __Generated.__Predefined.__IecString(this.Visualisation.GetNamespace(GlobalContext)),new __Generated.__Predefined.__IecString(text),markerRect,drawFlags,layer,0L,this.Core.elements.Columns[(int)column].opt.bbx,(bool)true,this.Data,this.Data.PaintBuffer,GlobalContext);
										}
									}
								}
								column+=1;
							}
						}
					}
				}
			}
			// The placeholder needs the list closed and Commands.IsRunning false. Here the full
			// box width is available, with no square kept back, and every column is drawn whether
			// focused or not.
			if(!this.State.isInitialized)
			{
				if(!global.Visuelembase.Commands.IsRunning)
				{
					if(this.Core.elements.ColumnCount > 0)
					{
						cell=(visuelembase.ShapePoint)(this.ItemRect.__getDeepCopy(GlobalContext));
						remainingWidth=(short)(cell.Extra1);
						column=(short)(0);
						while(!(column > this.Core.elements.ColumnCount-1))
						{
							cell.X=(short)(cell.X+columnWidth);
							columnWidth=(short)(this.Core.elements.Columns[(int)column].GetTabIndex(GlobalContext));
							if(remainingWidth < 0)
							{
								column=(short)(this.Core.elements.ColumnCount);
							}
							else
							{
								remainingWidth-=columnWidth;
								cellStyle.Style=(short)(this.Core.elements.Columns[(int)column].TextAlignment);
								cell.Extra1=(short)(columnWidth);
								if(remainingWidth < 0)
								{
									cell.Extra1=(short)(cell.Extra1+remainingWidth);
								}
								global.Visuelembase.ShapeToRectangle(cell,rect,GlobalContext);
								cellText.Caption=(char[])(columnText.value);
								this.Data.GlobalData.ChartMath.dfz(rect,this.ArrowBox.Font,cellText.Caption,global.Visuelembase.Commands.IsPaused,cellStyle.Style|this.TextBox.Size,true,this.Data,paintBuffer,true,GlobalContext);
							}
							column+=1;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Asks the chart math whether a copy of Bounds needs drawing and returns that answer.
		/// </summary>
		public override Boolean ComputeVisibility(long paintFlags, IGlobalContext GlobalContext)
		{
			Boolean result=false;
			visuelembase.ChildSlots bounds=new visuelembase.ChildSlots(GlobalContext);
			bounds=(visuelembase.ChildSlots)(this.Bounds.__getDeepCopy(GlobalContext));
			result=(Boolean)(this.Data.GlobalData.ChartMath.DrawRegion(bounds,this.Data,GlobalContext));
			return result;
		}

		/// <summary>
		/// Handles a step that can move past the first row. Only states 0 to 2 are handled. With
		/// the list open, state 1 or 2 focuses RelativePosition: at row 0 with CurrentValue2 above
		/// 0 and GetClientBound true it decrements FirstVisibleRow; at row 0 with CurrentValue2 0
		/// it closes the list or, with stayOpen, reports handled; lower rows return LevelFive.
		/// State 0 leaves the element (state -1, LevelOne), and a closed list also returns LevelOne
		/// with state -1.
		/// </summary>
		public virtual long StepRowSelection(Boolean stayOpen, ShortWrapper state, ShortWrapper row, cmpvisuhandler.VisuRectangle region, BoolWrapper handled, IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			long result=(long)(0);
			long status=(long)(global.Visuelembase.Constants.LevelZero);
			handled.value=(Boolean)(false);
			if(state.value>=0&state.value<=2)
			{
				if(this.State.isInitialized)
				{
					if(!(state.value < 1))
					{
						state.value=(short)(2);
						row.value=(short)(this.State.RelativePosition);
						if(this.Core.GetClientBound(GlobalContext))
						{
							if(row.value == 0&this.Core.CurrentValue2 > 0)
							{
								this.FirstVisibleRow--;
								status=(long)(global.Visuelembase.Constants.LevelFive&0xFFFFFFFF);
							}
							else if(row.value == 0&this.Core.CurrentValue2 == 0)
							{
								if(!stayOpen)
								{
									this.State.isInitialized=(bool)(false);
								}
								else
								{
									handled.value=(Boolean)(true);
								}
								status=(long)(global.Visuelembase.Constants.LevelFive&0xFFFFFFFF);
							}
							else if(row.value > 0)
							{
								status=(long)(global.Visuelembase.Constants.LevelFive&0xFFFFFFFF);
							}
						}
						else
						{
							// Without a client bound, row 0 with CurrentValue2 above 0 matches no
							// branch and the step returns LevelZero.
							if(row.value == 0&this.Core.CurrentValue2 == 0)
							{
								if(!stayOpen)
								{
									this.State.isInitialized=(bool)(false);
								}
								else
								{
									handled.value=(Boolean)(true);
								}
								status=(long)(global.Visuelembase.Constants.LevelFive&0xFFFFFFFF);
							}
							else if(row.value > 0)
							{
								status=(long)(global.Visuelembase.Constants.LevelFive&0xFFFFFFFF);
							}
						}
					}
					else if(state.value == 0)
					{
						// RefreshState -1 marks that focus has left the element.
						this.RefreshState=(short)(-1);
						state.value=(short)(-1);
						status=(long)(global.Visuelembase.Constants.LevelOne&0xFFFFFFFF);
					}
				}
				else
				{
					status=(long)(global.Visuelembase.Constants.LevelOne&0xFFFFFFFF);
					state.value=(short)(-1);
				}
			}
			result=(long)(status&0xFFFFFFFF);
			return result;
		}

		/// <summary>
		/// Moves keyboard focus into, through and out of the element. When ShouldRedraw is false,
		/// or the status ends as anything other than LevelZero or LevelFive, focus is dropped and
		/// the list closed. A closed list gets focus on the box through PaintEmptyState. When focus
		/// stays (previous state equals state) the key code picks a step; when focus has just
		/// arrived, the variable's value positions the list. Steps above state 1 go to
		/// Core.HandleKeyAction and focus the resulting row.
		/// </summary>
		public override long ComputeDrawResult(visuelembase.ClientData2 clientData, visuelembase.VisualElementState previousState, visuelembase.VisualElementState state, long keyCode, long modifiers, short firstId, short secondId, short depth, IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			long result=(long)(0);
			short selectionState=(short)(0);
			visuelembase.ChildSlots rect=new visuelembase.ChildSlots(GlobalContext);
			cmpvisuhandler.VisuRectangle region=new cmpvisuhandler.VisuRectangle(GlobalContext);
			long status=(long)(global.Visuelembase.Constants.LevelZero);
			short row=(short)(0);
			short nextRow=(short)(0);
			short column=(short)(0);
			short pageRows=(short)(0);
			short value=(short)(0);
			Boolean handled=(Boolean)(false);
			if(this.ShouldRedraw(GlobalContext))
			{
				// A closed list returns at once after focusing the whole box; none of the key
				// handling below runs.
				if(!this.State.isInitialized)
				{
					this.PaintEmptyState(state,firstId,secondId,depth,GlobalContext);
					result=(long)(global.Visuelembase.Constants.LevelZero&0xFFFFFFFF);
					return result;
				}
				if(global.Visuelembase.StatesEqual(previousState,state,firstId,secondId,depth,GlobalContext))
				{
					// RefreshState carries the focus step between calls; the values set here are
					// -1 for none, 0 for the box and 2 for a row in the list.
					selectionState=(short)(this.RefreshState);
					// StatusOne steps toward the last item through StepColumnSelection and
					// StatusTwo toward the first row through StepRowSelection, both without
					// stayOpen.
					if(keyCode == global.Visuelembase.Constants.StatusOne)
					{
						// Wrappers carry the step's in and out values; they are read back into the
						// locals right after the call.
						ShortWrapper stateRef=new ShortWrapper(selectionState);
						ShortWrapper rowRef=new ShortWrapper(row);
						ShortWrapper columnRef=new ShortWrapper(column);
						BoolWrapper handledRef=new BoolWrapper(handled);
						long stepResult=this.StepColumnSelection(false,stateRef,rowRef,columnRef,handledRef,GlobalContext);
						selectionState=stateRef.value;
						row=rowRef.value;
						column=columnRef.value;
						handled=handledRef.value;
						status=(long)(stepResult&0xFFFFFFFF);
					}
					else if(keyCode == global.Visuelembase.Constants.StatusTwo)
					{
						ShortWrapper stateRef=new ShortWrapper(selectionState);
						ShortWrapper rowRef=new ShortWrapper(row);
						BoolWrapper handledRef=new BoolWrapper(handled);
						long stepResult=this.StepRowSelection(false,stateRef,rowRef,region,handledRef,GlobalContext);
						selectionState=stateRef.value;
						row=rowRef.value;
						handled=handledRef.value;
						status=(long)(stepResult&0xFFFFFFFF);
					}
					else if(keyCode == global.Visuelembase.Constants.StatusSix)
					{
						// From the box (state 0), StatusSix enters the list only when
						// State.isVisible places it above the box and otherwise leaves the
						// element; StatusEight below is the mirror case.
						if(selectionState == 0)
						{
							if(!this.State.isVisible)
							{
								status=(long)(global.Visuelembase.Constants.LevelOne&0xFFFFFFFF);
								selectionState=(short)(-1);
								this.State.RelativePosition=(short)(-1);
							}
							else
							{
								ShortWrapper stateRef=new ShortWrapper(selectionState);
								ShortWrapper rowRef=new ShortWrapper(row);
								ShortWrapper columnRef=new ShortWrapper(column);
								BoolWrapper handledRef=new BoolWrapper(handled);
								long stepResult=this.StepColumnSelection(true,stateRef,rowRef,columnRef,handledRef,GlobalContext);
								selectionState=stateRef.value;
								row=rowRef.value;
								column=columnRef.value;
								handled=handledRef.value;
								status=(long)(stepResult&0xFFFFFFFF);
							}
						}
						else
						{
							ShortWrapper stateRef=new ShortWrapper(selectionState);
							ShortWrapper rowRef=new ShortWrapper(row);
							BoolWrapper handledRef=new BoolWrapper(handled);
							long stepResult=this.StepRowSelection(true,stateRef,rowRef,region,handledRef,GlobalContext);
							selectionState=stateRef.value;
							row=rowRef.value;
							handled=handledRef.value;
							status=(long)(stepResult&0xFFFFFFFF);
						}
					}
					else if(keyCode == global.Visuelembase.Constants.StatusEight)
					{
						if(selectionState == 0)
						{
							if(!this.State.isVisible)
							{
								ShortWrapper stateRef=new ShortWrapper(selectionState);
								ShortWrapper rowRef=new ShortWrapper(row);
								ShortWrapper columnRef=new ShortWrapper(column);
								BoolWrapper handledRef=new BoolWrapper(handled);
								long stepResult=this.StepColumnSelection(true,stateRef,rowRef,columnRef,handledRef,GlobalContext);
								selectionState=stateRef.value;
								row=rowRef.value;
								column=columnRef.value;
								handled=handledRef.value;
								status=(long)(stepResult&0xFFFFFFFF);
							}
							else
							{
								status=(long)(global.Visuelembase.Constants.LevelOne&0xFFFFFFFF);
								selectionState=(short)(-1);
								this.State.RelativePosition=(short)(-1);
							}
						}
						else
						{
							ShortWrapper stateRef=new ShortWrapper(selectionState);
							ShortWrapper rowRef=new ShortWrapper(row);
							ShortWrapper columnRef=new ShortWrapper(column);
							BoolWrapper handledRef=new BoolWrapper(handled);
							long stepResult=this.StepColumnSelection(true,stateRef,rowRef,columnRef,handledRef,GlobalContext);
							selectionState=stateRef.value;
							row=rowRef.value;
							column=columnRef.value;
							handled=handledRef.value;
							status=(long)(stepResult&0xFFFFFFFF);
						}
					}
					else if(keyCode == global.Visuelembase.Constants.StatusFive || keyCode == global.Visuelembase.Constants.StatusSeven)
					{
						// StatusFive or StatusSeven confirms a row only inside the list (state 2),
						// taking the focused row; from the box they leave the element.
						if(selectionState == 2)
						{
							handled=(Boolean)(true);
							row=(short)(this.State.RelativePosition);
							status=(long)(global.Visuelembase.Constants.LevelFive&0xFFFFFFFF);
						}
						else
						{
							status=(long)(global.Visuelembase.Constants.LevelOne&0xFFFFFFFF);
						}
					}
					else
					{
						status=(long)(global.Visuelembase.Constants.LevelOne&0xFFFFFFFF);
					}
				}
				else
				{
					if(!(this.ValueSource == global.Visuelembase.Constants2.NullObject))
					{
						// selectionState is still 0 here, so this runs whenever the list is open.
						// With GetItemSpacing 20 and GetPageIndex 5, pageRows is 15; a value of 18
						// with BaseRow 0 gives row 3 and SetItemHeight(15), while a value of 7
						// gives row 0 and SetItemHeight(7).
						if(this.State.isInitialized&selectionState == 0)
						{
							this.Core.UpdateOrdinal(GlobalContext);
							pageRows=(short)(this.Core.GetItemSpacing(0,GlobalContext)-this.Core.GetPageIndex(GlobalContext));
							value=(short)(__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(this.ValueSource.GetValue(GlobalContext))));
							value-=this.Core.BaseRow;
							// Values below BaseRow clamp to the first row.
							if(value < 0)
							{
								value=(short)(0);
							}
							if(value > pageRows)
							{
								row=(short)(value-pageRows);
								this.Core.SetItemHeight(pageRows,GlobalContext);
							}
							else
							{
								row=(short)(0);
								this.Core.SetItemHeight(value,GlobalContext);
							}
							this.RefreshState=(short)(2);
						}
						else
						{
							this.RefreshState=(short)(0);
						}
					}
					selectionState=(short)(this.RefreshState);
					global.Visuelembase.ShapeToRectangle(this.ItemRect,rect,GlobalContext);
					region=global.Visuelembase.RegionToRect(rect,GlobalContext);
				}
			}
			else
			{
				status=(long)(global.Visuelembase.Constants.LevelOne&0xFFFFFFFF);
				selectionState=(short)(-1);
			}
			// LevelZero or LevelFive means focus stays within the element.
			if(status == global.Visuelembase.Constants.LevelZero|status == global.Visuelembase.Constants.LevelFive)
			{
				if(selectionState > 1)
				{
					// Keys are reduced to two actions for Core: StatusOne and StatusEight become
					// StatusEight with row plus column as the index, StatusTwo and StatusSix
					// become StatusSix with the row.
					if(keyCode == global.Visuelembase.Constants.StatusOne|keyCode == global.Visuelembase.Constants.StatusEight)
					{
						ShortWrapper nextRowRef=new ShortWrapper((short)0);
						this.Core.HandleKeyAction(clientData,previousState,state,global.Visuelembase.Constants.StatusEight,modifiers,firstId,secondId,depth,(short)(row+column),handled,nextRowRef,GlobalContext);
						nextRow=nextRowRef.value;
					}
					else if(keyCode == global.Visuelembase.Constants.StatusTwo|keyCode == global.Visuelembase.Constants.StatusSix)
					{
						ShortWrapper nextRowRef=new ShortWrapper((short)0);
						this.Core.HandleKeyAction(clientData,previousState,state,global.Visuelembase.Constants.StatusSix,modifiers,firstId,secondId,depth,row,handled,nextRowRef,GlobalContext);
						nextRow=nextRowRef.value;
					}
					else if(handled&keyCode == global.Visuelembase.Constants.StatusFive|keyCode == global.Visuelembase.Constants.StatusSeven)
					{
						ShortWrapper nextRowRef=new ShortWrapper((short)0);
						this.Core.HandleKeyAction(clientData,previousState,state,global.Visuelembase.Constants.StatusSix,modifiers,firstId,secondId,depth,row,handled,nextRowRef,GlobalContext);
						nextRow=nextRowRef.value;
					}
					// When a step already reported the key as handled, for example stayOpen at the
					// list's edge, no new row is focused.
					if(handled)
					{
						result=(long)(status&0xFFFFFFFF);
						return result;
					}
					// The row Core moved to becomes the focused row and its rectangle the focus
					// region.
					row=(short)(nextRow);
					rect=this.BuildItemState(row,GlobalContext);
					region=global.Visuelembase.RegionToRect(rect,GlobalContext);
					this.State.RelativePosition=(short)(row);
					// If the step closed the list, focus falls back to the box: state 0, the list
					// closed through IsVisible, RelativePosition cleared and the bounds marked
					// dirty.
					if(!this.State.isInitialized)
					{
						selectionState=(short)(0);
						this.IsVisible(GlobalContext);
						this.State.RelativePosition=(short)(-1);
						global.Visuelembase.SetFocusedItem(this.Data,state,(cmpvisuhandler.VisuRectangle)(object)GetSurroundingRect(GlobalContext),firstId,secondId,depth,GlobalContext);
						state.Visualisation=this.Visualisation;
						state.IsVisible=(bool)(true);
						global.Visuelembase.SetFocusedElement(this.Data,state,region,selectionState,selectionState,(short)(depth+1),this,GlobalContext);
						this.MarkBoundsDirty(state,GlobalContext);
					}
				}
				else
				{
					// At state 0 or 1 focus sits on the box as a whole.
					global.Visuelembase.SetFocusedItem(this.Data,state,(cmpvisuhandler.VisuRectangle)(object)GetSurroundingRect(GlobalContext),firstId,secondId,depth,GlobalContext);
					global.Visuelembase.SetFocusedElement(this.Data,state,region,selectionState,selectionState,(short)(depth+1),this,GlobalContext);
				}
				this.RefreshState=(short)(selectionState);
			}
			else
			{
				// Any other status drops focus: RefreshState -1, the list closed and no row
				// focused.
				this.RefreshState=(short)(-1);
				this.IsVisible(GlobalContext);
				this.State.RelativePosition=(short)(-1);
			}
			result=(long)(status&0xFFFFFFFF);
			return result;
		}

		/// <summary>
		/// Closes an open list through IsVisible and always returns false.
		/// </summary>
		public override bool IsReadyState(IGlobalContext GlobalContext)
		{
			bool result=false;
			if(this.State.isInitialized)
			{
				this.IsVisible(GlobalContext);
			}
			return result;
		}

		/// <summary>
		/// Passes client data to the base and to Core and keeps them in step with the list state.
		/// Core's dirty flag mirrors the open flag, and State.TextChanged and State.Column go
		/// through Core's sync calls, which may change them in place.
		/// </summary>
		public override bool SetClientData(IVisuStructClientData clientData, IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			bool result=false;
			visuelembase.ShapePoint contentTop=new visuelembase.ShapePoint(GlobalContext);
			base.SetClientData((visuelembase.ClientData2)(object)clientData,GlobalContext);
			// | evaluates both sides. ItemData becomes the same object as State whenever a slot is
			// held or Commands.IsRunning is false, so later writes to ItemData.isInitialized also
			// open or close State.
			if(!(this.ClientDataSlot == -1)|!global.Visuelembase.Commands.IsRunning)
			{
				this.ItemData=this.State;
			}
			// When the direction picked by ClipDropDownItems differs from IsExpanded, Core's
			// content top moves: above the box it starts Core.BaseState.Extra2 above ItemRect.Y,
			// below it starts at the box's bottom edge.
			if(!this.IsDirectionMatched(GlobalContext))
			{
				if(this.State.isVisible)
				{
					contentTop.Y=(short)(this.ItemRect.Y-this.Core.BaseState.Extra2);
				}
				else
				{
					contentTop.Y=(short)(this.ItemRect.Y+this.ItemRect.Extra2);
				}
				this.Core.SetContentTop(contentTop.Y,GlobalContext);
			}
			this.Core.SetDirty(this.IsDirtyFlagSet(GlobalContext),GlobalContext);
			this.Core.SetClientData((visuelembase.ClientData2)(object)clientData,GlobalContext);
			if(!(this.State == global.Visuelembase.Constants2.NullObject))
			{
				BoolWrapper hasSelection=new BoolWrapper();
				hasSelection.value=this.State.TextChanged;
				this.Core.SyncClientBool(hasSelection,GlobalContext);
				this.State.TextChanged=hasSelection.value;
				ShortWrapper selectedValue=new ShortWrapper();
				selectedValue.value=this.State.Column;
				this.Core.SyncClientShort(selectedValue,GlobalContext);
				this.State.Column=selectedValue.value;
			}
			return result;
		}

		/// <summary>
		/// Puts focus on the box as a whole while the list is closed: ResetItemIndex fills the
		/// region that becomes the focused item, RefreshState returns to 0, the state points back
		/// at this element and the bounds are marked dirty. Returns 0.
		/// </summary>
		public virtual long PaintEmptyState(visuelembase.VisualElementState state, short firstId, short secondId, short depth, IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			long result=(long)(0);
			visuelembase.ChildSlots slots=new visuelembase.ChildSlots(GlobalContext);
			cmpvisuhandler.VisuRectangle region=new cmpvisuhandler.VisuRectangle(GlobalContext);
			this.ResetItemIndex(slots,region,GlobalContext);
			global.Visuelembase.SetFocusedItem(this.Data,state,region,firstId,secondId,depth,GlobalContext);
			this.RefreshState=(short)(0);
			state.Visualisation=this.Visualisation;
			state.Element=this;
			this.MarkBoundsDirty(state,GlobalContext);
			return result;
		}

		/// <summary>
		/// Invalidates the visible region when the state checksum differs from the value stored in
		/// ItemData.currentTimestamp, then stores the new one, so each change invalidates once. A
		/// closed list always yields 0, so closing is seen as a change when the stored value was
		/// not 0. An open list also lets Core collect update rectangles. Always returns false.
		/// </summary>
		public override bool IsFlagSet(short updateId, IGlobalContext GlobalContext)
		{
			bool result=false;
			cmpvisuhandler.VisuRectangle region=new cmpvisuhandler.VisuRectangle(GlobalContext);
			long checksum=(long)(0);
			checksum=(long)(this.ComputeStateChecksum(GlobalContext)&0xFFFFFFFF);
			if(!(checksum == this.ItemData.currentTimestamp))
			{
				this.ItemData.currentTimestamp=(long)(checksum&0xFFFFFFFF);
				region=this.GetVisibleElement(GlobalContext);
				this.Data.GlobalData.ChartMath.TransformRect(region,GlobalContext);
				this.Data.GlobalData.Canvas.Invalidate(region,GlobalContext);
			}
			if(this.State.isInitialized)
			{
				this.Core.GetUpdateRects(updateId,GlobalContext);
			}
			return result;
		}

		/// <summary>
		/// Folds the item height of each index from 0 to GetItemCount2() - 1 into one 32-bit
		/// checksum; a count of 0 or less returns 0.
		/// </summary>
		public virtual long ComputeColumnChecksum(IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			long result=(long)(0);
			short column=(short)(0);
			short count=(short)(0);
			count=(short)(this.Core.GetItemCount2(GlobalContext));
			column=(short)(0);
			while(!(column > count-1))
			{
				result=(long)(global.Visuelembase.VisuFctAddChecksum(result,__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(this.Core.GetItemHeight(column,GlobalContext)),GlobalContext)&0xFFFFFFFF);
				column+=1;
			}
			return result;
		}

		public virtual void ApplyTo(visuelembase.IItemsSink sink, IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// Reports whether the list is open; without a State object it reports false.
		/// </summary>
		public override bool IsDirtyFlagSet(IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			bool result=false;
			bool isOpen=false;
			if(!(this.State == global.Visuelembase.Constants2.NullObject))
			{
				isOpen=(bool)(this.State.isInitialized);
			}
			else
			{
				isOpen=(bool)(false);
			}
			result=isOpen;
			return result;
		}

		public override cmpvisuhandler.VisuRectangle CreateRegion(IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			cmpvisuhandler.VisuRectangle result=new cmpvisuhandler.VisuRectangle(GlobalContext);
			result=global.Visuelembase.RegionToRect(this.Bounds,GlobalContext);
			return result;
		}

		/// <summary>
		/// Checks whether the variable falls within Core's rows, from BaseRow up to but excluding
		/// BaseRow plus GetItemSpacing(0); with BaseRow 10 and 5 rows, 10 to 14 pass and 15 fails.
		/// &amp; evaluates both bounds. On a hit State.Column takes the absolute value and both the
		/// flag and the value are pushed to Core; on a miss only the cleared flag is pushed.
		/// ValueSource must be non-null.
		/// </summary>
		public virtual bool TrySelectByValue(IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			bool result=false;
			short value=(short)(0);
			value=(short)(__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(this.ValueSource.GetValue(GlobalContext))));
			if(value >= this.Core.BaseRow&value < this.Core.BaseRow+this.Core.GetItemSpacing(0,GlobalContext))
			{
				result=(bool)(true);
				if(!(this.State == global.Visuelembase.Constants2.NullObject))
				{
					this.State.TextChanged=(bool)(true);
					this.Core.SetClientFlag(this.State.TextChanged,GlobalContext);
					this.State.Column=(short)(value);
					this.Core.PushClientError(this.State.Column,GlobalContext);
				}
			}
			else
			{
				if(!(this.State == global.Visuelembase.Constants2.NullObject))
				{
					this.State.TextChanged=(bool)(false);
					this.Core.SetClientFlag(this.State.TextChanged,GlobalContext);
				}
			}
			return result;
		}

		public virtual bool SetTime(long time, IGlobalContext GlobalContext)
		{
			bool result=false;
			return result;
		}

		/// <summary>
		/// Returns the rectangle of one list row, taken from the row-th child of the first column,
		/// so row must be a valid child index. Slots 1 and 2 of the copy get the X of Core's bounds
		/// slot 1, so the row reaches that edge of the list.
		/// </summary>
		public virtual visuelembase.ChildSlots BuildItemState(short row, IGlobalContext GlobalContext)
		{
			visuelembase.ChildSlots result=new visuelembase.ChildSlots(GlobalContext);
			visuelembase.ChildSlots itemBounds=new visuelembase.ChildSlots(GlobalContext);
			visuelems.VisualElement[] children=null;
			children=this.Core.elements.Columns[0].GetChildren2(GlobalContext);
			itemBounds=(visuelembase.ChildSlots)(children[(int)row].CurrentRect.__getDeepCopy(GlobalContext));
			itemBounds.Items[1].X=(short)(this.Core.Bounds.Items[1].X);
			itemBounds.Items[2].X=(short)(itemBounds.Items[1].X);
			result=(visuelembase.ChildSlots)(itemBounds.__getDeepCopy(GlobalContext));
			return result;
		}

		public override visuelembase.ValueBase GetFirstChildElement(IGlobalContext GlobalContext)
		{
			visuelembase.ValueBase result=null;
			result=this.ValueSource;
			return result;
		}

		public virtual int GetAdditionalClientDataSize(IGlobalContext GlobalContext)
		{
			int result=0;
			result=this.Core.GetAdditionalClientDataSize(GlobalContext);
			return result;
		}

		/// <summary>
		/// True when IsExpanded and State.isVisible agree, both true or both false; false means
		/// ClipDropDownItems picked a direction the layout has not followed yet.
		/// </summary>
		public virtual bool IsDirectionMatched(IGlobalContext GlobalContext)
		{
			bool result=false;
			result=(bool)(this.IsExpanded&this.State.isVisible|!this.IsExpanded&!this.State.isVisible);
			return result;
		}

		public virtual void SetPosition(short x, short y, IGlobalContext GlobalContext)
		{
			this.Core.SetPosition(x,y,GlobalContext);
		}

		/// <summary>
		/// Recomputes VisibleCount and relays out the list when the count is not 5. A page index
		/// from Core wins; otherwise a non-empty Core gives MaxRowHeight - 1 when filtered or
		/// GetPreferredHeight(0) - 1, with -1 becoming 5; an empty Core leaves the count unchanged.
		/// With ScrollIndex 20 and a count of 8 the list height is 162, and a 30 pixel box gets a
		/// DropDownRect height of 193.
		/// </summary>
		public virtual void UpdateFirstVisibleRow(IGlobalContext GlobalContext)
		{
			if(!(this.Core.GetNoPageIndex(GlobalContext) == -1))
			{
				this.VisibleCount=(short)(this.Core.GetNoPageIndex(GlobalContext));
			}
			else
			{
				if(this.Core.HasElements(GlobalContext))
				{
					if(this.Core.IsFiltered)
					{
						this.VisibleCount=(short)(this.Core.MaxRowHeight-1);
					}
					else
					{
						this.VisibleCount=(short)(this.Core.GetPreferredHeight(0,GlobalContext)-1);
					}
					if(this.VisibleCount == -1)
					{
						this.VisibleCount=(short)(5);
					}
				}
			}
			if(!(this.VisibleCount == 5))
			{
				this.Core.BaseState.Extra2=(short)(this.ScrollIndex*this.VisibleCount+2);
				this.DropDownRect=(visuelembase.ShapePoint)(this.Position.__getDeepCopy(GlobalContext));
				this.DropDownRect.Extra2=(short)(this.DropDownRect.Extra2+this.Core.BaseState.Extra2+1);
				this.Core.ApplyLayout(0,true,true,GlobalContext);
			}
		}

		public virtual cmpvisuhandler.VisuRectangle CreateEmptyRect(IGlobalContext GlobalContext)
		{
			cmpvisuhandler.VisuRectangle result=new cmpvisuhandler.VisuRectangle(GlobalContext);
			return result;
		}

		public virtual visuelembase.IElementView GetView(IGlobalContext GlobalContext)
		{
			visuelembase.IElementView result=null;
			result=this.Core.GetView(GlobalContext);
			return result;
		}

		/// <summary>
		/// Handles events while the list is open (ItemData.isInitialized) and Toggle.IsEnabled and
		/// Toggle.IsFocused are both false; RefreshContent sets IsEnabled to the negation of
		/// Toggle.IsEnabled. An akn event with sequence 0 and flags 27 closes the list. Events
		/// bound to Core's content or end column go there. A mouse press lets Core pick a row and,
		/// unless focus moved into those parts, writes it to the variable and closes. Other events
		/// go to Core while open and bound.
		/// </summary>
		public override bool ShouldUpdateVisual(cmpvisuhandler.VisuEvent visuEvent, IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			bool result=false;
			visuelembase.ChildSlots rect=new visuelembase.ChildSlots(GlobalContext);
			short topRow=(short)(0);
			IVisualElementIEC content=null;
			IVisualElementIEC endColumn=null;
			bool focusMoved=false;
			result=false;
			if(!this.Toggle.IsEnabled&!this.Toggle.IsFocused&this.ItemData.isInitialized)
			{
				if(visuEvent.Source == global.Cmpvisuhandler.EventKind.akn && visuEvent.Sequence == 0L)
				{
					if(visuEvent.Flags == 27L)
					{
						this.IsVisible(GlobalContext);
						this.RefreshState=(short)(0);
						result=true;
						return result;
					}
				}
				global.Visuelembase.GetEventPoint(visuEvent,GlobalContext);
				content=this.Core.ContentElement;
				endColumn=this.Core.EndColumn;
				// The content element is tried before the end column; the first that binds takes
				// the event and its answer is returned.
				if(this.Data.InputData.Palette.TryBindElementOnly(content,GlobalContext))
				{
					result=this.Core.ContentElement.HandleInput(visuEvent,GlobalContext);
					return result;
				}
				if(this.Data.InputData.Palette.TryBindElementOnly(endColumn,GlobalContext))
				{
					result=this.Core.EndColumn.HandleInput(visuEvent,GlobalContext);
					return result;
				}
				if(!result)
				{
					if(visuEvent.Source == global.Cmpvisuhandler.EventKind.MouseDown)
					{
						if(!(this.ValueSource == global.Visuelembase.Constants2.NullObject))
						{
							this.Core.HandleInput(visuEvent,GlobalContext);
							if(this.Data.InputData.Palette.TryBindElementOnly(content,GlobalContext)|this.Data.InputData.Palette.TryBindElementOnly(endColumn,GlobalContext))
							{
								focusMoved=true;
							}
							if(!focusMoved&!(this.State == global.Visuelembase.Constants2.NullObject))
							{
								this.State.TextChanged=this.Core.NeedsRedraw(GlobalContext);
								// GetTopOffset gives the picked row; the unset marker means no row
								// was hit and the list stays open.
								topRow=(short)(this.Core.GetTopOffset(GlobalContext));
								if(!(topRow == global.Visuelemswincontrols.VisuConstants.UnsetValueA))
								{
									this.CopyItemArrays(GlobalContext);
									// The variable is written only when Core reported a change,
									// but the list closes and State.Column takes the row either
									// way.
									if(this.State.TextChanged)
									{
										this.ValueSource.WriteValue(topRow,this.Data,0,GlobalContext);
									}
									this.State.isInitialized=false;
									this.State.IsSelected=false;
									this.State.Column=(short)(topRow);
									this.Data.InputData.IsEnabled=true;
									global.Visuelembase.ShapeToRectangle(this.ItemRect,rect,GlobalContext);
									this.Data.GlobalData.ChartMath.EnumerateElements(rect,GlobalContext);
									this.Data.InputData.Animation.TempStore=global.Visuelembase.RegionToRect(rect,GlobalContext);
								}
							}
							// The first press that leaves Core without a pending redraw moves
							// EditMode from 0 to 1.
							if(!this.Core.NeedsRedraw(GlobalContext))
							{
								if(this.EditMode == 0)
								{
									this.EditMode=(short)(1);
								}
							}
							if(!this.State.isInitialized)
							{
								this.RefreshState=(short)(0);
								this.State.RelativePosition=(short)(-1);
							}
							if(!this.State.isInitialized)
							{
								this.IsVisible(GlobalContext);
							}
							result=true;
							// The input counts as taken only when focus did not move into the
							// content or end column.
							global.Visuelembase.EndInputHandling(result&!focusMoved,visuEvent,this.Data,this,GlobalContext);
						}
					}
					else
					{
						// Other events reach Core only while the list is open, the variable bound
						// and Core's client bound.
						if(this.State.isInitialized&!(this.ValueSource == global.Visuelembase.Constants2.NullObject)&this.Core.GetClientBound(GlobalContext)&!result)
						{
							result=this.Core.HandleInput(visuEvent,GlobalContext);
							global.Visuelembase.EndInputHandling(result,visuEvent,this.Data,this,GlobalContext);
						}
					}
				}
				// && short-circuits, so bvf and bvg events are consumed only while the list is
				// open.
				if(this.State.isInitialized && (visuEvent.Source == global.Cmpvisuhandler.EventKind.bvf|visuEvent.Source == global.Cmpvisuhandler.EventKind.bvg))
				{
					result=true;
				}
			}
			return result;
		}

		/// <summary>
		/// Calls the base for its effects but always returns AccessNone.
		/// </summary>
		public override short GetElementStatus(visuelembase.ElementInfo info, IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			short result=(short)(global.Visuelembase.InfoCodeSet.AccessNone);
			base.GetElementStatus(info,GlobalContext);
			return result;
		}

		/// <summary>
		/// Restores focus from a stored path: path[depth] must equal secondId and path[depth + 1]
		/// holds the step, so path needs at least depth + 2 entries. Step 0 focuses the box; a
		/// positive step with the list open lets Core render its range and focuses the row at
		/// GetTopOffset. A step outside 0 to 2 returns 0, a positive step with the list closed
		/// returns the SetFocusedElement result, and a mismatch returns LevelOne.
		/// </summary>
		public override long ComputeFallbackResult(visuelembase.ClientData2 clientData, visuelembase.VisualElementState previousState, visuelembase.VisualElementState state, short[] path, short firstId, short secondId, short depth, IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			long result=(long)(0);
			short selectionState=(short)(0);
			cmpvisuhandler.VisuRectangle region=new cmpvisuhandler.VisuRectangle(GlobalContext);
			visuelembase.ChildSlots rect=new visuelembase.ChildSlots(GlobalContext);
			short topRow=(short)(0);
			if(path[(int)depth] == secondId)
			{
				if(this.ShouldRedraw(GlobalContext))
				{
					selectionState=(short)(path[depth+1]);
					if(selectionState >= 0&selectionState <= 2)
					{
						result=(long)(global.Visuelembase.SetFocusedElement(this.Data,state,(cmpvisuhandler.VisuRectangle)(object)GetSurroundingRect(GlobalContext),firstId,secondId,depth,this,GlobalContext)&0xFFFFFFFF);
						if(selectionState == 0)
						{
							global.Visuelembase.ShapeToRectangle(this.ItemRect,rect,GlobalContext);
							region=global.Visuelembase.RegionToRect(rect,GlobalContext);
							global.Visuelembase.SetFocusedItem(this.Data,state,region,selectionState,selectionState,(short)(depth+1),GlobalContext);
							this.RefreshState=(short)(selectionState);
							result=(long)(global.Visuelembase.Constants.LevelZero&0xFFFFFFFF);
						}
						else if(selectionState > 0&this.State.isInitialized)
						{
							this.Core.RenderRange(clientData,previousState,state,path,firstId,secondId,depth,GlobalContext);
							topRow=(short)(this.Core.GetTopOffset(GlobalContext));
							rect=this.BuildItemState(topRow,GlobalContext);
							region=global.Visuelembase.RegionToRect(rect,GlobalContext);
							global.Visuelembase.SetFocusedItem(this.Data,state,region,selectionState,selectionState,(short)(depth+1),GlobalContext);
							this.RefreshState=(short)(selectionState);
							result=(long)(global.Visuelembase.Constants.LevelZero&0xFFFFFFFF);
						}
					}
				}
				else
				{
					result=(long)(global.Visuelembase.Constants.LevelOne&0xFFFFFFFF);
				}
			}
			else
			{
				result=(long)(global.Visuelembase.Constants.LevelOne&0xFFFFFFFF);
			}
			return result;
		}

		public override bool IsSelectionChanged(bool force, IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			bool result=false;
			// A reserved slot is released through ml, then set back to -1.
			if(!(this.ClientDataSlot == -1))
			{
				global.Visuelembase.Commands.Pump.Release(this.ClientDataSlot,GlobalContext);
				this.ClientDataSlot=(int)(-1);
			}
			return result;
		}

		/// <summary>
		/// Non-zero only while ItemData is open: a constant 1, Core's update counter and the header
		/// and row slot checksums; a closed list always gives 0. IsFlagSet compares this value with
		/// the stored one.
		/// </summary>
		public virtual long ComputeStateChecksum(IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			long result=(long)(0);
			if(this.ItemData.isInitialized)
			{
				result=(long)(global.Visuelembase.VisuFctAddChecksum(result,(long)(1),GlobalContext)&0xFFFFFFFF);
				result=(long)(global.Visuelembase.VisuFctAddChecksum(result,this.Core.GetUpdateCounter(GlobalContext),GlobalContext)&0xFFFFFFFF);
				if(!(this.Data3.HeaderSlot == global.Visuelembase.Constants2.NullObject))
				{
					result=(long)(global.Visuelembase.VisuFctAddChecksum(result,this.Data3.HeaderSlot.GetChecksum(GlobalContext),GlobalContext)&0xFFFFFFFF);
				}
				if(!(this.Data3.RowSlot == global.Visuelembase.Constants2.NullObject))
				{
					result=(long)(global.Visuelembase.VisuFctAddChecksum(result,this.Data3.RowSlot.GetChecksum(GlobalContext),GlobalContext)&0xFFFFFFFF);
				}
			}
			return result;
		}

		/// <summary>
		/// Only Core is initialised with the visualisation; the result is always false.
		/// </summary>
		public override bool SelectVisualisation(IVisualisationIEC visualisation, IGlobalContext GlobalContext)
		{
			bool result=false;
			this.Core.Initialize(visualisation,GlobalContext);
			return result;
		}

		public virtual cmpvisuhandler.VisuRectangle CloneRect(IGlobalContext GlobalContext)
		{
			cmpvisuhandler.VisuRectangle result=new cmpvisuhandler.VisuRectangle(GlobalContext);
			cmpvisuhandler.VisuRectangle emptyRect=new cmpvisuhandler.VisuRectangle(GlobalContext);
			result=(cmpvisuhandler.VisuRectangle)(emptyRect.__getDeepCopy(GlobalContext));
			return result;
		}

		/// <summary>
		/// The two tests together amount to row minus Core.BaseRow for every BaseRow, since a zero
		/// offset leaves row unchanged. With BaseRow 10, row 13 gives 3; with BaseRow -2, row 1
		/// gives 3.
		/// </summary>
		public virtual short AdjustForOffset(short row, IGlobalContext GlobalContext)
		{
			short result=(short)(0);
			result=(short)(row);
			if(this.Core.BaseRow > 0)
			{
				result=(short)(row-this.Core.BaseRow);
			}
			if(this.Core.BaseRow < 0)
			{
				result=(short)(row-this.Core.BaseRow);
			}
			return result;
		}

		public override void Deactivate(IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// Closes the list: the dialog closes, the open and selected flags are cleared, the
		/// animation is marked dirty and RefreshState returns to 0; the draw batch is dirtied only
		/// when CanShowDropDown is true. It clears ItemData.isInitialized, which closes State only
		/// once SetClientData has made ItemData refer to State. Always returns false.
		/// </summary>
		public override bool IsVisible(IGlobalContext GlobalContext)
		{
			bool result=false;
			this.CaptionBox.CloseDialog(this.Data,GlobalContext);
			this.ItemData.isInitialized=false;
			this.State.IsSelected=false;
			this.Data.InputData.Animation.IsDirty=true;
			this.RefreshState=(short)(0);
			if(this.CanShowDropDown(GlobalContext))
			{
				this.Data.GlobalData.DrawBatch.MarkDirty(GlobalContext);
			}
			this.Core.ResetCursor(GlobalContext);
			return result;
		}

		/// <summary>
		/// Handles mouse input on the box. Events from the input source go straight to InputBinding
		/// when one is set. Otherwise, while enabled, a press inside the box on a closed list opens
		/// it: items are loaded, the dialog is shown above or below, SelectionChanged is set and
		/// EditMode moves to 1. A press while open closes it. Releases go to Core's content or end
		/// column when bound there. Unhandled events inside the box go to InputBinding when
		/// LastIndex is not negative.
		/// </summary>
		public override bool HandleInput(IVisuStructEvent evt, IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			bool result=false;
			cmpvisuhandler.VisuEvent visuEvent=(cmpvisuhandler.VisuEvent)(object)evt;
			cmpvisuhandler.VisuPoint point=new cmpvisuhandler.VisuPoint(GlobalContext);
			visuelembase.ChildSlots rect=new visuelembase.ChildSlots(GlobalContext);
			cmpvisuhandler.VisuRectangle region=new cmpvisuhandler.VisuRectangle(GlobalContext);
			bool showAbove=false;
			if(this.InputBinding != global.Visuelembase.Constants2.NullObject && visuEvent.Source == global.Visuelembase.Constants2.InputSource)
			{
				result=this.InputBinding.DispatchMouseEvent(visuEvent,this.Data,this.Owner,this.LastIndex,GlobalContext);
				return result;
			}
			result=false;
			if(!this.Toggle.IsEnabled&!this.Toggle.IsFocused)
			{
				point=global.Visuelembase.GetEventPoint(visuEvent,GlobalContext);
				point=this.Data.GlobalData.ChartMath.ResolveVisuHandle(point,GlobalContext);
				global.Visuelembase.ShapeToRectangle(this.ItemRect,rect,GlobalContext);
				if(visuEvent.Source == global.Cmpvisuhandler.EventKind.MouseDown)
				{
					if(global.Visuelembase.IsPointInRegion(point,rect,GlobalContext)&!this.State.isInitialized)
					{
						// Opening sets the flag before the items are synced and the dialog shown,
						// so the steps below already see an open list.
						this.State.isInitialized=true;
						this.Data.InputData.Animation.IsDirty=true;
						this.SyncItemsFromBuffer(GlobalContext);
						region=this.GetVisibleElement(GlobalContext);
						this.UpdateDropDownPosition(GlobalContext);
						global.Visuelembase.DeflateRect(region,-1,0,0,0,GlobalContext);
						// CanShowDropDown decides whether ShowDialog places the list above the
						// box.
						if(this.CanShowDropDown(GlobalContext))
						{
							showAbove=true;
						}
						// The flag passed after Core is true when the event sequence has the
						// StepEight bit set.
						this.CaptionBox.ShowDialog(region,this.Data,this,this.ItemData.zoomElement,this.DropDownArrow,showAbove,this.Core,!((visuEvent.Sequence&global.Visuelembase.Constants2.StepEight) == 0L),true,GlobalContext);
						result=true;
						global.Visuelembase.EndInputHandling(result,visuEvent,this.Data,this,GlobalContext);
						this.SelectionChanged=true;
						if(this.EditMode == 0)
						{
							this.EditMode=(short)(1);
						}
					}
					else if(this.State.isInitialized)
					{
						// Any press while open closes the list, inside the box or not, as long as
						// the event reaches this element.
						this.IsVisible(GlobalContext);
						result=true;
						global.Visuelembase.EndInputHandling(result,visuEvent,this.Data,this,GlobalContext);
					}
				}
				else if(visuEvent.Source == global.Cmpvisuhandler.EventKind.MouseUp)
				{
					if(this.Data.InputData.Palette.IsElementBound(this.Core.ContentElement,visuEvent,GlobalContext))
					{
						result=this.Core.ContentElement.HandleInput(visuEvent,GlobalContext);
					}
					else if(this.Data.InputData.Palette.IsElementBound(this.Core.EndColumn,visuEvent,GlobalContext))
					{
						result=this.Core.EndColumn.HandleInput(visuEvent,GlobalContext);
					}
				}
				if(!result)
				{
					global.Visuelembase.ShapeToRectangle(this.ItemRect,rect,GlobalContext);
					// The point goes through ResolveVisuHandle a second time here before the box
					// test.
					point=this.Data.GlobalData.ChartMath.ResolveVisuHandle(point,GlobalContext);
					if(global.Visuelembase.IsPointInRegion(point,rect,GlobalContext))
					{
						if(!(this.InputBinding == global.Visuelembase.Constants2.NullObject))
						{
							if(!(this.LastIndex < 0))
							{
								// Here the element itself is passed as owner, where the
								// input-source path above passes Owner.
								this.InputBinding.DispatchMouseEvent(visuEvent,this.Data,this,this.LastIndex,GlobalContext);
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Runs each cycle before painting: syncs Toggle, the visible row count and list height,
		/// Bounds from Position, the enabled state, the list direction and the selection from the
		/// variable, then updates Core and syncs its client values. While ColumnsPending is set it
		/// also applies the configured row count and binds ChangesVariable into the columns. Always
		/// returns false.
		/// </summary>
		public override bool RefreshContent(IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			bool result=false;
			int defaultRows=0;
			short column=(short)(0);
			short value=(short)(0);
			short rowCount=(short)(0);
			bool sizeChanged=false;
			bool keepTop=false;
			bool resize=false;
			cmpvisuhandler.VisuPoint topLeft=new cmpvisuhandler.VisuPoint(GlobalContext);
			cmpvisuhandler.VisuPoint bottomRight=new cmpvisuhandler.VisuPoint(GlobalContext);
			// Toggle is refreshed from LinkState every cycle; ChildElement may override it further
			// down.
			this.Toggle=(visuelembase.ElementFlags2)(this.LinkState.__getDeepCopy(GlobalContext));
			if(this.ColumnsPending)
			{
				// A configured count other than 5, with a page index from Core, sets all three
				// flags; if Core holds fewer rows than requested the count falls back to 5.
				// State.Item then records the count that was applied.
				if(!(this.VisibleRowCount == 5)&!(this.Core.GetNoPageIndex(GlobalContext) == -1))
				{
					sizeChanged=true;
					keepTop=true;
					resize=true;
					if(this.Core.HasElements(GlobalContext))
					{
						rowCount=(short)(this.Core.GetItemSpacing(0,GlobalContext));
						if(rowCount < this.VisibleRowCount)
						{
							this.VisibleRowCount=(short)(5);
						}
					}
					this.VisibleCount=(short)(this.VisibleRowCount);
				}
				if(!(this.State == global.Visuelembase.Constants2.NullObject))
				{
					this.State.Item=(short)(this.VisibleCount);
				}
			}
			if(this.IsHandlingInput)
			{
				// Width 1 re-resolves the box and list text styles from Data3 every cycle, so
				// dynamic font slots take effect.
				if(this.Data3.Width == 1)
				{
					visuelembase.TextStyle textStyle=this.TextBox;
					global.Visuelembase.ResolveTextStyle(this.Data3.HeaderStyle,this.Data3.HeaderSlot,textStyle,GlobalContext);
					visuelembase.TextStyle listStyle=this.ListBox;
					global.Visuelembase.ResolveTextStyle(this.Data3.RowStyle,this.Data3.RowSlot,listStyle,GlobalContext);
					this.ArrowBox=(visuelembase.TextStyle)(this.TextBox.__getDeepCopy(GlobalContext));
					this.Core.IsSameState(this.TextBox,GlobalContext);
				}
				// & evaluates both sides; -1 with no page index takes the count from the style,
				// default 5.
				if(this.VisibleRowCount == -1&this.Core.GetNoPageIndex(GlobalContext) == -1)
				{
					defaultRows=5;
					this.VisibleCount=(short)(__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(global.Visuelembase.Commands.Style.GetDINT(global.Visuelembase.StyleKeys.ComboBoxIntegerVisibleRows.GetString(),defaultRows,(LongWrapper)null,GlobalContext)));
				}
				else
				{
					// When the configured count differs from the one last applied and Core has a
					// page index, the page index caps it: VisibleRowCount 8 with page index 12
					// applies 8, with page index 3 it applies 3.
					if(!(this.State.Item == this.VisibleRowCount)&!(this.Core.GetNoPageIndex(GlobalContext) == -1))
					{
						if(!(this.VisibleCount == this.VisibleRowCount))
						{
							resize=true;
						}
						// A negative configured count hides all rows and closes a list that is
						// open.
						if(this.VisibleRowCount < 0&!(this.VisibleCount == 0))
						{
							this.VisibleCount=(short)(0);
							this.State.Item=(short)(0);
							if(this.ItemData.isInitialized)
							{
								this.IsVisible(GlobalContext);
							}
						}
						if(!(this.Core.GetNoPageIndex(GlobalContext) < this.VisibleRowCount))
						{
							sizeChanged=true;
							this.VisibleCount=(short)(this.VisibleRowCount);
							this.State.Item=(short)(this.VisibleRowCount);
						}
						if(this.Core.GetNoPageIndex(GlobalContext) < this.VisibleRowCount&!(this.VisibleCount == this.Core.GetNoPageIndex(GlobalContext)))
						{
							sizeChanged=true;
							this.VisibleCount=(short)(this.Core.GetNoPageIndex(GlobalContext));
							this.State.Item=(short)(this.Core.GetNoPageIndex(GlobalContext));
						}
					}
				}
				if(sizeChanged)
				{
					// Only a resize recomputes heights: the list gets ScrollIndex * VisibleCount +
					// 2 and DropDownRect the box height plus the list plus 1, so 20 * 3 + 2 = 62
					// below a 30 pixel box gives 93.
					if(resize)
					{
						this.Core.BaseState.Extra2=(short)(this.ScrollIndex*this.VisibleCount+2);
						this.DropDownRect=(visuelembase.ShapePoint)(this.Position.__getDeepCopy(GlobalContext));
						this.DropDownRect.Extra2=(short)(this.DropDownRect.Extra2+this.Core.BaseState.Extra2+1);
						this.DropDownRect.Y=(short)(this.Core.BaseState.Y);
					}
					this.Core.ApplyLayout(this.VisibleCount,keepTop,resize,GlobalContext);
				}
			}
			// Older protocol versions take the bottom-right corner as inclusive: at X 10 with
			// width 100 it is 109, newer versions use 110.
			if(this.Data.GlobalData.ProtocolVersion < global.Cmpvisuhandler.EventKind.ExactSizeVersion)
			{
				bottomRight.X=(short)(this.Position.X+this.Position.Extra1-1);
				bottomRight.Y=(short)(this.Position.Y+this.Position.Extra2-1);
			}
			else
			{
				bottomRight.X=(short)(this.Position.X+this.Position.Extra1);
				bottomRight.Y=(short)(this.Position.Y+this.Position.Extra2);
			}
			topLeft.X=(short)(this.Position.X);
			topLeft.Y=(short)(this.Position.Y);
			global.Visuelembase.SetRectangleCorners(topLeft,bottomRight,this.Bounds,GlobalContext);
			// Only non-static elements re-commit ChildElement into Toggle each cycle; IsEnabled
			// then becomes the negation of Toggle.IsEnabled, and becoming disabled closes an open
			// list.
			if(!this.StaticStateSet)
			{
				if(!(this.ChildElement == global.Visuelembase.Constants2.NullObject))
				{
					this.ChildElement.Target=this.Toggle;
					this.ChildElement.Commit(GlobalContext);
					this.Toggle=(visuelembase.ElementFlags2)(this.ChildElement.Target.__getDeepCopy(GlobalContext));
				}
				this.IsEnabled=!this.Toggle.IsEnabled;
				if(!this.IsEnabled)
				{
					if(this.State.isInitialized)
					{
						this.IsVisible(GlobalContext);
					}
				}
			}
			// When ahn is 8 the direction is checked again and, if it changed, DropDownRect.Y,
			// Core's client bounds and IsExpanded follow it.
			if(this.Data != global.Visuelembase.Constants2.NullObject && this.Data.GlobalData.ahn == 8)
			{
				this.State.isVisible=this.ClipDropDownItems(this.Data,this.Core.BaseState.Extra2,this.State.zoomElement,GlobalContext);
				if(!this.IsDirectionMatched(GlobalContext))
				{
					if(this.State.isVisible)
					{
						this.DropDownRect.Y=(short)(this.Core.BaseState.Y);
					}
					else
					{
						this.DropDownRect.Y=(short)(this.ItemRect.Y);
					}
					this.Core.UpdateClientBounds(GlobalContext);
					this.IsExpanded=this.State.isVisible;
				}
			}
			// While running with a bound variable, the selection is re-derived from the variable
			// every cycle.
			if(this.ValueSource != global.Visuelembase.Constants2.NullObject && global.Visuelembase.Commands.IsRunning)
			{
				this.TrySelectByValue(GlobalContext);
			}
			this.Core.Update(GlobalContext);
			if(!(this.State == global.Visuelembase.Constants2.NullObject))
			{
				BoolWrapper hasSelection=new BoolWrapper();
				hasSelection.value=this.State.TextChanged;
				this.Core.SyncClientBool(hasSelection,GlobalContext);
				this.State.TextChanged=hasSelection.value;
				ShortWrapper selectedValue=new ShortWrapper();
				selectedValue.value=this.State.Column;
				this.Core.SyncClientShort(selectedValue,GlobalContext);
				this.State.Column=selectedValue.value;
			}
			// In EditMode 0 with a good value above VisibleCount, ReadRowText is called for each
			// column with a null buffer and its result discarded; column is still 0 when the first
			// column's handler is checked.
			if(this.EditMode == 0)
			{
				if(this.ValueSource != global.Visuelembase.Constants2.NullObject && this.ValueSource.IsGood(GlobalContext) && global.Visuelembase.Commands.IsRunning && this.Core.HasElements(GlobalContext))
				{
					if(!(this.Core.elements.Columns[(int)column].Children[0].EventHandler == global.Visuelembase.Constants2.NullObject))
					{
						if(this.Core.elements.Columns[(int)column].Children[0].EventHandler.IsValid(GlobalContext))
						{
							value=(short)(__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(this.ValueSource.GetValue(GlobalContext))));
							if(value > this.VisibleCount)
							{
								column=(short)(0);
								while(!(column > this.Core.elements.ColumnCount-1))
								{
									this.Core.ReadRowText(value,column,null,GlobalContext);
									column+=1;
								}
							}
						}
					}
				}
			}
			// ColumnsPending clears as soon as one column has a handler, but the loop still binds
			// the remaining columns; if none has one it stays set and the binding is retried next
			// cycle.
			if(this.ColumnsPending)
			{
				column=(short)(0);
				while(!(column > this.Core.elements.ColumnCount-1))
				{
					if(!(this.Core.elements.Columns[(int)column].Children == global.Visuelembase.Constants2.NullObject))
					{
						if(!(this.Core.elements.Columns[(int)column].Children[0].EventHandler == global.Visuelembase.Constants2.NullObject))
						{
							this.Core.elements.Columns[(int)column].Children[0].EventHandler.AssignString(this.Core.elements.Columns[(int)column].ChangesVariable,GlobalContext);
							this.ColumnsPending=false;
						}
					}
					column+=1;
				}
			}
			return result;
		}

		/// <summary>
		/// Paints the open list through Core. Measure-string passes do nothing. The list must be
		/// open, enabled and have rows; on the first paint after opening (IsSelected false) Core's
		/// layout is reset. A bound variable's value and the pending SelectionChanged are pushed to
		/// Core before painting. Always returns false.
		/// </summary>
		public override bool IsMaskSet(long paintFlags, IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			bool result=false;
			if(global.Visuelembase.IsPaintInitMeasureString(paintFlags,GlobalContext))
			{
				return result;
			}
			if(this.State.isInitialized&this.IsEnabled&this.VisibleCount > 0)
			{
				if(!this.State.IsSelected)
				{
					this.State.IsSelected=true;
					this.Core.ResetLayout(GlobalContext);
				}
				if(!(this.ValueSource == global.Visuelembase.Constants2.NullObject))
				{
					this.Core.AcceptPageOutput(__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(this.ValueSource.GetValue(GlobalContext))),GlobalContext);
					this.Core.UpdateState(this.SelectionChanged,GlobalContext);
					this.SelectionChanged=false;
				}
				this.Data.Info.Revision=global.Visuelembase.Commands.Phase;
				// IsPendingDraw takes Core's paint result and is cleared right after, so it is
				// always false when the method returns.
				this.IsPendingDraw|=this.Core.Paint(paintFlags,GlobalContext);
				if(this.IsPendingDraw)
				{
					this.IsPendingDraw=false;
				}
			}
			return result;
		}

		/// <summary>
		/// Adds Core's content to the batch only while the list is open and CanShowDropDown is
		/// true; &amp;&amp; stops at a missing State before reading it.
		/// </summary>
		public override bool EditVisibility(visuelembase.IElementBatch batch, IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			bool result=false;
			if(this.State != global.Visuelembase.Constants2.NullObject && this.State.isInitialized && this.CanShowDropDown(GlobalContext))
			{
				this.Core.AttachContent(batch,GlobalContext);
			}
			return result;
		}

		/// <summary>
		/// One-time setup guarded by IsEnabled7, which is cleared at its end, and by a non-zero
		/// width and height: reads colours, fonts and sizes from the style, lays out box and list
		/// and hands the configuration to Core. While Commands.IsRunning is true it also
		/// reinitialises Core on every call, recomputes VisibleCount once setup has happened, and
		/// takes client slot 0 if none is held.
		/// </summary>
		public override bool AttachVisualisation(IVisualisationIEC visualisation, IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			bool result=false;
			long defaultColor=(long)(4292137160L);
			__Generated.__Predefined.__IecString tooltipText=null;
			__Generated.__Predefined.__IecString localizedTooltip=null;
			short column=(short)(0);
			short visibleColumns=(short)(0);
			int defaultRows=0;
			if(this.IsEnabled7&!(visualisation == global.Visuelembase.Constants2.NullObject)&!(this.Position.Extra2 == 0)&!(this.Position.Extra1 == 0))
			{
				this.Visualisation=visualisation;
				tooltipText=this.Tooltip;
				this.DisplayMode=global.Visuelembase.GetVisuMode(GlobalContext);
				// -1 takes ScrollBarSize from the style, default 20; the result goes on to
				// Core.LastSelectedIndex.
				if(this.SelectedIndex == -1)
				{
					this.SelectedIndex=(short)(__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(global.Visuelembase.Commands.Style.GetDINT(global.Visuelembase.StyleKeys.ScrollBarSize.GetString(),20,(LongWrapper)null,GlobalContext)));
				}
				if(this.Data3.Width == 1)
				{
					visuelembase.TextStyle textStyle=this.TextBox;
					global.Visuelembase.ResolveTextStyle(this.Data3.HeaderStyle,this.Data3.HeaderSlot,textStyle,GlobalContext);
					visuelembase.TextStyle listStyle=this.ListBox;
					global.Visuelembase.ResolveTextStyle(this.Data3.RowStyle,this.Data3.RowSlot,listStyle,GlobalContext);
				}
				else
				{
					// Fonts cascade: the standard font based on CaptionFont, then the combo array
					// font over it, and the selection font based on TextBox's; the colours are
					// derived the same way.
					this.TextBox.Font=(visuelembase.FontSettings)(object)global.Visuelembase.Commands.Style.GetFont(global.Visuelembase.StyleKeys.FontStandard.GetString(),(IVisuStructFont)this.CaptionFont,(LongWrapper)null,GlobalContext);
					this.TextBox.Font=(visuelembase.FontSettings)(object)global.Visuelembase.Commands.Style.GetFont(global.Visuelembase.StyleKeys.ElementComboArrayFont.GetString(),(IVisuStructFont)this.TextBox.Font,(LongWrapper)null,GlobalContext);
					this.ListBox.Font=(visuelembase.FontSettings)(object)global.Visuelembase.Commands.Style.GetFont(global.Visuelembase.StyleKeys.ElementComboArraySelectionFont.GetString(),(IVisuStructFont)this.TextBox.Font,(LongWrapper)null,GlobalContext);
					this.TextBox.Font.Color=(long)(global.Visuelembase.Commands.Style.GetColor(global.Visuelembase.StyleKeys.ElementComboArrayFontColor.GetString(),this.TextBox.Font.Color,(LongWrapper)null,GlobalContext)&0xFFFFFFFF);
					this.ListBox.Font.Color=(long)(global.Visuelembase.Commands.Style.GetColor(global.Visuelembase.StyleKeys.ElementComboArraySelectionFontColor.GetString(),this.TextBox.Font.Color,(LongWrapper)null,GlobalContext)&0xFFFFFFFF);
				}
				// ArrowBox starts as a copy of TextBox; in mode 8 only its font colour is then
				// read from the style.
				this.ArrowBox=(visuelembase.TextStyle)(this.TextBox.__getDeepCopy(GlobalContext));
				if(this.DisplayMode == 8)
				{
					this.ArrowBox.Font.Color=(long)(global.Visuelembase.Commands.Style.GetColor(global.Visuelembase.StyleKeys.FontDefaultBrightColor.GetString(),4294967295L,(LongWrapper)null,GlobalContext)&0xFFFFFFFF);
					this.ArrowBox.Font.Color=(long)(global.Visuelembase.Commands.Style.GetColor(global.Visuelembase.StyleKeys.ElementComboArrayFontColor.GetString(),this.ArrowBox.Font.Color,(LongWrapper)null,GlobalContext)&0xFFFFFFFF);
				}
				this.ItemOffset.SecondaryColor=(long)(global.Visuelembase.Commands.Style.GetColor(global.Visuelembase.StyleKeys.ElementFrameColor.GetString(),defaultColor,(LongWrapper)null,GlobalContext)&0xFFFFFFFF);
				this.ItemOffset.PrimaryColor=(long)(this.ItemOffset.SecondaryColor&0xFFFFFFFF);
				// Display modes 8, 9 and 10 read their own colour sets from the style; any other
				// mode derives two shades from the control colour with AdjustBrightness.
				if(this.DisplayMode == 8)
				{
					this.BackColor=(long)(global.Visuelembase.Commands.Style.GetColor(global.Visuelembase.StyleKeys.ElementControlHighlightColor.GetString(),4278252543L,(LongWrapper)null,GlobalContext)&0xFFFFFFFF);
					this.AnchorX=(long)(global.Visuelembase.Commands.Style.GetColor(global.Visuelembase.StyleKeys.ElementComboArrayBoxColor.GetString(),4283453520L,(LongWrapper)null,GlobalContext)&0xFFFFFFFF);
					this.DrawState.StartTicks=(long)(this.AnchorX&0xFFFFFFFF);
					this.OffsetX=(long)(global.Visuelembase.Commands.Style.GetColor(global.Visuelembase.StyleKeys.ElementControlArrowColor.GetString(),4293322470L,(LongWrapper)null,GlobalContext)&0xFFFFFFFF);
				}
				else if(this.DisplayMode == 9)
				{
					this.BackColor=(long)(global.Visuelembase.Commands.Style.GetColor(global.Visuelembase.StyleKeys.ElementComboArraySelectionColor.GetString(),4288075264L,(LongWrapper)null,GlobalContext)&0xFFFFFFFF);
					this.DrawState.StartTicks=(long)(global.Visuelembase.Commands.Style.GetColor(global.Visuelembase.StyleKeys.ElementControlColor.GetString(),4288256409L,(LongWrapper)null,GlobalContext)&0xFFFFFFFF);
					this.DrawState.CurrentTicks=(long)(global.Visuelembase.Commands.Style.GetColor(global.Visuelembase.StyleKeys.ElementControlColorBright.GetString(),4293322470L,(LongWrapper)null,GlobalContext)&0xFFFFFFFF);
					this.ArrowOffset=(long)(global.Visuelembase.Commands.Style.GetColor(global.Visuelembase.StyleKeys.ElementFrameColor.GetString(),4291611852L,(LongWrapper)null,GlobalContext)&0xFFFFFFFF);
					this.OffsetX=(long)(global.Visuelembase.Commands.Style.GetColor(global.Visuelembase.StyleKeys.ElementControlArrowColor.GetString(),4283256141L,(LongWrapper)null,GlobalContext)&0xFFFFFFFF);
					this.DrawState.DurationTicks=(long)(this.DrawState.CurrentTicks&0xFFFFFFFF);
				}
				else if(this.DisplayMode == 10)
				{
					this.BackColor=(long)(global.Visuelembase.Commands.Style.GetColor(global.Visuelembase.StyleKeys.ElementComboArraySelectionColor.GetString(),4288075264L,(LongWrapper)null,GlobalContext)&0xFFFFFFFF);
					this.DrawState.StartTicks=(long)(global.Visuelembase.Commands.Style.GetColor(global.Visuelembase.StyleKeys.ElementControlColor.GetString(),4288256409L,(LongWrapper)null,GlobalContext)&0xFFFFFFFF);
					this.DrawState.CurrentTicks=(long)(global.Visuelembase.Commands.Style.GetColor(global.Visuelembase.StyleKeys.ElementControlColorBright.GetString(),4293322470L,(LongWrapper)null,GlobalContext)&0xFFFFFFFF);
					this.ArrowOffset=(long)(global.Visuelembase.Commands.Style.GetColor(global.Visuelembase.StyleKeys.ElementFrameColor.GetString(),4291611852L,(LongWrapper)null,GlobalContext)&0xFFFFFFFF);
					this.OffsetX=(long)(global.Visuelembase.Commands.Style.GetColor(global.Visuelembase.StyleKeys.ElementControlArrowColor.GetString(),4283256141L,(LongWrapper)null,GlobalContext)&0xFFFFFFFF);
					this.OffsetY=(long)(global.Visuelembase.Commands.Style.GetColor(global.Visuelembase.StyleKeys.ElementControlArrowColorDark.GetString(),4286085240L,(LongWrapper)null,GlobalContext)&0xFFFFFFFF);
					this.AltOffsetX=(long)(global.Visuelembase.Commands.Style.GetColor(global.Visuelembase.StyleKeys.ElementControlArrowColorPressed.GetString(),4278252543L,(LongWrapper)null,GlobalContext)&0xFFFFFFFF);
					this.AltOffsetY=(long)(global.Visuelembase.Commands.Style.GetColor(global.Visuelembase.StyleKeys.ElementControlArrowColorPressedDark.GetString(),4278221311L,(LongWrapper)null,GlobalContext)&0xFFFFFFFF);
				}
				else
				{
					this.DrawState.StartTicks=(long)(global.Visuelembase.Commands.Style.GetColor(global.Visuelembase.StyleKeys.ElementControlColor.GetString(),defaultColor,(LongWrapper)null,GlobalContext)&0xFFFFFFFF);
					this.DrawState.CurrentTicks=(long)(global.Visuelembase.AdjustBrightness(this.DrawState.StartTicks,158,GlobalContext)&0xFFFFFFFF);
					this.DrawState.DurationTicks=(long)(global.Visuelembase.AdjustBrightness(this.DrawState.StartTicks,98,GlobalContext)&0xFFFFFFFF);
					this.ArrowOffset=(long)(global.Visuelembase.Commands.Style.GetColor(global.Visuelembase.StyleKeys.ElementFrameColor.GetString(),4292137160L,(LongWrapper)null,GlobalContext)&0xFFFFFFFF);
					this.OffsetX=(long)(4278190080L);
				}
				this.Tooltip.__MOVE(__GlobalContext.TrueText);
				localizedTooltip=new __Generated.__Predefined.__IecString(global.Visuelembase.Commands.Style.GetString(global.Visuelembase.StyleKeys.ComboBoxIntegerGrayBackground.GetString(),tooltipText.GetString(),(LongWrapper)null,GlobalContext));
				// ScrollIndex, the row pitch used in every list height formula, comes from
				// RowHeight.
				this.ScrollIndex=(short)(this.RowHeight);
				if(this.IsHandlingInput)
				{
					if(this.VisibleRowCount == -1)
					{
						defaultRows=5;
						this.VisibleCount=(short)(__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(global.Visuelembase.Commands.Style.GetDINT(global.Visuelembase.StyleKeys.ComboBoxIntegerVisibleRows.GetString(),defaultRows,(LongWrapper)null,GlobalContext)));
					}
					else
					{
						this.VisibleCount=(short)(this.VisibleRowCount);
					}
					this.IsContentHidden=!(__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(global.Visuelembase.Commands.Style.GetDINT(global.Visuelembase.StyleKeys.DropDownSingleBoxColor.GetString(),0,(LongWrapper)null,GlobalContext)) == 0);
					this.IsReversed=!(__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(global.Visuelembase.Commands.Style.GetDINT(global.Visuelembase.StyleKeys.DropDownButtonUseScrollbarSize.GetString(),0,(LongWrapper)null,GlobalContext)) == 0);
				}
				// ItemRect, the closed box, starts as the full Position; without IsHandlingInput
				// its height becomes the style's box height, default 30, plus 1.
				this.ItemRect=(visuelembase.ShapePoint)(this.Position.__getDeepCopy(GlobalContext));
				if(!this.IsHandlingInput)
				{
					this.ItemRect.Extra2=(short)(__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(global.Visuelembase.Commands.Style.GetDINT(global.Visuelembase.StyleKeys.ElementComboArrayHeightBox.GetString(),30,(LongWrapper)null,GlobalContext))+1);
				}
				this.Core.SetOwner(this.Owner,GlobalContext);
				this.Core.IsSameState(this.TextBox,GlobalContext);
				this.Core.SetParentBounds(this.ListBox,GlobalContext);
				// Core's base rectangle sits at the origin with the Position width minus 1.
				// Without IsHandlingInput its height is what remains below the box: 150 - 31 - 1 =
				// 118 for a 150 pixel element. With it, the list gets ScrollIndex * VisibleCount +
				// 2, for example 20 * 5 + 2 = 102, and DropDownRect grows by that plus 1.
				this.Core.BaseState=(visuelembase.ShapePoint)(this.Position.__getDeepCopy(GlobalContext));
				this.Core.BaseState.Y=(short)(0);
				this.Core.BaseState.X=(short)(0);
				this.Core.BaseState.Extra1=(short)(this.Core.BaseState.Extra1-1);
				if(!this.IsHandlingInput)
				{
					this.Core.BaseState.Extra2=(short)(this.Core.BaseState.Extra2-this.ItemRect.Extra2-1);
				}
				else
				{
					this.Core.BaseState.Extra2=(short)(this.ScrollIndex*this.VisibleCount+2);
					this.DropDownRect=(visuelembase.ShapePoint)(this.Position.__getDeepCopy(GlobalContext));
					this.DropDownRect.Extra2=(short)(this.DropDownRect.Extra2+this.Core.BaseState.Extra2+1);
				}
				this.Core.CallHandler=this.ComplexCall;
				// Core gets a deep copy of Columns but the same ValueSource, TextBuffer and
				// ItemValue objects; BaseRow comes from ScrollOffset and ColumnCount2 from
				// RowHeight.
				this.Core.elements=(ElementSet)(this.Columns.__getDeepCopy(GlobalContext));
				this.Core.surface=this.ValueSource;
				this.Core.buffer=this.TextBuffer;
				this.Core.textHolder=(visuelembase.ElementTexts)(this.TooltipData.__getDeepCopy(GlobalContext));
				this.Core.LastSelectedIndex=(short)(this.SelectedIndex);
				this.Core.ColumnCount2=(short)(this.RowHeight);
				this.Core.ElementBinding=this.ItemValue;
				this.Core.BaseRow=(short)(this.ScrollOffset);
				if(!(this.State == global.Visuelembase.Constants2.NullObject))
				{
					BoolWrapper hasSelection=new BoolWrapper();
					hasSelection.value=this.State.TextChanged;
					this.Core.SyncClientBool(hasSelection,GlobalContext);
					this.State.TextChanged=hasSelection.value;
					ShortWrapper selectedValue=new ShortWrapper();
					selectedValue.value=this.State.Column;
					this.Core.SyncClientShort(selectedValue,GlobalContext);
					this.State.Column=selectedValue.value;
				}
				// ColumnCount becomes the number of focused columns among the first ColumnCount
				// entries; four columns with three focused leave 3.
				column=(short)(0);
				while(!(column > this.Core.elements.ColumnCount-1))
				{
					if(this.Core.elements.Columns[(int)column].IsFocused)
					{
						visibleColumns+=1;
					}
					column+=1;
				}
				this.Core.elements.ColumnCount=(short)(visibleColumns);
				// Core is initialised only after its configuration is complete; StaticStateSet
				// false keeps RefreshContent evaluating ChildElement until SetStaticState decides
				// otherwise.
				this.Core.Initialize(visualisation,GlobalContext);
				this.StaticStateSet=false;
				this.IsEnabled7=false;
				this.CaptionBox.RegisterClientData(visualisation,this,GlobalContext);
			}
			// While running, Core is initialised on every call. UpdateFirstVisibleRow runs once
			// setup has happened, including the setup call itself, and is skipped while IsEnabled7
			// is still set, as for a zero-size element.
			if(global.Visuelembase.Commands.IsRunning)
			{
				this.Core.Initialize(visualisation,GlobalContext);
				if(!this.IsEnabled7)
				{
					this.UpdateFirstVisibleRow(GlobalContext);
				}
				if(!(this.State == global.Visuelembase.Constants2.NullObject))
				{
					BoolWrapper hasSelection=new BoolWrapper();
					hasSelection.value=this.State.TextChanged;
					this.Core.SyncClientBool(hasSelection,GlobalContext);
					this.State.TextChanged=hasSelection.value;
					ShortWrapper selectedValue=new ShortWrapper();
					selectedValue.value=this.State.Column;
					this.Core.SyncClientShort(selectedValue,GlobalContext);
					this.State.Column=selectedValue.value;
				}
			}
			// A running element that holds no slot takes slot 0, which IsSelectionChanged later
			// releases.
			if(this.ClientDataSlot == -1&global.Visuelembase.Commands.IsRunning)
			{
				this.ClientDataSlot=(int)(0);
			}
			return result;
		}
	}
}
