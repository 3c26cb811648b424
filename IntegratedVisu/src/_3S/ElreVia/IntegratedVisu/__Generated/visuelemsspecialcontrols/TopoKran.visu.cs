/*
 * Defines a push switch visual element that fills its fields from hashtables keyed by numeric ids
 * and reports its animation variable, input source, level, default toggle and flags through
 * framework overrides. The constructor calls Activate, which runs __init, so every new instance
 * already has a fresh State and the context's input object, but its Animation is null.
 * CreateAnimationInstances creates the Animation, DisplayStyle.Reference and ChildElement objects
 * for the ids present. SetValuesGeneric then writes values into those objects, so the calls must
 * come in that order. __getDeepCopy builds a new element and copies this one into it through
 * __MOVE.
 */
using _3S.ElreVia;
using _3S.ElreVia.IntegratedVisu.__Generated;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.__SfcInstanceClasses;
using _3S.ElreVia.IntegratedVisu.__Generated.AlarmManagement;
using _3S.ElreVia.IntegratedVisu.__Generated.GroupAnimations;
using _3S.ElreVia.IntegratedVisu.__Generated.MetaCP;
using _3S.ElreVia.IntegratedVisu.__Generated.Recipe;
using _3S.ElreVia.IntegratedVisu.__Generated.Send2Background;
using _3S.ElreVia.IntegratedVisu.__Generated.Trends;
using _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
using _3S.ElreVia.IntegratedVisu.__Generated.visuinputs;
using _3S.ElreVia.VisuLib;
using System;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.VisuGenerated;
using _3S.ElreVia.ConvertedIECCode.System;
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols
{
    #region Class 'PushSwitchElement'

    public class PushSwitchElement : VisualElementBase, IVisualElementIECGenericAccess
    {    
		
		#region Declaration of public members

		/// <summary>
		/// Null after __init and created only by CreateAnimationInstances; GetCurrentFrame returns
		/// it as is, so before that call callers receive null.
		/// </summary>
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable Animation = null;
		public ElementProperties State = null;
		public short Level = 0;
		/// <summary>
		/// Returned by GetDefaultToggle; only a real bool in the value table changes it, so a
		/// string such as "true" is ignored.
		/// </summary>
		public bool IsEnabled5 = false;

		/// <summary>
		/// Starts as the object taken from the context in __init and is returned by
		/// GetInputElement; two separate ids in SetValuesGeneric can replace it.
		/// </summary>
		public _3S.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase InputSource = null;

		#endregion //of Member Declaration


		#region Pattern Variables


		#endregion

		/// <summary>
		/// Start values are 0 and the placeholder text; SetErrorState and SetErrorText overwrite
		/// them.
		/// </summary>
		protected long ErrorCode = (long)0L;
		protected string ErrorText = "???";

		#region __INIT
		/// <summary>
		/// Activate runs __init here, so every constructed instance, including the one made by
		/// __getDeepCopy, has its fields reset before any other code touches it.
		/// </summary>
		public PushSwitchElement(IGlobalContext GlobalContext) : base(GlobalContext) 
		{ 
			__GlobalContext context = (__GlobalContext)GlobalContext; 
			Activate(false, false, GlobalContext); 
			
		} 
		/// <summary>
		/// Base fields are initialised first, then this class's own fields are reset. Calling it
		/// again discards values applied earlier and sets Animation back to null.
		/// </summary>
		public override void __init(IGlobalContext GlobalContext)  
		{
			base.__init(GlobalContext); 
        		
			__GlobalContext context = 
				(__GlobalContext)GlobalContext; 
Animation=null;
State=new ElementProperties(GlobalContext);
Level=(short)(0);
IsEnabled5=(bool)(false);
// The cast throws if the context object is not a VisuFbInputBase, which aborts initialisation and
// so the constructor as well.
InputSource=(_3S.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)context.Visuinputs.Jmz.jnb;
		} 
		
		public override object __getDeepCopy(IGlobalContext GlobalContext) 
		{ 
			__GlobalContext context = 
				(__GlobalContext)GlobalContext; 
		
			// The new instance has already run __init in its constructor, so __MOVE overwrites
			// initialised values rather than filling empty ones.
			PushSwitchElement copy = new PushSwitchElement(GlobalContext); 
			copy.__MOVE(this, GlobalContext); 
			return copy; 
		} 
		
		/// <summary>
		/// The cast throws if obj is of another type. Some fields are assigned directly, so the
		/// copy refers to the same objects as the source. Others are duplicated with __getDeepCopy,
		/// and the text fields are moved into this instance's own text fields with __MOVE.
		/// </summary>
		public override void __MOVE(object obj, IGlobalContext GlobalContext) 
		{ 
			PushSwitchElement other = (PushSwitchElement)obj; 
			
			Data = other.Data;
			Visualisation = other.Visualisation;
			Owner = other.Owner;
			Toggle = (ElementFlags2)other.Toggle.__getDeepCopy(GlobalContext);
			StaticStateSet = other.StaticStateSet;
			IsEnabled = other.IsEnabled;
			LineWidth = other.LineWidth;
			LastIndex = other.LastIndex;
			Position = (ShapePoint)other.Position.__getDeepCopy(GlobalContext);
			Bounds = (ChildSlots)other.Bounds.__getDeepCopy(GlobalContext);
			ActiveText.__MOVE(other.ActiveText);
			TextWhenTrue.__MOVE(other.TextWhenTrue);
			TextWhenFalse.__MOVE(other.TextWhenFalse);
			AltText.__MOVE(other.AltText);
			OffsetX = other.OffsetX;
			OffsetY = other.OffsetY;
			ViewState = (VisuPoint)other.ViewState.__getDeepCopy(GlobalContext);
			TooltipElement = (ElementTexts)other.TooltipElement.__getDeepCopy(GlobalContext);
			ElementInfo2 = (ElementLook)other.ElementInfo2.__getDeepCopy(GlobalContext);
			ToggleState = other.ToggleState;
			ClientDataIndex = other.ClientDataIndex;
			IsPendingLayout = other.IsPendingLayout;
			InputList = (ToggleInputElement)other.InputList.__getDeepCopy(GlobalContext);
			TooltipText = other.TooltipText;
			SourceElement = (TextBuffer)other.SourceElement.__getDeepCopy(GlobalContext);
			DisplayStyle = (ElementReferenceHolder)other.DisplayStyle.__getDeepCopy(GlobalContext);
			ChildElement = other.ChildElement;
			styleName.__MOVE(other.styleName);
			identity = (SpecialControlText)other.identity.__getDeepCopy(GlobalContext);
// Animation and InputSource are assigned by reference, so the copy and its source share one
// Animation variable and one input object, while State gets its own copy.
Animation=other.Animation;
State=(ElementProperties)other.State.__getDeepCopy(GlobalContext);
Level=other.Level;
IsEnabled5=other.IsEnabled5;
InputSource=other.InputSource;
		} 
		#endregion __INIT 
        /// <summary>
        /// Applies values keyed by fixed numeric ids, and an absent id leaves its field unchanged.
        /// Each assignment has its own try block that discards errors, so a bad value skips only
        /// that field and the rest are still applied. Numeric fields take a numeric string through
        /// TryParse, and a failed parse changes nothing. Any other value goes through Convert,
        /// where an out-of-range number throws and is dropped. Boolean fields are set only when the
        /// value is already a bool.
        /// </summary>
        public virtual void SetValuesGeneric(Hashtable values)
        {
			object key = null;
			object val = null;

			try
			{
				// If CreateAnimationInstances has not created Animation, it is null here, so the
				// assignment throws, the catch swallows the error and the value is lost.
				key = (long)743958181L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						this.Animation.dy = (string)val;
						this.Animation.ea = this;
					}
					catch
					{}
				}
				key = (long)296037572L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						this.State.primaryText = new __Predefined.__IecString((string)val);
					}
					catch
					{}
				}
				key = (long)427565733L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						this.State.secondaryText = new __Predefined.__IecString((string)val);
					}
					catch
					{}
				}
				key = (long)3148411668L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						this.State.tertiaryText = new __Predefined.__IecString((string)val);
					}
					catch
					{}
				}
				key = (long)1357176423L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						if(val is bool)
						this.State.isFlagged = (bool)val;
					}
					catch
					{}
				}
				key = (long)318782457L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						// Example: "12" parses to 12. "abc" fails TryParse and is ignored, because
						// the Convert branch runs only for values that are not strings. A double
						// 3.7 becomes 4 through Convert.ToInt64 rounding.
						if(val is string && long.TryParse((string)val, out long parsed_318782457))
							this.State.longValue = parsed_318782457;
						else if(!(val is string))
							this.State.longValue = (long)System.Convert.ToInt64(val);
					}
					catch
					{}
				}
				key = (long)977183128L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						// Example for the short fields: the string "40000" fails short.TryParse
						// and is ignored, while the int 40000 reaches Convert.ToInt16, throws an
						// OverflowException and is dropped by the catch.
						if(val is string && short.TryParse((string)val, out short parsed_977183128))
							this.State.index = parsed_977183128;
						else if(!(val is string))
							this.State.index = (short)System.Convert.ToInt16(val);
					}
					catch
					{}
				}
				key = (long)1485826586L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						if(val is string && short.TryParse((string)val, out short parsed_1485826586))
							this.State.offset = parsed_1485826586;
						else if(!(val is string))
							this.State.offset = (short)System.Convert.ToInt16(val);
					}
					catch
					{}
				}
				key = (long)658287759L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						if(val is string && short.TryParse((string)val, out short parsed_658287759))
							this.State.length = parsed_658287759;
						else if(!(val is string))
							this.State.length = (short)System.Convert.ToInt16(val);
					}
					catch
					{}
				}
				key = (long)1931512087L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						if(val is string && short.TryParse((string)val, out short parsed_1931512087))
							this.Level = parsed_1931512087;
						else if(!(val is string))
							this.Level = (short)System.Convert.ToInt16(val);
					}
					catch
					{}
				}
				key = (long)300685745L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						if(val is bool)
						this.IsEnabled5 = (bool)val;
					}
					catch
					{}
				}
				key = (long)2831247615L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						// A null value passes the cast and clears InputSource, and a value of any
						// other type throws and leaves it unchanged.
						this.InputSource = (_3S.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)val;
					}
					catch
					{}
				}
				key = (long)4062784938L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						this.identity.Text = new __Predefined.__IecString((string)val);
					}
					catch
					{}
				}
				key = (long)3438453433L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						this.TooltipText = __Predefined.__IecString.__toCharArray((string)val);
					}
					catch
					{}
				}
				key = (long)390574330L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						this.SourceElement.Caption = __Predefined.__IecString.__toCharArray((string)val);
					}
					catch
					{}
				}
				key = (long)571893170L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						this.SourceElement.Hint = __Predefined.__IecString.__toCharArray((string)val);
					}
					catch
					{}
				}
				key = (long)3796103138L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						// CreateAnimationInstances creates a new Reference for this same id, so if
						// it ran after this method it would discard the value written here.
						if(val is string && short.TryParse((string)val, out short parsed_3796103138))
							this.DisplayStyle.Reference.CurrentValue = parsed_3796103138;
						else if(!(val is string))
							this.DisplayStyle.Reference.CurrentValue = (short)System.Convert.ToInt16(val);
					}
					catch
					{}
				}
				key = (long)2880254039L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						// If any of the five ChildElement ids is present, CreateAnimationInstances
						// replaces ChildElement, so running it after this method would throw away
						// the values set here and in the next four blocks.
						if(val is bool)
						this.ChildElement.Source.IsEnabled = (bool)val;
					}
					catch
					{}
				}
				key = (long)2496894244L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						if(val is bool)
						this.ChildElement.Source.IsFocused = (bool)val;
					}
					catch
					{}
				}
				key = (long)2032199554L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						if(val is bool)
						this.ChildElement.Source.IsVisible = (bool)val;
					}
					catch
					{}
				}
				key = (long)684573748L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						if(val is bool)
						this.ChildElement.Source.IsLocked = (bool)val;
					}
					catch
					{}
				}
				key = (long)1992176533L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						if(val is string && int.TryParse((string)val, out int parsed_1992176533))
							this.ChildElement.ChangeMask = parsed_1992176533;
						else if(!(val is string))
							this.ChildElement.ChangeMask = (int)System.Convert.ToInt32(val);
					}
					catch
					{}
				}
				key = (long)550940142L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						if(val is string && short.TryParse((string)val, out short parsed_550940142))
							this.ViewState.X = parsed_550940142;
						else if(!(val is string))
							this.ViewState.X = (short)System.Convert.ToInt16(val);
					}
					catch
					{}
				}
				key = (long)1473355128L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						if(val is string && short.TryParse((string)val, out short parsed_1473355128))
							this.ViewState.Y = parsed_1473355128;
						else if(!(val is string))
							this.ViewState.Y = (short)System.Convert.ToInt16(val);
					}
					catch
					{}
				}
				key = (long)1649127785L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						if(val is string && short.TryParse((string)val, out short parsed_1649127785))
							this.Position.X = parsed_1649127785;
						else if(!(val is string))
							this.Position.X = (short)System.Convert.ToInt16(val);
					}
					catch
					{}
				}
				key = (long)357335551L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						if(val is string && short.TryParse((string)val, out short parsed_357335551))
							this.Position.Y = parsed_357335551;
						else if(!(val is string))
							this.Position.Y = (short)System.Convert.ToInt16(val);
					}
					catch
					{}
				}
				key = (long)2422045748L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						if(val is string && short.TryParse((string)val, out short parsed_2422045748))
							this.Position.Extra1 = parsed_2422045748;
						else if(!(val is string))
							this.Position.Extra1 = (short)System.Convert.ToInt16(val);
					}
					catch
					{}
				}
				key = (long)2134141914L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						if(val is string && short.TryParse((string)val, out short parsed_2134141914))
							this.Position.Extra2 = parsed_2134141914;
						else if(!(val is string))
							this.Position.Extra2 = (short)System.Convert.ToInt16(val);
					}
					catch
					{}
				}
				key = (long)3719097617L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						if(val is string && short.TryParse((string)val, out short parsed_3719097617))
							this.Position.Extra3 = parsed_3719097617;
						else if(!(val is string))
							this.Position.Extra3 = (short)System.Convert.ToInt16(val);
					}
					catch
					{}
				}
				// A second id for InputSource; it is checked last, so when both ids are present
				// this value replaces the one applied earlier.
				key = (long)9223372036854775793L;
				if (values.ContainsKey(key))
				{
					try
					{
						val = values[key];
						this.InputSource = (_3S.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)val;
					}
					catch
					{}
				}
			}
			catch(System.Exception e)
            { 
                 // Reached only by errors outside the inner try blocks. A null values table, for
                 // example, fails at the first ContainsKey while val is still null.
                 System.Console.WriteLine("Invalid assignment: id = " + key + ", value = " + val);
                 System.Console.WriteLine(e.StackTrace);
            }
        }

        /// <summary>
        /// Creates new objects for the ids present: Animation for two ids, DisplayStyle.Reference
        /// for one and ChildElement for five. Each present id builds a new instance, so with
        /// several ChildElement ids only the last one built is kept, and whatever the field held
        /// before is replaced.
        /// </summary>
        public virtual void CreateAnimationInstances(Hashtable values, IGlobalContext GlobalContext)
        {
			object key = null;

			try
			{
				key = (long)743958181L;
				if (values.ContainsKey(key))
				{
					this.Animation = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
				}
				key = (long)652264245L;
				if (values.ContainsKey(key))
				{
					this.Animation = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
				}
				key = (long)3796103138L;
				if (values.ContainsKey(key))
				{
					this.DisplayStyle.Reference = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortPairState(GlobalContext);
				}
				key = (long)2880254039L;
				if (values.ContainsKey(key))
				{
					this.ChildElement = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				key = (long)2496894244L;
				if (values.ContainsKey(key))
				{
					this.ChildElement = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				key = (long)2032199554L;
				if (values.ContainsKey(key))
				{
					this.ChildElement = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				key = (long)684573748L;
				if (values.ContainsKey(key))
				{
					this.ChildElement = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				key = (long)1992176533L;
				if (values.ContainsKey(key))
				{
					this.ChildElement = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
			}
			catch(System.Exception e)
			{ 
                System.Console.WriteLine(e.StackTrace);
			}
		}

		public virtual void CreateMultipleUsageInstances(Hashtable values, IGlobalContext GlobalContext)
		{
			object key = null;

			try
			{
			}
			catch(System.Exception e)
			{ 
            System.Console.WriteLine(e.StackTrace);
			}
		}

		/// <summary>
		/// Stores the code without checking it; ErrorCode keeps the last value passed in.
		/// </summary>
		public void SetErrorState(long dwError) 
		{ 
			this.ErrorCode = dwError; 
		} 
		 
		public void SetErrorText(string stError) 
		{ 
			this.ErrorText = stError; 
		} 
		 
		/// <summary>
		/// Re-runs __init, which resets this class's own fields, and returns false whatever init
		/// and copy are.
		/// </summary>
		public override bool Activate(bool init, bool copy, IGlobalContext GlobalContext) 
		{
			this.__init(GlobalContext);
			 
			bool result = false; 
         
			return result; 
		}  
       
		/// <summary>
		/// Returns Animation directly, which is null until CreateAnimationInstances has created it.
		/// </summary>
		public override ValueBinding GetCurrentFrame(IGlobalContext GlobalContext) 
		{ 
			ValueBinding result = null; 
			ValueBinding value = null; 
         
			value = this.Animation;
			result = value; 
			return result; 
		}  
       
		public override VisuFbInputBase GetInputElement(IGlobalContext GlobalContext) 
		{ 
			VisuFbInputBase result = null; 
			VisuFbInputBase value = null; 
         
			value = this.InputSource;
			result = value; 
			return result; 
		}  
       
		/// <summary>
		/// Derives the on and off text names from the base text by appending "-On" and "-Off"; for
		/// example, base "Btn" gives "Btn-On" and "Btn-Off". AltText gets the "-Pushed" form only
		/// when the string lookup, keyed by PushSwitchUsePushedImage, returns "TRUE". Otherwise
		/// AltText keeps its previous value. Always returns false.
		/// </summary>
		public override bool UpdateOnOffLabels(IGlobalContext GlobalContext) 
		{ 
			__GlobalContext context = 
				(__GlobalContext)GlobalContext; 
			 
			bool result = false; 
         
			__Predefined.__IecString fallback = new __Predefined.__IecString(); 
			__Predefined.__IecString setting = null; 
			TextWhenTrue.__MOVE(__Predefined.__IecString.__CONCAT(this.CreateEmptyText(GlobalContext), "-On")); 
			TextWhenFalse.__MOVE(__Predefined.__IecString.__CONCAT(this.CreateEmptyText(GlobalContext), "-Off")); 
			// The fallback is passed to the lookup as its default result, so a missing setting
			// behaves like whatever FalseText holds.
			fallback.__MOVE(__GlobalContext.FalseText); 
			setting = new __Predefined.__IecString(context.Visuelembase.Ct.aqf.GetString(context.Visuelemsspecialcontrols.Nad.PushSwitchUsePushedImage.GetString(), fallback.GetString(), (_3S.ElreVia.ConvertedIECCode.LongWrapper)null, (IGlobalContext)GlobalContext));
			if (setting.Equals("TRUE")) 
			{ 
				AltText.__MOVE(__Predefined.__IecString.__CONCAT(this.CreateEmptyText(GlobalContext), "-Pushed")); 
			} 
         
			return result; 
		}  
       
		public override bool GetDefaultToggle(IGlobalContext GlobalContext) 
		{ 
			bool result = false; 
			bool value = false; 
			value = this.IsEnabled5;
			result = value; 
			return result; 
		}  
       
		public override void Deactivate(IGlobalContext GlobalContext) 
		{ 
		}  
       
		public override short GetLevel(IGlobalContext GlobalContext) 
		{ 
			short result = (short)0; 
			short value = (short)0; 
         
			value = this.Level;
			result = value; 
			return result; 
		}  
       
		/// <summary>
		/// Changes no state and always reports false.
		/// </summary>
		public override bool Cancel(bool copy, IGlobalContext GlobalContext) 
		{ 
			bool result = false; 
         
			return result; 
		}  
       
		/// <summary>
		/// Keeps only the low 32 bits of the computed flags, so the result is never negative.
		/// Example: flags 0x100000005 give 5, and flags -1 give 4294967295.
		/// </summary>
		public override long GetBaseFlags(IGlobalContext GlobalContext) 
		{ 
			long masked = (long)0L; 
			long result = (long)0L; 
			ElementProperties properties = this.State; 
			long flags = ComputeFlags(properties, GlobalContext); 
			masked = (long)(flags & (long)4294967295L); 
			result = (long)(masked & (long)4294967295L); 
			return result; 
		} 

      
    #region Actionen

    #endregion//ofActions

    }
    #endregion //ofClass 'PushSwitchElement'

}
