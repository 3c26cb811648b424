/*
 * Stores a growable list of 64-bit integers behind the ILintVector trace interface by wrapping a
 * List<long>. Reads past the end return 0 rather than throwing, and writes past the end append.
 * __getDeepCopy builds an empty list and fills it through __MOVE, so the copy has its own storage.
 */
using System.Collections.Generic; 

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{

    public class LintList : PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ILintVector
        {
        /// <summary>
        /// Created in the constructor and never reassigned, so __MOVE and Clear change only its
        /// contents.
        /// </summary>
        private List<long> _vector;

        public LintList(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
            {
            _vector = new List<long>();
            }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.LintList l = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.LintList(GlobalContext);
            l.__MOVE(this, GlobalContext);
            return l;
            }
        public virtual void __MOVE(object fvu, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.LintList fv = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.LintList)fvu;
            // Clearing first means the list ends up holding exactly the source's values rather
            // than both sets.
            this._vector.Clear();
            this._vector.AddRange(fv._vector);
            }
        public virtual int GetCapacity(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            // Returns the allocated Capacity, not the number of items, so it can exceed GetCount's
            // count.
            return this._vector.Capacity;
            }
        public virtual int GetCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            return this._vector.Count;
            }
        public virtual void Clear(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            this._vector.Clear();
            }
        public virtual void Reserve(long lzj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            }
        public virtual long GetValue(long gzn, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            long l = (long)0;
            // An index at or past the count yields 0: with 3 items, GetValue(5) returns 0, the
            // same result as a stored 0.
            if (gzn < this._vector.Count)
                {
                l = this._vector[(int)gzn];
                }
            return l;
            }

        public virtual long AddLint(long item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            this._vector.Add(item);
            // Returns 0 whatever was added.
            return (long)0;
            }

        public virtual long SetLint(long gzn, long lzg, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            // An index at or past the count appends instead of writing there: with 2 items,
            // SetLint(7, v) puts v at index 2, not 7.
            if (gzn < this._vector.Count)
                {
                this._vector[(int)gzn] = lzg;
                }
            else
                {
                this.AddLint(lzg, GlobalContext);
                }
            return (long)0;
            }

        }
    }
