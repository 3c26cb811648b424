/*
 * Uses the same pattern for a list of long values. The list is its own enumerator with a single
 * shared cursor, _DICURRINDEX. GetEnumerator and Reset set the cursor to -1, MoveNext advances it,
 * and GetCurrent reads through GetUDINT. Values enter through AddValue or SetValue, which both
 * store LongWrapper.value.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
  using System.Collections.Generic;
  using PELTELOR.ElreVia.ConvertedIECCode;
  using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
  
  public class UdintList : IUDINTEnumerator, IUDINTEnumerable
  {
    
    private List<long> _vector;
    
    public int _DICURRINDEX;

    public UdintList(IGlobalContext GlobalContext)
    {
      this._vector = new List<long>();
      this._DICURRINDEX = -1;
    }
    
    public object __getDeepCopy(IGlobalContext GlobalContext)
    {
      UdintList __deepcopy = new UdintList(GlobalContext);
      __deepcopy.__MOVE(this, GlobalContext);
      return __deepcopy;
    }
    
    /// <summary>
    /// Copies the source's values and its cursor, so enumerating the copy continues from where the
    /// source stood.
    /// </summary>
    public void __MOVE(object __obj, IGlobalContext GlobalContext)
    {
      UdintList source = ((UdintList)(__obj));
      this._vector.Clear();
      this._vector.AddRange(source._vector);
      this._DICURRINDEX = source._DICURRINDEX;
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
      this._vector.Clear();
    }
    
    public IUDINTEnumerator GetEnumerator(IGlobalContext GlobalContext)
    {
      this.Reset(GlobalContext);
      return this;
    }
    
    public void Reset(IGlobalContext GlobalContext)
    {
      this._DICURRINDEX = -1;
    }
    
    public bool MoveNext(IGlobalContext GlobalContext)
    {
      this._DICURRINDEX = this._DICURRINDEX + 1;
      return this.IsValidIndex(GlobalContext);
    }
    
    /// <summary>
    /// An index at or past Count returns 0, which cannot be told apart from a stored 0; reserved is
    /// not read.
    /// </summary>
    public long GetUDINT(long Nativeindex, LongWrapper reserved, IGlobalContext GlobalContext)
    {
      long result = 0;
      if ((Nativeindex < _vector.Count))
      {
        result = _vector[((int)(Nativeindex))];
      }
      return result;
    }
    
    /// <summary>
    /// Stores the wrapper's current long value and not the wrapper itself, so later changes to the
    /// wrapper do not reach the list; always returns 0.
    /// </summary>
    public long AddValue(LongWrapper value, IGlobalContext GlobalContext)
    {
      _vector.Add(value.value);
      return ((long)(0));
    }
    
    /// <summary>
    /// Returns 0 while the cursor is before the start or past the end, for example after MoveNext
    /// has returned false.
    /// </summary>
    public long GetCurrent(IGlobalContext GlobalContext)
    {
      long result = 0;
      if (this.IsValidIndex(GlobalContext))
      {
        result = GetUDINT(this._DICURRINDEX, ((LongWrapper)(null)), GlobalContext);
      }
      return result;
    }
    
    private bool IsValidIndex(IGlobalContext GlobalContext)
    {
      return (0 <= this._DICURRINDEX) && (this._DICURRINDEX <= (this.GetCount(GlobalContext) - 1));
    }
    /// <summary>
    /// An index at or past Count appends at the end, so SetValue(5, w) on a 2-element list stores
    /// w.value at index 2.
    /// </summary>
    public void SetValue(long Index, LongWrapper value, IGlobalContext GlobalContext)
    {
      if ((_vector.Count <= Index))
      {
        this.AddValue(value, GlobalContext);
      }
      else
      {
        _vector[((int)(Index))] = value.value;
      }
    }
  }
}
