/*
 * Holds six 16-bit integer fields for a meter element. The context-taking constructor sets them to
 * fixed defaults by calling arm, which runs __init. __getDeepCopy builds an empty instance and
 * then copies every field into it through __MOVE.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
    public class Meg {
        public System.Int16 mcv;
        public System.Int16 mcw;
        public System.Int16 mcx;
        public System.Int16 mcy;
        public System.Int16 mcz;
        public System.Int16 ua;
        public Meg(IGlobalContext GlobalContext) {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }
        /// <summary>
        /// Leaves every field at zero. __getDeepCopy relies on this constructor and then overwrites
        /// all fields.
        /// </summary>
        public Meg() {
        }
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            this.mcv = 100;
            this.mcw = 51;
            this.mcx = 50;
            this.mcy = 50;
            this.mcz = 50;
            this.ua = 0;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Meg i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Meg();
            i.__MOVE(this, GlobalContext);
            return i;
        }
        /// <summary>
        /// The cast throws InvalidCastException when obj is not a Meg. Reading the fields throws
        /// NullReferenceException when obj is null.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Meg f = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.Meg)obj;
            this.mcv = f.mcv;
            this.mcw = f.mcw;
            this.mcx = f.mcx;
            this.mcy = f.mcy;
            this.mcz = f.mcz;
            this.ua = f.ua;
        }
        /// <summary>
        /// Ignores dqc and baj, resets all fields through __init, and always returns false.
        /// </summary>
        public virtual System.Boolean arm(System.Boolean dqc, System.Boolean baj, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            System.Boolean f = false;
            return f;
        }
    }
}
