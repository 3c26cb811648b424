/*
 * Keeps an ordered list of plot axes and acts as its own enumerator, with one cursor shared by
 * every caller. GetEnumerator resets that cursor and returns this same object, so two enumerations
 * running at once move the same position. MoveNext advances the cursor, and GetCurrent reads the
 * axis at it through GetAxis. __getDeepCopy copies the list of axis references and the cursor, not
 * the axes themselves.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using global::System;
    using global::System.Collections.Generic;
    using global::_3S.ElreVia.ConvertedIECCode;
    using global::_3S.ElreVia.VisuInterfaceExtensions.FPlot;
    public class PlotAxisCollection : global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisEnumerator, global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisEnumerable
    {
        private List<global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis> _vector;
        /// <summary>
        /// Cursor position, where -1 means before the first axis; it is valid only from 0 to Count
        /// - 1.
        /// </summary>
        public int _DICURRINDEX;
        public PlotAxisCollection(IGlobalContext GlobalContext)
        {
            _vector = new List<global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis>();
            _DICURRINDEX = -1;
        }
        public object __getDeepCopy(IGlobalContext GlobalContext)
        {
            PlotAxisCollection copy = new PlotAxisCollection(GlobalContext);
            // The copy holds the same axis objects as this collection, so changing one of those
            // axes shows in both.
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public void __MOVE(object source, IGlobalContext GlobalContext)
        {
            global::_3S.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxisCollection other = (global::_3S.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxisCollection)source;
            _vector.Clear();
            _vector.AddRange(other._vector);
            _DICURRINDEX = other._DICURRINDEX;
        }
        public int GetCapacity(IGlobalContext GlobalContext)
        {
            return _vector.Capacity;
        }
        public int GetCount(IGlobalContext GlobalContext)
        {
            return _vector.Count;
        }
        public void Clear(IGlobalContext GlobalContext)
        {
            // The cursor is left as it is, but prvIsValidIndex reports it invalid while the list
            // is empty.
            _vector.Clear();
        }
        public global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisEnumerator GetEnumerator(IGlobalContext GlobalContext)
        {
            Reset(GlobalContext);
            return this;
        }
        public void Reset(IGlobalContext GlobalContext)
        {
            _DICURRINDEX = -1;
        }
        public System.Boolean MoveNext(IGlobalContext GlobalContext)
        {
            // With two axes and the cursor at -1, three calls move it to 0, 1 and 2 and return
            // true, true and false.
            _DICURRINDEX++;
            return prvIsValidIndex(GlobalContext);
        }
        public global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis GetAxis(System.Int64 index, LongWrapper status, IGlobalContext GlobalContext)
        {
            global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis result = null;
            {
                // An index at or past Count gives a new PlotAxis that is not stored in the list,
                // and status is never written.
                if (index < _vector.Count)
                {
                    result = _vector[(int)index];
                }
                else
                {
                    result = new global::_3S.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxis(GlobalContext);
                }
            }
            return result;
        }
        public System.Int64 AddAxis(global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axis, IGlobalContext GlobalContext)
        {
            _vector.Add(axis);
            // Returns 0 whatever position the axis was added at.
            return 0;
        }
        public global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis GetCurrent(IGlobalContext GlobalContext)
        {
            global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis result = null;
            {
                if (prvIsValidIndex(GlobalContext))
                {
                    result = GetAxis(_DICURRINDEX, null, GlobalContext);
                }
            }
            return result;
        }
        private System.Boolean prvIsValidIndex(IGlobalContext GlobalContext)
        {
            // The second test is the same as _DICURRINDEX < Count.
            return (0 <= _DICURRINDEX) && (!(_DICURRINDEX > GetCount(GlobalContext) - 1));
        }
        public void SetAxis(System.Int64 index, global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axis, IGlobalContext GlobalContext)
        {
            {
                // An index at or past Count appends instead of placing the axis there, so index 5
                // on a list of two axes puts it at position 2.
                if (!(_vector.Count > index))
                {
                    AddAxis(axis, GlobalContext);
                }
                else
                {
                    _vector[(int)index] = axis;
                }
            }
        }
    }
}
