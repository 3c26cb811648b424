/*
 * Stores long values in a growable list and offers count, capacity, indexed read, append and
 * indexed write. Reads past the end yield 0 and writes past the end append, so the list never has
 * gaps.
 */
using _3S.ElreVia.ConvertedIECCode;
using System.Collections.Generic;
using _3S.ElreVia.VisuInterfaceExtensions;
using _3S.ElreVia.VisuInterfaceExtensions.Trace;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
    public class Diu : ILintVector
    {
        private List<long> _vector;
        public Diu(IGlobalContext GlobalContext)
        {
            _vector = new List<long>();
        }
        public virtual  object __getDeepCopy(IGlobalContext GlobalContext)
        {
            Diu f=(Diu)(new Diu(GlobalContext));
            f.__MOVE(this,GlobalContext);
            return f;
        }
        public virtual  void __MOVE(object jaa,IGlobalContext GlobalContext)
        {
            Diu f=(Diu)(jaa);
            _vector.Clear();
            // Copies the elements after clearing, so each Diu keeps its own list, and because the
            // elements are longs, later changes to one do not reach the other.
            _vector.AddRange(f._vector);
        }
        public virtual  int diw(IGlobalContext GlobalContext)
        {
            // Returns the list's allocated capacity, which can exceed the element count that dix
            // gives.
            return _vector.Capacity;
        }
        public virtual  int dix(IGlobalContext GlobalContext)
        {
            return _vector.Count;
        }
        public virtual  void Clear(IGlobalContext GlobalContext)
        {
            _vector.Clear();
        }
        public virtual void diy(long qsv,IGlobalContext GlobalContext)
        {
        }
        public virtual long div(long kdz,IGlobalContext GlobalContext)
        {
            long f=(long)(0);
            if(kdz < _vector.Count)
            {
                f=_vector[((int)(kdz))];
            }
            return f;
        }
        public virtual  long AddLint(long item,IGlobalContext GlobalContext)
        {
            _vector.Add(item);
            return (long)(0);
        }
        /// <summary>
        /// An index at or beyond Count appends at the end instead: with 3 items, kdz 10 stores qss
        /// at index 3. Always returns 0.
        /// </summary>
        public virtual  long SetLint(long kdz,long qss,IGlobalContext GlobalContext)
        {
            if(kdz < _vector.Count)
            {
                _vector[((int)(kdz))]=qss;
            }
            else
            {
                AddLint(qss,GlobalContext);
            }
            return (long)(0);
        }
    }
}
