namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems {
  using PELTELOR.ElreVia.ConvertedIECCode;
  using PELTELOR.ElreVia.VisuGenerated;
  using PELTELOR.ElreVia.VisuInterfaceExtensions;


  public class SliderBlock
  {
    public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elements;
    public short[] values;
    public short stepSize;
    public short[] extraValues;
    public short state;

    /// <summary>
    /// Construction already runs Execute, so a new instance starts with null arrays and zero
    /// values.
    /// </summary>
    public SliderBlock(IGlobalContext GlobalContext) {
      __GlobalContext __global = (__GlobalContext)GlobalContext;
      // functionblock has no parameters
      Execute( /* REF_EXEC */ false, /* PRG_INIT */ false, GlobalContext);
    }
    
    public virtual void __init(IGlobalContext GlobalContext) {
      __GlobalContext __global = (__GlobalContext)GlobalContext;
      elements = null;
      values = null;
      stepSize = 0;
      extraValues = null;
      state = 0;
    }
    /// <summary>
    /// The copy gets its own elements, values and extraValues arrays, so changing an element of
    /// either array does not show in the other; the objects referenced by elements are shared.
    /// </summary>
    public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
      __GlobalContext __global = (__GlobalContext)GlobalContext;
      SliderBlock __copy = new SliderBlock(GlobalContext);
      __copy.__MOVE(this, GlobalContext);
      __copy.elements = elements == null ? null : (PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[])elements.Clone();
      __copy.values = values == null ? null : (short[])values.Clone();
      __copy.extraValues = extraValues == null ? null : (short[])extraValues.Clone();
      return __copy;
    }

    /// <summary>
    /// Throws InvalidCastException if obj is not a SliderBlock, and NullReferenceException if it is
    /// null.
    /// </summary>
    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
      SliderBlock other = (SliderBlock)obj;
      elements = other.elements;
      values = other.values;
      stepSize = other.stepSize;
      extraValues = other.extraValues;
      state = other.state;
    }
    
    /// <summary>
    /// refExec and init are ignored: every call resets all fields through __init and returns false.
    /// </summary>
    public virtual bool Execute(
      bool refExec,
      bool init,
      IGlobalContext GlobalContext) {
      __init(GlobalContext);
      bool __AppendChildren = false;
      return __AppendChildren;
    } // end of SliderBlock.Execute
  } // end of class SliderBlock
} // end of namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
