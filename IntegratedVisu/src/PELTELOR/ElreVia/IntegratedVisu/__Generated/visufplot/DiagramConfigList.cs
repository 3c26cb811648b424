/*
 * Keeps an ordered list of IVisuStructPlotDiagramConfig items addressed by long indexes. Reads
 * past the end yield a throwaway PlotDiagramConfig, and writes past the end append. Copies made
 * through __getDeepCopy share the config objects themselves, since only references are moved.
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
  
  public class DiagramConfigList
  {
    
    private List<IVisuStructPlotDiagramConfig> _vector;

    public DiagramConfigList(IGlobalContext GlobalContext)
    {
      this._vector = new List<IVisuStructPlotDiagramConfig>();
    }
    
    public object __getDeepCopy(IGlobalContext GlobalContext)
    {
      DiagramConfigList __deepcopy = new DiagramConfigList(GlobalContext);
      __deepcopy.__MOVE(this, GlobalContext);
      return __deepcopy;
    }
    
    public void __MOVE(object __obj, IGlobalContext GlobalContext)
    {
      DiagramConfigList source = ((DiagramConfigList)(__obj));
      this._vector.Clear();
      // A copy holds the same config instances, so changing a config through the copy also changes
      // it in the source list.
      this._vector.AddRange(source._vector);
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
    
    /// <summary>
    /// An index at or past the end returns a new default item that is not added to the list.
    /// </summary>
    public IVisuStructPlotDiagramConfig GetAt(long Nativeindex, LongWrapper reserved, IGlobalContext GlobalContext)
    {
      IVisuStructPlotDiagramConfig result = null;
      // Only the upper bound is checked, so a negative index reaches the indexer and throws
      // ArgumentOutOfRangeException.
      if ((Nativeindex < _vector.Count))
      {
        result = _vector[((int)(Nativeindex))];
      }
      else
      {
        result = new PlotDiagramConfig(GlobalContext);
      }
      return result;
    }
    
    public long AddItem(IVisuStructPlotDiagramConfig item, IGlobalContext GlobalContext)
    {
      _vector.Add(item);
      // The result is 0 whether the list held 0 or 100 items before the add.
      return ((long)(0));
    }
    
    public void SetAt(long Index, IVisuStructPlotDiagramConfig item, IGlobalContext GlobalContext)
    {
      // Example: with 3 items, SetAt(7, c) appends c at index 3, while SetAt(1, c) replaces the
      // second item.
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
