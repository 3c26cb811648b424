/*
 * Holds four public fields, one OnlineVariableBinding and three BoolVariable, and rop returns the
 * binding's value as a string. The constructor runs arm, which calls __init to set all four fields
 * to null. __getDeepCopy builds a new instance and then copies the source's fields into it through
 * __MOVE. rop reads rol only when it differs from the visu NullObject.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol
{
    /// <summary>FB::Rok::visuext.optimize.off visuext.runtimecompile.src.override:FALSE</summary>
    public class Rok
    {
        public Rok(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            // arm resets the fields through __init and returns false, and the constructor discards
            // that result.
            arm(false, false, GlobalContext);
        }
        /// <summary>GETTER::FB::Rok::BaseTextid(00001:CMPVisuMgr#Native):INT</summary>
        public OnlineVariableBinding rol;
        /// <summary>GETTER::FB::Rok::BaseTextCount(00001:CMPVisuMgr#Native):INT</summary>
        public BoolVariable rom;
        /// <summary>GETTER::FB::Rok::BaseBitmapids(00001:CMPVisuMgr#Native):INT</summary>
        public BoolVariable ron;
        /// <summary>GETTER::FB::Rok::BaseBitmapCount(00001:CMPVisuMgr#Native):INT</summary>
        public BoolVariable roo;
        /// <summary>METHOD:: FB::Rok::!init (00345:C)</summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            rol = null;
            rom = null;
            ron = null;
            roo = null;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            Rok temp = new Rok(GlobalContext);
            // Replaces the nulls the constructor just set with the source's four field values.
            temp.__MOVE(this, GlobalContext);
            return temp;
        }
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // If obj is not a Rok, the cast throws InvalidCastException; a null obj passes the
            // cast but fails on the first field read.
            Rok o = (Rok)obj;
            this.rol = o.rol;
            this.rom = o.rom;
            this.ron = o.ron;
            this.roo = o.roo;
        }
        /// <summary>METHOD::FB::Rok::SetDescendantElementClassPointers(00001:CfgVisuNative)</summary>
        public virtual bool arm(bool dbh, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            // new bool() is false, so arm always returns false.
            bool arm = new bool();
            return arm;
        }
        /// <summary>METHOD::FB::Rok::Uninit(00001:CfgVisuNative)</summary>
        public virtual void alb(IGlobalContext GlobalContext)
        {
        }
        /// <summary>METHOD::FB::Rok::Text (00011:C)</summary>
        public virtual __Predefined.__IecString rop(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            // The string is created before the check, so rop returns it even when rol is not read.
            __Predefined.__IecString rop = new __Predefined.__IecString(255);
            if (rol != context.Visuelembase.Constants2.NullObject)
            {
                {
                    rop.__MOVE(rol.GetValue(GlobalContext));
                }
            }
            return rop;
        }
    }
}
