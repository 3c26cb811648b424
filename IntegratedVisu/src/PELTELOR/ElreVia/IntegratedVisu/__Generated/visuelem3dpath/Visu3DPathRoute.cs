/*
 * Creates three Vector3D objects in the constructor and exposes them as public fields that any
 * holder can change in place. Each object is built from the same global context and then given its
 * components one field at a time. __Init only casts the context and leaves all three vectors as
 * they are.
 */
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
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D xxs;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D xxt;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D xxu;
        
        /// <summary>
        /// Every vector is built with the same GlobalContext that is passed in here.
        /// </summary>
        public Visu3DPathRoute(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.xxs = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D(GlobalContext);
            this.xxs.X = ((double)(1));
            this.xxs.Y = ((double)(0));
            this.xxs.Z = ((double)(0));
            this.xxt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D(GlobalContext);
            this.xxt.X = ((double)(0));
            this.xxt.Y = ((double)(1));
            this.xxt.Z = ((double)(0));
            this.xxu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D(GlobalContext);
            this.xxu.X = ((double)(0));
            this.xxu.Y = ((double)(0));
            this.xxu.Z = ((double)(1));
        }
        
        #region ================================  __Init  =================================
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException when the context is not a __GlobalContext, so
            // __Init still rejects a wrong context type even though ActContext is never read
            // afterwards.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext ActContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
        }
        #endregion
    }
}
