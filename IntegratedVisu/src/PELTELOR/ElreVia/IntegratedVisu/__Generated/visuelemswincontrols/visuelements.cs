/*
 * Holds a character array and an IEC string, and copies them. The constructor runs FbInit, which
 * runs __init to create text. __getDeepCopy builds a fresh instance that way, then __MOVE fills it
 * from the source.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
	public class CharTextPair {
		
		/// <summary>
		/// __init never sets this, so it stays null until assigned, and __MOVE keeps a null source
		/// as null.
		/// </summary>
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
			// The array is cloned, so a change to its elements shows only in the object changed.
			characters=f.characters == null ? null : (Char[])f.characters.Clone();
			// Copies into the text object that __init created instead of sharing the source's
			// reference.
			text.__MOVE(f.text);
		}
		
		/// <summary>
		/// Neither flag is read, and the result is always false.
		/// </summary>
		public virtual bool FbInit(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool ret = false;
			return ret;
		}
	}
}
