/*
 * Holds a ClientData2 reference and returns the draw context that the referenced client's
 * ChartMath produces. The constructor runs ApplyDefaults, which calls __init, so Reference starts
 * as null. SetReference has to run before GetValue, because GetValue reads through Reference
 * without checking it. A copy shares the same ClientData2 object as the original.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	public class AbsReference : IProviderHost {
		public ClientData2 Reference;
		
		public AbsReference(IGlobalContext GlobalContext){
			var f = (__GlobalContext)GlobalContext;
			ApplyDefaults(false,false,GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext){
			var f = (__GlobalContext)GlobalContext;
			Reference = null;
		}
		
		public virtual Object __getDeepCopy(IGlobalContext GlobalContext){
			var f = (__GlobalContext)GlobalContext;
			AbsReference i = new AbsReference(GlobalContext);
			// __MOVE assigns Reference directly, so the new instance and this one point at the
			// same client data.
			i.__MOVE(this,GlobalContext);
			return i;
		}
		
		public virtual void __MOVE(Object obj,IGlobalContext GlobalContext){
			AbsReference f = (AbsReference)obj;
			Reference = f.Reference;
		}
		
		public virtual bool ApplyDefaults(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext){
			__init(GlobalContext);
			bool _ret = false;
			return _ret;
		}
		
		public virtual void SetReference(
			ClientData2 clientData,
			IGlobalContext GlobalContext
		){
			Reference = clientData;
		}
		
		public virtual void OnAfterCopy(IGlobalContext GlobalContext){
		}
		
		public virtual ZoomableElement GetValue(
			IGlobalContext GlobalContext
		){
			// The value returned is the object GetDrawContext gives back on the next line; the
			// element constructed here is replaced by it.
			ZoomableElement _ret = new ZoomableElement(GlobalContext);
			_ret = Reference.GlobalData.ChartMath.GetDrawContext(GlobalContext);
			return _ret;
		}
	}
}
