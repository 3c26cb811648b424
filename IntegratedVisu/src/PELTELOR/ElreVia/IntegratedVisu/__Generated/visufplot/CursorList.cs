/*
 * Wraps a List<IFCursor> behind calls that take long indexes and cast them to int before indexing.
 * Writes past the end append, so the list never has gaps. __getDeepCopy gives a new list object
 * that holds the same cursor instances, because __MOVE copies references only.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using PELTELOR.ElreVia.ConvertedIECCode;
  using PELTELOR.ElreVia.IntegratedVisu;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
  using PELTELOR.ElreVia.VisuInterfaceExtensions;
  using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
  using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
  
  public class CursorList
  {
    
    private List<IFCursor> _vector;

    public CursorList(IGlobalContext GlobalContext)
    {
      this._vector = new List<IFCursor>();
    }
    
    public object __getDeepCopy(IGlobalContext GlobalContext)
    {
      CursorList __deepcopy = new CursorList(GlobalContext);
      __deepcopy.__MOVE(this, GlobalContext);
      return __deepcopy;
    }
    
    public void __MOVE(object __obj, IGlobalContext GlobalContext)
    {
      CursorList source = ((CursorList)(__obj));
      this._vector.Clear();
      // Clear runs first so no old items stay behind. Moving a list into itself empties it: Clear
      // removes the source's items before AddRange reads them.
      this._vector.AddRange(source._vector);
    }
    public int GetCapacity(IGlobalContext GlobalContext)
    {
      // Capacity counts allocated slots, not items, so it is always at least GetCount and is 0 for
      // a new list.
      return _vector.Capacity;
    }
    
    public int GetCount(IGlobalContext GlobalContext)
    {
      return _vector.Count;
    }

    /// <summary>
    /// Removing an item moves every later item down by one position.
    /// </summary>
    public void RemoveAt(long Nativeindex, IGlobalContext GlobalContext)
    {
      // A negative index, or one at or past Count, throws ArgumentOutOfRangeException.
      this._vector.RemoveAt(((int)(Nativeindex)));
    }

    public void Clear(IGlobalContext GlobalContext)
    {
      this._vector.Clear();
    }
    
    /// <summary>
    /// An index at or past the end returns a new default cursor that is not added to the list.
    /// </summary>
    public IFCursor GetAt(long Nativeindex, LongWrapper reserved, IGlobalContext GlobalContext)
    {
      IFCursor result = null;
      // A negative index also passes this test and then throws in the indexer.
      if ((Nativeindex < _vector.Count))
      {
        result = _vector[((int)(Nativeindex))];
      }
      else
      {
        result = new PlotCursor(GlobalContext);
      }
      return result;
    }
    
    public long AddItem(IFCursor item, IGlobalContext GlobalContext)
    {
      _vector.Add(item);
      // Returns 0 whatever position the item takes.
      return ((long)(0));
    }
    
    public void SetAt(long Index, IFCursor item, IGlobalContext GlobalContext)
    {
      // Example: with 2 items, SetAt(5, c) stores c at index 2, not 5; a negative Index falls to
      // the else branch and throws.
      if ((_vector.Count <= Index))
      {
        this.AddItem(item, GlobalContext);
      }
      else
      {
        _vector[((int)(Index))] = item;
      }
    }
  }
}
