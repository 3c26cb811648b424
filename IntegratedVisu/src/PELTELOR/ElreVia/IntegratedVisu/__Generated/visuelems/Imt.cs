/*
 * Keeps one boolean, imu, which __init resets to false and __MOVE copies from another instance.
 * __getDeepCopy fills a fresh instance through __MOVE, and the context-taking constructor runs
 * arm, which resets imu through __init.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems {
    using System;
    using PELTELOR.ElreVia;
    using PELTELOR.ElreVia.ConvertedIECCode;


    public class Imt {
        #region Allocation of local fields
        public bool imu;
        #endregion

        public Imt(IGlobalContext GlobalContext) {
            // The cast throws InvalidCastException unless the context is a __GlobalContext.
            __GlobalContext GlobalContext1 = (__GlobalContext)GlobalContext;

            arm(false, false, GlobalContext);
        }

        #region Default constructor and methods for initialization, relocation and copying in memory
        public Imt() {
        }
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext GlobalContext1 = (__GlobalContext)GlobalContext;

            imu = false;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext GlobalContext1 = (__GlobalContext)GlobalContext;
            Imt tmp = new Imt();
            tmp.__MOVE(this, GlobalContext);
            return tmp;
        }
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            // A non-Imt argument makes the cast throw.
            Imt other = (Imt)obj;

            imu = other.imu;
        }
        #endregion

        public virtual bool arm(System.Boolean cyp, System.Boolean baj, IGlobalContext GlobalContext) {
            // Any earlier imu value is lost here.
            __init(GlobalContext);
            // cyp and baj are not read, so arm returns false for every input.
            System.Boolean __arm = false;
            return __arm;
        }
    }
}
