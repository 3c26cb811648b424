/*
 * Holds the font, colour, image and transparency settings used to draw an alarm display, and
 * exposes them through the IVisuStructAlarmDisplayOptions interface. The constructor goes through
 * Reset to __init, so every new object starts from the defaults written there. __getDeepCopy
 * builds such a default object and then overwrites every field from the source with __MOVE. Each
 * Set_ method assigns exactly one field and does no checking.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
    public class AlarmDisplayOptions : PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IVisuStructAlarmDisplayOptions {
        public string FontName;
        public short FontHeight;
        public long FontFlags;
        public long FontColor;
        public long BackgroundColor;
        public string ImageId;
        public bool Transparent;
        public long TransparentColor;
        // Methods
        public AlarmDisplayOptions(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Reset ignores both flags, so passing false, false only serves to reach __init.
            Reset(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The cast throws InvalidCastException if the context is not a __GlobalContext, even
            // though GCont is never read in this method.
            __GlobalContext GCont = (__GlobalContext)GlobalContext;
            this.FontName = "";
            this.FontHeight = 12;
            this.FontFlags = 0;
            // The hex literals are uint constants widened to long, so they stay positive:
            // 0xFF000000 is stored as 4278190080.
            this.FontColor = 0xFF000000;
            this.BackgroundColor = 0xFFFFFFFF;
            this.ImageId = "";
            this.Transparent = false;
            this.TransparentColor = 0xFFFFFFFF;
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext GCont = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmDisplayOptions localObj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmDisplayOptions(GlobalContext);
            // The constructor has just applied the defaults, and __MOVE then replaces every one of
            // them, so the result matches the source field for field.
            localObj.__MOVE(this, GlobalContext);
            return localObj;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // A null obj passes the cast and then throws NullReferenceException on the first field
            // read; an object of another type throws InvalidCastException.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmDisplayOptions orgObj = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmDisplayOptions)(obj));
            // Strings are immutable, so sharing the references here leaves the copy unaffected by
            // later assignments to the source.
            this.FontName = orgObj.FontName;
            this.FontHeight = orgObj.FontHeight;
            this.FontFlags = orgObj.FontFlags;
            this.FontColor = orgObj.FontColor;
            this.BackgroundColor = orgObj.BackgroundColor;
            this.ImageId = orgObj.ImageId;
            this.Transparent = orgObj.Transparent;
            this.TransparentColor = orgObj.TransparentColor;
        }
        public void Set_fontname(string fontname) {
            this.FontName = fontname;
        }
        public void Set_fontheight(short fontheight) {
            this.FontHeight = fontheight;
        }
        public void Set_fontflags(long fontflags) {
            this.FontFlags = fontflags;
        }
        public void Set_fontcolor(long fontcolor) {
            this.FontColor = fontcolor;
        }
        public void Set_backgroundcolor(long backgroundcolor) {
            this.BackgroundColor = backgroundcolor;
        }
        public void Set_stimageid(string stimageid) {
            this.ImageId = stimageid;
        }
        public void Set_btransparent(bool btransparent) {
            this.Transparent = btransparent;
        }
        public void Set_transparentcolor(long transparentcolor) {
            this.TransparentColor = transparentcolor;
        }
        public virtual bool Reset(bool optionA, bool optionB, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Reset always returns false (default(bool)); only the call to __init has an effect.
            this.__init(GlobalContext);
            bool rc = default(bool);
            return rc;
        }
    }
}
