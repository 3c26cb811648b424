/*
 * Turns mouse events on a visual element into boolean writes. MouseInputBase runs the event order
 * (enter, down, up, leave) and calls hook methods that do nothing in the base class.
 * ToggleVariableInput overrides the hooks: it keeps one Armed flag, binds a named online variable
 * on first use, and writes Value or its inverse as text. A host can drive it through the
 * hashtables passed to ExecuteGeneric2 and SetValuesGeneric. ToggleInput stands apart: it holds a
 * pump client slot and copies press state into the owner's bool property.
 */
using System;
using System.Collections;
using Math = System.Math;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs
{
	/// <summary>
	/// Calls the hooks in a fixed order, but here IsArmed returns false and SetArmed, WriteToggled
	/// and WriteValue do nothing, so an instance of this exact class only records Owner.
	/// </summary>
	public class MouseInputBase
	{
		public IVisualElementIEC Owner;
		/// <summary>
		/// Value is the state written back on release or leave; the pressed state is its inverse.
		/// </summary>
		public bool Value;
		/// <summary>
		/// When true, a leave while armed keeps the input armed, so re-entering writes the inverse
		/// again.
		/// </summary>
		public bool Locked;
		public bool WrittenValue;
		/// <summary>
		/// Reset is virtual, so when this runs for a derived object the derived Reset and __init
		/// run too.
		/// </summary>
		public  MouseInputBase( IGlobalContext GlobalContext )
		{
			__GlobalContext __glob = (__GlobalContext)GlobalContext;
			Reset( false, false,  GlobalContext );
		}
		public virtual void __init( IGlobalContext GlobalContext )
		{ __GlobalContext __glob = (__GlobalContext)GlobalContext;

			Owner = null;
			Value = false;
			Locked = false;
			WrittenValue = false;
		}
		/// <summary>
		/// Builds a fresh instance, then copies each field with __MOVE; Owner is copied as a
		/// reference, so the copy shares the same element.
		/// </summary>
		public virtual object __getDeepCopy(  IGlobalContext GlobalContext )
		{ __GlobalContext __glob = (__GlobalContext)GlobalContext;
			MouseInputBase __ret_val = new MouseInputBase(  GlobalContext  );
			__ret_val.__MOVE( this,  GlobalContext );
			return __ret_val;
		}
		/// <summary>
		/// The cast throws InvalidCastException unless obj is a MouseInputBase or derived from it.
		/// </summary>
		public virtual void __MOVE( object obj, IGlobalContext GlobalContext )
		{
			MouseInputBase src = (MouseInputBase) obj;
			Owner = src.Owner;
			Value = src.Value;
			Locked = src.Locked;
			WrittenValue = src.WrittenValue;
		}
		// 
		// Initializer
		// 
		public virtual bool Reset( bool initRetains, bool inCopyCode, IGlobalContext GlobalContext )
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}
		// 
		// Destructor
		// 
		public virtual bool Release( bool inCopyCode, IGlobalContext GlobalContext )
		{
			bool result = false;
			return result;
		}
		// 
		// internal implementation of  METHOD WriteToggled
		// 
		public virtual bool WriteToggled( IGlobalContext GlobalContext )
		{
			bool result = false;
			return result;
		}
		// 
		// internal implementation of  METHOD OnMouseEnter
		// 
		public virtual bool OnMouseEnter( visuelembase.ClientData2 clientData, IVisualElementIEC owner, IGlobalContext GlobalContext )
		{
			bool result = false;
			Owner = owner;
			if (IsArmed( clientData,  GlobalContext ))
			{
				WriteToggled( GlobalContext);
			}
			return result;
		}
		// 
		// internal implementation of  METHOD OnMouseDown
		// 
		public virtual bool OnMouseDown( visuelembase.ClientData2 clientData, IVisualElementIEC owner, IGlobalContext GlobalContext )
		{
			bool result = false;
			Owner = owner;
			SetArmed( clientData, true,  GlobalContext );
			WriteToggled( GlobalContext);
			return result;
		}
		// 
		// internal implementation of  METHOD OnMouseUp
		// 
		public virtual bool OnMouseUp( visuelembase.ClientData2 clientData, IGlobalContext GlobalContext )
		{
			bool result = false;
			SetArmed( clientData, false,  GlobalContext );
			WriteValue( GlobalContext);
			return result;
		}
		// 
		// internal implementation of  METHOD Initialize
		// 
		public virtual bool Initialize( IGlobalContext GlobalContext )
		{
			bool result = false;
			return result;
		}
		// 
		// internal implementation of  METHOD SetArmed
		// 
		public virtual bool SetArmed( visuelembase.ClientData2 clientData, bool armed, IGlobalContext GlobalContext )
		{
			bool result = false;
			return result;
		}
		// 
		// internal implementation of  METHOD WriteValue
		// 
		public virtual bool WriteValue( IGlobalContext GlobalContext )
		{
			bool result = false;
			return result;
		}
		public virtual void Finish( IGlobalContext GlobalContext )
		{
		}
		// 
		// internal implementation of  METHOD OnMouseLeave
		// 
		public virtual bool OnMouseLeave( visuelembase.ClientData2 clientData, IVisualElementIEC owner, IGlobalContext GlobalContext )
		{
			bool result = false;
			Owner = owner;
			if (IsArmed( clientData,  GlobalContext ))
			{
				WriteValue( GlobalContext);
				// When Locked is true, Armed stays set, so the press resumes when the pointer
				// comes back.
				if (!Locked)
				{
					SetArmed( clientData, false,  GlobalContext );
				}
			}
			return result;
		}
		// 
		// internal implementation of  METHOD IsArmed
		// 
		public virtual bool IsArmed( visuelembase.ClientData2 clientData, IGlobalContext GlobalContext )
		{
			bool result = false;
			return result;
		}
	}

	/// <summary>
	/// Gives the base hooks real bodies: a single Armed flag plus an online variable looked up by
	/// VariableName.
	/// </summary>
	public class ToggleVariableInput: MouseInputBase, PELTELOR.ElreVia.ConvertedIECCode.IVariableResetter, PELTELOR.ElreVia.VisuGenerated.IComplexInputGenericAccess2, PELTELOR.ElreVia.VisuGenerated.IComplexInputGenericAccess, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
	{
		/// <summary>
		/// Set lazily by BindVariable and cleared by ResetVariables.
		/// </summary>
		public IVisuOnlineVariable OnlineVariable;
		public bool Armed;
		public string VariableName;
		/// <summary>
		/// The base constructor has already run this class's Reset through virtual dispatch; this
		/// second call sets the same fields to their defaults again.
		/// </summary>
		public  ToggleVariableInput( IGlobalContext GlobalContext ): base( GlobalContext ) 
		{
			__GlobalContext __glob = (__GlobalContext)GlobalContext;
			Reset( false, false,  GlobalContext );
		}
		public override void __init( IGlobalContext GlobalContext )
		{
			base.__init( GlobalContext );
			__GlobalContext __glob = (__GlobalContext)GlobalContext;
			OnlineVariable = null;
			Armed = false;
			VariableName = "";
		}
		public override object __getDeepCopy(  IGlobalContext GlobalContext )
		{ 			__GlobalContext __glob = (__GlobalContext)GlobalContext;
			ToggleVariableInput __ret_val = new ToggleVariableInput(  GlobalContext  );
			__ret_val.__MOVE( this,  GlobalContext );
			return __ret_val;
		}
		/// <summary>
		/// Copies all seven fields; OnlineVariable is copied as a reference, so the copy and the
		/// source share one bound variable.
		/// </summary>
		public override void __MOVE( object obj, IGlobalContext GlobalContext )
		{
			ToggleVariableInput src = (ToggleVariableInput) obj;
			Owner = src.Owner;
			Value = src.Value;
			Locked = src.Locked;
			WrittenValue = src.WrittenValue;
			OnlineVariable = src.OnlineVariable;
			Armed = src.Armed;
			VariableName = src.VariableName;
		}
		/// <summary>
		/// Hashtable matches keys with Equals, so keys must be boxed long values; an int key with
		/// the same number will not match. Missing keys leave the field as it was.
		/// </summary>
		public void SetValuesGeneric( Hashtable values )
		{
			Object _id = null;
			Object _value = null;
			try {
				_id = 1186196937L;
				if ( values.ContainsKey( _id ) ) {
					try {
						_value = (Object) values[_id];
						// A non-string value makes this cast throw, and the inner catch ignores
						// it. A null value sets VariableName to null.
						VariableName = (string)_value;
					} catch {}
				}
				_id = 1329445385L;
				if ( values.ContainsKey( _id ) ) {
					try {
						_value = (Object) values[_id];
						// The is-check skips values that are not bool, so Value keeps its old
						// state.
						if (_value is Boolean) this.Value = (Boolean) values[_id];
					} catch {}
				}
				_id = 3779583253L;
				if ( values.ContainsKey( _id ) ) {
					try {
						_value = (Object) values[_id];
						if (_value is Boolean) this.Locked = (Boolean) values[_id];
					} catch {}
				}
				} catch ( Exception ex ) {
					Console.WriteLine("Invalid assignment: id = "+ _id + ", value = "+ _value);
				    Console.WriteLine(ex.StackTrace);
				}
		}
		/// <summary>
		/// Dispatches on the method name without regard to case. Each result is the handler's
		/// return value, which is false for every handler except onisarmed, which returns Armed.
		/// </summary>
		public bool ExecuteGeneric2( String stMethod, Hashtable htParameters, IGlobalContext GlobalContext )
		{
			try {
				stMethod = stMethod.ToLowerInvariant();
				if(stMethod.Equals("onmouseenter"))
				{
					// A missing key yields null, and casting null succeeds, so the handler then
					// gets a null argument.
					visuelembase.ClientData2 clientData = (visuelembase.ClientData2) htParameters["pclientdata"];
					IVisualElementIEC owner = (IVisualElementIEC) htParameters["iveowning"];
					return OnMouseEnter( clientData, owner,  GlobalContext );
				}
				if(stMethod.Equals("onmousedown"))
				{
					visuelembase.ClientData2 clientData = (visuelembase.ClientData2) htParameters["pclientdata"];
					IVisualElementIEC owner = (IVisualElementIEC) htParameters["iveowning"];
					return OnMouseDown( clientData, owner,  GlobalContext );
				}
				if(stMethod.Equals("onmouseup"))
				{
					visuelembase.ClientData2 clientData = (visuelembase.ClientData2) htParameters["pclientdata"];
					return OnMouseUp( clientData,  GlobalContext );
				}
				if(stMethod.Equals("onmouseleave"))
				{
					visuelembase.ClientData2 clientData = (visuelembase.ClientData2) htParameters["pclientdata"];
					IVisualElementIEC owner = (IVisualElementIEC) htParameters["iveowning"];
					return OnMouseLeave( clientData, owner,  GlobalContext );
				}
				if(stMethod.Equals("onisarmed"))
				{
					visuelembase.ClientData2 clientData = (visuelembase.ClientData2) htParameters["pclientdata"];
					return IsArmed( clientData,  GlobalContext );
				}
			} catch ( Exception ex ) {
			    Console.WriteLine(ex.StackTrace);
			}
			// Unrecognised method names also end here.
			return false;
		}
		/// <summary>
		/// Same dispatch, but the result is thrown away.
		/// </summary>
		public void ExecuteGeneric( String stMethod, Hashtable htParameters, IGlobalContext GlobalContext )
		{
			ExecuteGeneric2( stMethod, htParameters, GlobalContext );
		}
		public override bool Reset( bool initRetains, bool inCopyCode, IGlobalContext GlobalContext )
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}
		public override void Finish( IGlobalContext GlobalContext )
		{
		}
		/// <summary>
		/// Releases the variable only when it differs from NullObject, then clears the field in
		/// every case so the next BindVariable registers again.
		/// </summary>
		public virtual void ResetVariables( IGlobalContext GlobalContext )
		{ 			__GlobalContext __glob = (__GlobalContext)GlobalContext;

			if (!(OnlineVariable==__glob.Visuelembase.Constants2.NullObject))
			{
				OnlineVariable.Release(GlobalContext);
			}
			OnlineVariable = null;
		}
		// 
		// internal implementation of  METHOD BindVariable
		// 
		public virtual void BindVariable( IGlobalContext GlobalContext )
		{ 			__GlobalContext __glob = (__GlobalContext)GlobalContext;

			if (OnlineVariable==__glob.Visuelembase.Constants2.NullObject)
			{
				OnlineVariable = __glob.Visuelembase.EventHub.OnlineManager.RegisterVariable( Owner, VariableName, GlobalContext);
				OnlineVariable.Resume(GlobalContext);
			}
		}
		// 
		// internal implementation of  METHOD WriteValue
		// 
		public override bool WriteValue( IGlobalContext GlobalContext )
		{
			// Writes only when the bound variable reports IsGood; otherwise WrittenValue is
			// unchanged. Example: Value true gives BOOL_TO_STRING(TRUE), which is sent with
			// WriteValueAsString.
			__GlobalContext __glob = (__GlobalContext)GlobalContext;

			bool result = false;
			__IecString text = new __IecString();
			BindVariable( GlobalContext);
			if (!(OnlineVariable==__glob.Visuelembase.Constants2.NullObject) & OnlineVariable.IsGood(GlobalContext))
			{
				WrittenValue = Value;
				text.__MOVE( __ConversionFunctions.BOOL_TO_STRING(WrittenValue) );
				OnlineVariable.WriteValueAsString( text.GetString(), GlobalContext);
			}
			return result;
		}
		// 
		// Destructor
		// 
		public override bool Release( bool inCopyCode, IGlobalContext GlobalContext )
		{
			bool result = false;
			return result;
		}
		// 
		// internal implementation of  METHOD WriteToggled
		// 
		public override bool WriteToggled( IGlobalContext GlobalContext )
		{ 			__GlobalContext __glob = (__GlobalContext)GlobalContext;

			bool result = false;
			__IecString text = new __IecString();
			BindVariable( GlobalContext);
			if (!(OnlineVariable==__glob.Visuelembase.Constants2.NullObject) & OnlineVariable.IsGood(GlobalContext))
			{
				WrittenValue = !Value;
				text.__MOVE( __ConversionFunctions.BOOL_TO_STRING(WrittenValue) );
				OnlineVariable.WriteValueAsString( text.GetString(), GlobalContext);
			}
			return result;
		}
		// 
		// internal implementation of  METHOD SetArmed
		// 
		public override bool SetArmed( visuelembase.ClientData2 clientData, bool armed, IGlobalContext GlobalContext )
		{
			bool result = false;
			// clientData is ignored, so every client shares the one Armed flag.
			Armed = armed;
			return result;
		}
		// 
		// internal implementation of  METHOD IsArmed
		// 
		public override bool IsArmed( visuelembase.ClientData2 clientData, IGlobalContext GlobalContext )
		{
			bool result = false;

			result = Armed;
			return result;
		}
	}

	/// <summary>
	/// Separate from the classes above; it tracks a client slot and shows press state through the
	/// owner's IVisuBoolProperty.
	/// </summary>
	public class ToggleInput
	{
		public IVisualElementIEC Owner;
		/// <summary>
		/// -1 means no slot is allocated; Initialize and Release both rely on this value.
		/// </summary>
		public int ClientId;
		public __IecString DefaultText;
		public visuelembase.ClientData2 ClientData;
		/// <summary>
		/// When true, HandleHover treats the point as inside the owner even when it is not.
		/// </summary>
		public bool Sticky;
		public bool WrittenValue;
		public  ToggleInput( IGlobalContext GlobalContext )
		{
			__GlobalContext __glob = (__GlobalContext)GlobalContext;
			Reset( false, false,  GlobalContext );
		}
		public virtual void __init( IGlobalContext GlobalContext )
		{ __GlobalContext __glob = (__GlobalContext)GlobalContext;

			Owner = null;
			ClientId = -1;
			// Takes the InputName from the shared ToggleInputDefinition held in the global
			// context.
			DefaultText = __glob.Visuinputs.ToggleInputDefinition.InputName;
			ClientData = null;
			Sticky = false;
			WrittenValue = false;
		}
		public virtual object __getDeepCopy(  IGlobalContext GlobalContext )
		{ __GlobalContext __glob = (__GlobalContext)GlobalContext;
			ToggleInput __ret_val = new ToggleInput(  GlobalContext  );
			__ret_val.__MOVE( this,  GlobalContext );
			return __ret_val;
		}
		public virtual void __MOVE( object obj, IGlobalContext GlobalContext )
		{
			ToggleInput src = (ToggleInput) obj;
			Owner = src.Owner;
			ClientId = src.ClientId;
			DefaultText = src.DefaultText;
			ClientData = src.ClientData;
			Sticky = src.Sticky;
			WrittenValue = src.WrittenValue;
		}
		// 
		// Initializer
		// 
		public virtual bool Reset( bool initRetains, bool inCopyCode, IGlobalContext GlobalContext )
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}
		// 
		// internal implementation of  METHOD Attach
		// 
		public virtual bool Attach( IGlobalContext GlobalContext )
		{
			bool result = false;
			return result;
		}
		// 
		// Destructor
		// 
		public virtual bool Release( bool inCopyCode, IGlobalContext GlobalContext )
		{ 			__GlobalContext __glob = (__GlobalContext)GlobalContext;

			bool result = false;

			if ((ClientId!=-1) & !inCopyCode)
			{
				__glob.Visuelembase.Commands.Pump.Release( ClientId, GlobalContext);
				// Resetting to -1 makes a second Release do nothing.
				ClientId = -1;
			}
			return result;
		}
		// 
		// internal implementation of  METHOD SetHighlight
		// 
		public virtual bool SetHighlight( bool highlight, IVisualElementIEC owner, IGlobalContext GlobalContext )
		{
			bool result = false;
			visuinterfaces.IVisuBoolProperty boolProperty = null;
			if ( (boolProperty = owner as visuinterfaces.IVisuBoolProperty ) != null )
			{
				boolProperty.SetOk( highlight,  GlobalContext ) ;
					
			}
			return result;
		}
		// 
		// internal implementation of  METHOD CanHandle
		// 
		public virtual bool CanHandle( IVisualElementIEC owner, IGlobalContext GlobalContext )
		{
			bool result = false;
			return result;
		}
		// 
		// internal implementation of  METHOD OnMouseDown
		// 
		public virtual bool OnMouseDown( cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext )
		{
			// Works on a copy of point, so the caller's object is not affected.
			point = (cmpvisuhandler.VisuPoint) point.__getDeepCopy( GlobalContext);
			bool result = false;
			HandleEnter( point, Owner,  GlobalContext );
			return result;
		}
		// 
		// internal implementation of  METHOD OnMouseUp
		// 
		public virtual bool OnMouseUp( cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext )
		{
			point = (cmpvisuhandler.VisuPoint) point.__getDeepCopy( GlobalContext);
			bool result = false;
			// The release handling lives in HandleHover, which always clears the highlight.
			HandleHover( point, Owner,  GlobalContext );
			return result;
		}
		// 
		// internal implementation of  METHOD IsPressed
		// 
		public virtual bool IsPressed( IVisualElementIEC owner, IGlobalContext GlobalContext )
		{
			bool result = false;
			visuinterfaces.IVisuBoolProperty boolProperty = null;
			if ( (boolProperty = owner as visuinterfaces.IVisuBoolProperty ) != null )
			{
				result = boolProperty.IsOk(  GlobalContext ) ;
			}
			return result;
		}
		// 
		// internal implementation of  METHOD Initialize
		// 
		public virtual bool Initialize( IVisualElementIEC owner, IGlobalContext GlobalContext )
		{ 			__GlobalContext __glob = (__GlobalContext)GlobalContext;

			bool result = false;

			Owner = owner;
			// Allocates only once; an existing slot is kept on repeated calls.
			if (ClientId==-1)
			{
				ClientId = __glob.Visuelembase.Commands.Pump.AllocateShort(((short)1), GlobalContext);
				// On failure the failure is logged and ClientId stays -1, so the next Initialize
				// tries again.
				if (ClientId==-1)
				{
					__glob.Visuelembase.LogMessage( new __IecString(52, "Visu_ToggleInput.Initialize: No client data returned"), __glob.Cmplog.EventFlags.FlagC , GlobalContext);
				}
			}
			return result;
		}
		// 
		// internal implementation of  METHOD SetDisplayed
		// 
		public virtual bool SetDisplayed( bool displayed, IVisualElementIEC owner, IGlobalContext GlobalContext )
		{
			bool result = false;
			return result;
		}
		// 
		// internal implementation of  METHOD HandleEnter
		// 
		public virtual bool HandleEnter( cmpvisuhandler.VisuPoint point, IVisualElementIEC owner, IGlobalContext GlobalContext )
		{
			point = (cmpvisuhandler.VisuPoint) point.__getDeepCopy( GlobalContext);
			bool result = false;
			Owner = owner;
			SetDisplayed( true, owner,  GlobalContext );
			SetHighlight( true, owner,  GlobalContext );
			return result;
		}
		// 
		// internal implementation of  METHOD HandleLeave
		// 
		public virtual bool HandleLeave( IVisualElementIEC owner, IGlobalContext GlobalContext )
		{
			bool result = false;
			Owner = owner;
			SetHighlight( false, owner,  GlobalContext );
			return result;
		}
		// 
		// internal implementation of  METHOD HandleHover
		// 
		public virtual bool HandleHover( cmpvisuhandler.VisuPoint point, IVisualElementIEC owner, IGlobalContext GlobalContext )
		{
			point = (cmpvisuhandler.VisuPoint) point.__getDeepCopy( GlobalContext);
			bool result = false;
			Owner = owner;
			// The non-short-circuit operators evaluate ContainsPoint and CanHandle every time.
			// With this class's CanHandle the branch is never taken.
			if ((owner.ContainsPoint( point,  GlobalContext ) | Sticky) & CanHandle( owner,  GlobalContext ))
			{
				Owner = owner;
					
				// ClientData is cached from the owner only here, just before Attach.
				ClientData = (visuelembase.ClientData2)  Owner.GetClientData( GlobalContext );
					
				Attach( GlobalContext);
			}
			// Runs whether or not the branch was taken, so release always ends the displayed and
			// highlighted state.
			SetDisplayed( false, owner,  GlobalContext );
			SetHighlight( false, owner,  GlobalContext );
			return result;
		}
		public virtual void Finish( IGlobalContext GlobalContext )
		{
		}
		// 
		// internal implementation of  METHOD Leave
		// 
		public virtual bool Leave( IGlobalContext GlobalContext )
		{
			bool result = false;
			// Uses the stored Owner, so an Owner set earlier by a handler or Initialize is needed
			// for the owner-based calls here to have any effect.
			HandleLeave( Owner,  GlobalContext );
			return result;
		}
		// 
		// internal implementation of  METHOD HandleTouch
		// 
		public virtual bool HandleTouch( IVisualElementIEC owner, IGlobalContext GlobalContext )
		{
			bool result = false;
			Owner = owner;
			// Highlighting on touch depends on CanHandle; unlike HandleEnter, it does not call
			// SetDisplayed.
			if (CanHandle( owner,  GlobalContext ))
			{
				SetHighlight( true, owner,  GlobalContext );
			}
			return result;
		}
		// 
		// internal implementation of  METHOD Touch
		// 
		public virtual bool Touch( IGlobalContext GlobalContext )
		{
			bool result = false;
			// Uses the stored Owner.
			HandleTouch( Owner,  GlobalContext );
			return result;
		}
	}
}
