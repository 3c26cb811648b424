/*
 * Stores plot axes in a list and also acts as its own enumerator, using one shared cursor field.
 * GetEnumerator resets that cursor and returns the collection itself, so all enumerations share
 * one position. MoveNext advances the cursor and GetCurrent reads the axis at it. Indexed access
 * fills gaps with new axes when reading and appends when writing.
 */
using System.Collections.Generic;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
public class PlotAxisCollection
	: IPlotAxisEnumerator, IPlotAxisEnumerable
{
private List<IPlotAxis> _vector;
/// <summary>
/// Cursor position; -1 means before the first axis.
/// </summary>
public int _DICURRINDEX;
public PlotAxisCollection(IGlobalContext GlobalContext)
{
_vector = new List<IPlotAxis>();
_DICURRINDEX = -1;
}
public object __getDeepCopy(IGlobalContext GlobalContext)
{
var copy = new PlotAxisCollection(GlobalContext);
copy.__MOVE(this,GlobalContext);
return copy;
}
/// <summary>
/// Replaces this collection's entries and cursor with those of the source, which must be a
/// PlotAxisCollection.
/// </summary>
public void __MOVE(object source,IGlobalContext GlobalContext)
{
var other = (PlotAxisCollection)source;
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
_vector.Clear();
}
public IPlotAxisEnumerator GetEnumerator(IGlobalContext GlobalContext)
{
Reset(GlobalContext);
return this;
}
public void Reset(IGlobalContext GlobalContext)
{
_DICURRINDEX = -1;
}
public bool MoveNext(IGlobalContext GlobalContext)
{
_DICURRINDEX++;
return prvIsValidIndex(GlobalContext);
}
/// <summary>
/// An index at or beyond Count returns a new PlotAxis that is not added to the list.
/// </summary>
public IPlotAxis GetAxisAt(long index, LongWrapper result, IGlobalContext GlobalContext)
{
IPlotAxis axis = null;
if (index < _vector.Count)
{
axis = _vector[(int)index];
}
else
{
axis = new PlotAxis(GlobalContext);
}
return axis;
}
public long AddAxis(IPlotAxis axis, IGlobalContext GlobalContext)
{
_vector.Add(axis);
// Returns 0 whatever the list holds.
return 0L;
}
public IPlotAxis GetCurrent(IGlobalContext GlobalContext)
{
IPlotAxis axis = null;
if (prvIsValidIndex(GlobalContext))
{
axis = GetAxisAt(_DICURRINDEX, null, GlobalContext);
}
return axis;
}
private bool prvIsValidIndex(IGlobalContext GlobalContext)
{
// Valid only for 0 through Count-1: with three axes, cursor 2 passes and cursor 3 fails.
return 0 <= _DICURRINDEX && !(_DICURRINDEX > GetCount(GlobalContext) - 1);
}
public void SetAxisAt(long index, IPlotAxis axis, IGlobalContext GlobalContext)
{
// An index at or past Count appends instead: with two axes, index 5 stores the axis at position 2.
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
