/*
 * Holds two integers, First and Second, that start at 0, can be cleared again with ResetState, and
 * are copied field by field through __getDeepCopy and __MOVE.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    ///  [[ignore]]
    /// </summary>
    public class IndexPair
    {
        public int First;
        public int Second;

        public IndexPair(IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            ResetState(false, false, GlobalContext);
        }

        /// <summary>
        /// This constructor skips ResetState, yet both fields still start at 0, because C#
        /// zero-initialises int fields, which matches what __init sets.
        /// </summary>
        public IndexPair()
        {
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            First = 0;
            Second = 0;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            // The copy is made with the parameterless constructor, so it does not go through
            // ResetState before __MOVE overwrites both fields.
            IndexPair __VISUELEMBASE_INDEXPAIR__LOCAL__ = new IndexPair();
            __VISUELEMBASE_INDEXPAIR__LOCAL__.__MOVE(this, GlobalContext); return __VISUELEMBASE_INDEXPAIR__LOCAL__;
        }

        public virtual void __MOVE(object obj,
                                   IGlobalContext GlobalContext)
        {
            // obj must be an IndexPair; anything else makes the cast throw InvalidCastException.
            IndexPair src = (IndexPair)obj;
            First = src.First;
            Second = src.Second;
        }

        public virtual bool ResetState(bool __DisableEN__, bool __DisableENO__, IGlobalContext GlobalContext)
        {
            __GlobalContext __Global;
            __Global = (__GlobalContext)GlobalContext;
            __init(GlobalContext);
            bool ResetState = false;
            return ResetState;
        }
    }
}
