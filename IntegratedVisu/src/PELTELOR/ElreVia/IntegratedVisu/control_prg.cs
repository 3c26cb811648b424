/*
 * Holds state records for a visualization runtime. Prp, Psn and Pst work the same way: the
 * constructor calls arm, and arm calls __init, so a new instance starts with its defaults. __MOVE
 * then overwrites every field from another instance of the same class, and __getDeepCopy pairs the
 * two by building a fresh instance and moving the source into it. Defaults that come from shared
 * objects are read by casting the context to __GlobalContext. Ndi holds fixed numbers that are set
 * only by field initializers.
 */
namespace PELTELOR.ElreVia.IntegratedVisu
{
    namespace __Generated.visuelemswincontrols
    {
        /// <summary>
        /// Record with an array field and a counter, both reset by __init.
        /// </summary>
        public class Prp
        {
            /// <summary>
            /// Defaults to the shared NullObject constant, cast to a Prq array, rather than to
            /// null.
            /// </summary>
            public Prq[] ogf;
            public System.Int16 lgi;
            public Prp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext __gc__ = (__GlobalContext)GlobalContext;
                // arm's only effect is __init, and its false result is discarded, so constructing
                // is the same as resetting.
                arm(false, false, GlobalContext);
            }
            // __init
            public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext __gc__ = (__GlobalContext)GlobalContext;
                ogf = (__Generated.visuelemswincontrols.Prq[])__gc__.Visuelembase.Constants2.NullObject;
                lgi = 0;
            }


            public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext __gc__ = (__GlobalContext)GlobalContext;
                Prp temp = new Prp(GlobalContext);
                // The fresh instance is already reset by its constructor, and __MOVE then replaces
                // both fields from this one.
                temp.__MOVE(this, GlobalContext);
                return temp;
            }


            public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                Prp __source = (Prp)obj;
                // Only the array reference is copied, so a copy made by __getDeepCopy shares its
                // ogf array with the source.
                ogf = (__Generated.visuelemswincontrols.Prq[])__source.ogf;
                lgi = __source.lgi;
            }
            /// <summary>
            /// Ignores both flags and always returns false; calling it on a live object discards
            /// its current state by re-running __init.
            /// </summary>
            public virtual bool arm(bool ____X, bool ____CALLMETHOD, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __init(GlobalContext);
                System.Boolean __ret__ = false;
                return __ret__;
            } // arm
        } // Prp
        /// <summary>
        /// Adds two flags and two counters to the fields inherited from Oxu.
        /// </summary>
        public class Psn : Oxu
        {
            public System.Boolean pso;
            public System.Int16 psp;
            public System.Boolean psq;
            public System.Int16 psr;


            public Psn(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
                : base(GlobalContext)
            {
                __GlobalContext __gc__ = (__GlobalContext)GlobalContext;
                arm(false, false, GlobalContext);
            }
            // __init
            public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                // Resets the inherited fields first, then this class's four fields.
                base.__init(GlobalContext);
                __GlobalContext __gc__ = (__GlobalContext)GlobalContext;
                pso = false;
                psp = 0;
                psq = false;
                psr = 0;
            }


            public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext __gc__ = (__GlobalContext)GlobalContext;
                Psn temp = new Psn(GlobalContext);
                temp.__MOVE(this, GlobalContext);
                return temp;
            }


            /// <summary>
            /// Does not call the base __MOVE; it copies each inherited field itself and then its
            /// own four fields.
            /// </summary>
            public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                Psn __source = (Psn)obj;
                // Plain numeric and style fields are copied by assignment.
                oxv = (System.Int16)(__source.oxv);
                oxw = (System.Int16)(__source.oxw);
                oxx = (System.Int16)(__source.oxx);
                oxy = (System.Int16)(__source.oxy);
                oxz = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)(__source.oxz);
                // oya, oyb and oyl are copied through their own __getDeepCopy, so the copy gets
                // its own objects instead of sharing the source's.
                oya = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Egy)__source.oya.__getDeepCopy(GlobalContext);
                oyb = (Oyc)__source.oyb.__getDeepCopy(GlobalContext);
                oyj = (System.UInt16)(__source.oyj);
                oyk = (System.UInt32)(__source.oyk);
                oyl = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)__source.oyl.__getDeepCopy(GlobalContext);
                // The target is this instance's existing erb and erc arrays, which are passed to
                // __ArrayCopy.__MOVE rather than replaced.
                PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__source.erb, this.erb, GlobalContext);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__source.erc, this.erc, GlobalContext);
                pso = (System.Boolean)(__source.pso);
                psp = (System.Int16)(__source.psp);
                psq = (System.Boolean)(__source.psq);
                psr = (System.Int16)(__source.psr);
            }
            /// <summary>
            /// Behaves the same as Prp.arm: it re-runs the overridden __init, which includes the
            /// base reset, and always returns false.
            /// </summary>
            public virtual bool arm(bool ____X, bool ____CALLMETHOD, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __init(GlobalContext);
                System.Boolean __ret__ = false;
                return __ret__;
            } // arm
        } // Psn
        /// <summary>
        /// Record pairing a counter with two style and slot pairs.
        /// </summary>
        public class Pst
        {
            public System.Int16 ots;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle jfn;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot jfo;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle pff;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot pfg;
            public Pst(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext __gc__ = (__GlobalContext)GlobalContext;
                arm(false, false, GlobalContext);
            }
            // __init
            public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext __gc__ = (__GlobalContext)GlobalContext;
                ots = 0;
                // Both style fields default to the Texts value held by the shared Commands object,
                // and both slot fields start null.
                jfn = __gc__.Visuelembase.Commands.Texts;
                jfo = null;
                pff = __gc__.Visuelembase.Commands.Texts;
                pfg = null;
            }


            public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext __gc__ = (__GlobalContext)GlobalContext;
                Pst temp = new Pst(GlobalContext);
                temp.__MOVE(this, GlobalContext);
                return temp;
            }


            public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                Pst __source = (Pst)obj;
                ots = __source.ots;
                // Every field is copied by plain assignment; unlike Psn, nothing here goes through
                // __getDeepCopy.
                jfn = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)(__source.jfn);
                jfo = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot)(__source.jfo);
                pff = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)(__source.pff);
                pfg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot)(__source.pfg);
            }
            /// <summary>
            /// Same contract as the other arm methods: it resets through __init and returns false.
            /// </summary>
            public virtual bool arm(bool ____X, bool ____CALLMETHOD, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __init(GlobalContext);
                System.Boolean __ret__ = false;
                return __ret__;
            } // arm
        } // Pst
    } // visuelemswincontrols
    namespace __Generated.visuelemtexteditor
    {
        /// <summary>
        /// The values come only from field initializers, which run on construction; neither the
        /// constructor nor __Init assigns anything.
        /// </summary>
        public class Ndi
        {
            public System.Int16 pzv = 0x000a;
            public System.Int16 pzw = 0x000d;
            public System.Int16 pzx = 0x0020;
            public System.Int16 pzy = 0x0004;
            /// <summary>
            /// The only 64-bit field; the others are Int16.
            /// </summary>
            public System.Int64 pzz = 0x00ffffff;
            public System.Int16 qaa = 0x0004;
            public Ndi(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            }

            public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                // The cast is the method's only statement, so calling __Init leaves every field
                // unchanged.
                __GlobalContext __gc__ = (__GlobalContext)GlobalContext;
            }
        } // Ndi
    } // visuelemtexteditor
} // PELTELOR.ElreVia.IntegratedVisu
