/*
 * Keeps an ordered list of trace variables and acts as its own enumerator. GetEnumerator resets
 * the cursor _DICURRINDEX to -1 and returns this same object, so all enumerations of one list
 * share a single cursor, and starting a new one restarts any enumeration already in progress.
 * MoveNext advances the cursor and reports whether it is on an element, and GetCurrent reads
 * through GetAt at the cursor. Elements enter through AddVariable or SetAt.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
  using System.Collections.Generic;
  using PELTELOR.ElreVia.ConvertedIECCode;
  using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;

  public class TraceVariableList : ITraceMgrVariableEnumerator, ITraceMgrVariableEnumerable
  {
    
    private List<ITraceMgrVariable> _vector;
    
    /// <summary>
    /// Cursor position; -1 means before the first element, so the first MoveNext lands on index 0.
    /// </summary>
    public int _DICURRINDEX;

    public TraceVariableList(IGlobalContext GlobalContext)
    {
      this._vector = new List<ITraceMgrVariable>();
      this._DICURRINDEX = -1;
    }
    
    public object __getDeepCopy(IGlobalContext GlobalContext)
    {
      TraceVariableList __deepcopy = new TraceVariableList(GlobalContext);
      __deepcopy.__MOVE(this, GlobalContext);
      return __deepcopy;
    }
    
    /// <summary>
    /// Replaces this list's contents with the source's elements, whose variable objects are then
    /// shared, and takes over the source's cursor position too.
    /// </summary>
    public void __MOVE(object __obj, IGlobalContext GlobalContext)
    {
      TraceVariableList source = ((TraceVariableList)(__obj));
      this._vector.Clear();
      this._vector.AddRange(source._vector);
      this._DICURRINDEX = source._DICURRINDEX;
    }
    /// <summary>
    /// Returns the backing list's allocated capacity, which can be larger than GetCount.
    /// </summary>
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
    
    public ITraceMgrVariableEnumerator GetEnumerator(IGlobalContext GlobalContext)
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
    /// An index at or past Count yields null instead of an exception; reserved is not read.
    /// </summary>
    public ITraceMgrVariable GetAt(long Nativeindex, LongWrapper reserved, IGlobalContext GlobalContext)
    {
      ITraceMgrVariable result = null;
      if ((Nativeindex < _vector.Count))
      {
        result = _vector[((int)(Nativeindex))];
      }
      return result;
    }
    
    /// <summary>
    /// Always returns 0, whatever was added.
    /// </summary>
    public long AddVariable(ITraceMgrVariable variable, IGlobalContext GlobalContext)
    {
      _vector.Add(variable);
      return ((long)(0));
    }
    
    public ITraceMgrVariable GetCurrent(IGlobalContext GlobalContext)
    {
      ITraceMgrVariable result = null;
      if (this.IsValidIndex(GlobalContext))
      {
        result = GetAt(this._DICURRINDEX, ((LongWrapper)(null)), GlobalContext);
      }
      return result;
    }
    
    /// <summary>
    /// True only for 0..Count-1; on an empty list no cursor value passes, so the first MoveNext
    /// already returns false.
    /// </summary>
    private bool IsValidIndex(IGlobalContext GlobalContext)
    {
      return (0 <= this._DICURRINDEX) && (this._DICURRINDEX <= (this.GetCount(GlobalContext) - 1));
    }
    /// <summary>
    /// An index at or past Count appends at the end instead of growing the list to that size:
    /// SetAt(10, v) on a 3-element list puts v at index 3.
    /// </summary>
    public void SetAt(long Index, ITraceMgrVariable variable, IGlobalContext GlobalContext)
    {
      if ((_vector.Count <= Index))
      {
        this.AddVariable(variable, GlobalContext);
      }
      else
      {
        _vector[((int)(Index))] = variable;
      }
    }
  }
}
