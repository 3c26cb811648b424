/*
 * Implements one special-control visual element on top of VisualElementBase, adding an animation
 * variable, an ElementProperties block, a priority, an enable flag and an input binding.
 * Construction calls Activate, which reruns __init to rebuild every field. SetValuesGeneric copies
 * configured values from a Hashtable keyed by boxed long ids into fields of this element, its
 * properties and inherited members. Some of those entries write through animationHost,
 * DisplayStyle.Reference or ChildElement, which CreateAnimationInstances creates for the same ids,
 * so those entries take effect only after that method has run. The getters at the end hand these
 * fields to the framework.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols
{
	public class VisualElement : VisualElementBase, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess
	{
		public BoolVariable animationHost;
		public ElementProperties properties;
		
		#region visuInputOutputElement 
		/// <summary>
		/// Set only through SetErrorState and SetErrorText; errorText reads "???" until a text is
		/// stored.
		/// </summary>
		protected long errorCode = 0;
		protected string errorText = "???";
		#endregion
		
		public short priority;
		public bool enabledFlag;
		public VisuFbInputBase inputBinding;
		
		/// <summary>
		/// This runs Activate a second time. The VisualElementBase constructor already calls
		/// this.Activate, and because Activate is virtual that call also reaches this override, so
		/// __init must stay safe to repeat and hold no one-time side effects.
		/// </summary>
		public VisualElement(IGlobalContext GlobalContext)
			: base(GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
 
			this.Activate(false, false, GlobalContext);
		}
		
		public override void __init(IGlobalContext GlobalContext)
		{
			// Base __init runs first so inherited members such as identity and styleName exist
			// before this level adds its own. animationHost stays null until
			// CreateAnimationInstances creates it.
			base.__init(GlobalContext);
			__GlobalContext __global = (__GlobalContext)GlobalContext;
 
			animationHost = null;
			properties = new ElementProperties(GlobalContext);
			priority = 0;
			enabledFlag = false;
			// Until a binding is configured, the element uses the shared toggle input (ToggleInputDefinition.ToggleElement).
			inputBinding = __global.Visuinputs.ToggleInputDefinition.ToggleElement;
		}
		
		public override object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			// The new element's constructor has already run __init, so nested members like
			// ActiveText and styleName exist for __MOVE to copy into.
			VisualElement __deepcopy = new VisualElement(GlobalContext);
 
			__deepcopy.__MOVE(this, GlobalContext);
 
			return __deepcopy;
		}
		
		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// Repeats the whole inherited list instead of calling base.__MOVE, so a member added
			// to VisualElementBase has to be added here as well. Members with a __getDeepCopy get
			// their own copy, and strings are copied into this element's existing instances. The
			// rest, including animationHost, ChildElement and inputBinding, are assigned directly
			// from obj.
			VisualElement MOVETemp = (VisualElement)obj;
			Data = MOVETemp.Data;
			Visualisation = MOVETemp.Visualisation;
			Owner = MOVETemp.Owner;
			this.Toggle = (ElementFlags2)(MOVETemp.Toggle.__getDeepCopy(GlobalContext));
			StaticStateSet = MOVETemp.StaticStateSet;
			IsEnabled = MOVETemp.IsEnabled;
			LineWidth = MOVETemp.LineWidth;
			LastIndex = MOVETemp.LastIndex;
			Position = (ShapePoint)(MOVETemp.Position.__getDeepCopy(GlobalContext));
			Bounds = (ChildSlots)(MOVETemp.Bounds.__getDeepCopy(GlobalContext));
			this.ActiveText.__MOVE(MOVETemp.ActiveText);
			this.TextWhenTrue.__MOVE(MOVETemp.TextWhenTrue);
			this.TextWhenFalse.__MOVE(MOVETemp.TextWhenFalse);
			this.AltText.__MOVE(MOVETemp.AltText);
			OffsetX = MOVETemp.OffsetX;
			OffsetY = MOVETemp.OffsetY;
			this.ViewState = (cmpvisuhandler.VisuPoint)(MOVETemp.ViewState.__getDeepCopy(GlobalContext));
			this.TooltipElement = (ElementTexts)(MOVETemp.TooltipElement.__getDeepCopy(GlobalContext));
			this.ElementInfo2 = (ElementLook)(MOVETemp.ElementInfo2.__getDeepCopy(GlobalContext));
			ToggleState = MOVETemp.ToggleState;
			ClientDataIndex = MOVETemp.ClientDataIndex;
			this.IsPendingLayout = MOVETemp.IsPendingLayout;
			InputList = (ToggleInputElement)(MOVETemp.InputList.__getDeepCopy(GlobalContext));
			TooltipText = MOVETemp.TooltipText;
			this.SourceElement = (visuelembase.ElementTexts)(MOVETemp.SourceElement.__getDeepCopy(GlobalContext));
			this.DisplayStyle = (ElementReferenceHolder)(MOVETemp.DisplayStyle.__getDeepCopy(GlobalContext));
			ChildElement = MOVETemp.ChildElement;
			this.styleName.__MOVE(MOVETemp.styleName);
			this.identity = (SpecialControlText)(MOVETemp.identity.__getDeepCopy(GlobalContext));
			this.animationHost = MOVETemp.animationHost;
			this.properties = (ElementProperties)(MOVETemp.properties.__getDeepCopy(GlobalContext));
			priority = MOVETemp.priority;
			enabledFlag = MOVETemp.enabledFlag;
			this.inputBinding = MOVETemp.inputBinding;
			
		}
		
		/// <summary>
		/// Each id is tested with ContainsKey on a boxed long, and Hashtable compares keys with
		/// Equals, so an entry stored under an int or a string with the same digits is not found.
		/// Every entry sits in its own try with an empty catch, so a bad value leaves only that
		/// field unchanged and the later checks still run.
		/// </summary>
		public virtual void SetValuesGeneric(System.Collections.Hashtable values)
		{
			object t = null;
			object key = null;
			try
			{
				t = 743958181L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						// This throws while animationHost is null, which it is after __init unless
						// CreateAnimationInstances saw this id; the inner catch then drops the
						// value.
						animationHost.VariableName = (string)key;
						animationHost.Element = this;
					}
					catch
					{
					}
				}
				t = 296037572L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						// A value that is not a string fails the cast and is skipped.
						properties.primaryText = new __IecString((string)key);
					}
					catch
					{
					}
				}
				t = 427565733L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						properties.secondaryText = new __IecString((string)key);
					}
					catch
					{
					}
				}
				t = 3148411668L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						properties.tertiaryText = new __IecString((string)key);
					}
					catch
					{
					}
				}
				t = 1357176423L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						// Only a boxed bool is taken; a string such as "true" is ignored without
						// error.
						if (key is bool) properties.isFlagged = (bool)key;
					}
					catch
					{
					}
				}
				t = 318782457L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						long result;
						// Strings are parsed and kept only if valid, and other values go through
						// Convert.ToInt64. For example, "12" sets 12, "abc" leaves the field
						// unchanged, and a null value (not a string) converts to 0.
						if (key is string && long.TryParse((string)key, out result)) properties.longValue = result;
						else if (!(key is string)) properties.longValue = System.Convert.ToInt64(key);
					}
					catch
					{
					}
				}
				t = 977183128L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						short result;
						// The 16-bit fields follow the same pattern. A non-string that is out of
						// range, such as 40000, makes Convert.ToInt16 throw OverflowException, so
						// the field keeps its old value; an out-of-range string fails TryParse
						// with the same result.
						if (key is string && short.TryParse((string)key, out result)) properties.index = result;
						else if (!(key is string)) properties.index = System.Convert.ToInt16(key);
					}
					catch
					{
					}
				}
				t = 1485826586L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						short result;
						if (key is string && short.TryParse((string)key, out result)) properties.offset = result;
						else if (!(key is string)) properties.offset = System.Convert.ToInt16(key);
					}
					catch
					{
					}
				}
				t = 658287759L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						short result;
						if (key is string && short.TryParse((string)key, out result)) properties.length = result;
						else if (!(key is string)) properties.length = System.Convert.ToInt16(key);
					}
					catch
					{
					}
				}
				t = 1931512087L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						short result;
						if (key is string && short.TryParse((string)key, out result)) priority = result;
						else if (!(key is string)) priority = System.Convert.ToInt16(key);
					}
					catch
					{
					}
				}
				t = 300685745L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						if (key is bool) enabledFlag = (bool)key;
					}
					catch
					{
					}
				}
				t = 2831247615L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						// The cast throws unless the value is a VisuFbInputBase, which leaves the
						// binding set by __init in place.
						inputBinding = (VisuFbInputBase)key;
					}
					catch
					{
					}
				}
				t = 4062784938L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						// identity is created by VisualElementBase.__init, so this write does not
						// depend on CreateAnimationInstances.
						identity.Text = new __IecString((string)key);
					}
					catch
					{
					}
				}
				t = 3438453433L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						// Stored through __IecString.__toCharArray rather than wrapped in a new
						// __IecString.
						TooltipText = __IecString.__toCharArray((string)key);
					}
					catch
					{
					}
				}
				t = 390574330L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						SourceElement.Caption = __IecString.__toCharArray((string)key);
					}
					catch
					{
					}
				}
				t = 571893170L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						SourceElement.Hint = __IecString.__toCharArray((string)key);
					}
					catch
					{
					}
				}
				t = 3796103138L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						short result;
						// Writes into DisplayStyle.Reference, which CreateAnimationInstances
						// replaces with a new ShortPairState when this id is present.
						if (key is string && short.TryParse((string)key, out result)) DisplayStyle.Reference.CurrentValue = result;
						else if (!(key is string)) DisplayStyle.Reference.CurrentValue = System.Convert.ToInt16(key);
					}
					catch
					{
					}
				}
				t = 2880254039L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						// These five ids all target ChildElement. CreateAnimationInstances builds
						// one new DualElement per present id, each replacing the last, so all of
						// them write through the same final instance.
						if (key is bool) ChildElement.Source.IsEnabled = (bool)key;
					}
					catch
					{
					}
				}
				t = 2496894244L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						if (key is bool) ChildElement.Source.IsFocused = (bool)key;
					}
					catch
					{
					}
				}
				t = 2032199554L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						if (key is bool) ChildElement.Source.IsVisible = (bool)key;
					}
					catch
					{
					}
				}
				t = 684573748L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						if (key is bool) ChildElement.Source.IsLocked = (bool)key;
					}
					catch
					{
					}
				}
				t = 1992176533L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						int result;
						if (key is string && int.TryParse((string)key, out result)) ChildElement.ChangeMask = result;
						else if (!(key is string)) ChildElement.ChangeMask = System.Convert.ToInt32(key);
					}
					catch
					{
					}
				}
				t = 550940142L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						short result;
						if (key is string && short.TryParse((string)key, out result)) ViewState.X = result;
						else if (!(key is string)) ViewState.X = System.Convert.ToInt16(key);
					}
					catch
					{
					}
				}
				t = 1473355128L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						short result;
						if (key is string && short.TryParse((string)key, out result)) ViewState.Y = result;
						else if (!(key is string)) ViewState.Y = System.Convert.ToInt16(key);
					}
					catch
					{
					}
				}
				t = 1649127785L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						short result;
						if (key is string && short.TryParse((string)key, out result)) Position.X = result;
						else if (!(key is string)) Position.X = System.Convert.ToInt16(key);
					}
					catch
					{
					}
				}
				t = 357335551L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						short result;
						if (key is string && short.TryParse((string)key, out result)) Position.Y = result;
						else if (!(key is string)) Position.Y = System.Convert.ToInt16(key);
					}
					catch
					{
					}
				}
				t = 2422045748L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						short result;
						if (key is string && short.TryParse((string)key, out result)) Position.Extra1 = result;
						else if (!(key is string)) Position.Extra1 = System.Convert.ToInt16(key);
					}
					catch
					{
					}
				}
				t = 2134141914L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						short result;
						if (key is string && short.TryParse((string)key, out result)) Position.Extra2 = result;
						else if (!(key is string)) Position.Extra2 = System.Convert.ToInt16(key);
					}
					catch
					{
					}
				}
				t = 3719097617L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						short result;
						if (key is string && short.TryParse((string)key, out result)) Position.Extra3 = result;
						else if (!(key is string)) Position.Extra3 = System.Convert.ToInt16(key);
					}
					catch
					{
					}
				}
				t = 9223372036854775793L;
				if(values.ContainsKey(t))
				{
					try
					{
						key = values[t];
						// This is a second source for inputBinding. Because it is checked last, it
						// overrides the earlier id when both keys are present.
						inputBinding = (VisuFbInputBase)key;
					}
					catch
					{
					}
				}
			}
			catch(System.Exception ex)
			{
				// Reports the last id tried and its value on the console; the method does not
				// rethrow.
				System.Console.WriteLine("Invalid assignment: id = " + t + ", value = " + key);
				System.Console.WriteLine(ex.StackTrace);
			}
		}			
		
		/// <summary>
		/// Creates fresh objects for the ids whose values SetValuesGeneric writes through, so it
		/// must run before that method. Two ids each create animationHost and five each create
		/// ChildElement. When several are present, each new instance replaces the one before, and
		/// anything set on an earlier one is lost.
		/// </summary>
		public virtual void CreateAnimationInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
		{
			object t = null;
			try
			{
				t = 743958181L;
				if(values.ContainsKey(t))
				{
					animationHost = new BoolVariable(GlobalContext);
				}
				t = 652264245L;
				if(values.ContainsKey(t))
				{
					animationHost = new BoolVariable(GlobalContext);
				}
				t = 3796103138L;
				if(values.ContainsKey(t))
				{
					DisplayStyle.Reference = new ShortPairState(GlobalContext);
				}
				t = 2880254039L;
				if(values.ContainsKey(t))
				{
					ChildElement = new DualElement(GlobalContext);
				}
				t = 2496894244L;
				if(values.ContainsKey(t))
				{
					ChildElement = new DualElement(GlobalContext);
				}
				t = 2032199554L;
				if(values.ContainsKey(t))
				{
					ChildElement = new DualElement(GlobalContext);
				}
				t = 684573748L;
				if(values.ContainsKey(t))
				{
					ChildElement = new DualElement(GlobalContext);
				}
				t = 1992176533L;
				if(values.ContainsKey(t))
				{
					ChildElement = new DualElement(GlobalContext);
				}
			}
			catch(System.Exception ex)
			{
				System.Console.WriteLine(ex.StackTrace);
			}
		}			
		
		public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
		{
			object t = null;
			try
			{
			}
			catch(System.Exception ex)
			{
				System.Console.WriteLine(ex.StackTrace);
			}
		}			
		public void SetErrorState(long dwError)
		{
			errorCode = dwError;
		}
		public void SetErrorText(string stError)
		{
			errorText = stError;
		}
				
		
		/// <summary>
		/// Rebuilds every field through __init, discarding values set by SetValuesGeneric, and
		/// returns false; the two flags are not consulted.
		/// </summary>
		public override bool Activate(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __cs_state = false;
 
 
			return __cs_state;
		}
		
		public override void Deactivate(IGlobalContext GlobalContext)
		{
		}
		
		public override ValueBinding GetCurrentFrame(IGlobalContext GlobalContext)
		{
			ValueBinding __result = null;
			ValueBinding __cs_result = null;
			// Null until CreateAnimationInstances creates animationHost.
			__cs_result = animationHost;
 
			__result = __cs_result;
   
			return __result;
		}
		
		public override VisuFbInputBase GetInputElement(IGlobalContext GlobalContext)
		{
			VisuFbInputBase __result = null;
			VisuFbInputBase __cs_result = null;
			__cs_result = inputBinding;
 
			__result = __cs_result;
   
			return __result;
		}
		
		public override bool GetDefaultToggle(IGlobalContext GlobalContext)
		{
			bool __result = false;
			bool __cs_result = false;
			__cs_result = enabledFlag;
 
			__result = __cs_result;
   
			return __result;
		}
		
		public override bool Cancel(bool inCopyCode, IGlobalContext GlobalContext)
		{
			bool __cs_state = false;
 
 
			return __cs_state;
		}
		
		public override short GetLevel(IGlobalContext GlobalContext)
		{
			short __result = 0;
			short __cs_result = 0;
			__cs_result = priority;
 
			__result = __cs_result;
   
			return __result;
		}
		
		/// <summary>
		/// ComputeFlags is inherited. Its result is masked with 4294967295 to keep only the low 32
		/// bits, so -1 becomes 4294967295.
		/// </summary>
		public override long GetBaseFlags(IGlobalContext GlobalContext)
		{
			long __result = 0;
			long __CGforAllTemp1 = 0;
			long __cs_result = 0;
			ElementProperties __T20_Member_1 = properties;
			__CGforAllTemp1 = this.ComputeFlags(__T20_Member_1, GlobalContext);
 
			__cs_result = __CGforAllTemp1 & 4294967295L;
			__result = __cs_result & 4294967295L;
   
			return __result;
		}
	}
}
