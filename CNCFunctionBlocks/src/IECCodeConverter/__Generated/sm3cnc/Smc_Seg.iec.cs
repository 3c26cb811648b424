/*
 * Defines Smc_seg, a record of a segment's type code, length, start and end velocity and
 * acceleration, and jerk. Also defines Smc_segmenttype, a holder of named short codes for segment
 * types.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc {
  
   public class Smc_seg : PELTELOR.ElreVia.ConvertedIECCode.IDeepCopy {
      /// <summary>
      /// etype has the same short type as the Smc_segmenttype constants; codes 1 and 5 have no
      /// named constant there.
      /// </summary>
      public short etype;
      public double dlength;
      public double dvelstart;
      public double dvelend;
      public double daccstart;
      public double daccend;
      public double djerk;

      /// <summary>
      /// The constructor routes through FB_Init and __init, so every new instance starts with etype
      /// 0 (SMC_SEG_UNKNOWN) and all doubles at 0.0.
      /// </summary>
      public Smc_seg(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
         __GlobalContext __globals = (__GlobalContext)globalContext;
         this.FB_Init(false, false, globalContext);
      }
  
      public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
         __GlobalContext __globals = (__GlobalContext)globalContext;
			this.etype = (short)((short)0);
			this.dlength = 0.0;
			this.dvelstart = 0.0;
			this.dvelend = 0.0;
			this.daccstart = 0.0;
			this.daccend = 0.0;
			this.djerk = 0.0;
      }
      
      /// <summary>
      /// All fields are value types, so the copy filled by __MOVE shares no state with the source.
      /// </summary>
      public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
         __GlobalContext __globals = (__GlobalContext)globalContext;
      	Smc_seg __getDeepCopy = new Smc_seg(globalContext);
      	__getDeepCopy.__MOVE(this, globalContext);
      	return __getDeepCopy;
      }
      
      public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
      	Smc_seg obj2 = (Smc_seg)obj;
  	      __GlobalContext __globals = (__GlobalContext)globalContext;
  	      this.etype = obj2.etype;
  	      this.dlength = obj2.dlength;
  	      this.dvelstart = obj2.dvelstart;
  	      this.dvelend = obj2.dvelend;
  	      this.daccstart = obj2.daccstart;
  	      this.daccend = obj2.daccend;
  	      this.djerk = obj2.djerk;
      }

      //Constructor or FB_INIT
      public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
      {
         __GlobalContext __globals = (__GlobalContext)globalContext;
         this.__init(globalContext);
         return false;
      }
   }

   public class Smc_segmenttype{
      public const short SMC_SEG_UNKNOWN = (short)0;
      public const short SMC_SEG_ACCEL = (short)2;
      public const short SMC_SEG_CONSTANT = (short)3;
      public const short SMC_SEG_DECEL = (short)4;
      public const short SMC_SEG_M = (short)6;
      public const short SMC_SEG_INCREASING_ACCEL = (short)7;
      public const short SMC_SEG_DECREASING_ACCEL = (short)8;
      public const short SMC_SEG_INCREASING_DECEL = (short)9;
      public const short SMC_SEG_DECREASING_DECEL = (short)10;

      /// <summary>
      /// Smc_segmenttype holds only constants, so its instances carry no state.
      /// </summary>
      public Smc_segmenttype() {
      }
   }
}
