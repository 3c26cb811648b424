/*
 * Holds a string of up to 255 characters in aqr and a frame element reference in aqs; the
 * constructor resets both by way of arm and __init.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Collections.Generic;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class Clk 
    { 
      public __IecString aqr;
      public IFrameElement aqs;
       public Clk(IGlobalContext GlobalContext)
       {
          __GlobalContext x = (__GlobalContext)GlobalContext;

        arm(false, false, GlobalContext);
       }
    
       public virtual void __init(IGlobalContext GlobalContext)
       {
          __GlobalContext x = (__GlobalContext)GlobalContext;

        aqr = new __IecString(255);
        aqs = null;
       }
       
       public virtual object __getDeepCopy(IGlobalContext GlobalContext)
       {
          __GlobalContext x = (__GlobalContext)GlobalContext;

        Clk copyTarget = new Clk(GlobalContext);
        copyTarget.__MOVE(this, GlobalContext);
        return copyTarget;
       }
       
       /// <summary>
       /// aqr is moved through its own __MOVE into this object's string, while aqs is assigned, so
       /// the source and the copy refer to the same frame element.
       /// </summary>
       public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
       {
        Clk moveSource = (Clk)obj;
            aqr.__MOVE(moveSource.aqr);
            aqs = moveSource.aqs;
       }
    
        /// <summary>
        /// Re-creates aqr and clears aqs through __init, then always returns false.
        /// </summary>
        public virtual bool arm(bool crs, bool baj, IGlobalContext GlobalContext)
        {
          __init(GlobalContext);
          bool arm = default(bool);
          
        return arm;
        }
       
    }
    
}
