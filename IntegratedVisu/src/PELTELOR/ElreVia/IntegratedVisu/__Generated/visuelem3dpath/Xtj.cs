namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath
{
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    
    /// <summary>
    /// The main path of PathElement3D: the path xtk, its colour xtw, the line look xtx and the
    /// marker kind xty, as the setter keys fill them (Xuf, the second path, without the marker).
    /// </summary>
    public class Xtj
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xtl xtk;
        
        public long xtw;
        
        public short xtx;
        
        public short xty;
        
        public Xtj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.xtk = null;
            this.xtw = 0;
            this.xtx = 0;
            this.xty = 0;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xtj TmpCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xtj(GlobalContext);
            TmpCopy.xtk = this.xtk;
            TmpCopy.xtw = this.xtw;
            TmpCopy.xtx = this.xtx;
            TmpCopy.xty = this.xty;
            return TmpCopy;
        }
    }

}
