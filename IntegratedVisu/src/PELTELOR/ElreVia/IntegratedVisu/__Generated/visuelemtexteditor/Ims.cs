/*
 * Keeps six numeric settings that the constructor fills with fixed values.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu;


namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
    public class Ims
    {
        public short kns;
        public short knt;
        public short knu;
        public short knv;
        public long knw;
        public short knx;

        public Ims(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            : base()
        {
            this.kns = (short)(10);
            this.knt = (short)(13);
            this.knu = (short)(32);
            this.knv = (short)(4);
            this.knw = (long)(16777215);
            this.knx = (short)(4);
        }

        /// <summary>
        /// The cast throws InvalidCastException for a context other than __GlobalContext; otherwise
        /// no field changes, so the constructor's values stay.
        /// </summary>
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
        }

    }
}
