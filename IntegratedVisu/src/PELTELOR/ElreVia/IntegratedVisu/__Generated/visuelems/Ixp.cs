/*
 * Keeps one Boolean field, ixq, with init, deep-copy and move methods that take a global context.
 * The context constructor runs arm, which clears ixq through __init, and __getDeepCopy fills a
 * bare instance through __MOVE.
 */
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
#pragma warning disable 108 // Disable Warning CS0108

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
    public class Ixp
    {
        public Boolean ixq;
        
        
        public Ixp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Leaves ixq at its default of false without touching any context; __getDeepCopy builds on
        /// this before copying state in.
        /// </summary>
        public Ixp()
        {
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            ixq = false;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext) GlobalContext;
            Ixp __tmp = new Ixp();
            __tmp.__MOVE(this, GlobalContext);
            return __tmp;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // obj must be an Ixp, or the cast throws InvalidCastException; a null obj throws
            // NullReferenceException on the next line.
            Ixp __dummy = ((Ixp)obj);
            ixq = __dummy.ixq;
        }
        
        /// <summary>
        /// Each call resets ixq to false through __init and returns false whatever dbb and baj
        /// hold.
        /// </summary>
        public virtual Boolean arm(Boolean dbb, Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            
            Boolean ARM = false;
            
            return ARM;
        }
    }
}
