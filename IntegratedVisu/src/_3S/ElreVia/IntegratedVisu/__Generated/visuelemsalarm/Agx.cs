/*
 * Connects the element ea to up to two online variables named by strings: hyq is read and written
 * as a string, and hyr as a number. Every accessor calls fh first. On its first run, fh checks
 * each name through hym and hyi, registers and resumes each usable one through
 * __globalContext.Visuelembase.Ip.bii.RegisterVariable, and sets ff. After that, reads and writes
 * act only when that variable's flag is set and it reports IsGood. Otherwise reads give 0 or an
 * empty string and writes do nothing. hyu, hyv and ea must be set before the first accessor call.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
    using System;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm;
    
    
    public class Agx : Agy {
        
        public _3S.ElreVia.VisuGenerated.IVisuOnlineVariable hyq;
        
        public _3S.ElreVia.VisuGenerated.IVisuOnlineVariable hyr;
        
        public _3S.ElreVia.VisuGenerated.IVisualElementIEC ea;
        
        public bool hys;
        
        public bool hyt;
        
        public bool ff;
        
        public string hyu;
        
        public string hyv;
        
        /// <summary>
        /// The base constructor already calls arm, which dispatches to this override, so __init
        /// runs twice during construction. Both runs leave the same reset state.
        /// </summary>
        public Agx(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        /// <summary>
        /// Resets the base fields first, then clears the handles, flags and names. Clearing ff
        /// means the next accessor call registers again.
        /// </summary>
        public override void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);

            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            this.hyq = null;
            this.hyr = null;
            this.ea = null;
            this.hys = false;
            this.hyt = false;
            this.ff = false;
            this.hyu = "";
            this.hyv = "";
        }

        public override object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Agx dest;
            dest = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Agx(GlobalContext);
            dest.__MOVE(this, GlobalContext);
            return dest;
        }

        /// <summary>
        /// Copies the base fields directly and the variable handles by reference. A copy with ff
        /// set therefore reuses the source's registered variables instead of registering its own.
        /// </summary>
        public override void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Agx source;
            source = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Agx)(obj));
            this.equ = source.equ;
            this.eqw = source.eqw;
            this.hyq = source.hyq;
            this.hyr = source.hyr;
            this.ea = source.ea;
            this.hys = source.hys;
            this.hyt = source.hyt;
            this.ff = source.ff;
            this.hyu = source.hyu;
            this.hyv = source.hyv;
        }

        public override bool arm(bool bgo, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool rtnValue = false;
            return rtnValue;
        }

        public virtual void fh(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            // ff is set even when neither name is usable, so names are not checked again until
            // __init runs.
            if (!this.ff) {
                this.hyt = this.hyi(GlobalContext);
                this.hys = this.hym(GlobalContext);
                if (this.hys) {
                    this.hyq = __globalContext.Visuelembase.Ip.bii.RegisterVariable(this.ea, this.hyu, GlobalContext);
                    this.hyq.Resume(GlobalContext);
                }
                if (this.hyt) {
                    this.hyr = __globalContext.Visuelembase.Ip.bii.RegisterVariable(this.ea, this.hyv, GlobalContext);
                    this.hyr.Resume(GlobalContext);
                }
                this.ff = true;
            }
        }

        /// <summary>
        /// True only when hyv is a different object from __globalContext.Visuelembase.E.yd and is
        /// not empty. This gates the numeric variable hyr.
        /// </summary>
        public override bool hyi(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            bool rtnValue = false;
            rtnValue = !object.ReferenceEquals(this.hyv, __globalContext.Visuelembase.E.yd) && 
                    !this.hyv.Equals("");
            return rtnValue;
        }

        public override void hyj(int hyo, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.fh(GlobalContext);
            if ((this.hyt && this.hyr.IsGood(GlobalContext))) {
                this.hyr.WriteValueAsDouble(hyo, GlobalContext);
            }
        }

        /// <summary>
        /// Reads hyr as a double, narrows it to float, and converts it with REAL_TO_UINT. The mask
        /// keeps the result within 0 to 65535, and the result is 0 when hyr is unregistered or not
        /// good.
        /// </summary>
        public override int hyk(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            int rtnValue = 0;
            this.fh(GlobalContext);
            if ((this.hyt && this.hyr.IsGood(GlobalContext))) {
                rtnValue = ((int)((__Generated.__Predefined.__ConversionFunctions.REAL_TO_UINT((float)(this.hyr.GetValueAsDouble(GlobalContext))) & 65535)));
            }
            return rtnValue;
        }

        /// <summary>
        /// Returns an empty __IecString unless hyq is registered and good, in which case it carries
        /// hyq's string value.
        /// </summary>
        public override _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString hyl(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString rtnValue = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            this.fh(GlobalContext);
            if ((this.hys && this.hyq.IsGood(GlobalContext))) {
                rtnValue.__MOVE(this.hyq.GetValueAsString(GlobalContext));
            }
            return rtnValue;
        }

        /// <summary>
        /// Same test as hyi but for hyu, which gates the string variable hyq.
        /// </summary>
        public override bool hym(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
            bool rtnValue = false;
            rtnValue = !object.ReferenceEquals(this.hyu, __globalContext.Visuelembase.E.yd) && 
                    !this.hyu.Equals("");
            return rtnValue;
        }

        public override void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }

        /// <summary>
        /// hyp is replaced by the result of its __getDeepCopy before its text is written to hyq.
        /// </summary>
        public override void hyn(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString hyp, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            hyp = hyp.__getDeepCopy();
            this.fh(GlobalContext);
            if ((this.hys && this.hyq.IsGood(GlobalContext))) {
                this.hyq.WriteValueAsString(hyp.GetString(), GlobalContext);
            }
        }
    }
}
