namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath
{
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    
    /// <summary>
    /// Three unit axis vectors, (1,0,0), (0,1,0) and (0,0,1), set once in the constructor. __Init
    /// does not restore them.
    /// </summary>
    public class Visu3DPathRoute
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Path3dElementXqy xxs;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Path3dElementXqy xxt;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Path3dElementXqy xxu;
        
        public Visu3DPathRoute(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.xxs = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Path3dElementXqy(GlobalContext);
            this.xxs.epy = ((double)(1));
            this.xxs.epz = ((double)(0));
            this.xxs.xqz = ((double)(0));
            this.xxt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Path3dElementXqy(GlobalContext);
            this.xxt.epy = ((double)(0));
            this.xxt.epz = ((double)(1));
            this.xxt.xqz = ((double)(0));
            this.xxu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Path3dElementXqy(GlobalContext);
            this.xxu.epy = ((double)(0));
            this.xxu.epz = ((double)(0));
            this.xxu.xqz = ((double)(1));
        }
        
        #region ================================  __Init  =================================
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
        }
        #endregion
    }
}
