/*
 * Holds three OnlineVariableValue references and one BoolVariable reference, all of which start
 * out null. Construction runs Arm, which runs __init to clear them and returns false.
 * __getDeepCopy builds a fresh instance the same way, then __MOVE copies the source's references
 * over it.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode ;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
    

    public class ControlBindings 
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue Header;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue Footer;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue Body;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable Layout;

        public ControlBindings(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext; //must be executed first
            
            // Arm ignores both flags, so every new instance leaves construction with all four
            // fields null.
            Arm(false,false,GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext)GlobalContext; //must be executed first
            Header = null;
            Footer = null;
            Body = null;
            Layout = null;
        }


        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = (__GlobalContext) GlobalContext; //must be executed first
            // Constructing first gives the copy its cleared state. __MOVE then overwrites it, so
            // the copy refers to the same binding objects as this instance.
            ControlBindings ___result = new ControlBindings(GlobalContext);
            ___result.__MOVE(this, GlobalContext);
            return ___result;
        }
        
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            // An obj that is not a ControlBindings makes this cast throw InvalidCastException.
            ControlBindings __obj = (ControlBindings) obj;
            Header = __obj.Header;
            Footer = __obj.Footer;
            Body = __obj.Body;
            Layout = __obj.Layout;
        }

        public virtual bool Arm(bool initialize, bool force, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
