/*
 * Drives a native web-browser control: one bound text value, the URL, and three bool trigger
 * variables are mapped onto three method calls on the client control. CreateAnimationInstances
 * creates the DataBinding objects that SetValuesGeneric then fills with variable names, so it must
 * run first; otherwise those assignments hit null references and are dropped silently. Initialize
 * points ClientPorts at the three trigger variables. While commands are running, RefreshContent
 * fills ActionItems with navigate, go-back and go-forward calls and publishes them through
 * PrimaryLink. GetUpdateCounter shifts ValueSlots.ReadState into WriteState and adds a per-channel
 * rising-edge bit to its checksum, and ResolveBoolChannel resets a trigger variable to false after
 * reading it true.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol
{
    using System;
    using System.Collections;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using System.Windows.Forms;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	

public class WebBrowserElement : 
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.VisuFbNativeElement, 
		PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess
{
	// the method .SetValuesGeneric(Hashtable) and .CreateAnimationInstances(...) is defined below (after members) because it references the members defined below
	
	public __Predefined.__IecString ControlType;
	/// <summary>
	/// Returned by GetSecondaryElements; while commands are running, RefreshContent sets its
	/// Ports.Items to ActionItems and its Count to 3.
	/// </summary>
	public PortContainer PrimaryLink;
	/// <summary>
	/// Returned by GetPrimaryElements and GetLeadingElements; RefreshContent sets its Ports.Count
	/// to 0.
	/// </summary>
	public PortContainer SecondaryLink;
	/// <summary>
	/// One method call per channel: 0 navigates to the bound URL, 1 goes back and 2 goes forward.
	/// The same index also picks the ValueSlots flag and the ClientPorts entry.
	/// </summary>
	public MethodCallStruct[] ActionItems;
	/// <summary>
	/// Parameter list of the navigate call; entry 0 carries the URL variable's name, type and size.
	/// </summary>
	public OnlineVariableElement2[] ElementStates;
	/// <summary>
	/// Per-channel trigger state: ReadState holds the value read in the latest run and WriteState
	/// the value from the run before. GetUpdateCounter shifts one into the other.
	/// </summary>
	public BoolStatePair ValueSlots;
	/// <summary>
	/// -1 means not registered; Initialize sets it to 0, and ReleaseClientData releases it and sets
	/// it back to -1.
	/// </summary>
	public int ClientRegistrationId;
	/// <summary>
	/// Per channel, qml points at the bool variable that ResolveBoolChannel reads and resets.
	/// Initialize refreshes all three entries and RefreshContent refreshes entry 0.
	/// </summary>
	public NativeControlUsp[] ClientPorts;
	/// <summary>
	/// Last URL text fetched by OnElementDrawn for list element 0, with room for 255 characters.
	/// </summary>
	public __Predefined.__IecString LastText;
	public bool IsInitialized;
	public ValueBinding ClientState;
	/// <summary>
	/// URL source plus the three trigger variables; their objects come from
	/// CreateAnimationInstances.
	/// </summary>
	public ElementBinding DataBinding;
 
/// <summary>
/// Constructor.
/// </summary>
public WebBrowserElement(IGlobalContext GlobalContext)
		: base(GlobalContext)
{
	__GlobalContext globalContext = (__GlobalContext)GlobalContext;
	// Activate only calls __init here, so construction leaves every field freshly initialised and
	// both flags have no effect.
	Activate(false, false, GlobalContext);
}
    
/// <summary>
/// Explicit initialization method to create new instances of multiply used data types.
/// Should not be called by the user!
/// </summary>
public override void __init(IGlobalContext GlobalContext)
{
	base.__init(GlobalContext);
	__GlobalContext globalContext = (__GlobalContext)GlobalContext;
	ControlType = new __IecString("PELTELOR.NativeControls.Webbrowser");
	PrimaryLink = new PortContainer(GlobalContext);
	SecondaryLink = new PortContainer(GlobalContext);
	// ActionItems and ClientPorts get entries 0 to 2, the three channels that RefreshContent,
	// IsItemChanged and ResolveBoolChannel address.
	this.ActionItems = __ArrayCopy.__CREATE_48(new int[] { 3 }, GlobalContext);
		ActionItems[0] = new MethodCallStruct(GlobalContext);
		ActionItems[1] = new MethodCallStruct(GlobalContext);
		ActionItems[2] = new MethodCallStruct(GlobalContext);
	ElementStates = null;
	ElementStates = new OnlineVariableElement2[1];
		ElementStates[0] = new OnlineVariableElement2(GlobalContext);
	ValueSlots = new BoolStatePair(GlobalContext);
	ClientRegistrationId = -1;
	this.ClientPorts = __ArrayCopy.__CREATE_49(new int[] { 3 }, GlobalContext);
		ClientPorts[0] = new NativeControlUsp(GlobalContext);
		ClientPorts[1] = new NativeControlUsp(GlobalContext);
		ClientPorts[2] = new NativeControlUsp(GlobalContext);
	LastText = new __IecString(255);
	IsInitialized = false;
	ClientState = new ValueBinding(GlobalContext);
	// The new ElementBinding starts with all four references null until CreateAnimationInstances
	// fills them.
	DataBinding = new ElementBinding(GlobalContext);
	
}
//IEC.Visu.VisuElemBrowser.__new
public override object __getDeepCopy(IGlobalContext GlobalContext)
{
	__GlobalContext globalContext = (__GlobalContext)GlobalContext;
	// The constructor runs __init first, and __MOVE then overwrites every field with this
	// instance's values.
	WebBrowserElement retVal = new WebBrowserElement(GlobalContext); retVal.__MOVE(this, GlobalContext); return retVal;
}

/// <summary>
/// Explicit Move method to copy the values of one instance of multiply used data types element wise into an other instance.
/// Should not be called by the user!
/// </summary>
public override void __MOVE(object obj, IGlobalContext GlobalContext)
{
	WebBrowserElement other = (WebBrowserElement)obj;
	this.Data = other.Data;
	this.Visualisation = other.Visualisation;
	this.Owner = other.Owner;
	// Nested structures are deep-copied here, ValueSlots too, so the copy keeps its own edge state.
	this.Toggle = (ElementFlags2)other.Toggle.__getDeepCopy(GlobalContext);
	this.StaticStateSet = other.StaticStateSet;
	this.IsEnabled = other.IsEnabled;
	this.LineWidth = other.LineWidth;
	this.LastIndex = other.LastIndex;
	this.Position = (ShapePoint)other.Position.__getDeepCopy(GlobalContext);
	this.Bounds = (ChildSlots)other.Bounds.__getDeepCopy(GlobalContext);
	this.RedrawPending = other.RedrawPending;
	this.ResetPending = other.ResetPending;
	this.ContentChanged = other.ContentChanged;
	this.TextChanged = other.TextChanged;
	this.Text.__MOVE(other.Text);
	this.ResourceId = other.ResourceId;
	this.DefaultData = (ElementFlags2)other.DefaultData.__getDeepCopy(GlobalContext);
	this.State = other.State;
	this.ClientDataIndex = other.ClientDataIndex;
	this.ErrorCount = other.ErrorCount;
	this.RectsUpdated = other.RectsUpdated;
	this.OffsetX = other.OffsetX;
	this.OffsetY = other.OffsetY;
	this.IdleStatus = other.IdleStatus;
	this.ActiveStatus = other.ActiveStatus;
	this.TimeoutTicks = other.TimeoutTicks;
	this.Viewport = (cmpvisuhandler.VisuPoint)other.Viewport.__getDeepCopy(GlobalContext);
	this.ParentLink = other.ParentLink;
	this.ChildElement = other.ChildElement;
	// ControlType, Text and LastText are filled through __MOVE into the target's own string
	// objects rather than by reference assignment.
	this.ControlType.__MOVE(other.ControlType);
	this.PrimaryLink = (PortContainer)other.PrimaryLink.__getDeepCopy(GlobalContext);
	this.SecondaryLink = (PortContainer)other.SecondaryLink.__getDeepCopy(GlobalContext);
	__ArrayCopy.__MOVE(other.ActionItems, this.ActionItems, GlobalContext);
	__ArrayCopy.__MOVE((VariableBase2[])other.ElementStates, (VariableBase2[])this.ElementStates, GlobalContext);
	this.ValueSlots = (BoolStatePair)other.ValueSlots.__getDeepCopy(GlobalContext);
	this.ClientRegistrationId = other.ClientRegistrationId;
	__ArrayCopy.__MOVE(other.ClientPorts, this.ClientPorts, GlobalContext);
	this.LastText.__MOVE(other.LastText);
	this.IsInitialized = other.IsInitialized;
	this.ClientState = (ValueBinding)other.ClientState.__getDeepCopy(GlobalContext);
	// ElementBinding's deep copy is a new object, but its four references still point at the same
	// bound variables as the source's.
	this.DataBinding = (ElementBinding)other.DataBinding.__getDeepCopy(GlobalContext);

}
//IEC.Visu.VisuElemBrowser.__move
	
	/// <summary>
	/// Set the values for passed up elements,
	/// the identification is done with their ids
	/// </summary>
	/// <param name="values">keys = ids as long, values = the corresponding values</param>
	public virtual void SetValuesGeneric(System.Collections.Hashtable values)
		{
			// id and __tempValue sit outside the try, so the outer handler can print the entry it
			// was handling.
			object id = null;
			object __tempValue = null;
			try
			{
				// Keys must be boxed long values: a boxed int with the same number does not match,
				// because Hashtable compares keys with Equals and Int64.Equals returns false for
				// an Int32.
				id = (long)3734058945;
				if (values.ContainsKey(id)) {
					// Each entry has its own try with an empty catch. A null binding object, a
					// value that is not a string or any other failure drops only this entry, and
					// the remaining checks still run. A null value sets VariableName to null.
					try {
						__tempValue = values[id];
						DataBinding.ValueSource.VariableName = (string)(__tempValue);
						DataBinding.ValueSource.OwningElement = this;
					} catch {}
				}
				id = (long)2179181546;
				if (values.ContainsKey(id)) {
					try {
						__tempValue = values[id];
						DataBinding.ChildA.VariableName = (string)(__tempValue);
						DataBinding.ChildA.Element = this;
					} catch {}
				}
				id = (long)2928617338;
				if (values.ContainsKey(id)) {
					try {
						__tempValue = values[id];
						DataBinding.ChildB.VariableName = (string)(__tempValue);
						DataBinding.ChildB.Element = this;
					} catch {}
				}
				id = (long)728663958;
				if (values.ContainsKey(id)) {
					try {
						__tempValue = values[id];
						DataBinding.ChildC.VariableName = (string)(__tempValue);
						DataBinding.ChildC.Element = this;
					} catch {}
				}
				id = (long)550940142;
				if (values.ContainsKey(id)) {
					try {
						__tempValue = values[id];
							// A string is used only if it parses as a short: "120" sets 120 and
							// "abc" leaves the field unchanged. Any other value goes through
							// Convert.ToInt16, so 40000 throws OverflowException, which the empty
							// catch swallows.
							if (__tempValue is string && short.TryParse((string)__tempValue, out System.Int16 result)) Viewport.X = result; 
							else if (!(__tempValue is string))
								Viewport.X = System.Convert.ToInt16(__tempValue);
					} catch {}
				}
				id = (long)1473355128;
				if (values.ContainsKey(id)) {
					try {
						__tempValue = values[id];
							if (__tempValue is string && short.TryParse((string)__tempValue, out System.Int16 result)) Viewport.Y = result; 
							else if (!(__tempValue is string))
								Viewport.Y = System.Convert.ToInt16(__tempValue);
					} catch {}
				}
				id = (long)3560616238;
				if (values.ContainsKey(id)) {
					try {
						__tempValue = values[id];
							if (__tempValue is string && short.TryParse((string)__tempValue, out System.Int16 result)) ParentLink.Effect.Movement.X = result; 
							else if (!(__tempValue is string))
								ParentLink.Effect.Movement.X = System.Convert.ToInt16(__tempValue);
					} catch {}
				}
				id = (long)2738717112;
				if (values.ContainsKey(id)) {
					try {
						__tempValue = values[id];
							if (__tempValue is string && short.TryParse((string)__tempValue, out System.Int16 result)) ParentLink.Effect.Movement.Y = result; 
							else if (!(__tempValue is string))
								ParentLink.Effect.Movement.Y = System.Convert.ToInt16(__tempValue);
					} catch {}
				}
				id = (long)2277200375;
				if (values.ContainsKey(id)) {
					try {
						__tempValue = values[id];
							if (__tempValue is string && short.TryParse((string)__tempValue, out System.Int16 result)) ParentLink.Effect.Rotation = result; 
							else if (!(__tempValue is string))
								ParentLink.Effect.Rotation = System.Convert.ToInt16(__tempValue);
					} catch {}
				}
				id = (long)1097714728;
				if (values.ContainsKey(id)) {
					try {
						__tempValue = values[id];
							if (__tempValue is string && short.TryParse((string)__tempValue, out System.Int16 result)) ParentLink.Effect.Scale = result; 
							else if (!(__tempValue is string))
								ParentLink.Effect.Scale = System.Convert.ToInt16(__tempValue);
					} catch {}
				}
				id = (long)2858320360;
				if (values.ContainsKey(id)) {
					try {
						__tempValue = values[id];
							if (__tempValue is string && short.TryParse((string)__tempValue, out System.Int16 result)) ParentLink.Effect.InteriorRotation = result; 
							else if (!(__tempValue is string))
								ParentLink.Effect.InteriorRotation = System.Convert.ToInt16(__tempValue);
					} catch {}
				}
				id = (long)2880254039;
				if (values.ContainsKey(id)) {
					try {
						__tempValue = values[id];
						// Only a real bool is taken; the string "true" or the number 1 leaves the
						// flag unchanged.
						if (__tempValue is bool)
							ChildElement.Source.IsEnabled = (bool)__tempValue;
					} catch {}
				}
				id = (long)2496894244;
				if (values.ContainsKey(id)) {
					try {
						__tempValue = values[id];
						if (__tempValue is bool)
							ChildElement.Source.IsFocused = (bool)__tempValue;
					} catch {}
				}
				id = (long)2032199554;
				if (values.ContainsKey(id)) {
					try {
						__tempValue = values[id];
						if (__tempValue is bool)
							ChildElement.Source.IsVisible = (bool)__tempValue;
					} catch {}
				}
				id = (long)684573748;
				if (values.ContainsKey(id)) {
					try {
						__tempValue = values[id];
						if (__tempValue is bool)
							ChildElement.Source.IsLocked = (bool)__tempValue;
					} catch {}
				}
				id = (long)1992176533;
				if (values.ContainsKey(id)) {
					try {
						__tempValue = values[id];
							// Same rule as for the short fields, but with the Int32 range.
							if (__tempValue is string && int.TryParse((string)__tempValue, out System.Int32 result)) ChildElement.ChangeMask = result; 
							else if (!(__tempValue is string))
								ChildElement.ChangeMask = System.Convert.ToInt32(__tempValue);
					} catch {}
				}
				id = (long)1649127785;
				if (values.ContainsKey(id)) {
					try {
						__tempValue = values[id];
							if (__tempValue is string && short.TryParse((string)__tempValue, out System.Int16 result)) Position.X = result; 
							else if (!(__tempValue is string))
								Position.X = System.Convert.ToInt16(__tempValue);
					} catch {}
				}
				id = (long)357335551;
				if (values.ContainsKey(id)) {
					try {
						__tempValue = values[id];
							if (__tempValue is string && short.TryParse((string)__tempValue, out System.Int16 result)) Position.Y = result; 
							else if (!(__tempValue is string))
								Position.Y = System.Convert.ToInt16(__tempValue);
					} catch {}
				}
				id = (long)2422045748;
				if (values.ContainsKey(id)) {
					try {
						__tempValue = values[id];
							if (__tempValue is string && short.TryParse((string)__tempValue, out System.Int16 result)) Position.Extra1 = result; 
							else if (!(__tempValue is string))
								Position.Extra1 = System.Convert.ToInt16(__tempValue);
					} catch {}
				}
				id = (long)2134141914;
				if (values.ContainsKey(id)) {
					try {
						__tempValue = values[id];
							if (__tempValue is string && short.TryParse((string)__tempValue, out System.Int16 result)) Position.Extra2 = result; 
							else if (!(__tempValue is string))
								Position.Extra2 = System.Convert.ToInt16(__tempValue);
					} catch {}
				}
				id = (long)3719097617;
				if (values.ContainsKey(id)) {
					try {
						__tempValue = values[id];
							if (__tempValue is string && short.TryParse((string)__tempValue, out System.Int16 result)) Position.Extra3 = result; 
							else if (!(__tempValue is string))
								Position.Extra3 = System.Convert.ToInt16(__tempValue);
					} catch {}
				}
			}
			catch (System.Exception e)
			{
				// Reached only by exceptions outside the per-entry blocks, for example when values
				// itself is null. Entries applied before that point stay applied.
				Console.WriteLine("Invalid assignment: id = " + id +", value = "+ __tempValue);
				Console.WriteLine( e.StackTrace );
			}
		}
	
	
	
	/// <summary>
	/// Creates the instances for the animations
	/// </summary>
	/// <param name="values">keys = ids as long, values = type name as string</param>
	public virtual void CreateAnimationInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
	{
		object id = null;
		try
		{
			// Each matching id replaces the binding object with a fresh one and discards any
			// variable name set earlier, so calling this after SetValuesGeneric undoes its names.
			id = (long)3734058945;
			if (values.ContainsKey(id)) {
				DataBinding.ValueSource = new OnlineVariableBinding(GlobalContext);
			}
			// Several ids lead to the same object; when more than one is present, each match
			// builds a new instance and only the last one remains.
			id = (long)1619370507;
			if (values.ContainsKey(id)) {
				DataBinding.ValueSource = new OnlineVariableBinding(GlobalContext);
			}
			id = (long)463196488;
			if (values.ContainsKey(id)) {
				DataBinding.ValueSource = new OnlineVariableBinding(GlobalContext);
			}
			id = (long)2179181546;
			if (values.ContainsKey(id)) {
				DataBinding.ChildA = new BoolVariable(GlobalContext);
			}
			id = (long)2337574522;
			if (values.ContainsKey(id)) {
				DataBinding.ChildA = new BoolVariable(GlobalContext);
			}
			id = (long)2928617338;
			if (values.ContainsKey(id)) {
				DataBinding.ChildB = new BoolVariable(GlobalContext);
			}
			id = (long)2755134186;
			if (values.ContainsKey(id)) {
				DataBinding.ChildB = new BoolVariable(GlobalContext);
			}
			id = (long)728663958;
			if (values.ContainsKey(id)) {
				DataBinding.ChildC = new BoolVariable(GlobalContext);
			}
			id = (long)567910918;
			if (values.ContainsKey(id)) {
				DataBinding.ChildC = new BoolVariable(GlobalContext);
			}
			// ParentLink and ChildElement are replaced the same way, and SetValuesGeneric's writes
			// to ParentLink.Effect and ChildElement.Source then go into these new objects.
			id = (long)3560616238;
			if (values.ContainsKey(id)) {
				ParentLink = new ElementTransform(GlobalContext);
			}
			id = (long)2738717112;
			if (values.ContainsKey(id)) {
				ParentLink = new ElementTransform(GlobalContext);
			}
			id = (long)2277200375;
			if (values.ContainsKey(id)) {
				ParentLink = new ElementTransform(GlobalContext);
			}
			id = (long)1097714728;
			if (values.ContainsKey(id)) {
				ParentLink = new ElementTransform(GlobalContext);
			}
			id = (long)2858320360;
			if (values.ContainsKey(id)) {
				ParentLink = new ElementTransform(GlobalContext);
			}
			id = (long)2880254039;
			if (values.ContainsKey(id)) {
				ChildElement = new DualElement(GlobalContext);
			}
			id = (long)2496894244;
			if (values.ContainsKey(id)) {
				ChildElement = new DualElement(GlobalContext);
			}
			id = (long)2032199554;
			if (values.ContainsKey(id)) {
				ChildElement = new DualElement(GlobalContext);
			}
			id = (long)684573748;
			if (values.ContainsKey(id)) {
				ChildElement = new DualElement(GlobalContext);
			}
			id = (long)1992176533;
			if (values.ContainsKey(id)) {
				ChildElement = new DualElement(GlobalContext);
			}
		}
		catch (System.Exception e) { Console.WriteLine( e.StackTrace ); }
	}
	
	/// <summary>
	/// Creates the instances for elements which are used more than once
	/// </summary>
	/// <param name="values">keys = ids as long, values = type name as string</param>
	public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext)
	{
		object id = null;
		try
		{
		}
		catch (System.Exception e) { Console.WriteLine( e.StackTrace ); }
	}

#region additional members

/// <summary>
/// SetErrorState stores here, and GetUpdateCounter folds the value into its result as the last
/// step.
/// </summary>
protected long ErrorCode = 0;
protected string ErrorText = "???";
public void SetErrorState(long dwError)
{
	ErrorCode = dwError;
}

public void SetErrorText(string stError)
{
	ErrorText = stError;
}

#endregion



#region enhancement

/// <summary>
/// Every call re-runs __init, replacing bindings, arrays, ValueSlots and ClientRegistrationId, and
/// returns false; both flags are ignored here.
/// </summary>
public override bool Activate(
			// Activation der Visualisierung loest den Aufruf des Initialize-Methode aus.
			bool activation,
			// Deaktivation der Visualisierung beendet jegliche Aktivitaet der Visu.
			bool deactivation, IGlobalContext GlobalContext)
	
	{	
		__init(GlobalContext);	
		bool retVal = false;
		
		return retVal;
	}
	/// <summary>
	/// Builds the counter from the base counter, one rising-edge bit per channel and ErrorCode,
	/// masking with 0xFFFFFFFF so the steps before ErrorCode stay within 32 bits.
	/// </summary>
	public override long GetUpdateCounter(IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
			long retVal = 0; // malprog zugewiesene RueckgabeVariable
			
				long dwChecksum = 0;
			
				dwChecksum = base.GetUpdateCounter(GlobalContext) & 0xFFFFFFFF;
				if ((object)ValueSlots != globalContext.Visuelembase.Constants2.NullObject)
				{
					// Copying ReadState into WriteState makes last run's reads the previous
					// values. Previous and current are then equal, so ResolveBoolChannel's first
					// edge check is false and it always reads the client variable. Example: last
					// run read false and the variable now reads true, so the edge adds 1 and the
					// variable is reset to false. The next run then reads false and reports no
					// edge.
					ValueSlots.WriteState = (ControlBlock)ValueSlots.ReadState.__getDeepCopy(GlobalContext);
					
					// BOOL_TO_UDINT turns each edge result into 0 or 1 before it is folded in.
					dwChecksum = globalContext.Visuelembase.VisuFctAddChecksum(dwChecksum, (uint)(__ConversionFunctions.BOOL_TO_UDINT(IsItemChanged(0, GlobalContext))), GlobalContext) & 0xFFFFFFFF;
					
					dwChecksum = globalContext.Visuelembase.VisuFctAddChecksum(dwChecksum, (uint)(__ConversionFunctions.BOOL_TO_UDINT(IsItemChanged(1, GlobalContext))), GlobalContext) & 0xFFFFFFFF;
					
					dwChecksum = globalContext.Visuelembase.VisuFctAddChecksum(dwChecksum, (uint)(__ConversionFunctions.BOOL_TO_UDINT(IsItemChanged(2, GlobalContext))), GlobalContext) & 0xFFFFFFFF;
				}
				
				retVal = dwChecksum & 0xFFFFFFFF;
				// ErrorCode is folded in after the final mask, with no mask on this last step.
				retVal = globalContext.Visuelembase.VisuFctAddChecksum(retVal, ErrorCode, GlobalContext);
			
			return retVal;
		}
		
	
	
	/// <summary>
	/// Releases the registration through Commands.Pump only when deactivation is false and an id is
	/// held, and resetting to -1 makes a repeated call do nothing. When deactivation is true, the
	/// id is kept. The method always returns false.
	/// </summary>
	public override bool ReleaseClientData(
			// Deaktivation der Visualisierung beendet jegliche Aktivitaet der Visu.
			bool deactivation, IGlobalContext GlobalContext)
	
	{	
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
		bool retVal = false;
		
			if (!deactivation)
			{
				if (ClientRegistrationId != -1)
				{
					globalContext.Visuelembase.Commands.Pump.Release(ClientRegistrationId, GlobalContext);
					
					ClientRegistrationId = -1;
				}
			}	
		
	return retVal;
	}
	
	
	
	public override void Deactivate(IGlobalContext GlobalContext)
	{
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
	}
	
	
	
	
	/// <summary> 
	/// Ergibt den Namen der Visualisierungsklasse.
	/// </summary>
	
	public override __IecString GetTextValue(IGlobalContext GlobalContext)
	{
		__GlobalContext globalContext = (__GlobalContext)GlobalContext;
		// The result is a new string filled from ControlType, the control type name set in __init.
		__IecString retVal = new __IecString();
		retVal.__MOVE(ControlType);
		
		return retVal;
		
	}
	
	
	
	/// <summary> 
	/// Ergibt <FALSE> wenn die Visualisierung nicht vollstaendig gezeichnet werden muss,
	/// z. B. wenn sie animiert wird, und nur die geaenderten Teile neu gezeichnet werden müssen, sonst <TRUE>.
	/// </summary>
	
	public override bool RefreshContent(IGlobalContext GlobalContext)
	{
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
		bool retVal = false;
		
			__IecString URLNative = new __IecString(255);
			short iLen = 0;
			
			// When commands are not running, the action list keeps its earlier state and only the
			// base refresh runs.
			if (globalContext.Visuelembase.Commands.IsRunning)
			{
					SecondaryLink.Ports.Count = 0;
					// Items refers to the ActionItems array itself, so the edits below are visible
					// through PrimaryLink.
					PrimaryLink.Ports.Items = ActionItems;
					PrimaryLink.Ports.Count = 3;
					
					// 0 = URL
					this.ActionItems[0].MethodName.__MOVE(__GlobalContext.WebbrowserNavigateCommand);
					// urd ties each call to its trigger variable; IsItemChanged skips a channel
					// whose urd equals NullObject.
					this.ActionItems[0].urd = DataBinding.ChildA;
					this.ActionItems[0].aco.MethodParameters.Elements = ElementStates;
					this.ActionItems[0].aco.MethodParameters.ElementCount = 1;

					ClientPorts[0].qml = DataBinding.ChildA;
					// Without a URL source, the parameter keeps whatever variable name it already
					// holds.
					if (DataBinding.ValueSource != null)
					{
						ElementStates[0].VariableName = DataBinding.ValueSource.VariableName;
						ElementStates[0].OwningElement = this;
					}
					ElementStates[0].VarType = __ConversionFunctions.INT_TO_DWORD(16) & 0xFFFFFFFF;

					// GetText yields an empty string when no URL source is bound.
					URLNative.__MOVE(DataBinding.GetText(GlobalContext));
					iLen = 	__IecString.__LEN(URLNative);
					
					if (iLen >0)
					{
						// VarSize is the character count plus one, so "abc" gives 4; an empty text
						// leaves VarSize at its previous value.
						ElementStates[0].VarSize = __ConversionFunctions.INT_TO_DWORD((short)(1 + iLen)) & 0xFFFFFFFF;
					}
					
					// 1 = go back
					this.ActionItems[1].MethodName.__MOVE(__GlobalContext.WebbrowserGoBackCommand);
					this.ActionItems[1].urd = DataBinding.ChildB;
					// Go back and go forward take no parameters.
					this.ActionItems[1].aco.MethodParameters.ElementCount = 0;
					
					// 2 = go forward
					this.ActionItems[2].MethodName.__MOVE(__GlobalContext.WebbrowserGoForwardCommand);
					this.ActionItems[2].urd = DataBinding.ChildC;
					this.ActionItems[2].aco.MethodParameters.ElementCount = 0;
			}
			
			// The base refresh runs whether or not commands are running, and its result is
			// returned.
			retVal = base.RefreshContent(GlobalContext);
		
		return retVal;
	}
	
	
	
	/// <summary> 
	/// Verwaltungsstruktur, die zusaetzlich zur gemeinsamen Struktur der Visuelembase-Bibliothek individuelle Informationen enthaelt.
	/// </summary>
	
	public override PortContainer GetPrimaryElements(IGlobalContext GlobalContext)
	{
		PortContainer retVal = null;
		
		// Returns SecondaryLink, the container RefreshContent empties; GetLeadingElements returns
		// the same one.
		retVal = SecondaryLink;
		
		return retVal;
	}
	
	
	
	/// <summary> 
	/// Verwaltungsstruktur, die zusaetzlich zur gemeinsamen Struktur der Visuelembase-Bibliothek individuelle Informationen enthaelt.
	/// </summary>
	
	public override PortContainer GetLeadingElements(IGlobalContext GlobalContext)
	{
		PortContainer retVal = null;
		
		retVal = SecondaryLink;
		
		return retVal;
	}
	
	
	
	public override bool Initialize(
			// Uebergabe an dynamische Strukturelemente.
			IVisualisationIEC visualisation, IGlobalContext GlobalContext)
	
	{	
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
		bool retVal = false;
		
		// The base initialisation runs first, and its result is the one returned.
		retVal = base.Initialize(visualisation, GlobalContext);
			
				// The id becomes 0 only while commands are running, which later lets
				// ReleaseClientData release it.
				if ((ClientRegistrationId == -1) & globalContext.Visuelembase.Commands.IsRunning)
				{
					ClientRegistrationId = 0;
					if(ClientRegistrationId == -1)
					{
						globalContext.Visuelembase.LogMessage(new __IecString(72, "Visu.VisuFbWebBrowser.Initialize: Registering clientspecific data failed"), 4L, GlobalContext);
					}
				}
			
				// update pointers to external variables (may be variable instances -> updated with each initialize call)
				ClientPorts[0].qml = DataBinding.ChildA;
				ClientPorts[1].qml = DataBinding.ChildB;
				ClientPorts[2].qml = DataBinding.ChildC;
				
				
		
		return retVal;
	}
	
	
	
	/// <summary> 
	/// Zeichenroutine
	/// </summary>
	
	public override void OnPaintComplete(IGlobalContext GlobalContext)
	{
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
	}
	
	
	
	/// <summary>
	/// Only indexes 0, 1 and 2 are handled; any other index that passes the urd check returns
	/// false.
	/// </summary>
	public override bool IsItemChanged(
			//Kaestchen-Nr 
			short index, IGlobalContext GlobalContext)
	
	{	
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
		bool retVal = false;
		
			short nr = 0;
			
			if ((object)ActionItems[(int)(index)].urd != globalContext.Visuelembase.Constants2.NullObject)
			{
				nr = index;
				if (nr == 0)
				{
						// The flags go into BoolWrapper objects so ResolveBoolChannel can change
						// them, then both are written back into ValueSlots.
						BoolWrapper previousValue = new BoolWrapper();
						previousValue.value = ValueSlots.WriteState.FirstFlag;
						BoolWrapper currentValue = new BoolWrapper();
						currentValue.value = ValueSlots.ReadState.FirstFlag;
						retVal = ResolveBoolChannel(0, previousValue, currentValue, GlobalContext);
						ValueSlots.WriteState.FirstFlag = previousValue.value;
						ValueSlots.ReadState.FirstFlag = currentValue.value;
				}
				else if (nr == 1)
				{
						BoolWrapper previousValue = new BoolWrapper();
						previousValue.value = ValueSlots.WriteState.SecondFlag;
						BoolWrapper currentValue = new BoolWrapper();
						currentValue.value = ValueSlots.ReadState.SecondFlag;
						retVal = ResolveBoolChannel(1, previousValue, currentValue, GlobalContext);
						ValueSlots.WriteState.SecondFlag = previousValue.value;
						ValueSlots.ReadState.SecondFlag = currentValue.value;
				}
				else if (nr == 2)
				{
						BoolWrapper previousValue = new BoolWrapper();
						previousValue.value = ValueSlots.WriteState.ThirdFlag;
						BoolWrapper currentValue = new BoolWrapper();
						currentValue.value = ValueSlots.ReadState.ThirdFlag;
						retVal = ResolveBoolChannel(2, previousValue, currentValue, GlobalContext);
						ValueSlots.WriteState.ThirdFlag = previousValue.value;
						ValueSlots.ReadState.ThirdFlag = currentValue.value;
				}
				else
				{
				}
			}
		
		return retVal;
	}
	
	
	
	/// <summary> 
	/// Method called if layer was changed by user
	/// </summary>
	
	public override void OnDisplayChanged(
			//modification occured
			bool modified, IGlobalContext GlobalContext)
	{
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
	}
	
	
	
	public override void OnHandlerRendered(
			VisualElement element,
			RenderTarget target,
			// Abmessungen des Containers
			VisuRectangle bounds, IGlobalContext GlobalContext)
	
	{	
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
		ElementLayer placeHolder = new ElementLayer(GlobalContext);
		__IecString URLNative = null;
		__IecString cClassNameNative = new __IecString("BrowserControl");
		__IecString cWindow = new __IecString("");
		VisuRectangle enlarge = new VisuRectangle(GlobalContext);
		ChildSlots rearea = new ChildSlots(GlobalContext);
		long uiFlags = 0;
		
			URLNative= cWindow;
			
			// compute area to repaint in canvas coordinates
			enlarge = (VisuRectangle)bounds.__getDeepCopy(GlobalContext);
			// Shrinks the rectangle by one on each side: bounds (10,20)-(110,80) become
			// (11,21)-(109,79). The work is done on enlarge, taken through __getDeepCopy, rather
			// than on bounds.
			enlarge.TopLeft.X = (short)(enlarge.TopLeft.X + __ConversionFunctions.INT_TO_INT(1));
			enlarge.TopLeft.Y = (short)(enlarge.TopLeft.Y +__ConversionFunctions.INT_TO_INT(1));
			enlarge.BottomRight.X = (short)(enlarge.BottomRight.X +__ConversionFunctions.INT_TO_INT(-1));
			enlarge.BottomRight.Y = (short)(enlarge.BottomRight.Y +__ConversionFunctions.INT_TO_INT(-1));
			globalContext.Visuelembase.SetRectangleCorners(enlarge.TopLeft, enlarge.BottomRight, rearea, GlobalContext);
			
			// compute area to repaint in window coordinates:
			uiFlags = globalContext.Visuelembase.Constants2.Mask4096 & 0xFFFFFFFF;
			// The flags are Mask4096 combined with bba and bbd, kept within 32 bits.
			uiFlags = (uiFlags |globalContext.Visuelembase.Constants2.bba |globalContext.Visuelembase.Constants2.bbd)& 0xFFFFFFFF;
			
			// Passes the empty cWindow string as text, BrowserControl as the class name and the
			// shrunk area.
			element.DrawTextWithRange(URLNative, cClassNameNative, rearea, uiFlags, placeHolder, 0, 0, true, Data, target, GlobalContext);
	}
	
	
	
	/// <summary> 
	/// Setzt die Struktur fuer clientspezifische Daten.
	/// </summary>
	
	public override bool SetClientData(
			//Struktur mit den clientspezifischen Daten
			IVisuStructClientData clientData, 
			IGlobalContext GlobalContext)
	
	{	
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
		bool retVal = false;
		
		// Any clientData that is not a ClientData2 throws InvalidCastException here, before the
		// base call runs.
		retVal = base.SetClientData((IVisuStructClientData)(ClientData2)clientData, GlobalContext);
		
		return retVal;
	}
	
	
	
	/// <summary> 
	/// Verwaltungsstruktur, die zusaetzlich zur gemeinsamen Struktur der Visuelembase-Bibliothek individuelle Informationen enthaelt.
	/// </summary>
	
	public override PortContainer GetSecondaryElements(IGlobalContext GlobalContext)
	{
		PortContainer retVal = null;
		
		// Returns PrimaryLink, whose ports are the three action items once RefreshContent has run
		// while commands were running.
		retVal = PrimaryLink;
		
		return retVal;
	}
	
	
	
	public override bool SetStaticState(IGlobalContext GlobalContext)
	{	
		bool retVal = false;
		
		// Clears StaticStateSet on every call and reports false.
		StaticStateSet = false;
		
		return retVal;
	}
	
	
	
	public override bool IsItemDirty(
			//Kaestchen-Nr 
			short index, IGlobalContext GlobalContext)
	
	{	
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
		// Always false in this class.
		bool retVal = false;
		
		return retVal;
	}
	
	
	
	/// <summary>
	/// Reports a rising edge on one trigger: an edge already present in the buffered values counts
	/// first; otherwise the client variable is read into currentValue and compared with
	/// previousValue. A true read is reset to false on the variable, so a trigger set true once
	/// yields one edge and reads false on the next run.
	/// </summary>
	public virtual bool ResolveBoolChannel(
			// channel index
			short channel,
			// buffered value of the previous run
			BoolWrapper previousValue,
			// buffered value of the current run
			BoolWrapper currentValue, IGlobalContext GlobalContext)
	
	{	
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
		bool retVal = false;
		
			if (IsRisingEdge(previousValue.value, currentValue.value, GlobalContext))
			{
				retVal = true;
			}
			else
			{				
				// get actual value from client
				currentValue.value = ClientPorts[(int)(channel)].qml.GetValue(GlobalContext);
					
				retVal = IsRisingEdge(previousValue.value, currentValue.value, GlobalContext);
			}
			
			/* first animation (that possibly makes element visible) */
			if (!State.uqk & (channel == 0))
			{
				// Set only while it is false and only for channel 0, so once an edge on channel 0
				// makes it true, it stays true here.
				State.uqk = retVal;
			}

			
			// reset set bit
			// -------------
			if (currentValue.value)
			{
				// Acts on the value just read, or on the buffered current value when the first
				// check already found an edge.
				ClientPorts[(int)(channel)].qml.SetValue(false, GlobalContext); 
			}
		
		return retVal;
	}
	
	
	
	public virtual bool IsRisingEdge(
			// previous value (status at last-but-one painting run)
			bool previous,
			// current value (status at actual run)
			bool current, IGlobalContext GlobalContext)
	
	{	
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
		bool retVal = false;
		
			// True only for false followed by true; true then true, or any step to false, gives
			// false.
			retVal = !previous & current;				
		
		return retVal;
	}
	
	
	
	public override void OnElementDrawn(
			//Listenelemente-Nummer
			short index, IGlobalContext GlobalContext)
	
	{	
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
			short listElem = 0;
			
			listElem = index;
			// Only list element 0 refreshes LastText, and only when a URL source is bound.
			if (listElem == 0)
			{
				if ((object)DataBinding.ValueSource != globalContext.Visuelembase.Constants2.NullObject)
				{
					LastText.__MOVE(DataBinding.GetText(GlobalContext));
				}
			}
	}
	
	
	
	public override bool ComputeVisibility(
			//Kommando-Nummer
			long command, IGlobalContext GlobalContext)
	
	{	
			__GlobalContext globalContext = (__GlobalContext)GlobalContext;
		bool retVal = false;
		


		// Visibility is decided by the base class alone.
		retVal = base.ComputeVisibility(command, GlobalContext);

		return retVal;
	}
	
	

#endregion

}
}
