/*
 * Holds visual elements as an item array, an Int16 index array and a fill count. Construction runs
 * FB_Init, which calls __init to null both arrays and zero the count. __getDeepCopy builds a new
 * instance, then __MOVE copies the three fields across.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
  public class VisualElementCollection 
  {
    public IVisualElementIEC[] @Items;

    public Int16[] @ItemIndices;

    public Int16 @FilledCount;

    public VisualElementCollection(IGlobalContext GlobalContext)
    {
      __GlobalContext __GLOBAL = (__GlobalContext)GlobalContext;
      @FB_Init(false, false, GlobalContext);
    }

    public virtual void __init(IGlobalContext GlobalContext)
    {
      __GlobalContext __GLOBAL = (__GlobalContext)GlobalContext;
      // Default of an array type is null, so both arrays stay null until assigned elsewhere.
      @Items = default(IVisualElementIEC[] )  ;
      @ItemIndices = default(Int16[] )  ;
      @FilledCount = 0;
    }

    public virtual object __getDeepCopy(IGlobalContext GlobalContext)
    {
      __GlobalContext __GLOBAL = (__GlobalContext)GlobalContext;
      VisualElementCollection __ret = new VisualElementCollection(GlobalContext);
      // The copy receives the same array references, so it shares them with the source.
      __ret.__MOVE(this, GlobalContext);
      return __ret;
    }

    public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
    {
      // The cast throws if obj is not a VisualElementCollection.
      VisualElementCollection source = (VisualElementCollection)obj;
      @Items = source.@Items;
      @ItemIndices = source.@ItemIndices;
      @FilledCount = source.@FilledCount;
    }

    public virtual Boolean @FB_Init(Boolean bInitRetains, Boolean bInCopyCode, IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      // Always returns false, whatever the flags are.
      Boolean result = false;
      return result;
    }
  }
}
