/*
 * Holds three runtime classes that share one lifecycle: the constructor calls arm, arm calls
 * __init to reset the fields, and __getDeepCopy builds a fresh instance and fills it through
 * __MOVE. Mzy keeps an array of Nad entries with a short count, and it publishes itself into the
 * shared Visuelembase.Dgm.gsm each time one is built. Its text-id queries answer null or zero. Nad
 * bundles an IecString, a short and a long array. Uzt fills zero-terminated char buffers:
 * SetAppendCapacity sets the limit uzu, then uzx and AppendCharRange copy characters in at a
 * caller-owned offset that moves forward after each append.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{

   public class Mzy : Mzv, Gsn
      {
         public Nad[] nab;
         public short nac;
         public Mzy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            this.arm(((bool) false), ((bool) false), GlobalContext);
         }
         public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            this.nab = null;
            this.nac = ((short) 0);
         }
         public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            // The new instance's constructor already runs arm, so the copy replaces Dgm.gsm before
            // __MOVE fills it.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Mzy __result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Mzy(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return ((object) __result);
         }
         public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            Mzy f = (Mzy) obj;
            // Only the array reference is copied, so the copy and the source share the same Nad
            // elements, and a change to an entry through one is seen through the other.
            this.nab = f.nab;
            this.nac = f.nac;
         }
         public virtual void arm(bool dbh, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            this.__init(GlobalContext);
            // Each construction, deep copies included, overwrites this shared reference, so it
            // points at the most recently built Mzy.
            __globalContext.Visuelembase.Dgm.gsm = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Mzy) this);
         }
         public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
         }
         public virtual int[] GetUsedTextids(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString gso, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            // The argument is copied first, so a null gso throws NullReferenceException here; for
            // any other input the method returns null.
            gso = gso.__getDeepCopy();
            int[] __result = null;
            __result = null;
            return __result;
         }
         public virtual long[] GetUsedLINTTextids(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString gso, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            // As in GetUsedTextids, a null gso throws here and every other input yields null.
            gso = gso.__getDeepCopy();
            long[] __result = null;
            __result = null;
            return __result;
         }
         public virtual short GetNumberOfEntriesOfTextlist(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString gso, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            gso = gso.__getDeepCopy();
            // The entry count is 0 for every text list name.
            short __result = ((short) 0);
            __result = ((short) 0);
            return __result;
         }
      }


   public class Nad
      {
         public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString nae;
         public short nac;
         public long[] naf;
         public Nad(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            this.arm(((bool) false), ((bool) false), GlobalContext);
         }
         public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            // A fresh IecString is allocated on each init, so nae is never null when __MOVE calls
            // nae.__MOVE.
            this.nae = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            this.nac = ((short) 0);
            this.naf = null;
         }
         public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Nad __result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Nad(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return ((object) __result);
         }
         public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            Nad f = (Nad) obj;
            this.nae.__MOVE(f.nae);
            this.nac = f.nac;
            // The long array is shared by reference with the source, not duplicated.
            this.naf = f.naf;
         }
         public virtual bool arm(bool dbh, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            this.__init(GlobalContext);
            // The result is false on every call; the flags do not change it.
            bool __result = false;
            return __result;
         }
      }


   public class Uzt
      {
         /// <summary>
         /// The limit for AppendCharRange in chars, including the terminator. It is 0 after
         /// construction, so every append is rejected until SetAppendCapacity runs.
         /// </summary>
         public short uzu;
         public Uzt(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            this.arm(((bool) false), ((bool) false), GlobalContext);
         }
         public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            this.uzu = ((short) 0);
         }
         public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Uzt __result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Uzt(GlobalContext);
            __result.__MOVE(this, GlobalContext);
            return ((object) __result);
         }
         public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            Uzt f = (Uzt) obj;
            this.uzu = f.uzu;
         }
         public virtual bool arm(bool dbh, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            this.__init(GlobalContext);
            bool __result = false;
            return __result;
         }
         public virtual bool AppendCharRange(char[] gvg, char[] gvh, short uq, short uzy, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper uzz, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            bool __result = false;
            char[] _prj_visuelembase_Uzt_2_uzv_src_0;
            char[] _prj_visuelembase_Uzt_2_uzv_dest_0;
            short _prj_visuelembase_Uzt_2_uzv_i_0 = 0;
            // Either array equal to the NullObject sentinel rejects the call, and uzz is left
            // unchanged.
            if ((object) gvg == (object) __globalContext.Visuelembase.Constants2.NullObject | (object) gvh == (object) __globalContext.Visuelembase.Constants2.NullObject)
            {
               return __result;
            }
            else if (!(uq > ((short) 0)))
            {
               return __result;
            }
            else if (((int)(uzz.value + uq + ((short) 1))) > ((int) this.uzu))
            {
               return __result;
            }
            _prj_visuelembase_Uzt_2_uzv_src_0 = gvg;
            _prj_visuelembase_Uzt_2_uzv_dest_0 = gvh;
            // The loop runs i from 0 to uq-1 and copies src[uzy+i] to dest[offset+i]. Only uzu is
            // checked, not the array lengths, so a uzu above gvh.Length or a uzy+uq above
            // gvg.Length throws IndexOutOfRangeException.
            for(_prj_visuelembase_Uzt_2_uzv_i_0 = ((short) 0);!(_prj_visuelembase_Uzt_2_uzv_i_0 > (short)(uq - ((short) 1)));_prj_visuelembase_Uzt_2_uzv_i_0++)
            {
               _prj_visuelembase_Uzt_2_uzv_dest_0[uzz.value + _prj_visuelembase_Uzt_2_uzv_i_0] = ((char)_prj_visuelembase_Uzt_2_uzv_src_0[uzy + _prj_visuelembase_Uzt_2_uzv_i_0]);
            }
            // After the loop i equals uq, so the terminator lands at dest[offset+uq], which is
            // dest[9] in the example above.
            _prj_visuelembase_Uzt_2_uzv_dest_0[uzz.value + _prj_visuelembase_Uzt_2_uzv_i_0] = ((char)((char) 0));
            // The offset moves forward by uq only, to 9 in the example. The next append then
            // starts on the terminator and overwrites it, leaving a single terminator at the end.
            uzz.value = (short)(uzz.value + uq);
            // __result is never set, so the method returns false on success as well as on
            // rejection, and success shows only as a change in uzz.value.
            return __result;
         }
         public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
         }
         /// <summary>
         /// Sets the capacity that AppendCharRange checks against. It comes from Ct.btq when Ct.btp is set, and
         /// from E.ye otherwise. Call this before AppendCharRange, because until then uzu is 0 and every append
         /// is rejected.
         /// </summary>
         public virtual void SetAppendCapacity(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            // If StackBuffer is anything other than NullObject, Commands.CurrentIndex becomes the
            // limit. Otherwise Constants2.DefaultTimeout, converted from WORD to INT, is used.
            if (!((object) __globalContext.Visuelembase.Commands.StackBuffer == (object) __globalContext.Visuelembase.Constants2.NullObject))
            {
               this.uzu = __globalContext.Visuelembase.Commands.CurrentIndex;
            }
            else
            {
               this.uzu = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_INT(__globalContext.Visuelembase.Constants2.DefaultTimeout);
            }
         }
         /// <summary>
         /// Appends the text of gvg to gvh at offset uzz.value. When emg returns a non-empty result
         /// (Bs greater than 0), that result is copied with its own length. Otherwise the raw value
         /// is copied using the length from dos. Both paths go through AppendCharRange, so its capacity check
         /// applies and an over-long text leaves the buffer unchanged.
         /// </summary>
         public virtual bool uzx(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString gvg, char[] gvh, short uzy, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper uzz, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
         {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            bool __result = false;
            char[] _prj_visuelembase_Uzt_2_uzx_src_0;
            short _prj_visuelembase_Uzt_2_uzx_cnt_0 = 0;
            short _prj_visuelembase_Uzt_2_uzx_remainingcnt_0 = 0;
            // eba's DINT result is narrowed to INT and serves as the length when the raw text is
            // copied.
            _prj_visuelembase_Uzt_2_uzx_cnt_0 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(__globalContext.Stringutils.eba(gvg.value, GlobalContext));
            // The candidate source comes from fsa, given Commands.SystemName and the raw text.
            _prj_visuelembase_Uzt_2_uzx_src_0 = __globalContext.Visuelembase.fsa(__globalContext.Visuelembase.Commands.SystemName.value, gvg.value, GlobalContext);
            _prj_visuelembase_Uzt_2_uzx_remainingcnt_0 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(__globalContext.Visuelembase.GetStringLength(_prj_visuelembase_Uzt_2_uzx_src_0, GlobalContext));
            // A GetStringLength result of zero or less selects the raw-text path. On either path
            // the copy starts at index 0 of its source and writes at uzz.value.
            if (_prj_visuelembase_Uzt_2_uzx_remainingcnt_0 > ((short) 0))
            {
               this.AppendCharRange(_prj_visuelembase_Uzt_2_uzx_src_0, gvh, _prj_visuelembase_Uzt_2_uzx_remainingcnt_0, 0, uzz, GlobalContext);
            }
            else
            {
               // If cnt is 0 or less, AppendCharRange rejects the call and nothing is written.
               this.AppendCharRange(gvg.value, gvh, _prj_visuelembase_Uzt_2_uzx_cnt_0, 0, uzz, GlobalContext);
            }
            // AppendCharRange's result is discarded, and false is returned on every path.
            return __result;
         }
      }

}
