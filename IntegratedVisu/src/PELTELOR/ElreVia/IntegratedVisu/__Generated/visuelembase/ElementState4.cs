/*
 * Tracks an element's id, index, active flag and timestamp along with two VisuPoint values, Origin
 * and Offset. The constructor runs Reset, which calls __init to zero the scalars and create fresh
 * points. __getDeepCopy builds a new instance and copies this one into it through __MOVE.
 */
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	public class ElementState4
	{
		public int Id;
		public short Index;
		public bool IsActive;
		public cmpvisuhandler.VisuPoint Origin;
		public long Timestamp;
		public cmpvisuhandler.VisuPoint Offset;
		public ElementState4(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			this.Id = 0;
			this.Index = 0;
			this.IsActive = false;
			this.Origin = new cmpvisuhandler.VisuPoint(GlobalContext);
			this.Timestamp = 0;
			this.Offset = new cmpvisuhandler.VisuPoint(GlobalContext);
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			ElementState4 __result__ = new ElementState4(GlobalContext);
			__result__.__MOVE(this, GlobalContext);
			return __result__;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ElementState4 _obj = (ElementState4)obj;
			this.Id = _obj.Id;
			this.Index = _obj.Index;
			this.IsActive = _obj.IsActive;
			// Both points are deep-copied, replacing the ones from __init, so a copy and its
			// source never share a VisuPoint; a null point on the source would throw.
			this.Origin = (cmpvisuhandler.VisuPoint)_obj.Origin.__getDeepCopy(GlobalContext);
			this.Timestamp = _obj.Timestamp;
			this.Offset = (cmpvisuhandler.VisuPoint)_obj.Offset.__getDeepCopy(GlobalContext);
		}
		/// <summary>
		/// Both flags are ignored; the state is fully rebuilt and false is always returned.
		/// </summary>
		public virtual bool Reset(bool isRetain, bool isCopy, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool Reset = false;
			return Reset;
		}
	}
}
