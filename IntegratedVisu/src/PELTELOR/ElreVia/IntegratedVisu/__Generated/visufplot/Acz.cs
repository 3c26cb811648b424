/*
 * Wraps a plot configuration (gyz) and picks the drawing objects for it. Initialize copies the
 * configuration, hac chooses gzz and gzj from shared members of h.Visufplot.Adq based on the
 * configuration's gze and gzf, and the display driver is kept in haa. Draw then re-initialises gzj
 * with gzz and haa and delegates the drawing. Error text, Y range and X range calls are forwarded
 * to gyz.gza.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using System;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
    using PELTELOR.ElreVia.ConvertedIECCode; 


    public class Acz : IPlot
    {
        /// <summary>
        /// Stored configuration. It is replaced by a copy on Initialize, and GetConfig hands out
        /// copies of it.
        /// </summary>
        public Ada gyz = null;
        public Adj gzj = null;
        public Adn gzz = null;
        public IDisplayDriver haa = null;
        public Acz(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            this.arm(false, false,GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            this.gyz = new Ada(GlobalContext);
            this.gzj = null;
            this.gzz = null;
            this.haa = null;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            Acz __result = new Acz(GlobalContext);
            __result.__MOVE(this,GlobalContext);
            return __result;
        }
        
        public virtual void __MOVE(object obj,IGlobalContext GlobalContext) 
        {
            Acz h = (Acz)obj;
            // The configuration is deep-copied. gzj, gzz and haa are shared references.
            this.gyz = (Ada)h.gyz.__getDeepCopy(GlobalContext);
            this.gzj = h.gzj;
            this.gzz = h.gzz;
            this.haa = h.haa;
        }
        public virtual System.Boolean arm(System.Boolean bgo, System.Boolean baj, IGlobalContext GlobalContext) 
        {
            this.__init(GlobalContext);
            System.Boolean arm = (System.Boolean)false;
            return arm;
        }

        public virtual System.String GetErrorText(IGlobalContext GlobalContext) 
        {
            System.String GetErrorText = "";
            // Forwards to the configuration's gza member.
            GetErrorText = (System.String)(this.gyz.gza.GetErrorText(GlobalContext));
            return GetErrorText;
        }

        /// <summary>
        /// Works on a copy, so the caller's configuration is unchanged. If both gzi.gzh and gzg.gzh
        /// are set, it returns gzi.ecc &lt;= gzg.ecc (ecc 5 and 3 give false). Otherwise it returns
        /// true when exactly one flag is set and false when neither is.
        /// </summary>
        public virtual System.Boolean hab(Ada gzu, IGlobalContext GlobalContext) 
        {
            gzu = (Ada)gzu.__getDeepCopy(GlobalContext);
            
            System.Boolean hab = false;
            if (gzu.gzi.gzh && gzu.gzg.gzh)
            {
                hab = gzu.gzi.ecc <= gzu.gzg.ecc;
            }
            else
            {
                hab = gzu.gzi.gzh || gzu.gzg.gzh;
            }
            return hab;
        }

        public virtual void Draw(IDrawContext gyg, IVisuStructCSTransform2D gzk, IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            // The transform must be an Adk, because of the casts. The copy keeps the caller's
            // transform unchanged.
            gzk = (Adk)((Adk)gzk).__getDeepCopy(GlobalContext);
            
            // gzj is re-initialised with the stored helper and driver unless it equals the value
            // in h.Visuelembase.Constants2.NullObject.
            if (!((object)this.gzj==h.Visuelembase.Constants2.NullObject))
            {
                this.gzj.Initialize(this.gzz,this.haa,GlobalContext);
            }
            // Initialize must have run so that hac has set gzj.
            this.gzj.Draw(gyg,(Adk)gzk,gyz,GlobalContext);
        }

        public virtual IVisuStructPlotConfig GetConfig(IGlobalContext GlobalContext) 
        {
            // The new Ada is replaced at once by a copy of gyz, so callers can change the result
            // without touching this plot.
            IVisuStructPlotConfig GetConfig = new Ada(GlobalContext);
            GetConfig = (Ada)this.gyz.__getDeepCopy(GlobalContext);
            return GetConfig;
        }

        public virtual IVisuStructInterval ComputeMinMaxY(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            IVisuStructInterval ComputeMinMaxY = new Ado(GlobalContext);
            // The cast requires gza to return an Ado.
            ComputeMinMaxY = (Ado)(this.gyz.gza.ComputeMinMaxY(GlobalContext));
            return ComputeMinMaxY;
        }

        public virtual void Initialize(IVisuStructPlotConfig haf, IDisplayDriver gzy, IGlobalContext GlobalContext) 
        {
            haf = (Ada)((Ada)haf).__getDeepCopy(GlobalContext);
            
            // Stores a second copy, so neither the caller's object nor the local copy is kept.
            this.gyz = (Ada)((Ada)haf).__getDeepCopy(GlobalContext);
            
            // hac gets the driver directly, so it can run before haa is assigned on the next line.
            this.hac(this.gyz,gzy,GlobalContext);
            this.haa = (IDisplayDriver)gzy;
        }

        public virtual void alb(IGlobalContext GlobalContext) 
        {
        }

        /// <summary>
        /// Chooses gzz and gzj. If gze and gzf are both 0, only gzj is set, to hcw, and gzz is left
        /// as it was. Otherwise gzf 0, 1 or 2 picks hct, hcu or hcv for gzz, which is then
        /// initialised. After that, gze 0 picks hcx, gze 1 picks hcy or hcz and gze 2 picks hda or
        /// hdb, depending on hab. Other values of gze leave gzj as it was.
        /// </summary>
        public virtual void hac(Ada haf, IDisplayDriver gzy, IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            haf = (Ada)haf.__getDeepCopy(GlobalContext);
            
            if ((haf.gze==0)&(0==haf.gzf))
            {
                this.gzj = (Adj)h.Visufplot.Adq.hcw;
            }
            else
            {
                if (haf.gzf==0)
                {
                    this.gzz = (Adn)h.Visufplot.Adq.hct;
                }
                else
                {
                    if (haf.gzf==1)
                    {
                        this.gzz = (Adn)h.Visufplot.Adq.hcu;
                    }
                    else
                    {
                        if (haf.gzf==2)
                        {
                            this.gzz = (Adn)h.Visufplot.Adq.hcv;
                        }
                    }
                }
                this.gzz.Initialize(haf,gzy,GlobalContext);
                if (haf.gze==0)
                {
                    this.gzj = (Adj)h.Visufplot.Adq.hcx;
                }
                else
                {
                    if (haf.gze==1)
                    {
                        // For example, gze 1 with gzi (set, 1) and gzg (set, 4) gives hab true, so
                        // gzj becomes hcy.
                        if (this.hab(haf,GlobalContext))
                        {
                            this.gzj = (Adj)h.Visufplot.Adq.hcy;
                        }
                        else
                        {
                            this.gzj = (Adj)h.Visufplot.Adq.hcz;
                        }
                    }
                    else
                    {
                        if (haf.gze==2)
                        {
                            if (this.hab(haf,GlobalContext))
                            {
                                this.gzj = (Adj)h.Visufplot.Adq.hda;
                            }
                            else
                            {
                                this.gzj = (Adj)h.Visufplot.Adq.hdb;
                            }
                        }
                    }
                }
            }
        }

        public virtual void SetXRange(IVisuStructInterval hdc, IGlobalContext GlobalContext) 
        {
            // The interval must be an Ado. A copy is passed on, so the caller's interval is not
            // shared.
            hdc = (Ado)((Ado)hdc).__getDeepCopy(GlobalContext);
            
            this.gyz.gza.SetXRange((IVisuStructInterval)(Ado)hdc,GlobalContext);
        }
    }
}
