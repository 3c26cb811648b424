/*
 * Holds three nested objects and an index for one framed part. The constructor calls InitInstance,
 * which calls __init to create new nested objects and set Index to 0. __getDeepCopy builds such a
 * default instance and then hands it to __MOVE, which overwrites every field from the source.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    /// <summary>
    /// Holds the area, style and font for one indexed part of an element; all three objects are
    /// owned and deep-copied.
    /// </summary>
    public class FramedArea
    {
        public visuelembase.FontSettings Area;
        public ElementLook Style;
        public FilledColorScheme Font;
        public short Index;

        public FramedArea(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            // The cast throws InvalidCastException when GlobalContext is not a __GlobalContext,
            // before any field is set.
            __globalPackage = (__GlobalContext) GlobalContext;
            // InitInstance is virtual, so a subclass override runs here, before that subclass's
            // own constructor body.
            InitInstance(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            Area = new visuelembase.FontSettings(GlobalContext);
            Style = new ElementLook(GlobalContext);
            Font = new FilledColorScheme(GlobalContext);
            Index = 0;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            FramedArea copy;
            copy = new FramedArea(GlobalContext);
            // The nested objects the constructor just created are discarded here and replaced by
            // copies of this object's objects.
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        /// <summary>
        /// Style and Font are copied along with the area, so changing the copy's appearance never
        /// affects the source.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            FramedArea source;
            // obj must be a FramedArea or the cast throws InvalidCastException; a null obj passes
            // the cast and then throws NullReferenceException at source.Area.
            source = (FramedArea) obj;
            Area = (visuelembase.FontSettings) source.Area.__getDeepCopy(GlobalContext);
            Style = (ElementLook) source.Style.__getDeepCopy(GlobalContext);
            Font = (FilledColorScheme) source.Font.__getDeepCopy(GlobalContext);
            Index = source.Index;
        }

        public virtual bool InitInstance(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            // Both flags are ignored, and every call replaces all current nested objects.
            __init(GlobalContext);
            bool result;
            return result = false;
        }
    }
}
