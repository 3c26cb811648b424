/*
 * Implements a time selector element: a row or column of clickable item blocks, preceded by a
 * label area and optionally followed by a "none" item. The chosen value is kept in step with a
 * bound variable and with an attached Sink. SetValuesGeneric loads the configuration, and
 * Initialize then calls InitializeLayout to derive ElementBounds, the block size yrf and the style
 * colors. Each cycle, Update exchanges ValueSelection.ovl with ClientBinding,
 * ApplySelectionChanges keeps the value and the ovq flag consistent, and NotifyChanged forwards
 * changes to Sink; HandleInput and SetDate change the same ovl state. GetUpdateRects or
 * HasPendingChanges compares ovl with the ovu snapshot, invalidates the changed areas and
 * refreshes the snapshot, and Paint redraws every item through GetItemRect.
 */
using System;
using System.Collections;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	/// <summary>
	///Settings of the visualisation element TimeSelector visu 
	///</summary>
	public class TimeSelectorElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StatefulVisualElement, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces.ITimeEditor, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.IVisuDataProvider, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayout, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess
	{
		/// <summary>
		/// Builds a usable element straight away: after the base constructor runs, Activate calls
		/// __init, so every field below holds its default value before any configuration is
		/// applied.
		/// </summary>
		public TimeSelectorElement( IGlobalContext GlobalContext):
			base( GlobalContext) 
		{
			__GlobalContext gctx_0 = (__GlobalContext)GlobalContext;
			// Activate ignores both flags and only runs __init, so this call is what sets the
			// field defaults for a new instance.
			Activate(false, false, GlobalContext);
		}
		public override void __init(IGlobalContext GlobalContext)
		{
  // The base state is initialised first, so the fields set below are layered on top of it.
  base.__init(GlobalContext);
  __GlobalContext gctx_0 = (__GlobalContext)GlobalContext;
  DisplayState = (new DisplayStateData( GlobalContext));
  // -1 marks "no client data id assigned". Initialize turns it into 0, and ReleaseClientData
  // resets it to -1 after releasing.
  ClientDataId = ((int)(-1));
  PaintStyle = (new visuelemtrace.Qtk( GlobalContext));
  LabelTexts = (new LabelTextProvider( GlobalContext));
  SelectorConfig = (new SelectorConfigData( GlobalContext));
  ValueSelection = (new ValueSelectionData( GlobalContext));
  // UpdatePending is set by SetDate and cleared at the end of every Update. While it is set,
  // Update does not call NotifyChanged.
  UpdatePending = ((bool)false);
  // ElementKind is overwritten in InitializeLayout by GetVisuMode. Only the values 8, 9 and 10
  // change how items are colored.
  ElementKind = ((short)0);
  BoundsData = (new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues( GlobalContext));
  ColorValue = ((long)0);
  ColorCode = ((long)0);
  // Margin is the gap in pixels that GetItemRect and InitializeLayout keep between the one-pixel
  // frame and each item block, on both sides.
  Margin = ((short)2);
  // NoneValue is written into ValueSelection.ovl.yqc whenever the "none" flag ovq is set, either
  // by a click on the none item or by ApplySelectionChanges.
  NoneValue = ((long)(-1));
  ElementRect = (new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint( GlobalContext));
  Orientation = ((short)0);
  IsActive = ((bool)false);
  SelectionMode = ((short)0);
  Caption = (new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString());
  Label = (new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts( GlobalContext));
  TextStyle = (new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle( GlobalContext));
  SelectionList = (new SelectionListData( GlobalContext));
  ClientBinding = (new OnlineValueElement( GlobalContext));
  // Sink starts as null. NotifyChanged, NotifySelectionStyle and InitializeLayout test it against
  // gctx_0.Visuelembase.Constants2.NullObject before using it.
  Sink = ((IDateTimeSetter)null);
  ElementBounds = (new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots( GlobalContext));
		}
		
		/// <summary>
		/// A nonzero ErrorCode makes GetTooltip return an error text. It also lets Paint draw an
		/// error frame, but only when bit 31 of the code is clear.
		/// </summary>
		protected long ErrorCode = ((long)0L);
		/// <summary>
		/// ErrorText is the text handed to DrawErrorFrame in Paint. SetErrorText replaces it.
		/// </summary>
		protected string ErrorText="???";
		
		#region Fields
		public DisplayStateData DisplayState; // struct
		/// <summary>
		/// ClientDataId is handed to Pump.Release in ReleaseClientData. See __init for the -1
		/// sentinel.
		/// </summary>
		public int ClientDataId;
		public visuelemtrace.Qtk PaintStyle; // struct
		public LabelTextProvider LabelTexts; // struct
		public SelectorConfigData SelectorConfig; // struct
		public ValueSelectionData ValueSelection; // struct
		public bool UpdatePending;
		/// <summary>
		/// ElementKind 8 uses BoundsData and ColorCode for button colors, and kinds 8, 9 and 10
		/// draw the caption of a selected item in ColorValue.
		/// </summary>
		public short ElementKind;
		/// <summary>
		/// For ElementKind 8, InitializeLayout fills StartTicks and DurationTicks with style
		/// colors. DrawSelectorItem then passes a copy of it, with CurrentTicks set, to the drawer.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues BoundsData; // struct
		/// <summary>
		/// ColorValue is the caption color of a selected item, kept to its low 32 bits.
		/// </summary>
		public long ColorValue;
		/// <summary>
		/// ColorCode is assigned to CurrentTicks of the colors passed for ElementKind 8.
		/// </summary>
		public long ColorCode;
		public short Margin;
		public long NoneValue;
		/// <summary>
		/// X and Y are the top-left corner, Extra1 the width and Extra2 the height, as used by
		/// InitializeLayout and GetDataSource. Extra3 is only written by SetValuesGeneric here.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint ElementRect; // struct
		/// <summary>
		/// Orientation 0 lays the items out left to right. Any other value stacks them top to
		/// bottom, and it also decides which extent becomes the block size.
		/// </summary>
		public short Orientation;
		public bool IsActive;
		/// <summary>
		/// SelectionMode 1 sets the time flag through SetTimeFlag and makes NotifySelectionStyle
		/// pass step 1 to an ITimeAxisEditor. Any other value gives step 2.
		/// </summary>
		public short SelectionMode;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Caption; // struct
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts Label; // struct
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle TextStyle; // struct
		public SelectionListData SelectionList; // struct
		public OnlineValueElement ClientBinding; // struct
		/// <summary>
		/// Sink receives the selected value and the ovq flag through SetValue in NotifyChanged. It
		/// is assigned from SetValuesGeneric key 3821532504.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces.IDateTimeSetter Sink;
		/// <summary>
		/// ElementBounds is the pixel region of the whole element, built in InitializeLayout from
		/// ElementRect. GetItemRect, Paint and the hit tests all measure against it.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ElementBounds; // struct
		#endregion

		/// <summary>
		/// Produces an independent copy: the new instance first gets its defaults from the
		/// constructor, then __MOVE overwrites them with this instance's state.
		/// </summary>
		public override object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext gctx_0 = (__GlobalContext)GlobalContext;
			TimeSelectorElement retVal = new TimeSelectorElement(GlobalContext);
			retVal.__MOVE( this, GlobalContext);
			return retVal;
		}
		/// <summary>
		/// Copies every field of obj into this instance. Nested structures go through
		/// __getDeepCopy, while Data, Visualisation, Owner, DisplayState and Sink are assigned
		/// directly, so the copy refers to the same Sink object as obj.
		/// </summary>
		public override void __MOVE( object obj, IGlobalContext GlobalContext)
		{
			// obj must be a TimeSelectorElement; any other type makes this cast throw.
			TimeSelectorElement typecastTemp = (TimeSelectorElement)obj;
			this.Data = typecastTemp.Data;
			this.Visualisation = typecastTemp.Visualisation;
			this.Owner = typecastTemp.Owner;
			this.Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)typecastTemp.Toggle.__getDeepCopy(GlobalContext);
			this.DisplayState = typecastTemp.DisplayState;
			this.ClientDataId = typecastTemp.ClientDataId;
			this.PaintStyle = (visuelemtrace.Qtk)typecastTemp.PaintStyle.__getDeepCopy(GlobalContext);
			this.LabelTexts = (LabelTextProvider)typecastTemp.LabelTexts.__getDeepCopy(GlobalContext);
			this.SelectorConfig = (SelectorConfigData)typecastTemp.SelectorConfig.__getDeepCopy(GlobalContext);
			this.ValueSelection = (ValueSelectionData)typecastTemp.ValueSelection.__getDeepCopy(GlobalContext);
			this.UpdatePending = typecastTemp.UpdatePending;
			this.ElementKind = typecastTemp.ElementKind;
			this.BoundsData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues)typecastTemp.BoundsData.__getDeepCopy(GlobalContext);
			this.ColorValue = typecastTemp.ColorValue;
			this.ColorCode = typecastTemp.ColorCode;
			this.Margin = typecastTemp.Margin;
			this.NoneValue = typecastTemp.NoneValue;
			this.ElementRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)typecastTemp.ElementRect.__getDeepCopy(GlobalContext);
			this.Orientation = typecastTemp.Orientation;
			this.IsActive = typecastTemp.IsActive;
			this.SelectionMode = typecastTemp.SelectionMode;
			// Caption is filled in place through its own __MOVE rather than being replaced by a
			// new object.
			this.Caption.__MOVE(typecastTemp.Caption);
			this.Label = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)typecastTemp.Label.__getDeepCopy(GlobalContext);
			this.TextStyle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)typecastTemp.TextStyle.__getDeepCopy(GlobalContext);
			this.SelectionList = (SelectionListData)typecastTemp.SelectionList.__getDeepCopy(GlobalContext);
			this.ClientBinding = (OnlineValueElement)typecastTemp.ClientBinding.__getDeepCopy(GlobalContext);
			this.Sink = typecastTemp.Sink;
			this.ElementBounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)typecastTemp.ElementBounds.__getDeepCopy(GlobalContext);
		}
		
		#region Methods
		
		/// <summary>
		/// Applies configuration values from a Hashtable keyed by boxed long ids, one block per
		/// field. An id that is absent leaves its field unchanged. Each block has its own
		/// try/catch, so a bad value skips only that field. Keys must be boxed Int64: a boxed int
		/// with the same number does not match, because Int64.Equals returns false for an Int32
		/// argument.
		/// </summary>
		public virtual void SetValuesGeneric( System.Collections.Hashtable values)
		{
			object key=null;
			object val=null;
			try
			{
					// A string is accepted only if Int16.TryParse succeeds, so "abc" leaves X
					// unchanged. Any other type goes through Convert.ToInt16, which throws for
					// values outside -32768..32767, such as 40000, and the inner catch then drops
					// the assignment.
					key = 1649127785L; //Id-Number for ElementRect.X
					if (values.ContainsKey(key))
					{
						try
						{
							val = values[key];
							short typecastTemp5;
							if (val is string && Int16.TryParse((string)val, out typecastTemp5))
								ElementRect.X = typecastTemp5;
							else if (!(val is string))
								ElementRect.X = Convert.ToInt16(val);
						}
						catch
						{
						}
					}
					key = 357335551L; //Id-Number for ElementRect.Y
					if (values.ContainsKey(key))
					{
						try
						{
							val = values[key];
							short typecastTemp6;
							if (val is string && Int16.TryParse((string)val, out typecastTemp6))
								ElementRect.Y = typecastTemp6;
							else if (!(val is string))
								ElementRect.Y = Convert.ToInt16(val);
						}
						catch
						{
						}
					}
					key = 2422045748L; //Id-Number for ElementRect.Extra1
					if (values.ContainsKey(key))
					{
						try
						{
							val = values[key];
							short typecastTemp7;
							if (val is string && Int16.TryParse((string)val, out typecastTemp7))
								ElementRect.Extra1 = typecastTemp7;
							else if (!(val is string))
								ElementRect.Extra1 = Convert.ToInt16(val);
						}
						catch
						{
						}
					}
					key = 2134141914L; //Id-Number for ElementRect.Extra2
					if (values.ContainsKey(key))
					{
						try
						{
							val = values[key];
							short typecastTemp8;
							if (val is string && Int16.TryParse((string)val, out typecastTemp8))
								ElementRect.Extra2 = typecastTemp8;
							else if (!(val is string))
								ElementRect.Extra2 = Convert.ToInt16(val);
						}
						catch
						{
						}
					}
					key = 3719097617L; //Id-Number for ElementRect.Extra3
					if (values.ContainsKey(key))
					{
						try
						{
							val = values[key];
							short typecastTemp9;
							if (val is string && Int16.TryParse((string)val, out typecastTemp9))
								ElementRect.Extra3 = typecastTemp9;
							else if (!(val is string))
								ElementRect.Extra3 = Convert.ToInt16(val);
						}
						catch
						{
						}
					}
					key = 3554656946L; //Id-Number for Orientation
					if (values.ContainsKey(key))
					{
						try
						{
							val = values[key];
							short typecastTemp10;
							if (val is string && Int16.TryParse((string)val, out typecastTemp10))
								Orientation = typecastTemp10;
							else if (!(val is string))
								Orientation = Convert.ToInt16(val);
						}
						catch
						{
						}
					}
					// Only a real bool is taken. A string such as "true" is silently ignored,
					// unlike the numeric fields, which accept strings.
					key = 1390634011L; //Id-Number for IsActive
					if (values.ContainsKey(key))
					{
						try
						{
							val = values[key];
							if (val is bool)
								IsActive = (bool)val;
						}
						catch
						{
						}
					}
					key = 3625735954L; //Id-Number for SelectionMode
					if (values.ContainsKey(key))
					{
						try
						{
							val = values[key];
							short typecastTemp13;
							if (val is string && Int16.TryParse((string)val, out typecastTemp13))
								SelectionMode = typecastTemp13;
							else if (!(val is string))
								SelectionMode = Convert.ToInt16(val);
						}
						catch
						{
						}
					}
					key = 3737533738L; //Id-Number for Caption
					if (values.ContainsKey(key))
					{
						try
						{
							val = values[key];
							// A value that is not a string makes the cast throw, so Caption keeps
							// its previous text.
							Caption = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)val);
						}
						catch
						{
						}
					}
					key = 677259794L; //Id-Number for Label.Caption
					if (values.ContainsKey(key))
					{
						try
						{
							val = values[key];
							Label.Caption = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((string)val);
						}
						catch
						{
						}
					}
					key = 1780625093L; //Id-Number for Label.agz
					if (values.ContainsKey(key))
					{
						try
						{
							val = values[key];
							// Despite the id label above, this key fills Label.Hint, converted to
							// a char array the same way as Label.Caption.
							Label.Hint = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((string)val);
						}
						catch
						{
						}
					}
					key = 1234480705L; //Id-Number for TextStyle.Style
					if (values.ContainsKey(key))
					{
						try
						{
							val = values[key];
							short typecastTemp37;
							if (val is string && Int16.TryParse((string)val, out typecastTemp37))
								TextStyle.Style = typecastTemp37;
							else if (!(val is string))
								TextStyle.Style = Convert.ToInt16(val);
						}
						catch
						{
						}
					}
					key = 3002010267L; //Id-Number for TextStyle.Size
					if (values.ContainsKey(key))
					{
						try
						{
							val = values[key];
							short typecastTemp38;
							if (val is string && Int16.TryParse((string)val, out typecastTemp38))
								TextStyle.Size = typecastTemp38;
							else if (!(val is string))
								TextStyle.Size = Convert.ToInt16(val);
						}
						catch
						{
						}
					}
					key = 596313541L; //Id-Number for TextStyle.Alignment
					if (values.ContainsKey(key))
					{
						try
						{
							val = values[key];
							short typecastTemp39;
							if (val is string && Int16.TryParse((string)val, out typecastTemp39))
								TextStyle.Alignment = typecastTemp39;
							else if (!(val is string))
								TextStyle.Alignment = Convert.ToInt16(val);
						}
						catch
						{
						}
					}
					key = 1251584792L; //Id-Number for TextStyle.Font.FaceName
					if (values.ContainsKey(key))
					{
						try
						{
							val = values[key];
							TextStyle.Font.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)val);
						}
						catch
						{
						}
					}
					key = 3619022897L; //Id-Number for TextStyle.Font.Height
					if (values.ContainsKey(key))
					{
						try
						{
							val = values[key];
							short typecastTemp41;
							if (val is string && Int16.TryParse((string)val, out typecastTemp41))
								TextStyle.Font.Height = typecastTemp41;
							else if (!(val is string))
								TextStyle.Font.Height = Convert.ToInt16(val);
						}
						catch
						{
						}
					}
					// The font style, weight and color use the 64-bit path: Int64.TryParse for
					// strings, Convert.ToInt64 otherwise.
					key = 4045325836L; //Id-Number for TextStyle.Font.Style
					if (values.ContainsKey(key))
					{
						try
						{
							val = values[key];
							long typecastTemp42;
							if (val is string && Int64.TryParse((string)val, out typecastTemp42))
								TextStyle.Font.Style = typecastTemp42;
							else if (!(val is string))
								TextStyle.Font.Style = Convert.ToInt64(val);
						}
						catch
						{
						}
					}
					key = 1185574227L; //Id-Number for TextStyle.Font.Weight
					if (values.ContainsKey(key))
					{
						try
						{
							val = values[key];
							long typecastTemp43;
							if (val is string && Int64.TryParse((string)val, out typecastTemp43))
								TextStyle.Font.Weight = typecastTemp43;
							else if (!(val is string))
								TextStyle.Font.Weight = Convert.ToInt64(val);
						}
						catch
						{
						}
					}
					key = 2622345055L; //Id-Number for TextStyle.Font.Color
					if (values.ContainsKey(key))
					{
						try
						{
							val = values[key];
							long typecastTemp44;
							if (val is string && Int64.TryParse((string)val, out typecastTemp44))
								TextStyle.Font.Color = typecastTemp44;
							else if (!(val is string))
								TextStyle.Font.Color = Convert.ToInt64(val);
						}
						catch
						{
						}
					}
					key = 1948301239L; //Id-Number for TextStyle.Color
					if (values.ContainsKey(key))
					{
						try
						{
							val = values[key];
							long typecastTemp45;
							if (val is string && Int64.TryParse((string)val, out typecastTemp45))
								TextStyle.Color = typecastTemp45;
							else if (!(val is string))
								TextStyle.Color = Convert.ToInt64(val);
						}
						catch
						{
						}
					}
					key = 881907488L; //Id-Number for SelectionList.yrq
					if (values.ContainsKey(key))
					{
						try
						{
							val = values[key];
							if (val is bool)
								SelectionList.yrq = (bool)val;
						}
						catch
						{
						}
					}
					key = 1219111895L; //Id-Number for SelectionList.yro.yrs
					if (values.ContainsKey(key))
					{
						try
						{
							val = values[key];
							// The value must already be a TimeStruct array. Items beyond index yru
							// - 1 are never drawn or searched, so yru should not exceed the array
							// length.
							SelectionList.yro.yrs = (TimeStruct[])val;
						}
						catch
						{
						}
					}
					key = 1481464116L; //Id-Number for SelectionList.yro.yru
					if (values.ContainsKey(key))
					{
						try
						{
							val = values[key];
							// yru is the item count. Paint, FindItemIndex and HandleInput loop
							// over indexes 0..yru-1, and index yru is the slot of the "none" item.
							short typecastTemp49;
							if (val is string && Int16.TryParse((string)val, out typecastTemp49))
								SelectionList.yro.yru = typecastTemp49;
							else if (!(val is string))
								SelectionList.yro.yru = Convert.ToInt16(val);
						}
						catch
						{
						}
					}
					key = 2378846979L; //Id-Number for ClientBinding.variableName
					if (values.ContainsKey(key))
					{
						try
						{
							val = values[key];
							ClientBinding.variableName = (string)val;
							// Setting the variable name also links the binding back to this
							// element.
							ClientBinding.element = this;
						}
						catch
						{
						}
					}
					key = 428954634L; //Id-Number for ClientBinding.binding.dy
					if (values.ContainsKey(key))
					{
						try
						{
							val = values[key];
							// This writes into the BoolVariable that CreateAnimationInstances
							// creates for the same key. That method must therefore run first,
							// otherwise its new BoolVariable would discard this name.
							ClientBinding.binding.VariableName = (string)val;
							ClientBinding.binding.Element = this;
						}
						catch
						{
						}
					}
					key = 3821532504L; //Id-Number for Sink
					if (values.ContainsKey(key))
					{
						try
						{
							val = values[key];
							Sink = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces.IDateTimeSetter)val;
						}
						catch
						{
						}
					}
			}
			catch(Exception e)
			{
				// All inner blocks catch their own exceptions, so this handler only runs for
				// failures outside them. One example is a null values table, where the first
				// ContainsKey throws while key is still 1649127785.
				Console.WriteLine("Invalid assignment: id = " + key + ", value = " + val);
				Console.WriteLine(e.StackTrace);
			}
		}

		/// <summary>
		/// Replaces ClientBinding.binding with a fresh BoolVariable when either key is present. If
		/// both keys are present, the second BoolVariable replaces the first.
		/// </summary>
		public virtual void CreateAnimationInstances( System.Collections.Hashtable values, IGlobalContext GlobalContext)
		{
			object key=null;
			try
			{
					key = 428954634L; //Id-Number for ClientBinding.binding.dy
					if (values.ContainsKey(key))
					{
						ClientBinding.binding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable( GlobalContext);
					}
					key = 321286554L;
					if (values.ContainsKey(key))
					{
						ClientBinding.binding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable( GlobalContext);
					}
			}
			catch(Exception e)
			{
				Console.WriteLine(e.StackTrace);
			}
		}

		public virtual void CreateMultipleUsageInstances( System.Collections.Hashtable values, IGlobalContext GlobalContext)
		{
			object key=null;
			try
			{
			}
			catch(Exception e)
			{
				Console.WriteLine(e.StackTrace);
			}
		}
		
		/// <summary>
		/// Stores the error code read by GetTooltip and Paint. Zero means no error is shown.
		/// </summary>
		public void SetErrorState(long dwError)
		{
			ErrorCode = dwError;
		}
		
		public void SetErrorText(string stError)
		{
			ErrorText = stError;
		}
		
		/// <summary>
		/// Every call re-runs __init and always returns false. Calling it on a live element
		/// therefore resets the selection, the layout values and Sink to their defaults.
		/// </summary>
		public override bool Activate(bool init, bool keep, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool retVal = ((bool)false);
			return retVal;
		}
		
		/// <summary>
		/// Marks the screen areas changed since the last snapshot. The current selection is copied
		/// into DisplayState.ovl.yqa and compared with DisplayState.ovu.yqa, and after the checks
		/// both ovu snapshots are overwritten. HasPendingChanges makes the same comparison and also
		/// overwrites the snapshots, so whichever of the two runs first consumes the change.
		/// </summary>
		public override bool GetUpdateRects(short mode, IGlobalContext GlobalContext)
		{
			bool retVal = ((bool)false);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots vit = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			short idx = ((short)0);
			DisplayState.ovl.yqa = (SelectionValue)ValueSelection.ovl.__getDeepCopy(GlobalContext);
			// When the value moved, both the newly selected item and the previously selected item
			// are invalidated, so the highlight disappears from the old one. A value that is not
			// in the list gives -1 and is skipped.
			if (!(DisplayState.ovl.yqa.yqc == DisplayState.ovu.yqa.yqc))
			{
				idx = FindItemIndex(DisplayState.ovl.yqa.yqc, GlobalContext);
				if (!(idx < ((short)0)))
				{
					vit = GetItemRect(idx, GlobalContext);
					DrawRegion(vit, PaintStyle.qtl(GlobalContext), GlobalContext);
				}
				idx = FindItemIndex(DisplayState.ovu.yqa.yqc, GlobalContext);
				if (!(idx < ((short)0)))
				{
					vit = GetItemRect(idx, GlobalContext);
					DrawRegion(vit, PaintStyle.qtl(GlobalContext), GlobalContext);
				}
			}
			// The none item at slot yru is only repainted when it exists (yrq) and its ovq flag
			// flipped.
			if (SelectionList.yrq && !(DisplayState.ovl.yqa.ovq == DisplayState.ovu.yqa.ovq))
			{
				vit = GetItemRect(SelectionList.yro.yru, GlobalContext);
				DrawRegion(vit, PaintStyle.qtl(GlobalContext), GlobalContext);
			}
			// A changed label length ypz shifts every item, so the whole element is invalidated
			// with the qlc look rather than single items.
			if (!(DisplayState.ovl.ypz == DisplayState.ovu.ypz))
			{
				DrawRegion(ElementBounds, PaintStyle.qlc(GlobalContext), GlobalContext);
			}
			ValueSelection.ovu = (SelectionValue)ValueSelection.ovl.__getDeepCopy(GlobalContext);
			DisplayState.ovu = (TimeSelectorSnapshot)DisplayState.ovl.__getDeepCopy(GlobalContext);
			return retVal;
		}
		
		/// <summary>
		/// Hit test for the whole element. ElementBounds is first shifted by GetRegionOffset, and
		/// the point is tested against the shifted region.
		/// </summary>
		public override bool ContainsPoint( PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint point, IGlobalContext GlobalContext)
		{
			__GlobalContext gctx_0 = (__GlobalContext)GlobalContext;
			point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point).__getDeepCopy(GlobalContext);
			bool retVal = ((bool)false);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			rect = Data.GlobalData.ChartMath.GetRegionOffset(ElementBounds, GlobalContext);
			retVal = (bool)gctx_0.Visuelembase.IsPointInRegion((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point, rect, GlobalContext);
			return retVal;
		}
		
		/// <summary>
		/// Keeps the value and the ovq flag consistent and reports corrections to the binding.
		/// Choosing a value that exists in the list clears ovq, and setting ovq replaces the value
		/// with NoneValue.
		/// </summary>
		public virtual void ApplySelectionChanges(bool valueChanged, bool noneChanged, IGlobalContext GlobalContext)
		{
			short idx = ((short)0);
			if (valueChanged)
			{
				idx = FindItemIndex(ValueSelection.ovl.yqc, GlobalContext);
				// A value that matches no item leaves ovq untouched. For example, with items 10
				// and 20, a new value 15 gives index -1, and ovq stays as it was.
				if (!(idx < ((short)0)))
				{
					ValueSelection.ovl.ovq = ((bool)false);
					if (ClientBinding.HasBinding(GlobalContext))
					{
						ClientBinding.SetClientData(Data, GlobalContext);
						// The cleared flag is written through WriteBinding only when a binding
						// exists.
						ClientBinding.WriteBinding((bool)ValueSelection.ovl.ovq, GlobalContext);
					}
				}
			}
			if (noneChanged)
			{
				if (ValueSelection.ovl.ovq)
				{
					// With NoneValue -1, a set none flag turns yqc into -1. That is written back
					// through WriteValue only when ClientBinding.IsReady is true.
					ValueSelection.ovl.yqc = NoneValue;
					if (ClientBinding.IsReady(GlobalContext))
					{
						ClientBinding.SetClientData(Data, GlobalContext);
						ClientBinding.WriteValue((long)ValueSelection.ovl.yqc, GlobalContext);
					}
				}
			}
		}
		
		public override bool SetStaticState( IGlobalContext GlobalContext)
		{
			bool retVal = ((bool)false);
			return retVal;
		}
		
		/// <summary>
		/// Requests a repaint of a region. The region is shifted by GetRegionOffset, converted to a
		/// rectangle, grown by look.Version through InflateRect and handed to Canvas.Invalidate.
		/// </summary>
		public virtual void DrawRegion( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, IGlobalContext GlobalContext)
		{
			__GlobalContext gctx_0 = (__GlobalContext)GlobalContext;
			look = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)look.__getDeepCopy(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tgt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			tgt = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)gctx_0.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(rect, GlobalContext), GlobalContext);
			gctx_0.Visuelembase.InflateRect(tgt, look.Version, GlobalContext);
			Data.GlobalData.Canvas.Invalidate(tgt, GlobalContext);
		}
		
		/// <summary>
		/// Runs once per cycle: fixes the label length if it is still unset, then exchanges the
		/// value and the ovq flag with ClientBinding, applies the consistency rules, and notifies
		/// Sink of changes that did not come through SetDate.
		/// </summary>
		public override bool Update( IGlobalContext GlobalContext)
		{
			__GlobalContext gctx_0 = (__GlobalContext)GlobalContext;
			bool retVal = ((bool)false);
			bool valueChanged = ((bool)false);
			bool noneChanged = ((bool)false);
			float div = 2.5f;
			// The label length ypz is only computed when no command is running and no positive
			// length exists yet, so a length set by dragging or an earlier pass is kept.
			if (!gctx_0.Visuelembase.Commands.IsRunning && DisplayState.ovl.ypz <= 0)
			{
					if (Orientation == 0)
					{
						// Computes 5 + (H - H/2.5 converted to DINT) * caption length. For H = 10
						// and an 8-character caption: 10/2.5 = 4.0, 10 - 4 = 6, 6 * 8 = 48, so ypz
						// = 53.
						DisplayState.ovl.ypz = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(5 + (TextStyle.Font.Height - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DINT((float)(TextStyle.Font.Height / div))) * gctx_0.Visuelembase.GetStringLength(Label.Caption, GlobalContext));
					}
					else
					{
						DisplayState.ovl.ypz = TextStyle.Font.Height;
					}
			}
			if (ClientBinding.IsReady(GlobalContext))
			{
				ClientBinding.SetClientData(Data, GlobalContext);
				// When ovl.yqc still equals the snapshot, nothing changed locally, so the variable
				// is read. Otherwise the local change is written out, and the variable is not read
				// in that cycle.
				if (ValueSelection.ovl.yqc == ValueSelection.ovu.yqc)
				{
					ValueSelection.ovl.yqc = ClientBinding.ReadValueAsLong(GlobalContext);
					valueChanged = Convert.ToBoolean(!(ValueSelection.ovl.yqc == ValueSelection.ovu.yqc));
				}
				else
				{
					ClientBinding.WriteValue((long)ValueSelection.ovl.yqc, GlobalContext);
				}
			}
			if (ClientBinding.HasBinding(GlobalContext))
			{
				ClientBinding.SetClientData(Data, GlobalContext);
				// The same read-or-write rule, applied to the ovq flag through ReadValue and
				// WriteBinding.
				if (ValueSelection.ovl.ovq == ValueSelection.ovu.ovq)
				{
					ValueSelection.ovl.ovq = ClientBinding.ReadValue(GlobalContext);
					noneChanged = Convert.ToBoolean(!(ValueSelection.ovl.ovq == ValueSelection.ovu.ovq));
				}
				else
				{
					ClientBinding.WriteBinding((bool)ValueSelection.ovl.ovq, GlobalContext);
				}
			}
			ApplySelectionChanges((bool)valueChanged, (bool)noneChanged, GlobalContext);
			// Both comparisons are against the ovu snapshot, so a change keeps triggering
			// NotifyChanged on each Update until GetUpdateRects or HasPendingChanges refreshes
			// ovu.
			if (!(ValueSelection.ovl.yqc == ValueSelection.ovu.yqc) || !(ValueSelection.ovl.ovq == ValueSelection.ovu.ovq))
			{
				if (!UpdatePending)
				{
					NotifyChanged(GlobalContext);
				}
			}
			// Clearing the flag here means a SetDate value is held back from NotifyChanged for
			// exactly one Update.
			UpdatePending = false;
			return retVal;
		}
		
		public override char[] GetTooltip( IGlobalContext GlobalContext)
		{
			__GlobalContext gctx_0 = (__GlobalContext)GlobalContext;
			// {get tooltip} 
			char[] retVal = null;
			// {only if there was an error} 
			if (ErrorCode != ((long)0L))
			{
				// {find the error text} 
				retVal = gctx_0.Visuelembase.Visu_FctGetErrorTextConverted((long)ErrorCode, GlobalContext);
			}
			// Returns null when ErrorCode is zero, meaning no tooltip.
			return retVal;
		}
	
		/// <summary>
		/// Reports whether the selected value, the relevant none flag or the label length differs
		/// from the last snapshot, using the same tests as GetUpdateRects but without invalidating
		/// anything. It then refreshes the snapshots, so a second call right after returns false.
		/// </summary>
		public virtual bool HasPendingChanges( IGlobalContext GlobalContext)
		{
			bool retVal = ((bool)false);
			DisplayState.ovl.yqa = (SelectionValue)ValueSelection.ovl.__getDeepCopy(GlobalContext);
			retVal = Convert.ToBoolean(!(DisplayState.ovl.yqa.yqc == DisplayState.ovu.yqa.yqc) || SelectionList.yrq && !(DisplayState.ovl.yqa.ovq == DisplayState.ovu.yqa.ovq) || !(DisplayState.ovl.ypz == DisplayState.ovu.ypz));
			ValueSelection.ovu = (SelectionValue)ValueSelection.ovl.__getDeepCopy(GlobalContext);
			DisplayState.ovu = (TimeSelectorSnapshot)DisplayState.ovl.__getDeepCopy(GlobalContext);
			return retVal;
		}
		
		/// <summary>
		/// Returns the element's outer rectangle from ElementRect. For X=10, Y=20, Extra1=100 and
		/// Extra2=30 the end point is (110, 50), one pixel past the (109, 49) corner used by
		/// InitializeLayout.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.PointRange GetDataSource( IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.PointRange retVal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.PointRange(GlobalContext);
			// {Declaration of bounds} 
			retVal.StartPoint.X = ElementRect.X;
			retVal.StartPoint.Y = ElementRect.Y;
			retVal.EndPoint.X = (short)(ElementRect.X + ElementRect.Extra1);
			retVal.EndPoint.Y = (short)(ElementRect.Y + ElementRect.Extra2);
			return retVal;
		}
		
		public override bool SetClientData( PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData, IGlobalContext GlobalContext)
		{
			bool retVal = ((bool)false);
			// clientData must be a ClientData2, otherwise the cast throws. The flag returned is
			// always false.
			Data = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)clientData;
			return retVal;
		}
		
		/// <summary>
		/// Draws one item block: the button body first, then its caption text at alignment 5. horz
		/// follows Orientation 0.
		/// </summary>
		public virtual void DrawSelectorItem( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect, char[] text, bool selected, bool active, IGlobalContext GlobalContext)
		{
			__GlobalContext gctx_0 = (__GlobalContext)GlobalContext;
			rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)rect.__getDeepCopy(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues defaultColors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues(GlobalContext);
			bool horz = ((bool)false);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings caption =new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
			bool clip = ((bool)false);
			// {horz: True, if the orientation of the button is horizontal} 
			horz = Convert.ToBoolean(Orientation == 0);
			// {Set the correct colors for 3D buttons} 
			if (ElementKind == 8)
			{
				// For ElementKind 8 the drawer gets BoundsData's colors with CurrentTicks set to
				// the low 32 bits of ColorCode. Other kinds get a fresh TimeValues, and the last
				// flag is true instead of false.
				colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues)BoundsData.__getDeepCopy(GlobalContext);
				colors.CurrentTicks = ColorCode & 4294967295L;
				gctx_0.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(rect, selected, horz, false, clip, Data, colors, false, GlobalContext);
			}
			else
			{
				gctx_0.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(rect, selected, horz, false, clip, Data, defaultColors, true, GlobalContext);
			}
			caption = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)TextStyle.Font.__getDeepCopy(GlobalContext);
			// {Draw the caption of a selected item using the face text color} 
			if (ElementKind == 8 | ElementKind == 9 | ElementKind == 10)
			{
				if (selected)
				{
					// Only a selected item in modes 8, 9 or 10 switches its caption to ColorValue.
					// In every other case the caption keeps the font color from TextStyle.
					caption.Color = ColorValue & 4294967295L;
				}
			}
			Data.GlobalData.ChartMath.DrawCharText(rect, caption, text, active, (long)5, clip, Data, Data.PaintBuffer, GlobalContext);
		}
		
		/// <summary>
		/// Tells Sink its step size when Sink is also an ITimeAxisEditor: 1 for SelectionMode 1,
		/// otherwise 2. A Sink of any other type is left untouched.
		/// </summary>
		public virtual void NotifySelectionStyle( IGlobalContext GlobalContext)
		{
			__GlobalContext gctx_0 = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces.ITimeAxisEditor timeAxisEditor = null;
			short step = ((short)0);
			if ((object)Sink != gctx_0.Visuelembase.Constants2.NullObject)
			{
				timeAxisEditor = Sink as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces.ITimeAxisEditor;
				if (timeAxisEditor != null)
				{
					if (SelectionMode == 1)
					{
						step = 1;
					}
					else
					{
						step = 2;
					}
					timeAxisEditor.SetStep((short)step, GlobalContext);
				}
			}
		}
		
		public override PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData GetClientData( IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData retVal = null;
			retVal = Data;
			return retVal;
		}
		
		/// <summary>
		/// Paints the element. A call with flag bit 4 only measures the label and returns, and any
		/// other call draws the frame, label, items, the optional none item and an error frame.
		/// </summary>
		public override bool Paint( long flags, IGlobalContext GlobalContext)
		{
			__GlobalContext gctx_0 = (__GlobalContext)GlobalContext;
			bool retVal = ((bool)false);
			short idx = ((short)0);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots vit = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			char[] txt;
			bool on = ((bool)false);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString noneTextId=new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("TimeSelector_All");
			bool value = ((bool)false);
			long direction = ((long)0);
			int labelLength = ((int)0);
			bool clip = ((bool)false);
			on = ((bool)true);
			// {Calculate the width of the label area} 
			if (!((flags & 4L) == 0))
			{
				// When the label has text, its measured size is stored in DisplayState.qjo for the
				// drag handling in HandleInput. An empty label forces ypz to 1, so later passes
				// see a positive length and skip measuring.
				if (DisplayState.ovl.ypz <= 0)
				{
					labelLength = (int)gctx_0.Stringutils.esg(Label.Caption, GlobalContext);
					if (0 < labelLength)
					{
						DisplayState.qjo = Data.GlobalData.ChartMath.MeasureText(TextStyle.Font, Label.Caption, (bool)on, Data.PaintBuffer, GlobalContext);
					}
					else
					{
						DisplayState.ovl.ypz = (short)1;
					}
				}
				return retVal;
			}
			// {Paint static background of this element} 
			if (SelectorConfig.tzj)
			{
				// The edges are drawn only when SelectorConfig.tzj was set, through SetConfig from
				// IsActive.
				Data.GlobalData.ChartMath.DrawRegionEdges(ElementBounds, (short)0, SelectorConfig.tqe, SelectorConfig.tqd, (bool)clip, Data, Data.PaintBuffer, GlobalContext);
			}
			if (Orientation == 0)
			{
				direction = 4L;
			}
			else
			{
				direction = 1L;
			}
			// {Paint time selector background} 
			Data.GlobalData.ChartMath.DrawCharText(ElementBounds, TextStyle.Font, Label.Caption, (bool)on, (long)direction, clip, Data, Data.PaintBuffer, GlobalContext);
			// {Paint all items} 
			idx = 0;
			// Loops over indexes 0..yru-1. With yru = 0 the loop body never runs and on stays
			// true.
			while (!(idx > SelectionList.yro.yru - 1))
			{
				vit = GetItemRect((short)idx, GlobalContext);
				// {Decide if this item is selected} 
				value = Convert.ToBoolean((bool)(ValueSelection.ovl.yqc == SelectionList.yro.yrs[(int)idx].yqc));
				BoolWrapper itemActive = new BoolWrapper(false);
                char[] itemText= LabelTexts.yqu(SelectionList.yro.yrs[(int)idx].yqc, itemActive, GlobalContext);
				// on is overwritten for every item, so after the loop it holds the active state of
				// the last item, and that state is reused for the none item.
				on = itemActive.value;
				txt =itemText;
				DrawSelectorItem(vit, txt, (bool)value, (bool)on, GlobalContext);
				idx++;
			}
			if (SelectionList.yrq)
			{
				// {Paint the "none" item behind the last item} 
				vit = GetItemRect((short)SelectionList.yro.yru, GlobalContext);
				// The none item's text is looked up in a text list under the id
				// "TimeSelector_All". It is drawn selected while ovq is set.
				txt = gctx_0.Visuelembase.GetTextListText(gctx_0.Visuelemsdatetime.Ysm.ysn, noneTextId, GlobalContext);
				DrawSelectorItem(vit, txt, (bool)ValueSelection.ovl.ovq, (bool)on, GlobalContext);
			}
			// {Overlay frame for tooltip, if an error occurred} 
			if (ErrorCode != ((long)0L) && (ErrorCode & 2147483648L) == ((long)0L) && !((flags & 2L) == ((long)0L)))
			{
				// The error frame needs a nonzero ErrorCode with bit 31 clear, and flag bit 2 set
				// in this call.
				gctx_0.Visuelembase.DrawErrorFrame(Data, ElementBounds, ErrorText, GlobalContext);
			}
			return retVal;
		}
		
		/// <summary>
		/// Stores the frame settings that Paint uses for the edges. range supplies the two colors,
		/// both kept to their low 32 bits, and layout supplies the kind code and the two values.
		/// </summary>
		public virtual void SetConfig( bool active, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.LongRange range, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.LayoutRecord layout, IGlobalContext GlobalContext)
		{
			range = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.LongRange)range.__getDeepCopy(GlobalContext);
			layout = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.LayoutRecord)layout.__getDeepCopy(GlobalContext);
			SelectorConfig.tzj = active;
			SelectorConfig.tqd.PrimaryColor = range.LowValue & 4294967295L;
			SelectorConfig.tqd.SecondaryColor = range.HighValue & 4294967295L;
			SelectorConfig.tqe.Version = layout.KindCode;
			SelectorConfig.tqe.ValueA = layout.OffsetX & 4294967295L;
			SelectorConfig.tqe.ValueB = layout.SizeX & 4294967295L;
		}
		
		/// <summary>
		///constant invisible text 
		///</summary>
		public override char[] GetText( IGlobalContext GlobalContext)
		{
			__GlobalContext gctx_0 = (__GlobalContext)GlobalContext;
			char[] retVal = null;
			retVal = null;
			return retVal;
		}
		
		/// <summary>
		///Text font and alignment properties 
		///</summary>
		public override bool GetTextProperties( PELTELOR.ElreVia.VisuGenerated.IVisuStructFont font, LongWrapper alignment, LongWrapper flags, IGlobalContext GlobalContext)
		{
			bool retVal = ((bool)false);
			// {font properties} 
			((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)font).__MOVE(TextStyle.Font, GlobalContext);
			// The alignment is the bitwise OR of Style and Size, kept to 32 bits. font receives
			// the TextStyle.Font settings, and flags is left unchanged.
			alignment.value = (TextStyle.Style | TextStyle.Size) & 4294967295L;
			return retVal;
		}
		
		/// <summary>
		/// Computes the pixel block of item index. Blocks start after the label length ypz plus a 5
		/// px gap and sit one pixel apart. Index yru gives the slot just after the last item, which
		/// is where the none item goes.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots GetItemRect( short index, IGlobalContext GlobalContext)
		{
			__GlobalContext gctx_0 = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots retVal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			short posX = ((short)0);
			short posY = ((short)0);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			short gap = 5;
			if (Orientation == 0)
			{
				// {Beginning of the block in pixels} 
				posX = (short)(ElementBounds.Items[(int)gctx_0.Visuelembase.Constants2.CornerTopLeft].X + DisplayState.ovl.ypz + gap);
				// {Each block is directly next to the previous one} 
				posX = (short)(posX + ((SelectorConfig.yrf + 1) * index));
				// {top-left corner } 
				topLeft.X = posX;
				// Example, horizontal: with a left edge of 10, ypz 40, gap 5, yrf 20 and index 2,
				// posX = 10 + 40 + 5 = 55, then 55 + 21 * 2 = 97, so the block spans X 97..117.
				// Vertically it is inset by 1 + Margin from top and bottom.
				topLeft.Y = (short)(ElementBounds.Items[(int)gctx_0.Visuelembase.Constants2.CornerTopLeft].Y + 1 + Margin);
				// {Apply width to obtain the end of block} 
				posX = (short)(posX + SelectorConfig.yrf);
				// {bottom-right corner} 
				bottomRight.X = posX;
				bottomRight.Y = (short)(ElementBounds.Items[(int)gctx_0.Visuelembase.Constants2.CornerBottomLeft].Y - 1 - Margin);
			}
			else
			{
				// {Beginning of the block in pixels} 
				posY = (short)(ElementBounds.Items[(int)gctx_0.Visuelembase.Constants2.CornerTopLeft].Y + DisplayState.ovl.ypz + gap);
				// {Each block is directly next to the previous one} 
				posY = (short)(posY + ((SelectorConfig.yrf + 1) * index));
				// {top-left corner } 
				topLeft.X = (short)(ElementBounds.Items[(int)gctx_0.Visuelembase.Constants2.CornerTopLeft].X + 1 + Margin);
				topLeft.Y = posY;
				// {Apply height to obtain the end of block} 
				posY = (short)(posY + SelectorConfig.yrf);
				// {bottom-right corner} 
				bottomRight.X = (short)(ElementBounds.Items[(int)gctx_0.Visuelembase.Constants2.CornerBottomRight].X - 1 - Margin);
				bottomRight.Y = posY;
			}
			gctx_0.Visuelembase.SetRectangleCorners(topLeft, bottomRight, rect, GlobalContext);
			retVal = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)rect.__getDeepCopy(GlobalContext);
			return retVal;
		}
		
		/// <summary>
		/// Prepares the element after configuration. The order matters: InitializeLayout sets
		/// SelectorConfig.tjf before it is copied into LabelTexts, and the step is sent to Sink
		/// last.
		/// </summary>
		public override bool Initialize( PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, IGlobalContext GlobalContext)
		{
			__GlobalContext gctx_0 = (__GlobalContext)GlobalContext;
			bool retVal = ((bool)false);
			if (ClientDataId == ((int)(-1)))
			{
				// Turns the -1 sentinel into id 0. An id that is already set is kept.
				ClientDataId = (int)0;
			}
			PaintStyle.Initialize(GlobalContext);
			InitializeLayout(GlobalContext);
			// {Pass the global timecontrol mode to the client} 
			LabelTexts.tjf = SelectorConfig.tjf;
			NotifySelectionStyle(GlobalContext);
			return retVal;
		}
		
		/// <summary>
		///Pixel rectangle surrounding this element 
		///</summary>
		public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetSurroundingRect( IGlobalContext GlobalContext)
		{
			// Returns ElementBounds as a rectangle, so it is only meaningful after
			// InitializeLayout has run.
			__GlobalContext gctx_0 = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle retVal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			// {return element rect} 
			retVal = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)gctx_0.Visuelembase.RegionToRect(ElementBounds, GlobalContext);
			return retVal;
		}
		
		/// <summary>
		///Changes the selected value and the "none" flag
		///</summary>
		public virtual void SetDate( long value, bool none, IGlobalContext GlobalContext)
		{
			bool valueChanged = ((bool)false);
			bool noneChanged = ((bool)false);
			// {compare value}
			valueChanged = !(ValueSelection.ovl.yqc == value);
			// {compare none flag}
			noneChanged = !(ValueSelection.ovl.ovq == none);
			// {store the given value}
			ValueSelection.ovl.yqc = value;
			// {store the given flag}
			ValueSelection.ovl.ovq = none;
			ApplySelectionChanges((bool)valueChanged, (bool)noneChanged, GlobalContext);
			// {Set flag for event update}
			UpdatePending = true;
		}
		
		public override bool Destruct( IGlobalContext GlobalContext)
		{
			bool retVal = ((bool)false);
			return retVal;
		}
		
		/// <summary>
		/// Always returns false. With keep false and a valid id, the id is released through
		/// Pump.Release.
		/// </summary>
		public virtual bool ReleaseClientData( bool keep, IGlobalContext GlobalContext)
		{
			__GlobalContext gctx_0 = (__GlobalContext)GlobalContext;
			bool retVal = ((bool)false);
			// Releases only when keep is false and an id has been assigned. The id is then set
			// back to -1.
			if (!keep)
			{
				if (!(ClientDataId == ((int)(-1))))
				{
					gctx_0.Visuelembase.Commands.Pump.Release(ClientDataId, GlobalContext);
					ClientDataId = (int)-1;
				}
			}
			return retVal;
		}
		
		/// <summary>
		///Returns the index of the item with the given value, or -1 if there is none
		///</summary>
		public virtual short FindItemIndex( long value, IGlobalContext GlobalContext)
		{
			short retVal = ((short)0);
			short i = ((short)0);
			bool fnd = ((bool)false);
			fnd = false;
			i = (short)0;
			while (!(i > SelectionList.yro.yru - 1) && !(fnd))
			{
				if (SelectionList.yro.yrs[(int)i].yqc == value)
				{
					fnd = true;
				}
				else
				{
					i++;
				}
			}
			// {return found index}
			if (fnd)
			{
				retVal = i;
			}
			else
			{
				// {not found}
				retVal = -1;
			}
			return retVal;
		}
		
		/// <summary>
		///Pixel rectangle surrounding this element including all subelements. 
		///</summary>
		public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect( IGlobalContext GlobalContext)
		{
			__GlobalContext gctx_0 = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle retVal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			gctx_0.Visuelembase.ShapeToRectangle(ElementRect, rect, GlobalContext);
			// {inflate rectangle}
			gctx_0.Visuelembase.DeflateRegion(rect, 0, 0, -1, -1, GlobalContext);
			// {return inflated rect}
			retVal = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)gctx_0.Visuelembase.RegionToRect(rect, GlobalContext);
			return retVal;
		}
		
		public override void Deactivate(IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		///This method should handle any kind of input the element needs.
		///</summary>
		public override bool HandleInput( PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent inputEvent, IGlobalContext GlobalContext)
		{
			__GlobalContext gctx_0 = (__GlobalContext)GlobalContext;
			bool retVal = ((bool)false);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Offsets offsets = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Offsets(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint origin = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint target = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots itemRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			short idx = ((short)0);
			bool fnd = ((bool)false);
			retVal = false;
			// {Handle resizing of the label area by dragging}
			if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)inputEvent).Source == gctx_0.Cmpvisuhandler.EventKind.MeasureResult)
			{
				// TryGetMeasureResult decides whether the drag applies. qjo is then reset to -1, and the new width
				// is the drag target minus the origin, both in client coordinates, along the
				// current orientation.
				if (gctx_0.Visuelembase.TryGetMeasureResult((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)inputEvent, DisplayState.qjo, offsets, GlobalContext))
				{
					// {Reset the initial length} 
					DisplayState.qjo = (short)(-1);
					// {transform to client display coordinates} 
					origin = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)Data.GlobalData.ChartMath.ResolveVisuHandle(origin, GlobalContext);
					// {new coordinates} 
					target.X = (short)offsets.X;
					target.Y = (short)offsets.Y;
					// {transform to client display coordinates} 
					target = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)Data.GlobalData.ChartMath.ResolveVisuHandle(target, GlobalContext);
					// {set the length according to the orientation} 
					if (Orientation == 0)
					{
						// Example: origin at 100 and target at 160 on X give ypz = 60 in
						// horizontal layout. A target left of the origin yields a negative ypz,
						// which Update later replaces with a computed length.
						DisplayState.ovl.ypz = (short)(target.X - origin.X);
					}
					else
					{
						DisplayState.ovl.ypz = (short)(target.Y - origin.Y);
					}
				}
				return retVal;
			}
			// {Remaining cases}
			point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)gctx_0.Visuelembase.GetEventPoint((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)inputEvent, GlobalContext);
			point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)Data.GlobalData.ChartMath.ResolveVisuHandle(point, GlobalContext);
			// {check events in client area} 
			if (gctx_0.Visuelembase.IsPointInRegion(point, ElementBounds, GlobalContext)
			&& ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)inputEvent).Source == gctx_0.Cmpvisuhandler.EventKind.MouseDown)
			{
				fnd = false;
				idx = 0;
				// Scans items in index order, and the first block containing the point wins.
				while (!(idx > SelectionList.yro.yru - 1) && !(fnd))
				{
					itemRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)GetItemRect((short)idx, GlobalContext);
					if (gctx_0.Visuelembase.IsPointInRegion(point, itemRect, GlobalContext))
					{
						fnd = true;
					}
					else
					{
						idx++;
					}
				}
				// {the clicked area is an item}
				if (fnd)
				{
					unv_SelectItem(idx);
					retVal = true;
					// Once an item is hit, the selection is stored and input handling is closed
					// with a handled result.
					gctx_0.Visuelembase.EndInputHandling(retVal, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)inputEvent, Data, this, GlobalContext);
				}
				else
				{
					// {the clicked area is not an item}
					if (SelectionList.yrq)
					{
						// The none item is only tested when it exists and no regular item was hit.
						itemRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)GetItemRect((short)SelectionList.yro.yru, GlobalContext);
						// {Check if the "none" item was touched} 
						if (gctx_0.Visuelembase.IsPointInRegion(point, itemRect, GlobalContext))
						{
							// Selecting the none item sets the flag and replaces the value with
							// NoneValue in one step, so no ApplySelectionChanges call is needed
							// here.
							ValueSelection.ovl.ovq = true;
							ValueSelection.ovl.yqc = NoneValue;
							retVal = true;
							gctx_0.Visuelembase.EndInputHandling(retVal, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)inputEvent, Data, this, GlobalContext);
						}
					}
				}
				if (retVal)
				{
					// Sink is notified at once for a click. The next Update sees ovl differ from
					// ovu and, unless UpdatePending is set, notifies it again.
					NotifyChanged(GlobalContext);
				}
			}
			return retVal;
		}

		/// <summary>
		/// Selecting an item stores its yqc and clears the none flag. HandleInput only calls this
		/// with an index below yru.
		/// </summary>
		private void unv_SelectItem(short idx)
		{
			ValueSelection.ovl.yqc = SelectionList.yro.yrs[(int)idx].yqc;
			ValueSelection.ovl.ovq = false;
		}
		
		public virtual void SetTimeFlag( bool flag, IGlobalContext GlobalContext)
		{
			SelectorConfig.tjf = flag;
		}
		
		public virtual void SetSetter( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces.IDateTimeSetter setter, IGlobalContext GlobalContext)
		{
		}
		
		public override short ElementInfo( PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo info, IGlobalContext GlobalContext)
		{
			__GlobalContext gctx_0 = (__GlobalContext)GlobalContext;
			short retVal = ((short)0);
			int index = ((int)(-1));
			IntWrapper indexWrapper = new IntWrapper(index);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint shape = ElementRect;
	        // HandleElementInfo gets this element and ElementRect. The index it writes back into
	        // indexWrapper is copied to index.
	        retVal = gctx_0.Visuelembase.HandleElementInfo((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)info, false, false, null, this, indexWrapper, shape, GlobalContext);
 			index = indexWrapper.value;
			return retVal;
		}
		
		/// <summary>
		/// Derives the layout from ElementRect. ElementBounds spans X..X+Extra1-1 and
		/// Y..Y+Extra2-1, and the block size yrf is the cross extent minus frame and margins. The
		/// colors are set from the current visu mode.
		/// </summary>
		public virtual void InitializeLayout( IGlobalContext GlobalContext)
		{
			__GlobalContext gctx_0 = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			LongWrapper reg = new LongWrapper();
			reg.value = 0L;
			// {Setting top-left corner}
			topLeft.X = ElementRect.X;
			topLeft.Y = ElementRect.Y;
			// {Setting bottom-right corner}
			bottomRight.X = (short)(ElementRect.X + ElementRect.Extra1 - 1);
			bottomRight.Y = (short)(ElementRect.Y + ElementRect.Extra2 - 1);
			// {Convert to rectangle}
			gctx_0.Visuelembase.SetRectangleCorners(topLeft, bottomRight, ElementBounds, GlobalContext);
			// {Set the size of an item block depending on the orientation}
			if (Orientation == 0)
			{
				SelectorConfig.yrf = ElementRect.Extra2;
			}
			else
			{
				SelectorConfig.yrf = ElementRect.Extra1;
			}
			// {Subtract the frame and the margins}
			SelectorConfig.yrf = (short)(SelectorConfig.yrf - 2 - 2 * Margin);
			SetTimeFlag(Convert.ToBoolean(SelectionMode == 1), GlobalContext);
			// Without a Sink, the frame configuration comes from PaintStyle through umg and umh,
			// with IsActive as the active flag.
			if ((object)Sink == gctx_0.Visuelembase.Constants2.NullObject)
			{
				SetConfig((bool)IsActive, (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.LongRange)gctx_0.Visuelembase.umg(PaintStyle.qlb(GlobalContext), GlobalContext), (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces.LayoutRecord)gctx_0.Visuelembase.umh(PaintStyle.qlc(GlobalContext), GlobalContext), GlobalContext);
			}
			ElementKind = gctx_0.Visuelembase.GetVisuMode(GlobalContext);
			// {Set up the colors depending on the rendering mode}
			if (ElementKind == 8)
			{
				// StartTicks must be set before ColorCode, because the fallback frame color is
				// StartTicks adjusted by brightness 60.
				BoundsData.StartTicks = gctx_0.Visuelembase.GetStyleColor(gctx_0.Visuelembase.StyleKeys.ElementTimeSelectorButtonColor.GetString(), gctx_0.Visuelembase.StyleKeys.ElementControlColor.GetString(), 4288059030L, reg, GlobalContext) & 4294967295L;
				BoundsData.DurationTicks = gctx_0.Visuelembase.GetStyleColor(gctx_0.Visuelembase.StyleKeys.ElementTimeSelectorButtonPressedColor.GetString(), gctx_0.Visuelembase.StyleKeys.ElementButtonPressedColorAlt.GetString(), 4288059030L, reg, GlobalContext) & 4294967295L;
				ColorValue = gctx_0.Visuelembase.GetStyleColor(gctx_0.Visuelembase.StyleKeys.ElementTimeSelectorButtonPressedFontColor.GetString(), gctx_0.Visuelembase.StyleKeys.ElementButtonPressedFontColor.GetString(), 4278252543L, reg, GlobalContext) & 4294967295L;
				ColorCode = gctx_0.Visuelembase.Commands.Style.GetColor(gctx_0.Visuelembase.StyleKeys.ElementTimeSelectorButtonFrameColor.GetString(), gctx_0.Visuelembase.AdjustBrightness(BoundsData.StartTicks, 60, GlobalContext), reg, GlobalContext) & 4294967295L;
			}
			// Modes 9 and 10 only set the selected caption color. BoundsData and ColorCode keep
			// their defaults.
			if (ElementKind == 9 || ElementKind == 10)
			{
				ColorValue = gctx_0.Visuelembase.GetStyleColor(gctx_0.Visuelembase.StyleKeys.ElementTimeSelectorButtonPressedFontColor.GetString(), gctx_0.Visuelembase.StyleKeys.ElementButtonPressedFontColor.GetString(), 261543681L, reg, GlobalContext) & 4294967295L;
			}
		}
		
		/// <summary>
		/// Forwards the current value and none flag to Sink, refreshing its step size first.
		/// Nothing happens when no Sink is attached.
		/// </summary>
		public virtual void NotifyChanged( IGlobalContext GlobalContext)
		{
			__GlobalContext gctx_0 = (__GlobalContext)GlobalContext;
			if ((object)Sink != gctx_0.Visuelembase.Constants2.NullObject)
			{
				NotifySelectionStyle(GlobalContext);
				// {Pass the value to the connected editor} 
				Sink.SetValue(ValueSelection.ovl.yqc, ValueSelection.ovl.ovq, GlobalContext);
			}
		}
		#endregion
	}
}
