/*
 * Refers to one entry of a ClientInputSlotTable by table and index and returns a copy of that
 * entry's visual. SetReference stores both values, and GetValue asks the table for the visual at
 * Index. GetValue returns the result of __getDeepCopy rather than the table's own object. The
 * reference starts with a null table and index 0, so SetReference must come first.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	public class ElementReference : IProviderHost {
		public ClientInputSlotTable Table;
		/// <summary>
		/// Stored as a short although annotated UINT, and passed unchanged to GetElementVisual.
		/// </summary>
		public short Index /* UINT */;
		
		public ElementReference(IGlobalContext GlobalContext){
			var f = (__GlobalContext)GlobalContext;
			ApplyDefaults(false,false,GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext){
			var f = (__GlobalContext)GlobalContext;
			Table = null;
			Index = (short)0;
		}
		
		public virtual Object __getDeepCopy(IGlobalContext GlobalContext){
			var f = (__GlobalContext)GlobalContext;
			ElementReference i = new ElementReference(GlobalContext);
			i.__MOVE(this,GlobalContext);
			return i;
		}
		
		public virtual void __MOVE(Object obj,IGlobalContext GlobalContext){
			ElementReference f = (ElementReference)obj;
			Table = f.Table;
			Index = f.Index;
		}
		
		public virtual bool ApplyDefaults(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext){
			__init(GlobalContext);
			bool _ret = false;
			return _ret;
		}
		
		public virtual void OnAfterCopy(IGlobalContext GlobalContext){
		}
		
		public virtual void SetReference(
			ClientInputSlotTable table,
			short index  /* UINT */,
			IGlobalContext GlobalContext
		){
			Table = table;
			Index /* UINT */ = index /* UINT */;
		}
		
		public virtual ZoomableElement GetValue(
			IGlobalContext GlobalContext
		){
			ZoomableElement _ret = new ZoomableElement(GlobalContext);
			// The cast requires the table's visual to be a ZoomableElement; the element
			// constructed on the previous line is replaced by the copy.
			_ret = (ZoomableElement)Table.GetElementVisual(Index /* UINT */,GlobalContext).__getDeepCopy(GlobalContext);
			return _ret;
		}
	}
}
