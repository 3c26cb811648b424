/*
 * Keeps one fill colour scheme and two element looks, and hands out copies of them. The
 * constructor runs arm, which runs __init to allocate the three members. Initialize then sets the
 * secondary colour from Constants2.ColorWhite and the primary colour from Constants2.ColorArgbRed,
 * and sets both looks to version 1 with both values 0. The constructor does not call Initialize,
 * so a caller must call it to get those values. __getDeepCopy and __MOVE build a Qtk whose members
 * are copies of another Qtk's members.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
	using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    /// <summary>
    /// Holds one FilledColorScheme and two ElementLook members; qtl, qlb and qlc return copies of them, never the stored
    /// instances.
    /// </summary>
    public class Qtk
    {
        public FilledColorScheme qkx;
        public ElementLook qky;
        public ElementLook jjt;

        public Qtk(IGlobalContext GlobalContext)
        {
            __GlobalContext __GCRef = (__GlobalContext)GlobalContext;

            arm(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __GCRef = (__GlobalContext)GlobalContext;
            // __init swaps every member for a new default instance, so calling it again, directly
            // or through arm, drops what Initialize set.
            qkx = new FilledColorScheme(GlobalContext);
            qky = new ElementLook(GlobalContext);
            jjt = new ElementLook(GlobalContext);
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __GCRef = (__GlobalContext)GlobalContext;
            Qtk __deepCopy = new Qtk(GlobalContext);
            // __MOVE replaces the members that the constructor allocated with copies of this
            // instance's members.
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Qtk __GCRef = (Qtk)obj;
            // The source members are read with no null check, so the source must have all three
            // members set, as __init leaves them.
            qkx = (FilledColorScheme)__GCRef.qkx.__getDeepCopy(GlobalContext);
            qky = (ElementLook)__GCRef.qky.__getDeepCopy(GlobalContext);
            jjt = (ElementLook)__GCRef.jjt.__getDeepCopy(GlobalContext);
        }

        public virtual bool arm(bool cyt, bool baj, IGlobalContext GlobalContext)
        {
            // arm ignores both flags and always returns false; its only effect is running __init.
            __init(GlobalContext);
            bool RETURN_VariableInitialize = false;
            return RETURN_VariableInitialize;
        }

        public virtual void Initialize(IGlobalContext GlobalContext)
        {
            __GlobalContext __GCRef = (__GlobalContext)GlobalContext;
            // The & 0xFFFFFFFF mask keeps only the low 32 bits of each constant.
            qkx.SecondaryColor = __GCRef.Visuelembase.Constants2.ColorWhite & 0xFFFFFFFF;
            qkx.PrimaryColor = __GCRef.Visuelembase.Constants2.ColorArgbRed & 0xFFFFFFFF;
            qky.Version = 1;
            qky.ValueA = 0;
            qky.ValueB = 0;
            jjt.Version = 1;
            jjt.ValueA = 0;
            jjt.ValueB = 0;
        }

        public virtual ElementLook qtl(IGlobalContext GlobalContext)
        {
            ElementLook RETURN_Qtl = new ElementLook(GlobalContext);
            ElementLook __temp1 = new ElementLook(GlobalContext);
            // The copy is taken twice, so the caller gets an ElementLook that does not share state with
            // jjt.
            __temp1 = (ElementLook)jjt.__getDeepCopy(GlobalContext);
            RETURN_Qtl = (ElementLook)__temp1.__getDeepCopy(GlobalContext);
            return RETURN_Qtl;
        }

        public virtual FilledColorScheme qlb(IGlobalContext GlobalContext)
        {
            FilledColorScheme RETURN_Qlb = new FilledColorScheme(GlobalContext);
            FilledColorScheme __temp1 = new FilledColorScheme(GlobalContext);
            // This is the same double copy as in qtl, applied here to qkx.
            __temp1 = (FilledColorScheme)qkx.__getDeepCopy(GlobalContext);
            RETURN_Qlb = (FilledColorScheme)__temp1.__getDeepCopy(GlobalContext);
            return RETURN_Qlb;
        }

        public virtual void alb(IGlobalContext GlobalContext)
        {
        }

        public virtual ElementLook qlc(IGlobalContext GlobalContext)
        {
            ElementLook RETURN_Qlc = new ElementLook(GlobalContext);
            ElementLook __temp1 = new ElementLook(GlobalContext);
            // qlc copies qky, while qtl copies jjt.
            __temp1 = (ElementLook)qky.__getDeepCopy(GlobalContext);
            RETURN_Qlc = (ElementLook)__temp1.__getDeepCopy(GlobalContext);
            return RETURN_Qlc;
        }
    }
}
