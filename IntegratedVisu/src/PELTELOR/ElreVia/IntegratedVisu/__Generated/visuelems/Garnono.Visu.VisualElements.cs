/*
 * Defines state holders for visualisation elements that share one lifecycle. The context-taking
 * constructor calls InitializeState, which calls __init to set every field to its start value.
 * __getDeepCopy builds a new instance and fills it from the source through __MOVE.
 * NestedStateHolder owns a SelectorState, and both compute checksums from rotate-and-add steps.
 * FrameVariableOwner lets callers read and write its selected frame by variable name, and
 * TextImageItem accepts keyed assignments through SetValueGeneric.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems { 
	using System;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

public class NestedStateHolder {
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.SelectorState State;

	public NestedStateHolder( IGlobalContext GlobalContext) {
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		// InitializeState ignores both flags and only calls __init, so construction always gives
		// the holder a new SelectorState.
		InitializeState(false, false, GlobalContext);
	}

	public virtual void __init(IGlobalContext GlobalContext) {
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		State = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.SelectorState(  GlobalContext);
	}

	public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		// The copy's constructor already makes a SelectorState, and __MOVE then replaces it, so
		// the copy never shares a SelectorState object with the source.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.NestedStateHolder __copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.NestedStateHolder(  GlobalContext);
		__copy.__MOVE(this, GlobalContext);
		return __copy;
	}

	public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.NestedStateHolder __srcvar = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.NestedStateHolder) obj;
		// Because State is deep-copied, later changes to the source's state do not show in the
		// target; a non-NestedStateHolder argument fails the cast with InvalidCastException.
		State = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.SelectorState)__srcvar.State.__getDeepCopy(GlobalContext);
	}

	public virtual long __checksum() {
			// The sum starts from 0, so two holders with equal State give the same checksum, and a
			// copy reproduces its source's checksum.
			long checksum = 0;
			// The nested checksum goes through the same ror step with 2 and 32, then the running
			// sum with 3 and 32, that SelectorState applies to each of its fields.
			checksum += __Rotate.ror(State.__checksum(), 2, 32);
			checksum = __Rotate.ror(checksum, 3, 32);
			return checksum;
	}

	/// <summary>
	/// Both flags are unused and the result is always false.
	/// </summary>
	public virtual bool InitializeState(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
		__init(GlobalContext);
		bool ret = false; 
		return ret;
	}

	/// <summary>
	/// Does nothing, so State keeps its current values, unlike InitializeState, which replaces it.
	/// </summary>
	public virtual void Reset(IGlobalContext GlobalContext) {
	}

	public virtual long GetChecksum(IGlobalContext GlobalContext) {
	    return __checksum();
    }
}

public class SelectorState {
	public short Level;
	public bool IsEnabled;
	public bool IsHidden;

	public SelectorState( IGlobalContext GlobalContext) {
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		InitializeState(false, false, GlobalContext);
	}

	/// <summary>
	/// Leaves the fields at their language defaults (0, false, false), the same values __init sets;
	/// __getDeepCopy uses it because __MOVE overwrites every field anyway.
	/// </summary>
	public SelectorState() { 
	}

	public virtual void __init(IGlobalContext GlobalContext) {
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		Level = (short)0;
		IsEnabled = false;
		IsHidden = false;
	}

	public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.SelectorState __copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.SelectorState();
		__copy.__MOVE(this, GlobalContext);
		return __copy;
	}

	public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.SelectorState __srcvar = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.SelectorState) obj;
		Level = (short)__srcvar.Level;
		IsEnabled = (bool)__srcvar.IsEnabled;
		IsHidden = (bool)__srcvar.IsHidden;
	}

	public virtual long __checksum() {
			long checksum = 0;
			checksum += __Rotate.ror(Level, 2, 32);
			checksum = __Rotate.ror(checksum, 3, 32);
			// Each flag adds one of two distinct constants rather than 1 or 0, so false still
			// changes the sum; since each step rotates the running sum again, reordering the
			// fields changes the checksum.
			checksum += __Rotate.ror(IsEnabled ? (long)65552 : (long)131840, 2, 32);
			checksum = __Rotate.ror(checksum, 3, 32);
			checksum += __Rotate.ror(IsHidden ? (long)65552 : (long)131840, 2, 32);
			checksum = __Rotate.ror(checksum, 3, 32);
			return checksum;
	}

	public virtual bool InitializeState(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
		__init(GlobalContext);
		bool ret = false; 
		return ret;
	}
}

public class FrameVariableOwner : PELTELOR.ElreVia.ConvertedIECCode.IVariableOwner {
	/// <summary>
	/// Checksum is only reset and copied in this class; nothing here computes it.
	/// </summary>
	public long Checksum;
	public short SelectedFrame;
	public FrameVariableOwner( IGlobalContext GlobalContext) {
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		InitializeState(false, false, GlobalContext);
	}

	public FrameVariableOwner() { 
	}

	public virtual void __init(IGlobalContext GlobalContext) {
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		Checksum = 0;
		SelectedFrame = (short)0;
	}

	public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.FrameVariableOwner __copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.FrameVariableOwner();
		__copy.__MOVE(this, GlobalContext);
		return __copy;
	}

	public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.FrameVariableOwner __srcvar = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.FrameVariableOwner) obj;
		Checksum = (long)__srcvar.Checksum;
		SelectedFrame = (short)__srcvar.SelectedFrame;
	}

	public virtual bool InitializeState(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
		__init(GlobalContext);
		bool ret = false; 
		return ret;
	}

	/// <summary>
	/// The name match is exact and case-sensitive, so "iSelectedFrame" returns 0 like any unknown
	/// name; a null name throws NullReferenceException.
	/// </summary>
	public double GetValueAsDouble(string stVariable, IGlobalContext GlobalContext) {
		double ret=(double)0;
		if(stVariable.Equals("iselectedframe")) {
			ret = (double)SelectedFrame;
		}
		return ret;
	}

	/// <summary>
	/// No boolean or string variable is exposed, so this returns false and the string getter
	/// returns null for every name.
	/// </summary>
	public bool GetValueAsBoolean(string stVariable, IGlobalContext GlobalContext) {
		bool ret=false;
		return ret;
	}

	public string GetValueAsString(string stVariable, IGlobalContext GlobalContext) {
		string ret=null;
		return ret;
	}

	public void WriteValueAsDouble(string stVariable, double value, IGlobalContext GlobalContext) {
		if(stVariable.Equals("iselectedframe")) {
			// The cast truncates toward zero: writing 3.9 stores 3 and -2.7 stores -2. Any other
			// name is ignored.
			SelectedFrame = (short)value;
		}
	}

	/// <summary>
	/// Writes of boolean and string values are accepted and discarded for every name.
	/// </summary>
	public void WriteValueAsBoolean(string stVariable, bool value, IGlobalContext GlobalContext) {
	}

	public void WriteValueAsString(string stVariable, string value, IGlobalContext GlobalContext) {
	}
}

public class ItemList {
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.TextImageItem[] Items;
	public short ItemCount;

	public ItemList( IGlobalContext GlobalContext) {
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		InitializeState(false, false, GlobalContext);
	}

	public virtual void __init(IGlobalContext GlobalContext) {
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		// Items starts as the context's NullObject constant cast to the array type rather than a
		// new array, with ItemCount 0.
		Items = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.TextImageItem[])__globalcontext.Visuelembase.Constants2.NullObject;
		ItemCount = (short)0;
	}

	public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ItemList __copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ItemList(  GlobalContext);
		__copy.__MOVE(this, GlobalContext);
		return __copy;
	}

	public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ItemList __srcvar = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ItemList) obj;
		// Only the array reference is copied, so a copy and its source share the same array and
		// item objects, and edits to an element show in both.
		Items = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.TextImageItem[])__srcvar.Items;
		ItemCount = (short)__srcvar.ItemCount;
	}

	public virtual bool InitializeState(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
		__init(GlobalContext);
		bool ret = false; 
		return ret;
	}
}

public class TextImageItem : PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider {
	public char[] Title;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TextId;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ImageId;
	public bool IsDirty;

	public TextImageItem( IGlobalContext GlobalContext) {
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		InitializeState(false, false, GlobalContext);
	}

	public virtual void __init(IGlobalContext GlobalContext) {
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		// Title is not set here, so after construction it is null until SetValueGeneric or __MOVE
		// assigns it.
		TextId = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
		ImageId = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
		IsDirty = false;
	}

	public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.TextImageItem __copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.TextImageItem(  GlobalContext);
		__copy.__MOVE(this, GlobalContext);
		return __copy;
	}

	public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.TextImageItem __srcvar = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.TextImageItem) obj;
		// Title shares the source's char array; TextId and ImageId are moved into the copy's own
		// __IecString instances through their __MOVE.
		Title = (char[])__srcvar.Title;
		TextId.__MOVE(__srcvar.TextId);
		ImageId.__MOVE(__srcvar.ImageId);
		IsDirty = (bool)__srcvar.IsDirty;
	}

	public void SetValueGeneric(string key, System.Object value) {
		try {
			// Unlike FrameVariableOwner, keys are matched case-insensitively, so "sTextId" is
			// treated as "stextid"; unrecognised keys change nothing.
			string keyLower = key.ToLowerInvariant();
			if(keyLower.Equals("psttabtitle")) {
				Title = (char[]) value;
			}else {
				if(keyLower.Equals("stextid")) {
					// This replaces the TextId instance instead of moving into it, so any other
					// holder of the old instance keeps the old text.
					TextId = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string) value);
				}else {
					if(keyLower.Equals("simageid")) {
						ImageId = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string) value);
					}
				}
			}
		}
		catch (System.Exception ex) {
			// A wrong value type fails the cast before assignment, and a null key fails at
			// ToLowerInvariant; either way the error is printed and swallowed, and the field keeps
			// its previous value.
			System.Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
			System.Console.WriteLine(ex.StackTrace);
		}
	}

	/// <summary>
	/// The flags are ignored and the result is always false; calling this again discards Title's
	/// reset only in the sense that __init never touches it.
	/// </summary>
	public virtual bool InitializeState(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
		__init(GlobalContext);
		bool ret = false; 
		return ret;
	}
}
}
