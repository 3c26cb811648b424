/*
 * Keeps a current label text and a backup of it as two __IecString objects. Snapshot copies
 * Current into Backup, and the checksum covers both. __init creates fresh strings. __MOVE fills
 * the existing objects through __IecString.__MOVE instead of replacing them, so references held
 * elsewhere to Current or Backup still point at this instance's strings afterwards.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    ///  [[ignore]]
    /// </summary>
    public class LabelInfo2
    {
        public __IecString Current;
        public __IecString Backup;

        public LabelInfo2(IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            ResetState(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            Current = new __IecString();
            Backup = new __IecString();
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            // The constructor's __init gives the copy its own two __IecString objects, which
            // __MOVE then fills. The copy therefore shares neither string object with the source.
            LabelInfo2 __VISUELEMBASE_LABELINFO2__LOCAL__ = new LabelInfo2(GlobalContext);
            __VISUELEMBASE_LABELINFO2__LOCAL__.__MOVE(this, GlobalContext); return __VISUELEMBASE_LABELINFO2__LOCAL__;
        }

        public virtual void __MOVE(object obj,
                                   IGlobalContext GlobalContext)
        {
            LabelInfo2 src = (LabelInfo2)obj;
            Current.__MOVE(src.Current);
            Backup.__MOVE(src.Backup);
        }

        public virtual long __checksum()
        {
            // Seeded with 0, so two equal-content instances give the same checksum.
            long __checksumresult = 0;
            // Part for local variables
            {
                // Each field's checksum is passed through __Rotate.ror with 2 and 32 before being
                // added. The running sum is passed through ror with 3 and 32 after each addition,
                // with Current folded in before Backup.
                __checksumresult += __Rotate.ror(Current.__checksum(), 2, 32); __checksumresult = __Rotate.ror(__checksumresult, 3, 32);
                __checksumresult += __Rotate.ror(Backup.__checksum(), 2, 32); __checksumresult = __Rotate.ror(__checksumresult, 3, 32);
            }
            return __checksumresult;
        }

        public virtual bool ResetState(bool __DisableEN__, bool __DisableENO__, IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            __init(GlobalContext);
            bool ResetState = false;
            return ResetState;
        }

        public virtual void Snapshot(IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            // Backup keeps its own object and takes Current's content through __IecString.__MOVE.
            Backup.__MOVE(Current);
        }

        public virtual long Checksum(IGlobalContext GlobalContext)
        {
            // Checksum ignores the context and returns the same value as __checksum.
            return __checksum();
        }
    }
}
