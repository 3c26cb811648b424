/*
 * Wraps a growable list of 64-bit integers behind the trace vector interface: reads past the end
 * yield zero, and writes past the end append instead of failing. Copying goes through __MOVE,
 * which replaces the target's contents with the source's elements.
 */
using System;
using System.Collections.Generic;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.visufplot;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public class LintList : _3S.ElreVia.VisuInterfaceExtensions.Trace.ILintVector
	{
		private List<long> _vector;
		
		public LintList(IGlobalContext GlobalContext)
			: base()
		{
			_vector = new List<long>();
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			LintList o = new LintList(GlobalContext);
			// Reuses __MOVE so deep copy and assignment share one path, and the new list holds its
			// own values.
			o.__MOVE(this,GlobalContext);
			return ((object)(o));
		}
		
		public virtual void __MOVE(object source, IGlobalContext GlobalContext)
		{
			// The cast requires source to be a LintList.
			LintList o = ((LintList)(source));
			// Clearing first makes this a replacement rather than a merge.
			_vector.Clear() ;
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
		
		public virtual void Reserve(long itemCount, IGlobalContext GlobalContext)
		{
		}
		
		public virtual long GetValue(long index, IGlobalContext GlobalContext)
		{
			long result = 0;
			
			// An index at or past Count returns 0; for example, index 5 on a 3-element list gives
			// 0.
			if ((index < _vector.Count)) {
				result = _vector[((int)(index))];
			}
			
			return result;
		}
		
		public virtual long AddLint(long item, IGlobalContext GlobalContext)
		{
			_vector.Add(item) ;
			return 0;
		}
		
		public virtual long SetLint(long index, long value, IGlobalContext GlobalContext)
		{
			// Any index at or past Count appends instead, so setting index 10 on a 2-element list
			// stores the value at index 2.
			if ((index < _vector.Count)) {
				_vector[((int)(index))] = value;
			} else {
				AddLint(value,GlobalContext);
			}
			
			return 0;
		}
	}
}
