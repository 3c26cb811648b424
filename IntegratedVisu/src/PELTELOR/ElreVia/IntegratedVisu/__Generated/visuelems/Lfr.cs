/*
 * Holds a short and a long value with init, copy and move operations. Building with a global
 * context runs arm, which zeroes both fields through __init and returns false. A deep copy makes
 * an empty instance, then copies both fields across with __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
     using System.Windows.Forms;
     using PELTELOR.ElreVia.ConvertedIECCode;
     using PELTELOR.ElreVia.Core;
     using PELTELOR.ElreVia.IntegratedVisu.__Generated;
     
     public class Lfr
     {
       public short lfs;
       public long agu;
       public Lfr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
       {
         __GlobalContext __gctx = (__GlobalContext) GlobalContext;
         this.arm(false, false, GlobalContext);
       }
       
       /// <summary>
       /// Leaves both fields at their default zero without calling __init; __getDeepCopy uses it
       /// and then overwrites the fields.
       /// </summary>
       public Lfr()
       {
       }
       
       public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
       {
         __GlobalContext __gctx = (__GlobalContext) GlobalContext;
         this.lfs = (short) 0;
         this.agu = (long) 0;
       }
       
       public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
       {
         __GlobalContext __gctx = (__GlobalContext) GlobalContext;
         Lfr __deepcopy = new Lfr();
         __deepcopy.__MOVE(this, GlobalContext);
         return __deepcopy;
       }
       
       public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
       {
         // An argument that is not an Lfr throws InvalidCastException here.
         Lfr __move = (Lfr) obj;
         this.lfs = (short) __move.lfs;
         this.agu = (long) __move.agu;
       }
       
       /// <summary>
       /// Both bool arguments are ignored; each call resets the fields and returns false.
       /// </summary>
       public virtual bool arm(bool dtl, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
       {
         this.__init(GlobalContext);
         bool gcl = (bool) false;
         return gcl;
       }
     }
}
