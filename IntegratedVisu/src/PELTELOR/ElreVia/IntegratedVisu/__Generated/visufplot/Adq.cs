/*
 * Builds a set of nine objects and keeps each of them under two fields: one of its own type and
 * one typed as Adn or Adj. The constructor leaves every field null, so __Init must run before any
 * field is read.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using System;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
    using PELTELOR.ElreVia.ConvertedIECCode;

    public class Adq
    {
        public Adr hag = null;
        public Ads hai = null;
        public Adu hav = null;
        public Adw hbe = null;
        public Adx hbg = null;
        public Aed hbt = null;
        public Aef hco = null;
        public Aeg hcp = null;
        public Aeh hcr = null;
        public Adn hct = null;
        public Adn hcu = null;
        public Adn hcv = null;
        public Adj hcw = null;
        public Adj hcx = null;
        public Adj hcy = null;
        public Adj hcz = null;
        public Adj hda = null;
        public Adj hdb = null;
        public Adq(IGlobalContext GlobalContext) 
        {
        }

        /// <summary>
        /// Each object is created once, and its alias is then assigned from that same reference.
        /// hct, hcu and hcv end up as the very objects in hag, hai and hav, and hcw to hdb as those
        /// in hbe to hcr. Calling __Init again replaces all eighteen fields with new objects.
        /// </summary>
        public void __Init(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            this.hag = new Adr(GlobalContext);
            this.hai = new Ads(GlobalContext);
            this.hav = new Adu(GlobalContext);
            this.hbe = new Adw(GlobalContext);
            this.hbg = new Adx(GlobalContext);
            this.hbt = new Aed(GlobalContext);
            this.hco = new Aef(GlobalContext);
            this.hcp = new Aeg(GlobalContext);
            this.hcr = new Aeh(GlobalContext);
            this.hct = (Adn)this.hag;
            this.hcu = (Adn)this.hai;
            this.hcv = (Adn)this.hav;
            this.hcw = (Adj)this.hbe;
            this.hcx = (Adj)this.hbg;
            this.hcy = (Adj)this.hbt;
            this.hcz = (Adj)this.hco;
            this.hda = (Adj)this.hcp;
            this.hdb = (Adj)this.hcr;
        }
    }
}
