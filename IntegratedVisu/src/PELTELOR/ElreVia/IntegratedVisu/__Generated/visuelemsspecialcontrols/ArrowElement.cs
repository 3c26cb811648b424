/*
 * Drives an arrow-shaped toggle visual element from a generic key/value table and answers the base
 * class's queries from that state. Construction runs Activate, which runs __init to set defaults
 * and leaves Label null. CreateAnimationInstances must run on a table before SetValuesGeneric can
 * fill Label; it also creates fresh DisplayStyle.Reference and ChildElement objects for their
 * keys. SetValuesGeneric maps numeric long keys to fields, converting strings, numbers and
 * booleans per field and skipping any entry whose conversion fails. The overrides then read these
 * fields: Direction and IsActive pick the on/off texts, Position2 the level, IsEnabled6 the
 * default toggle, and Settings feeds the 32-bit base flags.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Collections;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols
{
	/// <summary>
	/// The Hashtable methods look keys up as boxed long values, so a key stored as an int with the
	/// same number is not found, because a boxed Int32 never equals a boxed Int64.
	/// </summary>
	public class ArrowElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.VisualElementBase, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess
	{
		/// <summary>
		/// Stays null after __init; only CreateAnimationInstances creates it, and GetCurrentFrame
		/// returns it, so that method returns null until then.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable Label;
		/// <summary>
		/// Rebuilt fresh by each __init and deep-copied by __MOVE; SetValuesGeneric fills its texts
		/// and numbers and GetBaseFlags passes it to ComputeFlags.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.ElementProperties Settings;
		/// <summary>
		/// Returned as-is by GetLevel.
		/// </summary>
		public short Position2;
		/// <summary>
		/// Returned as-is by GetDefaultToggle.
		/// </summary>
		public bool IsEnabled6;
		/// <summary>
		/// Compared with 0 in UpdateOnOffLabels: 0 gives the left texts, every other value,
		/// negatives included, the down texts.
		/// </summary>
		public short Direction;
		/// <summary>
		/// Chooses the off text in UpdateOnOffLabels.
		/// </summary>
		public bool IsActive;
		/// <summary>
		/// Set by __init to the instance held in the global context, so elements share that object
		/// until SetValuesGeneric assigns another; GetInputElement returns it.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase InputHandler;
		/// <summary>
		/// ErrorCode and ErrorText change only through SetErrorState and SetErrorText.
		/// </summary>
		protected long ErrorCode = 0;
		protected string ErrorText = "???";
		/// <summary>
		/// The cast throws InvalidCastException for any other IGlobalContext implementation;
		/// Activate then runs __init, so every new instance starts from its defaults.
		/// </summary>
		public ArrowElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{
		  PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext iecContextGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
			this.Activate(false, false, GlobalContext);
		}

		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The base part is initialised before this class's own fields are reset.
			base.__init(GlobalContext);
		  PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext iecContextGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
			Label = null;
			Settings = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.ElementProperties(GlobalContext);
			Position2 = 0;
			IsEnabled6 = false;
			Direction = 0;
			IsActive = false;
			// The reference is taken from the global context, so __init needs that context's
			// Visuinputs already set up.
			InputHandler = iecContextGlobalContext.Visuinputs.ToggleInputDefinition.ToggleElement;
		}

		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		  PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext iecContextGlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext) GlobalContext;
			// The constructor already runs Activate and __init, giving default values that __MOVE
			// then overwrites.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.ArrowElement iecContextArrowElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.ArrowElement(GlobalContext);
			iecContextArrowElement.__MOVE(this, GlobalContext);
			return iecContextArrowElement;
		}

		/// <summary>
		/// Copies every field from obj, which must be an ArrowElement or the cast throws
		/// InvalidCastException. Fields are copied in three ways: direct assignment, cloning with
		/// __getDeepCopy, or writing the source's text into this instance's own member through its
		/// __MOVE without reassigning the member.
		/// </summary>
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.ArrowElement ArrowElement_obj = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.ArrowElement) obj;
			{
				this.Data = ArrowElement_obj.Data;
				this.Visualisation = ArrowElement_obj.Visualisation;
				this.Owner = ArrowElement_obj.Owner;
				this.Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2) ArrowElement_obj.Toggle.__getDeepCopy(GlobalContext);
				this.StaticStateSet = ArrowElement_obj.StaticStateSet;
				this.IsEnabled = ArrowElement_obj.IsEnabled;
				this.LineWidth = ArrowElement_obj.LineWidth;
				this.LastIndex = ArrowElement_obj.LastIndex;
				this.Position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) ArrowElement_obj.Position.__getDeepCopy(GlobalContext);
				this.Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) ArrowElement_obj.Bounds.__getDeepCopy(GlobalContext);
			
				this.ActiveText.__MOVE(ArrowElement_obj.ActiveText);
				this.TextWhenTrue.__MOVE(ArrowElement_obj.TextWhenTrue);
				this.TextWhenFalse.__MOVE(ArrowElement_obj.TextWhenFalse);
				this.AltText.__MOVE(ArrowElement_obj.AltText);
				this.OffsetX = ArrowElement_obj.OffsetX;
				this.OffsetY = ArrowElement_obj.OffsetY;
				this.ViewState = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) ArrowElement_obj.ViewState.__getDeepCopy(GlobalContext);
				this.TooltipElement = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts) ArrowElement_obj.TooltipElement.__getDeepCopy(GlobalContext);
				this.ElementInfo2 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) ArrowElement_obj.ElementInfo2.__getDeepCopy(GlobalContext);
				this.ToggleState = ArrowElement_obj.ToggleState;
				this.ClientDataIndex = ArrowElement_obj.ClientDataIndex;
				this.IsPendingLayout = ArrowElement_obj.IsPendingLayout;
				this.InputList = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.ToggleInputElement) ArrowElement_obj.InputList.__getDeepCopy(GlobalContext);
				this.TooltipText = ArrowElement_obj.TooltipText;
				this.SourceElement = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts) ArrowElement_obj.SourceElement.__getDeepCopy(GlobalContext);
				this.DisplayStyle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementReferenceHolder) ArrowElement_obj.DisplayStyle.__getDeepCopy(GlobalContext);
				this.ChildElement = ArrowElement_obj.ChildElement;
				this.styleName.__MOVE(ArrowElement_obj.styleName);
				this.identity = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.SpecialControlText) ArrowElement_obj.identity.__getDeepCopy(GlobalContext);
				// Label is assigned, not cloned, so the copy and the source point to the same
				// BoolVariable, or both to null.
				this.Label = ArrowElement_obj.Label;
				this.Settings = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.ElementProperties) ArrowElement_obj.Settings.__getDeepCopy(GlobalContext);
				this.Position2 = ArrowElement_obj.Position2;
				this.IsEnabled6 = ArrowElement_obj.IsEnabled6;
				this.Direction = ArrowElement_obj.Direction;
				this.IsActive = ArrowElement_obj.IsActive;
				this.InputHandler = ArrowElement_obj.InputHandler;
			}
		}

	
		/// <summary>
		/// Applies every recognised key present in values, in a fixed order, each inside its own
		/// try so a bad entry only skips that field. Absent keys leave their fields untouched, and
		/// unknown keys are ignored. Text fields need a string, bool fields take only real
		/// booleans, and numeric fields accept a parsable string or any value Convert can fit into
		/// the target width.
		/// </summary>
		public virtual void SetValuesGeneric(System.Collections.Hashtable values)
		{
			object id = null;
			object valueToSet = null;
			try
			{

				// Label must already exist, created by CreateAnimationInstances for this key;
				// after __init it is null, so the write throws and the inner catch drops the
				// value. Label.Element is pointed back at this element.
				id = (long)743958181;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						Label.VariableName = (string)valueToSet;
						Label.Element = this;
					}
					catch {}
				}
			
				id = (long)296037572;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						// A value that is not a string fails the cast and is skipped by the catch.
						Settings.primaryText = new __IecString((string)valueToSet);
					}
					catch {}
				}
			
				id = (long)427565733;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						Settings.secondaryText = new __IecString((string)valueToSet);
					}
					catch {}
				}
			
				id = (long)3148411668;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						Settings.tertiaryText = new __IecString((string)valueToSet);
					}
					catch {}
				}
			
				id = (long)1357176423;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						// Only a boxed bool is taken; a string such as "true" or an integer 1
						// leaves isFlagged as it was.
						if (valueToSet is System.Boolean)
							Settings.isFlagged = (System.Boolean)(valueToSet);		
					}
					catch {}
				}
			
				id = (long)318782457;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						// Strings are parsed and left unapplied if parsing fails, e.g. "12x".
						// Other values go through Convert.ToInt64, which throws for non-numeric
						// objects, and the catch skips them. A null value is not a string, and
						// Convert.ToInt64(null) yields 0.
						long tmpValue;
						if ((valueToSet is System.String) && System.Int64.TryParse((string)valueToSet, out tmpValue))
							Settings.longValue = tmpValue;		
						else if (!(valueToSet is System.String))
							Settings.longValue = System.Convert.ToInt64(valueToSet);		
					}
					catch {}
				}
			
				id = (long)977183128;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						// Same pattern for a 16-bit field: "300" sets 300, "40000" fails TryParse
						// and is ignored, a numeric 40000 makes Convert.ToInt16 throw
						// OverflowException, and a double 2.5 is rounded to even, giving 2.
						short tmpValue;
						if ((valueToSet is System.String) && System.Int16.TryParse((string)valueToSet, out tmpValue))
							Settings.index = tmpValue;		
						else if (!(valueToSet is System.String))
							Settings.index = System.Convert.ToInt16(valueToSet);		
					}
					catch {}
				}
			
				id = (long)1485826586;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						short tmpValue;
						if ((valueToSet is System.String) && System.Int16.TryParse((string)valueToSet, out tmpValue))
							Settings.offset = tmpValue;		
						else if (!(valueToSet is System.String))
							Settings.offset = System.Convert.ToInt16(valueToSet);		
					}
					catch {}
				}
			
				id = (long)658287759;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						short tmpValue;
						if ((valueToSet is System.String) && System.Int16.TryParse((string)valueToSet, out tmpValue))
							Settings.length = tmpValue;		
						else if (!(valueToSet is System.String))
							Settings.length = System.Convert.ToInt16(valueToSet);		
					}
					catch {}
				}
			
				id = (long)1931512087;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						short tmpValue;
						// Sets the value GetLevel returns.
						if ((valueToSet is System.String) && System.Int16.TryParse((string)valueToSet, out tmpValue))
							Position2 = tmpValue;		
						else if (!(valueToSet is System.String))
							Position2 = System.Convert.ToInt16(valueToSet);		
					}
					catch {}
				}
			
				id = (long)300685745;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						// Sets the value GetDefaultToggle returns.
						if (valueToSet is System.Boolean)
							IsEnabled6 = (System.Boolean)(valueToSet);		
					}
					catch {}
				}
			
				id = (long)3400448598;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						// Any value other than 0 selects the down texts in UpdateOnOffLabels, so
						// "7" behaves like 1.
						short tmpValue;
						if ((valueToSet is System.String) && System.Int16.TryParse((string)valueToSet, out tmpValue))
							Direction = tmpValue;		
						else if (!(valueToSet is System.String))
							Direction = System.Convert.ToInt16(valueToSet);		
					}
					catch {}
				}
			
				id = (long)1360784741;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						// Decides which off text UpdateOnOffLabels writes.
						if (valueToSet is System.Boolean)
							IsActive = (System.Boolean)(valueToSet);		
					}
					catch {}
				}
			
				id = (long)2831247615;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						// A null value is stored as null; an object of another type fails the
						// cast, and InputHandler keeps its previous value.
						InputHandler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase) valueToSet;											
					}
					catch {}
				}
			
				id = (long)4062784938;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						identity.Text = new __IecString((string)valueToSet);
					}
					catch {}
				}
			
				id = (long)3438453433;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						// Stored as the char array from __IecString.__toCharArray rather than as
						// an __IecString.
						TooltipText = __IecString.__toCharArray((string)valueToSet);
					}
					catch {}
				}
			
				id = (long)390574330;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						SourceElement.Caption = __IecString.__toCharArray((string)valueToSet);
					}
					catch {}
				}
			
				id = (long)571893170;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						SourceElement.Hint = __IecString.__toCharArray((string)valueToSet);
					}
					catch {}
				}
			
				id = (long)3796103138;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						short tmpValue;
						if ((valueToSet is System.String) && System.Int16.TryParse((string)valueToSet, out tmpValue))
							DisplayStyle.Reference.CurrentValue = tmpValue;		
						else if (!(valueToSet is System.String))
							DisplayStyle.Reference.CurrentValue = System.Convert.ToInt16(valueToSet);		
					}
					catch {}
				}
			
				id = (long)2880254039;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						if (valueToSet is System.Boolean)
							ChildElement.Source.IsEnabled = (System.Boolean)(valueToSet);		
					}
					catch {}
				}
			
				id = (long)2496894244;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						if (valueToSet is System.Boolean)
							ChildElement.Source.IsFocused = (System.Boolean)(valueToSet);		
					}
					catch {}
				}
			
				id = (long)2032199554;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						if (valueToSet is System.Boolean)
							ChildElement.Source.IsVisible = (System.Boolean)(valueToSet);		
					}
					catch {}
				}
			
				id = (long)684573748;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						if (valueToSet is System.Boolean)
							ChildElement.Source.IsLocked = (System.Boolean)(valueToSet);		
					}
					catch {}
				}
			
				id = (long)1992176533;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						int tmpValue;
						// This key is the only one converted to 32 bits, so values up to
						// 2147483647 fit.
						if ((valueToSet is System.String) && System.Int32.TryParse((string)valueToSet, out tmpValue))
							ChildElement.ChangeMask = tmpValue;		
						else if (!(valueToSet is System.String))
							ChildElement.ChangeMask = System.Convert.ToInt32(valueToSet);		
					}
					catch {}
				}
			
				id = (long)550940142;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						short tmpValue;
						if ((valueToSet is System.String) && System.Int16.TryParse((string)valueToSet, out tmpValue))
							ViewState.X = tmpValue;		
						else if (!(valueToSet is System.String))
							ViewState.X = System.Convert.ToInt16(valueToSet);		
					}
					catch {}
				}
			
				id = (long)1473355128;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						short tmpValue;
						if ((valueToSet is System.String) && System.Int16.TryParse((string)valueToSet, out tmpValue))
							ViewState.Y = tmpValue;		
						else if (!(valueToSet is System.String))
							ViewState.Y = System.Convert.ToInt16(valueToSet);		
					}
					catch {}
				}
			
				id = (long)1649127785;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						short tmpValue;
						if ((valueToSet is System.String) && System.Int16.TryParse((string)valueToSet, out tmpValue))
							Position.X = tmpValue;		
						else if (!(valueToSet is System.String))
							Position.X = System.Convert.ToInt16(valueToSet);		
					}
					catch {}
				}
			
				id = (long)357335551;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						short tmpValue;
						if ((valueToSet is System.String) && System.Int16.TryParse((string)valueToSet, out tmpValue))
							Position.Y = tmpValue;		
						else if (!(valueToSet is System.String))
							Position.Y = System.Convert.ToInt16(valueToSet);		
					}
					catch {}
				}
			
				id = (long)2422045748;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						short tmpValue;
						if ((valueToSet is System.String) && System.Int16.TryParse((string)valueToSet, out tmpValue))
							Position.Extra1 = tmpValue;		
						else if (!(valueToSet is System.String))
							Position.Extra1 = System.Convert.ToInt16(valueToSet);		
					}
					catch {}
				}
			
				id = (long)2134141914;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						short tmpValue;
						if ((valueToSet is System.String) && System.Int16.TryParse((string)valueToSet, out tmpValue))
							Position.Extra2 = tmpValue;		
						else if (!(valueToSet is System.String))
							Position.Extra2 = System.Convert.ToInt16(valueToSet);		
					}
					catch {}
				}
			
				id = (long)3719097617;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						short tmpValue;
						if ((valueToSet is System.String) && System.Int16.TryParse((string)valueToSet, out tmpValue))
							Position.Extra3 = tmpValue;		
						else if (!(valueToSet is System.String))
							Position.Extra3 = System.Convert.ToInt16(valueToSet);		
					}
					catch {}
				}
			
				id = (long)9223372036854775793;
				if (values.ContainsKey(id))
				{
					try 
					{
						valueToSet = values[id];						
						// This key feeds InputHandler just as an earlier one does; when both are
						// present, this one is applied last and its value stays.
						InputHandler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase) valueToSet;											
					}
					catch {}
				}
			}
			catch (Exception exc)
			{			
				// Only failures outside the inner tries reach this catch, such as a null values
				// table, which fails on the first ContainsKey; id then still holds the first key
				// and valueToSet is null. Keys after the failure are not processed.
				System.Console.WriteLine("Invalid assignment: id = " + id + ", value = " + valueToSet);
				System.Console.WriteLine(exc.StackTrace);
			}
		}
		
	
		/// <summary>
		/// Creates the objects that SetValuesGeneric writes into, one new instance per key found,
		/// replacing whatever the fields held. Run it before SetValuesGeneric on the same table, or
		/// the Label writes find null.
		/// </summary>
		public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			object id = null;
			try
			{

				id = (long)743958181;
				if (values.ContainsKey(id))
				{
				  // Two keys create Label, so a table with either one gets a BoolVariable; with
				  // both, the second instance replaces the first.
				  Label = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
				}
				id = (long)652264245;
				if (values.ContainsKey(id))
				{
				  Label = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
				}
				id = (long)3796103138;
				if (values.ContainsKey(id))
				{
				  DisplayStyle.Reference = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortPairState(GlobalContext);
				}
				id = (long)2880254039;
				if (values.ContainsKey(id))
				{
				  // Each of the five ChildElement keys present replaces ChildElement with a new
				  // DualElement, so only the last instance remains and anything written to the
				  // previous one is gone.
				  ChildElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				id = (long)2496894244;
				if (values.ContainsKey(id))
				{
				  ChildElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				id = (long)2032199554;
				if (values.ContainsKey(id))
				{
				  ChildElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				id = (long)684573748;
				if (values.ContainsKey(id))
				{
				  ChildElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
				id = (long)1992176533;
				if (values.ContainsKey(id))
				{
				  ChildElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
				}
			}
			catch (Exception exc)
			{			
				System.Console.WriteLine(exc.StackTrace);
			}
		}

		/// <summary>
		/// Creates nothing; values is never read, so even a null table returns without output.
		/// </summary>
		public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			object id = null;
			try
			{
			}
			catch (Exception exc)
			{			
				System.Console.WriteLine(exc.StackTrace);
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
		/// Re-runs __init, resetting every field of this class to its defaults, Label to null
		/// included, and always reports false.
		/// </summary>
		public override bool Activate(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool return_value = false;
			return return_value;
		}

	
		/// <summary>
		/// Returns Label, which is null until CreateAnimationInstances has created it.
		/// </summary>
		public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBinding GetCurrentFrame(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBinding GetCurrentFrame_result = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBinding __GetCurrentFrame = null;
			__GetCurrentFrame = Label;
			GetCurrentFrame_result = __GetCurrentFrame;
			return GetCurrentFrame_result;
		}

	
		/// <summary>
		/// Returns the handler from the global context unless SetValuesGeneric replaced it,
		/// possibly with null.
		/// </summary>
		public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase GetInputElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase GetInputElement_result = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase __GetInputElement = null;
			__GetInputElement = InputHandler;
			GetInputElement_result = __GetInputElement;
			return GetInputElement_result;
		}

	
		/// <summary>
		/// Sets both on/off texts by appending a suffix to the text CreateEmptyText returns, then
		/// always returns false. The true text depends only on Direction and the false text only on
		/// IsActive. Example: Direction 1 with IsActive true gives the suffixes "-Down" and
		/// "-RUp-ColorOff"; Direction 0 with IsActive false gives "-Left" and "-RightUp".
		/// </summary>
		public override bool UpdateOnOffLabels(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool UpdateOnOffLabels_result = false;
			if (Direction == ((short)0))
			{
				if (IsActive)
				{
					TextWhenTrue.__MOVE(__IecString.__CONCAT(this.CreateEmptyText(GlobalContext), "-Left"));
					TextWhenFalse.__MOVE(__IecString.__CONCAT(this.CreateEmptyText(GlobalContext), "-RUp-ColorOff"));
				}
				else
				{
					TextWhenTrue.__MOVE(__IecString.__CONCAT(this.CreateEmptyText(GlobalContext), "-Left"));
					TextWhenFalse.__MOVE(__IecString.__CONCAT(this.CreateEmptyText(GlobalContext), "-RightUp"));
				}
			}
			else
			{
				if (IsActive)
				{
					TextWhenTrue.__MOVE(__IecString.__CONCAT(this.CreateEmptyText(GlobalContext), "-Down"));
					TextWhenFalse.__MOVE(__IecString.__CONCAT(this.CreateEmptyText(GlobalContext), "-RUp-ColorOff"));
				}
				else
				{
					TextWhenTrue.__MOVE(__IecString.__CONCAT(this.CreateEmptyText(GlobalContext), "-Down"));
					TextWhenFalse.__MOVE(__IecString.__CONCAT(this.CreateEmptyText(GlobalContext), "-RightUp"));
				}
			}
			return UpdateOnOffLabels_result;
		}


		public override bool GetDefaultToggle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool GetDefaultToggle_result = false;
			bool __GetDefaultToggle = false;
			__GetDefaultToggle = IsEnabled6;
			GetDefaultToggle_result = __GetDefaultToggle;
			return GetDefaultToggle_result;
		}


		/// <summary>
		/// Leaves all state as it is.
		/// </summary>
		public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}


		public override short GetLevel(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short GetLevel_result = (short)0;
			short __GetLevel = (short)0;
			__GetLevel = Position2;
			GetLevel_result = __GetLevel;
			return GetLevel_result;
		}

	
		/// <summary>
		/// Always returns false without changing state.
		/// </summary>
		public override bool Cancel(bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool Cancel_result = false;
			return Cancel_result;
		}

	
		/// <summary>
		/// Keeps only the low 32 bits of the ComputeFlags result, so the value lies in
		/// 0..4294967295 and is never negative. For example, a result of -1 becomes 4294967295, and
		/// 4294967301 becomes 5. The second mask leaves the value unchanged.
		/// </summary>
		public override long GetBaseFlags(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long GetBaseFlags_result = (long)0;
			long __GetBaseFlags = (long)0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.ElementProperties stuffProperties = this.Settings;
			long computedFlags = this.ComputeFlags(stuffProperties, GlobalContext);
			__GetBaseFlags = (long)(computedFlags & (long)4294967295);
			GetBaseFlags_result = (long)(__GetBaseFlags & (long)4294967295);
			return GetBaseFlags_result;
		}
	}
}
