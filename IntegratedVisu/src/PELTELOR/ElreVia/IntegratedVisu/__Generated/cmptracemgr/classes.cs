/*
 * Two classes each hold a run of consecutive long values, set in their constructors, with no other
 * logic.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.StringUtils;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.cmptracemgr
{
    public class Aib
    {
		public long ipr;
		public long ips;
		public long ipt;
		public long ipu;
		public long ipv;

        /// <summary>
        /// The five fields get 0 to 4 here, not in __Init, which does nothing.
        /// </summary>
        public Aib(IGlobalContext GlobalContext)
        {
            ipr = 0L;
            ips = 1L;
            ipt = 2L;
            ipu = 3L;
            ipv = 4L;
        }

        public void __Init(IGlobalContext GlobalContext)
        {
        }
    }
    public class Aic
    {
		public long ipw;
		public long ipx;
		public long ipy;
		public long ipz;

        /// <summary>
        /// The four fields get 0 to 3 in the same way, so every new object starts with these
        /// values.
        /// </summary>
        public Aic(IGlobalContext GlobalContext)
        {
            ipw = 0L;
            ipx = 1L;
            ipy = 2L;
            ipz = 3L;
        }

        public void __Init(IGlobalContext GlobalContext)
        {
        }
    }
}

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils
{
}
