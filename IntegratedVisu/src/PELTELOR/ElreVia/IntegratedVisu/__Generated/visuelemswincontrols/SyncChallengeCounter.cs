/*
 * Holds a character array and an IEC string for one counter object, and supports making
 * independent copies of it. Construction runs arm, which calls __init to create an empty content.
 * __getDeepCopy builds a fresh instance and then pulls this instance's state into it through
 * __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
  using System;
  using PELTELOR.ElreVia.ConvertedIECCode;
  using PELTELOR.ElreVia.IntegratedVisu;
  using __External_2 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using __External_3 = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;
  using __External_5 = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols;

  public class SyncChallengeCounter
  {
    // Challenge challenge
    public char[] challenge;

    // IecString content
    public __External_2.__IecString content;

    public SyncChallengeCounter(IGlobalContext GlobalContext) : base()
    {
      // The cast throws InvalidCastException if the context is not a __GlobalContext.
      __GlobalContext gctypedaccess = (__GlobalContext)GlobalContext;
      arm(false, false, GlobalContext);
    }
    public virtual void __init(IGlobalContext GlobalContext)
    {
      __GlobalContext gctypedaccess = (__GlobalContext)GlobalContext;
      // challenge is not set here, so after construction it is null.
      content = new __External_2.__IecString();
    }
    public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
    {
      __GlobalContext gctypedaccess = (__GlobalContext)GlobalContext;
      SyncChallengeCounter typedinstance = new SyncChallengeCounter(GlobalContext);
      typedinstance.__MOVE(this, GlobalContext);
      return typedinstance;
    }
    /// <summary>
    /// This relies on content being non-null, which the constructor ensures via arm; obj must be a
    /// SyncChallengeCounter or the cast throws.
    /// </summary>
    public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
    {
      SyncChallengeCounter typedinstance = (SyncChallengeCounter)obj;
      // The array is cloned, so each instance keeps its own characters and an element change
      // shows only in that instance.
      challenge = typedinstance.challenge == null ? null : (char[])typedinstance.challenge.Clone();
      content.__MOVE(typedinstance.content);
    }
    public virtual bool arm(bool __in_constructor, bool __dont_copy_retains, IGlobalContext GlobalContext)
    {
      __init(GlobalContext);
      bool __arm_result = false;
      // arm returns false in every case.
      return __arm_result;
    }
  }
}
