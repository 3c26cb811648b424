/*
 * Builds an element's helper objects lazily from a key table and keeps its error state.
 * CreateAnimationInstances scans a Hashtable for a fixed list of long keys. For each key that is
 * present, it fills the matching field with a new ShortPairState, ArrayDataSource or DualElement
 * built from the given global context, unless the field already holds an object. Many keys lead to
 * one field, so each field is created at most once, and objects made on earlier calls are kept.
 * SetErrorState and SetErrorText store their arguments in bxp and bxq. Activate passes the context
 * to __init and then reports false.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.VisuGenerated;
using System;
using System.Collections;
using System.Diagnostics;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem
{
    /// <summary>
    /// Generated element that builds its Ac, ArrayDataSource and Ai helpers on demand from the property keys in
    /// its configuration. It also records an error code and text, and reinitialises on each arm
    /// call.
    /// </summary>
    public partial class Cii : PositionedVisualElement, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess
    {
        /// <summary>
        /// The table is consulted only for which keys it contains; its stored values are never
        /// read. Every object created here receives the same GlobalContext passed in, while fields
        /// that are already set keep whatever context they were built with. A table holding all 79
        /// keys creates exactly 17 objects on a first call on an empty element, and none on a
        /// repeat call.
        /// </summary>
        public virtual void CreateAnimationInstances(Hashtable values, IGlobalContext GlobalContext)
        {
            // num is an object, so each long literal is boxed and the box is passed to
            // ContainsKey. Hashtable matches keys with Equals, so the table's keys must be boxed
            // long values too: a key stored as int 1289452965 does not equal the boxed long
            // 1289452965, and cjn.cjp would then stay null.
            object num = null;
            // One try block covers every check, so an exception at any key stops all later blocks,
            // while fields assigned before it keep their new objects.
            try
            {
                // The first four keys each lead to a single field of their own, and each of those
                // fields gets a ShortPairState.
                num = 1289452965L;
                // Only presence counts: a key mapped to null in the table still passes ContainsKey
                // and still triggers creation.
                if (values.ContainsKey(num))
                {
                    // The null test makes repeated calls harmless. If the same table is passed
                    // twice, the second call finds cjn.cjp already set and keeps the first
                    // instance together with any state it has built up.
                    if (null == cjn.cjp)
                    {
                        cjn.cjp = new ShortPairState(GlobalContext);
                    }
                }
                // cjn.cjq sits on the same holder as cjn.cjp but has its own key, so either one
                // can be created without the other.
                num = 2228820483L;
                if (values.ContainsKey(num))
                {
                    if (null == cjn.cjq)
                    {
                        cjn.cjq = new ShortPairState(GlobalContext);
                    }
                }
                // ckb.ckd and ckb.cke follow the same one-key rule on a second holder, ckb.
                num = 4029982224L;
                if (values.ContainsKey(num))
                {
                    if (null == ckb.ckd)
                    {
                        ckb.ckd = new ShortPairState(GlobalContext);
                    }
                }
                num = 1468051769L;
                if (values.ContainsKey(num))
                {
                    if (null == ckb.cke)
                    {
                        ckb.cke = new ShortPairState(GlobalContext);
                    }
                }
                // From here on, keys come in groups of six that all lead to one ArrayDataSource
                // field, starting with cda. Example: a table holding 2857322171 and 3628928316 but
                // not 1084731937 skips this block and creates cda at the next one. The block for
                // 3628928316 then sees a non-null cda and leaves it alone.
                num = 1084731937L;
                if (values.ContainsKey(num))
                {
                    if (null == cda)
                    {
                        cda = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 2857322171L;
                if (values.ContainsKey(num))
                {
                    if (null == cda)
                    {
                        cda = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 3207741662L;
                if (values.ContainsKey(num))
                {
                    if (null == cda)
                    {
                        cda = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 3628928316L;
                if (values.ContainsKey(num))
                {
                    if (null == cda)
                    {
                        cda = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 3358945352L;
                if (values.ContainsKey(num))
                {
                    if (null == cda)
                    {
                        cda = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 2940878250L;
                if (values.ContainsKey(num))
                {
                    if (null == cda)
                    {
                        cda = new ArrayDataSource(GlobalContext);
                    }
                }
                // The eleven ckj fields from ckl through ckv each follow the same six-key pattern.
                // The blocks run in source order, but each one only fills a null field, so the
                // order of keys inside the table does not change which objects end up created.
                num = 2168032573L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckl)
                    {
                        ckj.ckl = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 1596868777L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckl)
                    {
                        ckj.ckl = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 78007157L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckl)
                    {
                        ckj.ckl = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 1675167383L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckl)
                    {
                        ckj.ckl = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 1939962851L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckl)
                    {
                        ckj.ckl = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 350107137L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckl)
                    {
                        ckj.ckl = new ArrayDataSource(GlobalContext);
                    }
                }
                // ckj.ckm has its own six keys, none shared with ckj.ckl, so the two fields are
                // independent. A table holding only 4251742030 creates ckm and leaves ckl null.
                num = 4251742030L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckm)
                    {
                        ckj.ckm = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 444452244L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckm)
                    {
                        ckj.ckm = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 2625851827L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckm)
                    {
                        ckj.ckm = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 4227603537L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckm)
                    {
                        ckj.ckm = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 3951321381L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckm)
                    {
                        ckj.ckm = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 2365271239L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckm)
                    {
                        ckj.ckm = new ArrayDataSource(GlobalContext);
                    }
                }
                // A key for one ckj field never creates a neighbouring field; a table holding only
                // 1713341850 fills ckj.ckn and leaves ckj.ckm and ckj.cko as they were.
                num = 1713341850L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckn)
                    {
                        ckj.ckn = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 3354072081L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckn)
                    {
                        ckj.ckn = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 854310946L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckn)
                    {
                        ckj.ckn = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 1435798976L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckn)
                    {
                        ckj.ckn = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 1173156020L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckn)
                    {
                        ckj.ckn = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 580107606L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckn)
                    {
                        ckj.ckn = new ArrayDataSource(GlobalContext);
                    }
                }
                // A field that is null on entry and has none of its keys in the table is still
                // null on return, so later code that reads ckj.cko has to allow for null.
                num = 284867751L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.cko)
                    {
                        ckj.cko = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 2049013983L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.cko)
                    {
                        ckj.cko = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 455308496L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.cko)
                    {
                        ckj.cko = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 2086418738L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.cko)
                    {
                        ckj.cko = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 1814316102L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.cko)
                    {
                        ckj.cko = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 190515620L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.cko)
                    {
                        ckj.cko = new ArrayDataSource(GlobalContext);
                    }
                }
                // A ckp set earlier, by this method or elsewhere, is kept even when none of its
                // keys is present now. The method only adds objects and never clears them.
                num = 2341033587L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckp)
                    {
                        ckj.ckp = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 2813829466L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckp)
                    {
                        ckj.ckp = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 3041649985L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckp)
                    {
                        ckj.ckp = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 3526666403L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckp)
                    {
                        ckj.ckp = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 3259815383L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckp)
                    {
                        ckj.ckp = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 2771621941L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckp)
                    {
                        ckj.ckp = new ArrayDataSource(GlobalContext);
                    }
                }
                // Each creation calls the ArrayDataSource constructor directly. If that
                // constructor throws here, ckq stays null and every later block, from ckr through
                // bxl, is skipped because control jumps to the catch.
                num = 4247834333L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckq)
                    {
                        ckj.ckq = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 3670320898L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckq)
                    {
                        ckj.ckq = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 1219632436L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckq)
                    {
                        ckj.ckq = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 801984726L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckq)
                    {
                        ckj.ckq = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 1068838306L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckq)
                    {
                        ckj.ckq = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 1489657920L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckq)
                    {
                        ckj.ckq = new ArrayDataSource(GlobalContext);
                    }
                }
                // When this block is reached, up to seven ArrayDataSource objects can exist: cda
                // and ckj.ckl through ckj.ckq. Five ckj fields and bxl remain.
                num = 1715676169L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckr)
                    {
                        ckj.ckr = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 122846855L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckr)
                    {
                        ckj.ckr = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 3873082533L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckr)
                    {
                        ckj.ckr = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 2175123783L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckr)
                    {
                        ckj.ckr = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 2447227955L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckr)
                    {
                        ckj.ckr = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 4137873873L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckr)
                    {
                        ckj.ckr = new ArrayDataSource(GlobalContext);
                    }
                }
                // The keys follow no sorted order, so finding which field a key belongs to means
                // searching this list; for instance, 3130528329 belongs to ckj.cks.
                num = 279321908L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.cks)
                    {
                        ckj.cks = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 3130528329L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.cks)
                    {
                        ckj.cks = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 3474077783L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.cks)
                    {
                        ckj.cks = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 2825745845L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.cks)
                    {
                        ckj.cks = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 3088386241L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.cks)
                    {
                        ckj.cks = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 3748283683L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.cks)
                    {
                        ckj.cks = new ArrayDataSource(GlobalContext);
                    }
                }
                // Each ContainsKey is one hash lookup, so a call costs 79 lookups whether or not
                // any field is created.
                num = 2346055648L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckt)
                    {
                        ckj.ckt = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 1729022924L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckt)
                    {
                        ckj.ckt = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 1635428806L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckt)
                    {
                        ckj.ckt = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 101049380L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckt)
                    {
                        ckj.ckt = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 377330000L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckt)
                    {
                        ckj.ckt = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 1896010930L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckt)
                    {
                        ckj.ckt = new ArrayDataSource(GlobalContext);
                    }
                }
                // Several keys here, such as 4258606184 and 4293440392, exceed int.MaxValue. That
                // needs the long type, and every key in the method is written as a long literal,
                // so all the boxes share one key type.
                num = 4258606184L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.cku)
                    {
                        ckj.cku = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 1082007289L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.cku)
                    {
                        ckj.cku = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 4019244796L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.cku)
                    {
                        ckj.cku = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 2297398046L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.cku)
                    {
                        ckj.cku = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 2560097898L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.cku)
                    {
                        ckj.cku = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 4293440392L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.cku)
                    {
                        ckj.cku = new ArrayDataSource(GlobalContext);
                    }
                }
                // ckv is the last ArrayDataSource field. After its six keys, a table containing
                // every key has produced sixteen objects, and bxl is the seventeenth.
                num = 1722205884L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckv)
                    {
                        ckj.ckv = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 2649278332L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckv)
                    {
                        ckj.ckv = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 1106796397L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckv)
                    {
                        ckj.ckv = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 646386319L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckv)
                    {
                        ckj.ckv = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 922710011L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckv)
                    {
                        ckj.ckv = new ArrayDataSource(GlobalContext);
                    }
                }
                num = 1367351833L;
                if (values.ContainsKey(num))
                {
                    if (null == ckj.ckv)
                    {
                        ckj.ckv = new ArrayDataSource(GlobalContext);
                    }
                }
                // Three keys share bxl, which is an Ai rather than an ArrayDataSource. The same at-most-once
                // rule applies.
                num = 2880254039L;
                // bxl is the only field in this method filled with a DualElement, and its three
                // keys follow the same rule as the others.
                if (values.ContainsKey(num))
                {
                    if (null == bxl)
                    {
                        bxl = new DualElement(GlobalContext);
                    }
                }
                num = 2496894244L;
                if (values.ContainsKey(num))
                {
                    if (null == bxl)
                    {
                        bxl = new DualElement(GlobalContext);
                    }
                }
                num = 1992176533L;
                if (values.ContainsKey(num))
                {
                    if (null == bxl)
                    {
                        bxl = new DualElement(GlobalContext);
                    }
                }
            }
            catch (Exception v)
            {
                // The exception is swallowed after its stack trace is written to the console, so
                // the caller sees a normal return. For example, if values is null, the first
                // ContainsKey throws NullReferenceException, nothing is created, and the method
                // still returns quietly.
                Console.WriteLine(v.StackTrace);
            }
        }
        public virtual void CreateMultipleUsageInstances(Hashtable values, IGlobalContext GlobalContext)
        {
            object num = null;
            try
            {
            }
            catch (Exception v)
            {
                Console.WriteLine(v.StackTrace);
            }
        }
        /// <summary>
        /// Stores the code in bxp exactly as given, with no range check. Zero and negative values
        /// are stored like any other, and each call overwrites the previous code.
        /// </summary>
        public void SetErrorState(long dwError)
        {
            bxp = dwError;
        }
        /// <summary>
        /// Stores the string reference in bxq as given. A null or empty string is accepted and
        /// replaces any earlier text.
        /// </summary>
        public void SetErrorText(string stError)
        {
            bxq = stError;
        }
        /// <summary>
        /// Returns false for every combination of flags. Its effect comes from the __init call with
        /// the given context, which runs on every activation, not only the first.
        /// </summary>
        public override bool Activate(bool bwz, bool baj, IGlobalContext GlobalContext)
        {
            // __init runs before the result is set and sits outside any try block, so an exception
            // from it leaves Activate, unlike the creation method, which catches everything.
            __init(GlobalContext);
            // The result does not depend on __init or on the two flags; callers always receive
            // false.
            bool flag = false;
            return flag;
        }
    }
}
