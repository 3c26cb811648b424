/*
 * Holds a shape element's dirty flag, pending change bits and three state records, and hands them
 * to one of two __Global.Visuelembase routines, jgm or jgn. Flush passes the stored Buffer.
 * ApplyChange instead passes a temporary scheme built from the caller's OutlinedColorScheme, then
 * copies its colours back and records the chosen path in IsFilled. Both use the same test to pick
 * the path, and both zero ChangeFlags afterwards. Construction runs ResetState, which calls __init
 * to build fresh sub-objects; __getDeepCopy and __MOVE clone every field, and __checksum folds all
 * five fields into one value.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    ///  [[ignore]]
    /// </summary>
    public class ElementShape
    {
        /// <summary>
        /// Flush and ApplyChange take the jgm path only when IsDirty is set and ChangeFlags has the
        /// duv bit. Otherwise they take jgn.
        /// </summary>
        public bool  IsDirty;
        public ElementPairState Source;
        public FilledColorScheme Target;
        public int ChangeFlags;
        public FilledColorScheme Buffer;

        public ElementShape(IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            // Going through ResetState and __init means Source, Target and Buffer are non-null
            // after construction, which __MOVE and __checksum rely on when they dereference them.
            ResetState(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            IsDirty = false;
            Source = new ElementPairState(GlobalContext);
            Target = new FilledColorScheme(GlobalContext);
            ChangeFlags = 0;
            Buffer = new FilledColorScheme(GlobalContext);
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            // The sub-objects that __init gives the new instance are replaced in __MOVE by deep
            // copies, so the clone shares no sub-object with this instance.
            ElementShape __VISUELEMBASE_ELEMENTSHAPE__LOCAL__ = new ElementShape(GlobalContext);
            __VISUELEMBASE_ELEMENTSHAPE__LOCAL__.__MOVE(this, GlobalContext); return __VISUELEMBASE_ELEMENTSHAPE__LOCAL__;
        }

        public virtual void __MOVE(object obj,
                                   IGlobalContext GlobalContext)
        {
            ElementShape src = (ElementShape)obj;
            IsDirty = src.IsDirty;
            // The cast on obj throws if it is not an ElementShape. The object fields are
            // reassigned to new copies rather than filled in place.
            Source = (ElementPairState)src.Source.__getDeepCopy(GlobalContext);
            Target = (FilledColorScheme)src.Target.__getDeepCopy(GlobalContext);
            ChangeFlags = src.ChangeFlags;
            // Buffer is deep-copied like Source and Target, so a copy and its source each write
            // to their own buffer on Flush.
            Buffer = (FilledColorScheme)src.Buffer.__getDeepCopy(GlobalContext);
        }

        public virtual long __checksum()
        {
            long __checksumresult = 0;
            // Part for local variables
            {
                // Each field is rotated with __Rotate.ror and added, then the running sum is
                // rotated, so the order of these five lines is part of the result. IsDirty
                // contributes one of two fixed constants rather than 0 or 1.
                __checksumresult += __Rotate.ror(IsDirty ? 65552 : 131840, 2, 32); __checksumresult = __Rotate.ror(__checksumresult, 3, 32);
                __checksumresult += __Rotate.ror(Source.__checksum(), 2, 32); __checksumresult = __Rotate.ror(__checksumresult, 3, 32);
                __checksumresult += __Rotate.ror(Target.__checksum(), 2, 32); __checksumresult = __Rotate.ror(__checksumresult, 3, 32);
                __checksumresult += __Rotate.ror(ChangeFlags, 2, 32); __checksumresult = __Rotate.ror(__checksumresult, 3, 32);
                __checksumresult += __Rotate.ror(Buffer.__checksum(), 2, 32); __checksumresult = __Rotate.ror(__checksumresult, 3, 32);
            }
            return __checksumresult;
        }

        public virtual bool ResetState(bool __DisableEN__, bool __DisableENO__, IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            // Every field is rebuilt, so pending ChangeFlags and IsDirty are dropped. The result
            // is false whatever the two flags are.
            __init(GlobalContext);
            bool ResetState = false;
            return ResetState;
        }

        public virtual void Flush(IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            // The non-short-circuit & evaluates both sides. Example: the SizeOne bit is set but
            // IsDirty is false, so jgn runs. IsDirty is not cleared here, so it stays set after
            // Flush.
            if (!((ChangeFlags & __Global.Visuelembase.VariableNames.SizeOne) == 0) & IsDirty)
            {
                FilledColorScheme __LOCAL__buffer = Buffer;
                __Global.Visuelembase.jgm(Source, Target, ChangeFlags, __LOCAL__buffer, GlobalContext);
            }
            else
            {
                FilledColorScheme __LOCAL__buffer = Buffer;
                __Global.Visuelembase.jgn(Source, ChangeFlags, __LOCAL__buffer, GlobalContext);
            }
            // Flags are cleared after either path, so every pending change is consumed once.
            ChangeFlags = 0;
            return;
        }

        public virtual bool ApplyChange(FilledColorScheme target,
                                        OutlinedColorScheme scheme,
                                        IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            // Works on a copy, so the caller's target scheme is not altered by jgm.
            target = (FilledColorScheme)target.__getDeepCopy(GlobalContext);
            bool ApplyChange  = false;
            FilledColorScheme __loc = new FilledColorScheme(GlobalContext);
            // Each colour is masked to its low 32 bits, e.g. 0x1000000FF becomes 0xFF, before jgm
            // or jgn sees it.
            __loc.SecondaryColor = (long)(scheme.SecondaryColor & 4294967295);
            __loc.PrimaryColor = (long)(scheme.PrimaryColor & 4294967295);
            if (!((ChangeFlags & __Global.Visuelembase.VariableNames.SizeOne) == 0) & IsDirty)
            {
                FilledColorScheme __LOCAL__colors = __loc;
                __Global.Visuelembase.jgm(Source, target, ChangeFlags, __LOCAL__colors, GlobalContext);
                // IsFilled tells the caller which path ran: true after jgm and false after jgn.
                scheme.IsFilled = true;
            }
            else
            {
                FilledColorScheme __LOCAL__colors = __loc;
                __Global.Visuelembase.jgn(Source, ChangeFlags, __LOCAL__colors, GlobalContext);
                scheme.IsFilled = false;
            }
            // The colours that jgm or jgn left in the temporary scheme are written back to the
            // caller's scheme.
            scheme.SecondaryColor = (long)(__loc.SecondaryColor & 4294967295);
            scheme.PrimaryColor = (long)(__loc.PrimaryColor & 4294967295);
            ChangeFlags = 0;
            // The return value is false on both paths, so callers learn the outcome only from
            // scheme.IsFilled and the written-back colours.
            return ApplyChange;
        }

        /// <summary>
        /// Always returns false regardless of value.
        /// </summary>
        public virtual bool IsPending(bool value, IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            bool IsPending = false;
            return IsPending;
        }

        public virtual long Checksum(IGlobalContext GlobalContext)
        {
            // This is a public wrapper over __checksum with the same result.
            return __checksum();
        }
    }
}
