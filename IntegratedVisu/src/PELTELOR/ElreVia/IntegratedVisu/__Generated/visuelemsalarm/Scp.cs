/*
 * Holds a set of short values that only the constructor assigns. __Init only casts the context and
 * changes none of them, so every new instance carries these numbers.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public class Scp
    {
        public short scq;
        public short scr;
        public short kxv;
        public short scs;
        public short kxs;
        public short sct;
        public short scu;
        public short scv;
        public short scw;
        public short scx;
        public short scy;
        public short scz;
        public short kxt;
        public short sda;
        public short sdb;
        public short sdc;
        public Scp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The values are 10 and 2000, then 0 to 10 in steps of one, then -1, 0 and 1; changing
            // one affects every reader of that field.
            scq = 10;
            scr = 2000;
            kxv = 0;
            scs = 1;
            kxs = 2;
            sct = 3;
            scu = 4;
            scv = 5;
            scw = 6;
            scx = 7;
            scy = 8;
            scz = 9;
            kxt = 10;
            sda = -1;
            sdb = 0;
            sdc = 1;
        }

        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
        }
    }
}
