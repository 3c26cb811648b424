namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath
{
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    
    /// <summary>
    /// The main path of PathElement3D: the path xtk, its colour PathColor, the line look xtx and the
    /// marker kind NodeMarkerKind, as the setter keys fill them (SecondaryPathSettings, the second path, without the marker).
    /// </summary>
    public class MainPathSettings
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xtl xtk;
        
        public long PathColor;
        
        public short xtx;
        
        public short NodeMarkerKind;
        
        public MainPathSettings(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.xtk = null;
            this.PathColor = 0;
            this.xtx = 0;
            this.NodeMarkerKind = 0;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.MainPathSettings TmpCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.MainPathSettings(GlobalContext);
            TmpCopy.xtk = this.xtk;
            TmpCopy.PathColor = this.PathColor;
            TmpCopy.xtx = this.xtx;
            TmpCopy.NodeMarkerKind = this.NodeMarkerKind;
            return TmpCopy;
        }
    }

}
