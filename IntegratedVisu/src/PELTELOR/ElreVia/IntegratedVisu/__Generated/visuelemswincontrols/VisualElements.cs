/*
 * Defines a text element that lays out, paints and reports a caption inside a rectangle, plus a
 * small holder class that points at a shared text style. Callers set properties from a Hashtable
 * of numeric ids in three passes: CreateAnimationInstances and CreateMultipleUsageInstances first
 * give the element its own Animation and UsageInstance objects, then SetValuesGeneric writes the
 * values into them. Update turns Bounds into the Extent region and refreshes Toggle and Text, and
 * Paint, GetUpdateRects, ContainsPoint and GetSurroundingRect then read Extent. ErrorCode feeds
 * the update counter, the error frame and the tooltip, so SetErrorState changes what the other
 * methods report.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	using System;
	using System.Collections;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.ConvertedIECCode;

	/// <summary>
	/// Holds a status value and a reference to the global text style object; the constructor runs
	/// Reset, which runs __init, so a new instance starts with Status 0 and SharedInstance set.
	/// </summary>
	public class PlaceholderElement
	{
		public short Status;
		/// <summary>
		/// Assigned by reference from globalContext.Visuelembase.Commands.Texts, so every instance
		/// and every copy point at the same TextStyle object.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle SharedInstance;
		
		public PlaceholderElement(IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Status and SharedInstance are the only fields this class sets, so resetting them gives
		/// the default state.
		/// </summary>
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
			this.Status = 0;
			this.SharedInstance = globalContext.Visuelembase.Commands.Texts;
		}
		
		public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
			// The new instance has already been reset by its constructor; __MOVE then overwrites
			// both fields with this instance's values.
			PlaceholderElement copyOfThis = new PlaceholderElement(GlobalContext);
			copyOfThis.__MOVE(this, GlobalContext);
			return copyOfThis;
		}
		
		/// <summary>
		/// Both fields are plain assignments, so the copy shares SharedInstance with the source.
		/// </summary>
		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
		{
			PlaceholderElement typed = (PlaceholderElement)obj;
			this.Status = typed.Status;
			this.SharedInstance = typed.SharedInstance;
		}
		
		/// <summary>
		/// Neither flag is read; the method re-runs __init and always returns false.
		/// </summary>
		public virtual bool Reset(
			bool initRetains,
			bool inCopyCode,
			IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool Reset = false;
			return Reset;
		}
	}
	/// <summary>
	/// Caption element whose position comes from Bounds, whose style comes from UsageInstance and
	/// whose enabled and focused state comes from Toggle, optionally driven through Animation.
	/// </summary>
	public class TextElement : StatefulVisualElement, IVisualElementStaticIEC, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess
	{
		/// <summary>
		/// Text.Caption is overwritten from Content.Caption on every Update, and GetText and Paint
		/// read it from here.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts Text;
		/// <summary>
		/// Template state: Update copies it into Toggle before Animation applies its changes.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 DefaultState;
		/// <summary>
		/// Set by SetStaticState; when true, GetUpdateRects skips the element and Paint passes it
		/// to PaintsInThisPass to choose the paint pass.
		/// </summary>
		public bool IsStatic;
		/// <summary>
		/// Starts at -1 and is read and written back by ElementInfo through an IntWrapper.
		/// </summary>
		public int InfoIndex;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings Font;
		public __IecString Label;
		/// <summary>
		/// Set from id 823443203 in SetValuesGeneric and passed to the caption drawing and jkf
		/// calls; __MOVE copies the array reference, so a copy shares it.
		/// </summary>
		public Char[] TextValue;
		/// <summary>
		/// Receives the Caption and Hint values from SetValuesGeneric; Update copies
		/// Content.Caption into Text.Caption.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts Content;
		/// <summary>
		/// X and Y are the top-left corner and Extra1 and Extra2 are added to them in Update to get
		/// the bottom-right corner.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint Bounds;
		/// <summary>
		/// Starts as the shared global Texts style; CreateMultipleUsageInstances replaces it with a
		/// private TextStyle before SetValuesGeneric writes style values into it.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle UsageInstance;
		/// <summary>
		/// Null after __init; it exists only when CreateAnimationInstances has seen one of the
		/// animation ids, and Update, GetUpdateCounter and SetStaticState branch on it.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement Animation;
		/// <summary>
		/// Region rebuilt by Update from Bounds; painting, hit testing, invalidation and the error
		/// frame all use it.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots Extent;
		
		/// <summary>
		/// Zero means no error; a non-zero value changes the update counter, enables the tooltip
		/// and, if bit 0x80000000 is clear, the error frame in Paint.
		/// </summary>
		protected long ErrorCode = (long)(0);
		protected String ErrorText = "???";
		
		/// <summary>
		/// The base constructor runs first, then Activate calls __init, so every field here holds
		/// its default by the time the constructor returns.
		/// </summary>
		public TextElement(IGlobalContext GlobalContext)
			: base(GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
			Activate(false, false, GlobalContext);
		}
		
		public override void __init(IGlobalContext GlobalContext)
		{
			// The base fields are initialised first and this override then sets the text element's
			// own fields.
			base.__init(GlobalContext);
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
			this.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
			this.DefaultState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2(GlobalContext);
			this.IsStatic = false;
			this.InfoIndex = -1;
			this.Font = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
			this.Label = new __IecString();
			this.Content = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
			this.Bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
			// The element starts out sharing the global text style; writing its fields before
			// CreateMultipleUsageInstances replaces it would change that shared object.
			this.UsageInstance = globalContext.Visuelembase.Commands.Texts;
			this.Animation = null;
			this.Extent = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		}
		
		/// <summary>
		/// The fresh instance is fully initialised before __MOVE copies this element's state over
		/// it.
		/// </summary>
		public override Object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
			TextElement copyOfThis = new TextElement(GlobalContext);
			copyOfThis.__MOVE(this, GlobalContext);
			return copyOfThis;
		}
		
		/// <summary>
		/// Data, Visualisation, Owner, TextValue, UsageInstance and Animation are copied as
		/// references and shared with the source; the other object fields are replaced with results
		/// of their own __getDeepCopy.
		/// </summary>
		public override void __MOVE(Object obj, IGlobalContext GlobalContext)
		{
			TextElement typed = (TextElement)obj;
			this.Data = typed.Data;
			this.Visualisation = typed.Visualisation;
			this.Owner = typed.Owner;
			this.Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)typed.Toggle.__getDeepCopy(GlobalContext);
			this.Text = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)typed.Text.__getDeepCopy(GlobalContext);
			this.DefaultState = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)typed.DefaultState.__getDeepCopy(GlobalContext);
			this.IsStatic = typed.IsStatic;
			this.InfoIndex = typed.InfoIndex;
			this.Font = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)typed.Font.__getDeepCopy(GlobalContext);
			// Label's content is moved into this element's existing __IecString, so Label itself
			// is not shared with the source.
			this.Label.__MOVE(typed.Label);
			this.TextValue = typed.TextValue;
			this.Content = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)typed.Content.__getDeepCopy(GlobalContext);
			this.Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)typed.Bounds.__getDeepCopy(GlobalContext);
			this.UsageInstance = typed.UsageInstance;
			this.Animation = typed.Animation;
			this.Extent = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)typed.Extent.__getDeepCopy(GlobalContext);
		}
		
		/// <summary>
		/// Each property has its own id and its own try block, so a bad value only skips that one
		/// property and the loop of checks goes on. Keys are boxed longs; a Hashtable key stored as
		/// an int does not equal a boxed long, so a value stored that way is not found.
		/// </summary>
		public virtual void SetValuesGeneric(
			System.Collections.Hashtable values)
		{
			Object currentId = null;
			Object currentValue = null;
			try
			{
				currentId = (long)(823443203);
				if (values.ContainsKey(currentId))
				{
					try
					{
						currentValue = values[currentId];
						// The cast to String throws for any other type and the inner catch then
						// leaves TextValue as it was.
						this.TextValue = __IecString.__toCharArray((String)(currentValue));
					}
					catch
					{
					}
				}
				currentId = (long)(390574330);
				if (values.ContainsKey(currentId))
				{
					try
					{
						currentValue = values[currentId];
						this.Content.Caption = __IecString.__toCharArray((String)(currentValue));
					}
					catch
					{
					}
				}
				currentId = (long)(571893170);
				if (values.ContainsKey(currentId))
				{
					try
					{
						currentValue = values[currentId];
						this.Content.Hint = __IecString.__toCharArray((String)(currentValue));
					}
					catch
					{
					}
				}
				currentId = (long)(1649127785);
				// Shared by every Int16 property below; it is only read right after a successful
				// TryParse.
				short helper_short;
				if (values.ContainsKey(currentId))
				{
					try
					{
						currentValue = values[currentId];
						// A string that parses sets the field, such as "25" giving 25; a string
						// that does not parse, such as "abc", matches neither branch and leaves
						// the field unchanged.
						if ((currentValue is String && Int16.TryParse((String)(currentValue), out helper_short)))
						{
							this.Bounds.X = helper_short;
						}
						else if (!(currentValue is String))
						{
							// Non-string values go through Convert.ToInt16, so 7L gives 7, while
							// 40000 throws OverflowException, which the inner catch swallows and
							// the field stays unchanged.
							this.Bounds.X = Convert.ToInt16(currentValue);
						}
					}
					catch
					{
					}
				}
				currentId = (long)(357335551);
				if (values.ContainsKey(currentId))
				{
					try
					{
						currentValue = values[currentId];
						if ((currentValue is String && Int16.TryParse((String)(currentValue), out helper_short)))
						{
							this.Bounds.Y = helper_short;
						}
						else if (!(currentValue is String))
						{
							this.Bounds.Y = Convert.ToInt16(currentValue);
						}
					}
					catch
					{
					}
				}
				currentId = (long)(2422045748);
				if (values.ContainsKey(currentId))
				{
					try
					{
						currentValue = values[currentId];
						if ((currentValue is String && Int16.TryParse((String)(currentValue), out helper_short)))
						{
							this.Bounds.Extra1 = helper_short;
						}
						else if (!(currentValue is String))
						{
							this.Bounds.Extra1 = Convert.ToInt16(currentValue);
						}
					}
					catch
					{
					}
				}
				currentId = (long)(2134141914);
				if (values.ContainsKey(currentId))
				{
					try
					{
						currentValue = values[currentId];
						if ((currentValue is String && Int16.TryParse((String)(currentValue), out helper_short)))
						{
							this.Bounds.Extra2 = helper_short;
						}
						else if (!(currentValue is String))
						{
							this.Bounds.Extra2 = Convert.ToInt16(currentValue);
						}
					}
					catch
					{
					}
				}
				currentId = (long)(3719097617);
				if (values.ContainsKey(currentId))
				{
					try
					{
						currentValue = values[currentId];
						if ((currentValue is String && Int16.TryParse((String)(currentValue), out helper_short)))
						{
							this.Bounds.Extra3 = helper_short;
						}
						else if (!(currentValue is String))
						{
							this.Bounds.Extra3 = Convert.ToInt16(currentValue);
						}
					}
					catch
					{
					}
				}
				currentId = (long)(2340015797);
				if (values.ContainsKey(currentId))
				{
					try
					{
						currentValue = values[currentId];
						if ((currentValue is String && Int16.TryParse((String)(currentValue), out helper_short)))
						{
							// This and the next eight ids write into UsageInstance, so
							// CreateMultipleUsageInstances must run first or these writes change
							// the shared global style object.
							this.UsageInstance.Style = helper_short;
						}
						else if (!(currentValue is String))
						{
							this.UsageInstance.Style = Convert.ToInt16(currentValue);
						}
					}
					catch
					{
					}
				}
				currentId = (long)(2565699834);
				if (values.ContainsKey(currentId))
				{
					try
					{
						currentValue = values[currentId];
						if ((currentValue is String && Int16.TryParse((String)(currentValue), out helper_short)))
						{
							this.UsageInstance.Size = helper_short;
						}
						else if (!(currentValue is String))
						{
							this.UsageInstance.Size = Convert.ToInt16(currentValue);
						}
					}
					catch
					{
					}
				}
				currentId = (long)(4134387352);
				if (values.ContainsKey(currentId))
				{
					try
					{
						currentValue = values[currentId];
						if ((currentValue is String && Int16.TryParse((String)(currentValue), out helper_short)))
						{
							this.UsageInstance.Alignment = helper_short;
						}
						else if (!(currentValue is String))
						{
							this.UsageInstance.Alignment = Convert.ToInt16(currentValue);
						}
					}
					catch
					{
					}
				}
				currentId = (long)(1603690730);
				if (values.ContainsKey(currentId))
				{
					try
					{
						currentValue = values[currentId];
						// A new __IecString is built from the string, so the face name does not
						// keep the caller's String object.
						this.UsageInstance.Font.FaceName = new __IecString((String)(currentValue));
					}
					catch
					{
					}
				}
				currentId = (long)(4253639993);
				if (values.ContainsKey(currentId))
				{
					try
					{
						currentValue = values[currentId];
						if ((currentValue is String && Int16.TryParse((String)(currentValue), out helper_short)))
						{
							this.UsageInstance.Font.Height = helper_short;
						}
						else if (!(currentValue is String))
						{
							this.UsageInstance.Font.Height = Convert.ToInt16(currentValue);
						}
					}
					catch
					{
					}
				}
				currentId = (long)(2729990903);
				// Used for the Int64 properties below, which accept wider values than the Int16
				// ones; 40000 fits here.
				long helper_long;
				if (values.ContainsKey(currentId))
				{
					try
					{
						currentValue = values[currentId];
						if ((currentValue is String && Int64.TryParse((String)(currentValue), out helper_long)))
						{
							this.UsageInstance.Font.Style = helper_long;
						}
						else if (!(currentValue is String))
						{
							this.UsageInstance.Font.Style = Convert.ToInt64(currentValue);
						}
					}
					catch
					{
					}
				}
				currentId = (long)(1213979116);
				if (values.ContainsKey(currentId))
				{
					try
					{
						currentValue = values[currentId];
						if ((currentValue is String && Int64.TryParse((String)(currentValue), out helper_long)))
						{
							this.UsageInstance.Font.Weight = helper_long;
						}
						else if (!(currentValue is String))
						{
							this.UsageInstance.Font.Weight = Convert.ToInt64(currentValue);
						}
					}
					catch
					{
					}
				}
				currentId = (long)(3488306084);
				if (values.ContainsKey(currentId))
				{
					try
					{
						currentValue = values[currentId];
						if ((currentValue is String && Int64.TryParse((String)(currentValue), out helper_long)))
						{
							this.UsageInstance.Font.Color = helper_long;
						}
						else if (!(currentValue is String))
						{
							this.UsageInstance.Font.Color = Convert.ToInt64(currentValue);
						}
					}
					catch
					{
					}
				}
				currentId = (long)(663104332);
				if (values.ContainsKey(currentId))
				{
					try
					{
						currentValue = values[currentId];
						if ((currentValue is String && Int64.TryParse((String)(currentValue), out helper_long)))
						{
							this.UsageInstance.Color = helper_long;
						}
						else if (!(currentValue is String))
						{
							this.UsageInstance.Color = Convert.ToInt64(currentValue);
						}
					}
					catch
					{
					}
				}
				currentId = (long)(2880254039);
				if (values.ContainsKey(currentId))
				{
					try
					{
						currentValue = values[currentId];
						// Only a real bool is taken; a string "true" matches neither test and is
						// ignored.
						if (currentValue is bool)
						{
							// Animation is null unless CreateAnimationInstances ran with this id
							// present; otherwise the assignment throws and the inner catch drops
							// the value.
							this.Animation.Source.IsEnabled = (bool)(currentValue);
						}
					}
					catch
					{
					}
				}
				currentId = (long)(2496894244);
				if (values.ContainsKey(currentId))
				{
					try
					{
						currentValue = values[currentId];
						if (currentValue is bool)
						{
							this.Animation.Source.IsFocused = (bool)(currentValue);
						}
					}
					catch
					{
					}
				}
				currentId = (long)(2032199554);
				if (values.ContainsKey(currentId))
				{
					try
					{
						currentValue = values[currentId];
						if (currentValue is bool)
						{
							this.Animation.Source.IsVisible = (bool)(currentValue);
						}
					}
					catch
					{
					}
				}
				currentId = (long)(684573748);
				if (values.ContainsKey(currentId))
				{
					try
					{
						currentValue = values[currentId];
						if (currentValue is bool)
						{
							this.Animation.Source.IsLocked = (bool)(currentValue);
						}
					}
					catch
					{
					}
				}
				currentId = (long)(1992176533);
				// Used for ChangeMask, the one Int32 property.
				int helper_int;
				if (values.ContainsKey(currentId))
				{
					try
					{
						currentValue = values[currentId];
						if ((currentValue is String && Int32.TryParse((String)(currentValue), out helper_int)))
						{
							this.Animation.ChangeMask = helper_int;
						}
						else if (!(currentValue is String))
						{
							this.Animation.ChangeMask = Convert.ToInt32(currentValue);
						}
					}
					catch
					{
					}
				}
			}
			catch (Exception caughtException)
			{
				Object[] expressionArray_ = new Object[4];
				expressionArray_[0] = "Invalid assignment: id = ";
				expressionArray_[1] = currentId;
				expressionArray_[2] = ", value = ";
				expressionArray_[3] = currentValue;
				Console.WriteLine(String.Concat(expressionArray_));
				Console.WriteLine(caughtException.StackTrace);
			}
		}
		
		/// <summary>
		/// If any of the five animation ids is present, Animation ends up as a new DualElement;
		/// when several are present each replaces the last, so there is still one instance. With
		/// none present, Animation keeps its current value.
		/// </summary>
		public virtual void CreateAnimationInstances(
			System.Collections.Hashtable values,
			IGlobalContext GlobalContext)
		{
			Object currentId = null;
			try
			{
				currentId = (long)(2880254039);
				if (values.ContainsKey(currentId))
				{
					this.Animation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				currentId = (long)(2496894244);
				if (values.ContainsKey(currentId))
				{
					this.Animation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				currentId = (long)(2032199554);
				if (values.ContainsKey(currentId))
				{
					this.Animation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				currentId = (long)(684573748);
				if (values.ContainsKey(currentId))
				{
					this.Animation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				currentId = (long)(1992176533);
				if (values.ContainsKey(currentId))
				{
					this.Animation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
			}
			catch (Exception caughtException)
			{
				Console.WriteLine(caughtException.StackTrace);
			}
		}
		
		/// <summary>
		/// Any of the nine style ids gives the element its own new TextStyle, so SetValuesGeneric
		/// writes into this private object instead of the shared one; repeated matches just create
		/// it again.
		/// </summary>
		public virtual void CreateMultipleUsageInstances(
			System.Collections.Hashtable values,
			IGlobalContext GlobalContext)
		{
			Object currentId = null;
			try
			{
				currentId = (long)(2340015797);
				if (values.ContainsKey(currentId))
				{
					this.UsageInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				currentId = (long)(2565699834);
				if (values.ContainsKey(currentId))
				{
					this.UsageInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				currentId = (long)(4134387352);
				if (values.ContainsKey(currentId))
				{
					this.UsageInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				currentId = (long)(1603690730);
				if (values.ContainsKey(currentId))
				{
					this.UsageInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				currentId = (long)(4253639993);
				if (values.ContainsKey(currentId))
				{
					this.UsageInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				currentId = (long)(2729990903);
				if (values.ContainsKey(currentId))
				{
					this.UsageInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				currentId = (long)(1213979116);
				if (values.ContainsKey(currentId))
				{
					this.UsageInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				currentId = (long)(3488306084);
				if (values.ContainsKey(currentId))
				{
					this.UsageInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
				currentId = (long)(663104332);
				if (values.ContainsKey(currentId))
				{
					this.UsageInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				}
			}
			catch (Exception caughtException)
			{
				Console.WriteLine(caughtException.StackTrace);
			}
		}
		
		/// <summary>
		/// Stores the code read by Paint, GetUpdateCounter and GetTooltip; changing it changes the
		/// update counter, so the next GetUpdateRects call invalidates the element.
		/// </summary>
		public void SetErrorState(long dwError)
		{
			this.ErrorCode = dwError;
		}
		
		/// <summary>
		/// Text drawn in the error frame by Paint; GetTooltip builds its text from ErrorCode, not
		/// from this field.
		/// </summary>
		public void SetErrorText(String stError)
		{
			this.ErrorText = stError;
		}
		
		/// <summary>
		/// Both flags are ignored; the call resets every field through __init and returns false.
		/// </summary>
		public override bool Activate(
			bool initRetains,
			bool inCopyCode,
			IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool Activate = false;
			return Activate;
		}
		
		/// <summary>
		/// Folds the Animation checksum, masked to 32 bits, and then ErrorCode into one value;
		/// GetUpdateRects compares this value with the one it stored for the client, so a change in
		/// either forces a repaint.
		/// </summary>
		public override long GetUpdateCounter(
			IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
			long GetUpdateCounter = (long)(0);
			if (!(Animation == globalContext.Visuelembase.Constants2.NullObject))
			{
				GetUpdateCounter = globalContext.Visuelembase.VisuFctAddChecksum(GetUpdateCounter, Animation.GetChecksum(GlobalContext), GlobalContext) & 0xFFFFFFFF;
			}
			GetUpdateCounter = globalContext.Visuelembase.VisuFctAddChecksum(GetUpdateCounter, ErrorCode, GlobalContext);
			return GetUpdateCounter;
		}
		
		/// <summary>
		/// Never handles input and always returns false.
		/// </summary>
		public override bool HandleInput(
			IVisuStructEvent inputEvent,
			IGlobalContext GlobalContext)
		{
			bool HandleInput = (bool)(false);
			return HandleInput;
		}
		
		/// <summary>
		/// Works from Bounds through ShapeToRectangle instead of Extent, so it does not depend on
		/// Update having run.
		/// </summary>
		public override IVisuStructSimpleRectangle GetCompleteSurroundingRect(
			IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
			IVisuStructSimpleRectangle GetCompleteSurroundingRect = new VisuRectangle(GlobalContext);
			// A fresh region is filled from Bounds, so Extent is left untouched.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots completeExtent = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			globalContext.Visuelembase.ShapeToRectangle(Bounds, completeExtent, GlobalContext);
			GetCompleteSurroundingRect = globalContext.Visuelembase.RegionToRect(completeExtent, GlobalContext);
			return GetCompleteSurroundingRect;
		}
		
		public override void Deactivate(
			IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// Always returns false. The caption is drawn only when Toggle.IsEnabled is false, this
		/// pass matches IsStatic, the region is visible and Text.Caption is not empty.
		/// </summary>
		public override bool Paint(
			long paintFlags,
			IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
			bool Paint = (bool)(false);
			Char[] caption;
			RenderTarget paintBuffer = null;
			bool visible = (bool)(false);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle paramStruct = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
			if (!(Toggle.IsEnabled))
			{
				if (globalContext.Visuelembase.PaintsInThisPass(paintFlags, IsStatic, GlobalContext))
				{
					paintBuffer = Data.PaintBuffer;
					visible = Data.GlobalData.ChartMath.DrawRegion(Extent, Data, GlobalContext);
					if (visible)
					{
						if (globalContext.Visuelembase.GetStringLength(Text.Caption, GlobalContext) > 0)
						{
							// Works on a copy of the style, so drawing does not change
							// UsageInstance.
							paramStruct = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)UsageInstance.__getDeepCopy(GlobalContext);
							if (globalContext.Visuelembase.Commands.IsDirty)
							{
								// Style, Size and Alignment are ORed into one flags value for the
								// draw call.
								Data.GlobalData.ChartMath.dgb(Extent, paramStruct.Font, new __IecString(this.Visualisation.GetNamespace((IGlobalContext)GlobalContext)), TextValue, Text.Caption, globalContext.Visuelembase.Commands.IsPaused, paramStruct.Style | paramStruct.Size | paramStruct.Alignment, Data, paintBuffer, (bool)(true), GlobalContext);
							}
							else
							{
								PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts texts = Text;
								// When the global IsDirty flag is false, the caption comes from
								// GetCaptionFromTexts instead of TextValue and the namespace.
								Char[] convertedCaption = globalContext.Visuelembase.GetCaptionFromTexts(null, texts, GlobalContext);
								caption = convertedCaption;
								Data.GlobalData.ChartMath.dfz(Extent, paramStruct.Font, caption, globalContext.Visuelembase.Commands.IsPaused, paramStruct.Style | paramStruct.Size | paramStruct.Alignment, (bool)(true), Data, paintBuffer, (bool)(true), GlobalContext);
							}
						}
					}
				}
			}
			// The error frame needs a non-zero code with bit 0x80000000 clear and bit 2 set in
			// paintFlags; code 5 draws it, while 0x80000005 does not. This check runs even when
			// the caption was not drawn.
			if (((this.ErrorCode != 0 && ((this.ErrorCode & 0x80000000) == 0)) && ((paintFlags & 2) == 2)))
			{
				globalContext.Visuelembase.DrawErrorFrame(Data, Extent, this.ErrorText, GlobalContext);
			}
			return Paint;
		}
		
		/// <summary>
		/// Uses Extent, so it reflects the last Update.
		/// </summary>
		public override IVisuStructSimpleRectangle GetSurroundingRect(
			IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
			IVisuStructSimpleRectangle GetSurroundingRect = new VisuRectangle(GlobalContext);
			GetSurroundingRect = globalContext.Visuelembase.RegionToRect(Extent, GlobalContext);
			return GetSurroundingRect;
		}
		
		/// <summary>
		/// Always returns false; its effect is to invalidate canvas areas. Static elements are
		/// skipped, and so is any call where IsUpdateRequired says nothing is needed.
		/// </summary>
		public override bool GetUpdateRects(
			short clientId,
			IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
			bool GetUpdateRects = (bool)(false);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 clientSlot = null;
			VisuRectangle updateRect = new VisuRectangle(GlobalContext);
			VisuRectangle absR1 = new VisuRectangle(GlobalContext);
			bool drawCursor = (bool)(false);
			long updateCounter = (long)(0);
			if (!(IsStatic))
			{
				if (!(globalContext.Visuelembase.IsUpdateRequired(clientId, globalContext.Visuelembase.Commands.Counter, GlobalContext)))
				{
					return GetUpdateRects;
				}
				updateCounter = this.GetUpdateCounter(GlobalContext) & 0xFFFFFFFF;
				// clientId indexes Data.Info.Items directly; the slot's Flags hold the counter
				// from the last invalidation for that client.
				clientSlot = Data.Info.Items[(int)(clientId)];
				// Nothing is invalidated while the counter is unchanged, so an element whose
				// animation checksum and error code stay the same is not redrawn.
				if (updateCounter != clientSlot.Flags)
				{
					if (Data.GlobalData.ChartMath.DrawElementHandle(absR1, GlobalContext))
					{
						drawCursor = true;
					}
					updateRect = globalContext.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(Extent, GlobalContext), GlobalContext);
					if (drawCursor)
					{
						// When DrawElementHandle succeeds, the invalidated area is cut down to its
						// overlap with absR1.
						updateRect = globalContext.Visuelembase.IntersectRects(updateRect, absR1, GlobalContext);
					}
					Data.GlobalData.Canvas.Invalidate(updateRect, GlobalContext);
					clientSlot.Flags = updateCounter & 0xFFFFFFFF;
					if (!(clientSlot.Bounds == globalContext.Visuelembase.Constants2.NullObject))
					{
						// If the element's rectangle has changed, the old rectangle is invalidated
						// as well so the old position is redrawn too.
						if (!(globalContext.Visuelembase.RectsEqual(clientSlot.Bounds, updateRect, GlobalContext)))
						{
							Data.GlobalData.Canvas.Invalidate(clientSlot.Bounds, GlobalContext);
						}
						// Bounds is stored only when the slot already has one.
						clientSlot.Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(updateRect.__getDeepCopy(GlobalContext));
					}
				}
			}
			return GetUpdateRects;
		}
		
		public override Char[] GetText(
			IGlobalContext GlobalContext)
		{
			Char[] GetText = null;
			GetText = Text.Caption;
			return GetText;
		}
		
		public virtual bool IsStaticElement(
			IGlobalContext GlobalContext)
		{
			bool IsStaticElement = (bool)(false);
			IsStaticElement = IsStatic;
			return IsStaticElement;
		}
		
		/// <summary>
		/// Stores the visualisation, which Paint and Update use for the namespace and jkf; always
		/// returns false.
		/// </summary>
		public override bool Initialize(
			IVisualisationIEC visualisation,
			IGlobalContext GlobalContext)
		{
			bool Initialize = (bool)(false);
			Visualisation = visualisation;
			return Initialize;
		}
		
		public override bool Destruct(
			IGlobalContext GlobalContext)
		{
			bool Destruct = (bool)(false);
			return Destruct;
		}
		
		/// <summary>
		/// The cast to ClientData2 throws for any other implementation.
		/// </summary>
		public override bool SetClientData(
			IVisuStructClientData clientData,
			IGlobalContext GlobalContext)
		{
			bool SetClientData = (bool)(false);
			Data = (ClientData2)clientData;
			return SetClientData;
		}
		
		/// <summary>
		/// The font gets UsageInstance's font settings and textFlags gets Style OR Size masked to
		/// 32 bits, without Alignment; always returns false.
		/// </summary>
		public override bool GetTextProperties(
			IVisuStructFont font,
			LongWrapper textFlags,
			LongWrapper flags,
			IGlobalContext GlobalContext)
		{
			bool GetTextProperties = (bool)(false);
			TextStyle style = new TextStyle(GlobalContext);
			style = (TextStyle)UsageInstance.__getDeepCopy(GlobalContext);
			((FontSettings)font).__MOVE(style.Font, GlobalContext);
			textFlags.value = (style.Style | style.Size) & 0xFFFFFFFF;
			return GetTextProperties;
		}
		
		/// <summary>
		/// Rebuilds the element state from its properties each time and always returns false.
		/// Toggle is reset from DefaultState, then Animation may change it, so animated changes do
		/// not build up between updates.
		/// </summary>
		public override bool Update(
			IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
			bool Update = (bool)(false);
			cmpvisuhandler.VisuPoint bottomRight = new cmpvisuhandler.VisuPoint(GlobalContext);
			cmpvisuhandler.VisuPoint topLeft = new cmpvisuhandler.VisuPoint(GlobalContext);
			Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)DefaultState.__getDeepCopy(GlobalContext);
			Text.Caption = Content.Caption;
			topLeft.X = Bounds.X;
			topLeft.Y = Bounds.Y;
			// Older protocol versions use an inclusive bottom-right corner: with X 10 and Extra1
			// 50 the right edge is 59, and from ExactSizeVersion on it is 60.
			if ((Data.GlobalData.ProtocolVersion < globalContext.Cmpvisuhandler.EventKind.ExactSizeVersion))
			{
				// The sum is cast to short, so large values wrap around instead of failing.
				bottomRight.X = (short)(Bounds.X+Bounds.Extra1-1);
				bottomRight.Y = (short)(Bounds.Y+Bounds.Extra2-1);
			}
			else
			{
				bottomRight.X = (short)(Bounds.X+Bounds.Extra1);
				bottomRight.Y = (short)(Bounds.Y+Bounds.Extra2);
			}
			globalContext.Visuelembase.SetRectangleCorners(topLeft, bottomRight, Extent, GlobalContext);
			if (!(Animation == globalContext.Visuelembase.Constants2.NullObject))
			{
				// Animation works on the fresh Toggle and the result is copied back after Commit,
				// so Toggle is not the same object as Animation.Target.
				Animation.Target = Toggle;
				Animation.Commit(GlobalContext);
				Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)Animation.Target.__getDeepCopy(GlobalContext);
			}
			// As in Paint, the text is refreshed only when Toggle.IsEnabled is false.
			if (!(Toggle.IsEnabled))
			{
				globalContext.Visuelembase.jkf(Text, null, TextValue, null, Visualisation, GlobalContext);
			}
			return Update;
		}
		
		/// <summary>
		/// Returns null when ErrorCode is 0; otherwise it returns the converted error text, even
		/// when bit 0x80000000 keeps Paint from drawing the frame.
		/// </summary>
		public override Char[] GetTooltip(
			IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
			Char[] GetTooltip = null;
			GetTooltip = null;
			if ((this.ErrorCode != 0))
			{
				GetTooltip = globalContext.Visuelembase.Visu_FctGetErrorTextConverted(this.ErrorCode, GlobalContext);
			}
			return GetTooltip;
		}
		
		/// <summary>
		/// HandleElementInfo may change the index through the wrapper, and the new value is written
		/// back to InfoIndex so later calls continue from it.
		/// </summary>
		public override short ElementInfo(
			IVisu_StructElementInfo info,
			IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
			short ElementInfo = (short)(0);
			IntWrapper infoIndex = new IntWrapper(this.InfoIndex);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint bounds = this.Bounds;
			short result = globalContext.Visuelembase.HandleElementInfo((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)info, Toggle.IsEnabled, Toggle.IsFocused, null, this, infoIndex, bounds, GlobalContext);
			this.InfoIndex = infoIndex.value;
			ElementInfo = result;
			return ElementInfo;
		}
		
		/// <summary>
		/// Tests the point against Extent after GetRegionOffset, the same shifted region
		/// GetUpdateRects invalidates.
		/// </summary>
		public override bool ContainsPoint(
			IVisuStructPoint point,
			IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
			point = (cmpvisuhandler.VisuPoint)(((cmpvisuhandler.VisuPoint)point).__getDeepCopy(GlobalContext));
			bool ContainsPoint = (bool)(false);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			area = Data.GlobalData.ChartMath.GetRegionOffset(Extent, GlobalContext);
			ContainsPoint = globalContext.Visuelembase.IsPointInRegion((cmpvisuhandler.VisuPoint)point, area, GlobalContext);
			return ContainsPoint;
		}
		
		public override IVisuStructClientData GetClientData(
			IGlobalContext GlobalContext)
		{
			IVisuStructClientData GetClientData = null;
			GetClientData = Data;
			return GetClientData;
		}
		
		/// <summary>
		/// An element is static only when it has no Animation; static elements are then skipped by
		/// GetUpdateRects and painted in the static pass.
		/// </summary>
		public override bool SetStaticState(
			IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
			bool SetStaticState = (bool)(false);
			if (!(Animation == globalContext.Visuelembase.Constants2.NullObject))
			{
				IsStatic = false;
			}
			else
			{
				IsStatic = true;
			}
			SetStaticState = IsStatic;
			return SetStaticState;
		}
	
}
}
