using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
	public class ExtendedControlData : Lzx {
		
		public short additionalValue;
		
		public ExtendedControlData(IGlobalContext GlobalContext) : base(GlobalContext) {
			// This throws InvalidCastException unless the context is a __GlobalContext. FbInit is
			// virtual, so an override in a derived type runs before that type's own constructor
			// body.
			__GlobalContext f = (__GlobalContext)GlobalContext;
			FbInit(false, false, GlobalContext);
		}
		
		public override void __init(IGlobalContext GlobalContext) {
			// The base fields are reset first, then this type's own field.
			base.__init(GlobalContext);
			__GlobalContext f = (__GlobalContext)GlobalContext;
			additionalValue = 0;
		}
		
		public override object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext)GlobalContext;
			// The new instance starts from defaults, and __MOVE then overwrites every field.
			ExtendedControlData vc = new ExtendedControlData(GlobalContext);
			vc.__MOVE(this, GlobalContext);
			return vc;
		}
		
		public override void __MOVE(object obj, IGlobalContext GlobalContext) {
			// This throws InvalidCastException unless obj is an ExtendedControlData. The base
			// fields cs and ifg are copied here directly rather than through base.__MOVE.
			ExtendedControlData f = (ExtendedControlData)obj;
			cs=f.cs;
			ifg=f.ifg;
			additionalValue=f.additionalValue;
		}
		
		/// <summary>
		/// This always returns false. Both flags are ignored, so every call simply resets the
		/// fields to defaults.
		/// </summary>
		public virtual bool FbInit(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool ret = false;
			return ret;
		}
	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
	public class ControlDataHolder {
		
		public Mah data;
		
		public ControlDataHolder(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext)GlobalContext;
			FbInit(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext)GlobalContext;
			data = new Mah(GlobalContext);
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext)GlobalContext;
			ControlDataHolder vc = new ControlDataHolder(GlobalContext);
			vc.__MOVE(this, GlobalContext);
			return vc;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			ControlDataHolder f = (ControlDataHolder)obj;
			// The holder gets its own copy of data rather than a shared reference. This throws if
			// the source's data is null.
			data=(Mah)f.data.__getDeepCopy(GlobalContext);
		}
		
		public virtual bool FbInit(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool ret = false;
			return ret;
		}
	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
	public class CharTextPair {
		
		public Char[] characters;
		public __IecString text;
		
		public CharTextPair(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext)GlobalContext;
			FbInit(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext)GlobalContext;
			text = new __IecString();
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext)GlobalContext;
			CharTextPair vc = new CharTextPair(GlobalContext);
			vc.__MOVE(this, GlobalContext);
			return vc;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			CharTextPair f = (CharTextPair)obj;
			// Both objects end up holding the same array after this assignment, so a change to its
			// elements shows in the source and in the copy.
			characters=f.characters;
			text.__MOVE(f.text);
		}
		
		public virtual bool FbInit(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool ret = false;
			return ret;
		}
	}
}
