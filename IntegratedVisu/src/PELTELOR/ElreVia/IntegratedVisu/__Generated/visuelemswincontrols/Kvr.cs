namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

    public class Kvr {

        public System.Char[] agz;

        /// <summary>
        /// Textpuffer zum Speichern des aktuellen Typnamens
        /// </summary>
        public __IecString TypeNameBuffer;

        /// <summary>
        /// Runs the implicit initialisation so TypeNameBuffer is never null after construction; agz stays null
        /// until assigned.
        /// </summary>
        public Kvr(IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            arm(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            TypeNameBuffer = new __IecString();
        }

        public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            // The copy gets its own fresh TypeNameBuffer before the transfer, so text is moved into a
            // separate buffer.
            Kvr i = new Kvr(GlobalContext);
            i.__MOVE(this, GlobalContext);
            return i;
        }

        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext) {
            Kvr f = ((Kvr)(obj));
            // Only the array reference is shared; both objects then point at the same character
            // buffer.
            agz = f.agz;
            // Copies text into the existing TypeNameBuffer, so this needs TypeNameBuffer already initialised.
            TypeNameBuffer.__MOVE(f.TypeNameBuffer);
        }

        public virtual System.Boolean arm(System.Boolean initRetains, System.Boolean inCopyCode, IGlobalContext GlobalContext) {
            /* ImplicitInit */ __init(GlobalContext);
            // Always returns false.
            System.Boolean f = false;
            return f;
        }
    }
}
