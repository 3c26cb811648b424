/*
 * Holds two integer fields that start at zero, can be reset through arm, and can be copied field
 * by field into a fresh instance.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
    [VisibleFromGeneric]
    public class Jsu
    {
        public Int16 jsv;
        public Int64 agu;
        /// <summary>
        /// The context is cast before the reset, so a context of any other type throws
        /// InvalidCastException before arm zeroes the fields.
        /// </summary>
        public Jsu(IGlobalContext GlobalContext) : base()
        {
            __GlobalContext __instanceContext = (__GlobalContext)GlobalContext;
            this.arm(false, false, GlobalContext);
        }

        /// <summary>
        /// Leaves both fields at their default zero and needs no context; __getDeepCopy uses it
        /// before copying values in.
        /// </summary>
        public Jsu() : base()
        {
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __instanceContext = (__GlobalContext)GlobalContext;
            this.jsv = 0;
            this.agu = 0L;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __instanceContext = (__GlobalContext)GlobalContext;
            Jsu __tmpCopy = new Jsu();
            __tmpCopy.__MOVE(this, GlobalContext);
            return __tmpCopy;
        }

        /// <summary>
        /// obj must be a Jsu or the cast throws; the context is not used.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Jsu _MOVEsrc = (Jsu)obj;
            this.jsv = _MOVEsrc.jsv;
            this.agu = _MOVEsrc.agu;
        }

        /// <summary>
        /// Both flags are ignored: it only resets the fields through __init and always returns
        /// false.
        /// </summary>
        public virtual bool arm(bool bInitRetains, bool bInCopyCode, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            Boolean arm = false;
            return arm;
        }

    }

}
