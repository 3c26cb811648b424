/*
 * Holds visual elements plus two index arrays and their counts, reset to empty when built and
 * copyable into a new instance. The constructor calls FbInit, which calls __init to null every
 * array and zero both counts; __getDeepCopy builds a fresh instance that way, then __MOVE
 * overwrites each field from the source.
 */
#pragma warning disable 219

using System;
using System.Windows.Forms;
using _3S.ElreVia.ConvertedIECCode;

using _3S.ElreVia.VisuGenerated;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelems;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelems
{
public class VisualElementList
{
   public IVisualElementIEC[] Elements;
   public short[] ElementIndices;
   public short ElementCount;
   public short[] ChildIndices;
   public short ChildCount;
   public VisualElementList(IGlobalContext GlobalContext)
	{
      __GlobalContext _globals = (__GlobalContext)GlobalContext;
   	FbInit(false, false, GlobalContext);
	}
   public virtual void __init(IGlobalContext GlobalContext)
   {
      __GlobalContext _globals = (__GlobalContext)GlobalContext;
      Elements = null;
      ElementIndices = null;
      ElementCount = 0;
      ChildIndices = null;
      ChildCount = 0;
   }
   public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	{
      __GlobalContext _globals = (__GlobalContext)GlobalContext;
      VisualElementList result;
      result = new VisualElementList(GlobalContext);
      result.__MOVE(this, GlobalContext);
	   return result;
	}
   public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	{
      VisualElementList _copysource = (VisualElementList)obj;
      // Array references are assigned, not cloned, so the copy and its source share the same
      // arrays, and changes to elements show in both.
      Elements = _copysource.Elements;
      ElementIndices = _copysource.ElementIndices;
      ElementCount = _copysource.ElementCount;
      ChildIndices = _copysource.ChildIndices;
      ChildCount = _copysource.ChildCount;
	}
   /// <summary>
   /// Both flags are ignored here: the call always resets every field and returns false.
   /// </summary>
   public virtual Boolean FbInit(Boolean initRetains,Boolean inCopyCode, IGlobalContext GlobalContext)
	{
      __init(GlobalContext);
      Boolean result = false;
		return result;
	}
}
}
