/*
 * Holds the state of three buttons, one toggle button and the two parts typed Ssp and Srt as one
 * unit that can be built fresh or deep-copied. Construction goes through InitInstance to __init,
 * which gives every field a new object. __getDeepCopy builds such a fresh instance, and __MOVE
 * then replaces each field with a deep copy of the source's field, so original and copy share no
 * sub-object.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    public class DateTimeElements
    {
        public ButtonState FirstButton;
        public ButtonState SecondButton;
        public ButtonState ThirdButton;
        public ToggleButtonState ToggleButton;
        public Ssp ExtraPart;
        public Srt BasePart;

        public DateTimeElements(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            // InitInstance ignores both flags and returns false; its only effect is the __init
            // call.
            InitInstance(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            FirstButton = new ButtonState(GlobalContext);
            SecondButton = new ButtonState(GlobalContext);
            ThirdButton = new ButtonState(GlobalContext);
            ToggleButton = new ToggleButtonState(GlobalContext);
            ExtraPart = new Ssp(GlobalContext);
            BasePart = new Srt(GlobalContext);
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            DateTimeElements copy;
            copy = new DateTimeElements(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            DateTimeElements source;
            // The cast throws InvalidCastException unless obj is a DateTimeElements, and each
            // source field must be non-null, which a constructed instance satisfies until a public
            // field is set to null.
            source = (DateTimeElements) obj;
            FirstButton = (ButtonState) source.FirstButton.__getDeepCopy(GlobalContext);
            SecondButton = (ButtonState) source.SecondButton.__getDeepCopy(GlobalContext);
            ThirdButton = (ButtonState) source.ThirdButton.__getDeepCopy(GlobalContext);
            ToggleButton = (ToggleButtonState) source.ToggleButton.__getDeepCopy(GlobalContext);
            ExtraPart = (Ssp) source.ExtraPart.__getDeepCopy(GlobalContext);
            BasePart = (Srt) source.BasePart.__getDeepCopy(GlobalContext);
        }

        public virtual bool InitInstance(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result;
            return result = false;
        }
    }
}
