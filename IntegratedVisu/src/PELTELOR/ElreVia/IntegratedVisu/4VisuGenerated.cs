/*
 * A growable list of 64-bit values that is also its own cursor-style enumerator. One shared index
 * field is the cursor, so GetEnumerator resets that cursor and returns the same instance, and
 * every enumeration of one instance moves the same position. Callers advance with MoveNext before
 * reading GetCurrent, since the cursor starts at -1. Writes go through SetOrAppend, which
 * overwrites an existing slot or appends.
 */
namespace PELTELOR.ElreVia.IntegratedVisu
{
	using System;
	using System.Collections.Generic;

	using PELTELOR.ElreVia;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuInterfaceExtensions;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
	namespace __Generated
	{
		namespace visufplot
		{

			public class UdintVector : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IUDINTEnumerator, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IUDINTEnumerable
			{
				/// <summary>
				/// Cursor position, where -1 means before the first element; __MOVE copies it along
				/// with the values.
				/// </summary>
				public int _DICURRINDEX;
				private List<long> _vector;


				public UdintVector(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
					this._vector = new List<long>();
					this._DICURRINDEX = -1;			
				}

				public object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
					UdintVector result = new UdintVector(GlobalContext);
					// The new instance receives a separate list holding the same values, plus the
					// current cursor.
					result.__MOVE(this, GlobalContext);
					return result;
				}

				public void __MOVE(object source, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
					UdintVector _from = (UdintVector)source;
					this._vector.Clear();
					this._vector.AddRange(_from._vector);
					this._DICURRINDEX = _from._DICURRINDEX;
				}

				public int dhy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
				   // Reports the list's allocated capacity, which can be larger than the element
				   // count returned by dhz.
				   return this._vector.Capacity;
				}

				public int dhz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
				   return _vector.Count;
				}

				public void Clear(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
					_vector.Clear();
				}

				public IUDINTEnumerator GetEnumerator(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
				   { Reset(GlobalContext); return this; }
				}

				public void Reset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
				   { this._DICURRINDEX = -1; return; }
				}

				public bool MoveNext(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
				   { this._DICURRINDEX++; return this.prvIsValidIndex(GlobalContext); }
				}

				public long GetUDINT(long index, LongWrapper indexWrapper, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
					long __RETVAL = 0;
					// An index at or past Count returns 0 instead of throwing.
					if (index < _vector.Count)
					{
						__RETVAL = _vector[(int)index];
					}
					return __RETVAL;
				}

				public long dip(LongWrapper value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
					// Appends at the end and returns 0 in every case.
					_vector.Add(value.value);
					return 0;
				}

				public long GetCurrent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
				{
				   long __RETVAL = ((long) ( default(long) ) );
				   if (prvIsValidIndex(GlobalContext)) 
				   {
				       __RETVAL = GetUDINT(this._DICURRINDEX, null, GlobalContext);
				   }
				   return __RETVAL; }
				}

				private bool prvIsValidIndex(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
				   // Valid means 0 <= index <= Count-1; with Count 3, indexes 0..2 pass, so
				   // MoveNext from 2 to 3 returns false.
				   return 0 <= this._DICURRINDEX && !(this._DICURRINDEX > this.dhz(GlobalContext) - 1);
				}

				public void SetOrAppend(long index, LongWrapper value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				{
				   { if (this._vector.Count > index) { this._vector[(int)index] = value.value; return; } else { this.dip(value, GlobalContext); return; } }
				}
			}
		}
	}
}
