/*
 * Defines an element that adds two boolean flags to its base type and resets them through an init
 * routine that the constructor runs. Copying works field by field: a deep copy is a freshly
 * constructed instance that is then filled from the source through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;

    public class WinControlElement : Lzx
    {
        public bool firstFlag;
        public bool secondFlag;
        public WinControlElement(IGlobalContext GlobalContext)
            : base(GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            // Runs FbInit, which calls __init, so a new instance has finished base initialization
            // and has both flags false before the constructor returns.
            FbInit(false, false, GlobalContext);
        }

        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext f = (__GlobalContext)GlobalContext;
            firstFlag = (bool)default(bool);
            secondFlag = (bool)default(bool);
        }

        public override Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            // The new instance's constructor resets its fields first, and then __MOVE overwrites
            // them with this object's values.
            WinControlElement i = new WinControlElement(GlobalContext);
            i.__MOVE(this, GlobalContext);
            return i;
        }

        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // A non-matching obj makes this cast throw InvalidCastException, and a null obj fails
            // with NullReferenceException on the next line.
            WinControlElement f = (WinControlElement)obj;
            cs = f.cs;
            ifg = f.ifg;
            firstFlag = f.firstFlag;
            secondFlag = f.secondFlag;
            return;
        }

        public virtual bool FbInit(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            // The result is false on every call, whatever the arguments are.
            bool f = (bool)default(bool);
            return f;
        }

    }
}
