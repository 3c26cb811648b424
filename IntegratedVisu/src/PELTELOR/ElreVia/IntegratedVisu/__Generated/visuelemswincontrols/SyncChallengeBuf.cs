/*
 * Wraps a single ChallengeHandle that each instance owns. The constructor runs arm, which ignores
 * both flags, reruns __init to build a fresh handle and returns false. __MOVE replaces this
 * instance's handle with a deep copy of the source's handle.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu;
    using __External_2 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using __External_3 = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;
    using __External_5 = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols;

  public class SyncChallengeBuf
  {
    // ChallengeHandle handle
    public ChallengeHandle handle;

    public SyncChallengeBuf(IGlobalContext GlobalContext) : base()
    {
      __GlobalContext gctypedaccess = (__GlobalContext)GlobalContext;
      arm(false, false, GlobalContext);
    }
    public virtual void __init(IGlobalContext GlobalContext)
    {
      __GlobalContext gctypedaccess = (__GlobalContext)GlobalContext;
      handle = new ChallengeHandle(GlobalContext);
    }
    public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
    {
      __GlobalContext gctypedaccess = (__GlobalContext)GlobalContext;
      // The constructor already builds a handle, and __MOVE then discards it for
      // ChallengeHandle.__getDeepCopy of the source's handle, so the copy does not hold the
      // source's handle object.
      SyncChallengeBuf typedinstance = new SyncChallengeBuf(GlobalContext);
      typedinstance.__MOVE(this, GlobalContext);
      return typedinstance;
    }
    public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
    {
      SyncChallengeBuf typedinstance = (SyncChallengeBuf)obj;
      handle = (ChallengeHandle)typedinstance.handle.__getDeepCopy(GlobalContext);
    }
    public virtual bool arm(bool __in_constructor, bool __dont_copy_retains, IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      bool __arm_result = false;
      return __arm_result;
    }
  }
}
