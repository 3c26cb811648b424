/*
 * RealList stores floats in a List<float> behind the IRealVector interface. GetValue and SetReal
 * take long indexes and compare them with Count. SetReal appends when the index is at or past the
 * end.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public class RealList : PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IRealVector
	{
		private List<float> _vector;
		
		public RealList(IGlobalContext GlobalContext)
			: base()
		{
			_vector = new List<float>();
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			RealList o = new RealList(GlobalContext);
			o.__MOVE(this,GlobalContext);
			return ((object)(o));
		}
		
		public virtual void __MOVE(object source, IGlobalContext GlobalContext)
		{
			RealList o = ((RealList)(source));
			_vector.Clear() ;
			// Clearing first makes the result an exact copy of the source list, whatever this list
			// held before.
			_vector.AddRange(o._vector) ;
		}
		
		public virtual int GetCapacity(IGlobalContext GlobalContext)
		{
			return _vector.Capacity;
		}
		
		public virtual int GetCount(IGlobalContext GlobalContext)
		{
			return _vector.Count;
		}
		
		public virtual void Clear(IGlobalContext GlobalContext)
		{
			_vector.Clear() ;
		}
		
		public virtual void Reserve(long iItemCount, IGlobalContext GlobalContext)
		{
		}
		
		public virtual float GetValue(long index, IGlobalContext GlobalContext)
		{
			float result = 0;
			
			// An index at or past Count gives 0 instead of throwing. The int cast is reached only
			// for indexes below Count.
			if ((index < _vector.Count)) {
				result = _vector[((int)(index))];
			}
			
			return result;
		}
		
		public virtual long AddReal(float item, IGlobalContext GlobalContext)
		{
			_vector.Add(((float)(item))) ;
			return 0;
		}
		
		public virtual long SetReal(long index, float pItem, IGlobalContext GlobalContext)
		{
			if ((index < _vector.Count)) {
				_vector[((int)(index))] = ((float)(pItem));
			} else {
				// Example: with Count 3, SetReal(7, x) appends x at index 3, not 7, so GetValue(7)
				// still returns 0.
				AddReal(pItem,GlobalContext);
			}
			
			return 0;
		}
	}
}
