/*
 * Defines Ink, a Fii subclass whose constructor runs arm, which only calls __init, and whose copy
 * support builds a fresh Ink and fills it through __MOVE. Initialize passes its character array to
 * fby, creates one Fjz timer, and hands that same timer to glb.Visuelembase through inl and then,
 * paired with fij, through inm. Ish holds three short constants valued 0, 1 and 2.
 */
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.systimertc;
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class Ink :  Fii
    {
        public Ink(IGlobalContext GlobalContext): base(GlobalContext)
        {
            __GlobalContext glb = (__GlobalContext)GlobalContext;
            // arm ignores both flags, runs __init and returns false, so every constructed Ink has
            // passed through __init.
            this.arm(false,false,GlobalContext);
        }
        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext glb = (__GlobalContext)GlobalContext;
        }
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext glb = (__GlobalContext)GlobalContext;
            Ink deepCopy = new Ink(GlobalContext);
            // The new instance is already initialized by its constructor; __MOVE then overwrites
            // its state with this object's values.
            deepCopy.__MOVE(this,GlobalContext);
            return deepCopy;
        }
        public override void __MOVE(object obj,
                                                  IGlobalContext GlobalContext)
        {
            Ink copy = (Ink)obj;
            this.fbj=copy.fbj;
            this.fbk=copy.fbk;
            this.fbl=copy.fbl;
            // Arrays go through __ArrayCopy.__MOVE, which fills this object's existing arrays with
            // the source's values.
            __ArrayCopy.__MOVE(copy.fbm,this.fbm,GlobalContext);
            __ArrayCopy.__MOVE(copy.fbn,this.fbn,GlobalContext);
            this.fbo.__MOVE(copy.fbo);
            __ArrayCopy.__MOVE(copy.fbp,this.fbp,GlobalContext);
            __ArrayCopy.__MOVE(copy.fbq,this.fbq,GlobalContext);
            // fij is deep-copied rather than assigned, so the copy and the source hold separate Je
            // objects.
            this.fij=(Je)copy.fij.__getDeepCopy(GlobalContext);
            this.fik=copy.fik;
            this.fil=copy.fil;
            this.fim=copy.fim;
            __ArrayCopy.__MOVE(copy.fin,this.fin,GlobalContext);
            this.fio=copy.fio;
            this.fip=copy.fip;
        }

        public override bool arm(bool dkb, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool b = false;
            return b;
        }

        public virtual void Initialize(char[]gg, IGlobalContext GlobalContext)
        {
            __GlobalContext glb = (__GlobalContext)GlobalContext;
            Fjz timer=new Fjz(GlobalContext);
            this.fby(gg,GlobalContext);

            Fjz registeredTimer = timer;
            // The same Fjz instance is passed to both inl and inm, so both calls refer to one
            // timer.
            glb.Visuelembase.inl(registeredTimer,GlobalContext);
            Je element = this.fij;
            Fjz linkedTimer= timer;
            glb.Visuelembase.inm(element,linkedTimer,GlobalContext);
        }
        public override void alb(IGlobalContext GlobalContext)
		{
		}

    }
    public class Ish
    {
        public const short gt = 0;
        public const short ht = 1;
        public const short ip= 2;


    }
}
