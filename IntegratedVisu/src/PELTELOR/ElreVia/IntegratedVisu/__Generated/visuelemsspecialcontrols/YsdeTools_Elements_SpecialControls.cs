/*
 * Wraps a single __IecString Text in two classes. TextBuffer follows the constructor →
 * InitInstance → __init chain, so it always starts with an empty string, and its copy path puts
 * the source text into the copy's own string object. Caption's constructor does nothing, so its
 * Text stays null until __Init is called.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols
{
    public class Caption
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Text;

        /// <summary>
        /// Text is left null here, so __Init has to run before anything reads Caption.Text.
        /// </summary>
        public Caption(IGlobalContext GlobalContext)
        {
        }

        public void __Init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            // Each call replaces Text with a new empty string and drops any earlier value.
            Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
        }
    }

    public class TextBuffer
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Text;

        public TextBuffer(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            InitInstance(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            TextBuffer copy;
            copy = new TextBuffer(GlobalContext);
            // The copy's constructor has already created an empty Text, which __MOVE then fills
            // from the source.
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            TextBuffer source;
            source = (TextBuffer) obj;
            // The text moves into the existing Text object instead of the reference being shared,
            // so the copy and the source keep separate strings; this depends on Text being
            // non-null, which the constructor ensures.
            Text.__MOVE(source.Text);
        }

        public virtual bool InitInstance(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result;
            // Always returns false; the flags do not change the result.
            return result = false;
        }
    }
}
