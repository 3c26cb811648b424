using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem
{
    // The fields and constructor of the chart element Cii, which its pieces read:
    // typed by what the pieces assign to them.
    public partial class Cii
    {
        // Plot area (x, y, width, height), set from Position by Cii.Bars.cs.
        public short cit, cis, cip, ciq;
        // Scale: value range, tick counts and spacing; sample range and spacing.
        public float ciu, civ, cil, cio, cjd, cje;
        public short cij, cik, cim, cin, ciw, cix, cja, cjb, cjc, cjf;
        public long cjg;
        public cmpvisuhandler.VisuPoint[] cir;
        public cmpvisuhandler.VisuRectangle ccr;
        public float[] ciy;
        // Label buffers, as long as the library's Ceq.cer.
        public __IecString cch, cci;
        // Texts whose Caption holds the label formats (set by Cii-.generated.cs), and the
        // formatter that prints the scale values with them.
        public ElementTexts ccj, cck;
        public RealVariable cco;
        public __IecString[] ciz;
        public Cji cjh;
        public bool cjm, cki;
        public Cjo cjn;
        public Ckc ckb;
        public Cdg cdf;
        public ArrayDataSource cda;
        public Ckk ckj;
        public Ckx ckw;
        public DualElement bxl;
        public ElementFlags2 bxm;
        public long bxp;
        public string bxq;

        public Cii(IGlobalContext GlobalContext) : base(GlobalContext)
        {
        }

        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            int labelLength = ((__GlobalContextMnVisuElements)((__GlobalContext)GlobalContext).GetGlobalInstances("MnVisuElements")).Mnvisuelem.Ceq.cer;
            cch = new __IecString(labelLength);
            cci = new __IecString(labelLength);
            ccj = new ElementTexts(GlobalContext);
            cck = new ElementTexts(GlobalContext);
            bxm = new ElementFlags2(GlobalContext);
            cco = new RealVariable(GlobalContext);
            // 2001 points, the highest index being cjg.
            cir = new cmpvisuhandler.VisuPoint[2001];
            for (int i = 0; i < cir.Length; i++)
            {
                cir[i] = new cmpvisuhandler.VisuPoint(GlobalContext);
            }
            ccr = new cmpvisuhandler.VisuRectangle(GlobalContext);
            civ = 100;
            cix = 10;
            ciy = new float[] { 10, 15, -40, 6, 67, 44, 23, 78, 12, 55 };
            ciz = new __IecString[10];
            for (int i = 0; i < ciz.Length; i++)
            {
                ciz[i] = new __IecString();
            }
            cjf = 10;
            cjg = 2000;
            cjh = new Cji(GlobalContext);
            cjn = new Cjo(GlobalContext);
            ckb = new Ckc(GlobalContext);
            cdf = new Cdg(GlobalContext);
            cki = true;
            ckj = new Ckk(GlobalContext);
            ckw = new Ckx(GlobalContext);
        }

    }
}
