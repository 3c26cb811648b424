/*
 * Holds an array of visual elements, a short array and a short value. Construction runs arm, which
 * clears all three through __init. A copy is made by building a fresh instance and then
 * overwriting its fields with __MOVE.
 */
using System.Resources;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using System.Windows.Forms;
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
//**********************************************************************
public class Hsm
{
   public IVisualElementIEC[] ahx;
   public short[] hsn;
   public short wn;

   public Hsm(IGlobalContext GlobalContext)
   {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      arm(false/*csv*/, false/*baj*/, GlobalContext);
   }

   public virtual void __init(IGlobalContext GlobalContext)
   {
      __GlobalContext context = (__GlobalContext)GlobalContext;
      ahx = null;
      hsn = null;
      wn = 0;
   }

   public virtual object __getDeepCopy(IGlobalContext GlobalContext)
   {
      __GlobalContext context = (__GlobalContext)GlobalContext;

      Hsm copy = new Hsm(GlobalContext);
      // __MOVE assigns the array fields by reference, so the copy shares ahx and hsn with this
      // instance; only wn is duplicated as a value.
      copy.__MOVE(/*from*/ this, GlobalContext);
      return copy;
   }

   public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
   {
      // The cast throws InvalidCastException if obj is not an Hsm.
      Hsm source = (Hsm)obj;
      ahx = source.ahx;
      hsn = source.hsn;
      wn = source.wn;
   }
   /// <summary>
   /// Both flags are ignored: the call always resets state through __init and returns false, so a
   /// new instance starts with null arrays and wn of zero.
   /// </summary>
   public virtual bool arm(bool csv, bool baj, IGlobalContext GlobalContext)
   {
      __init(GlobalContext);
      bool arm = false;

      return arm;
   }
}
//**********************************************************************
}
