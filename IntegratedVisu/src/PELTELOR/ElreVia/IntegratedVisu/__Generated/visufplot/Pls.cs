/*
 * Builds a table of plot helper objects from one global context. The constructor leaves every
 * field null, so __Init must run before any field is read. __Init creates twelve concrete
 * instances and then fills the eleven Plh and Pld fields by pointing each one at one of those
 * instances. As a result, each alias and its source field hold the same object under a second
 * type.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	using System;
	using IGlobalContext = PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext;
    public class Pls {
        public visufplot.Plu plt;
        public visufplot.Plx plw;
        public visufplot.Pmm pml;
        public visufplot.Pmx pmw;
        public visufplot.Pnb pna;
        public visufplot.Plh pnc;
        public visufplot.Plh pnd;
        public visufplot.Plh pne;
        public visufplot.Plh pnf;
        public visufplot.Plh png;
        public visufplot.Pni pnh;
        public visufplot.Pnl pnk;
        public visufplot.Poo pon;
        public visufplot.Pqp pqo;
        public visufplot.Pqr pqq;
        public visufplot.Prb pra;
        public visufplot.Pld prc;
        public visufplot.Pld prd;
        public visufplot.Pld pre;
        public visufplot.Pld prf;
        public visufplot.Pld prg;
        public visufplot.Pld prh;
        public visufplot.Ppn ppo;
        
        /// <summary>
        /// Fields stay null until __Init runs; plp dereferences them through the global context.
        /// </summary>
        public Pls(IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Calling __Init again creates new instances and re-points the aliases, so references
        /// taken earlier still hold the old objects.
        /// </summary>
        public void __Init(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            // Each concrete instance must be created before the alias line that reads it, because
            // an alias assigned first would copy null.
            this.plt = new visufplot.Plu(GlobalContext);
            this.plw = new visufplot.Plx(GlobalContext);
            this.pml = new visufplot.Pmm(GlobalContext);
            this.pmw = new visufplot.Pmx(GlobalContext);
            this.pna = new visufplot.Pnb(GlobalContext);
            // The Plh slots pnc..png and the Pld slots prc..prh are aliases of the concrete
            // instances created just above. Every plot that selects, say, pnd uses the same Plx
            // and its scratch state.
            this.pnc = this.plt;
            this.pnd = this.plw;
            this.pne = this.pml;
            this.pnf = this.pmw;
            this.png = this.pna;
            this.pnh = new visufplot.Pni(GlobalContext);
            this.pnk = new visufplot.Pnl(GlobalContext);
            this.pon = new visufplot.Poo(GlobalContext);
            this.pqo = new visufplot.Pqp(GlobalContext);
            this.pqq = new visufplot.Pqr(GlobalContext);
            this.pra = new visufplot.Prb(GlobalContext);
            // The same order applies here. pnh through pra already exist, so prc to prh receive
            // them in creation order, for example prc gets pnh and prh gets pra.
            this.prc = this.pnh;
            this.prd = this.pnk;
            this.pre = this.pon;
            this.prf = this.pqo;
            this.prg = this.pqq;
            this.prh = this.pra;
            // ppo has no alias and nothing above reads it, so its position in the sequence does
            // not matter.
            this.ppo = new visufplot.Ppn(GlobalContext);
        }
    }
}
