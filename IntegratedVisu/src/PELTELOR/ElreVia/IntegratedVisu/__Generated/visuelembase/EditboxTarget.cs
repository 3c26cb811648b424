/*
 * Wraps a single IStringLookup reference, Source, which EditboxInputState keeps as its Target when
 * TryAcceptInput succeeds. Construction sets Source to null, and a deep copy is a new
 * EditboxTarget that shares the same Source object.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	public class EditboxTarget {
		public IStringLookup Source;
		
		public EditboxTarget(IGlobalContext GlobalContext){
			var f = (__GlobalContext)GlobalContext;
			ApplyDefaults(false,false,GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext){
			var f = (__GlobalContext)GlobalContext;
			Source = null;
		}
		
		public virtual Object __getDeepCopy(IGlobalContext GlobalContext){
			var f = (__GlobalContext)GlobalContext;
			EditboxTarget i = new EditboxTarget(GlobalContext);
			i.__MOVE(this,GlobalContext);
			return i;
		}
		
		public virtual void __MOVE(Object obj,IGlobalContext GlobalContext){
			EditboxTarget f = (EditboxTarget)obj;
			// Only the reference is copied, so both copies see any change made through Source.
			Source = f.Source;
		}
		
		public virtual bool ApplyDefaults(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext){
			__init(GlobalContext);
			bool _ret = false;
			return _ret;
		}
	}
}
