/*
 * Carries the three texts and the index that an element hands to a text translator:
 * GetLanguageText builds its lookup key from Text, looks up the caption from BoolTextFalse and
 * looks up the hint from AltText. The constructor runs Prepare, which runs __init, so every
 * instance starts with three fresh empty strings and TextIndex 0 before any copy or move.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuGenerated;
    
    
    public class DynamicTexts : PELTELOR.ElreVia.VisuGenerated.IVisuStructDynamicTexts {
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Text;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString BoolTextFalse;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString AltText;
        
        public int TextIndex;
        
        public DynamicTexts(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.Prepare(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            this.BoolTextFalse = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            this.AltText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            this.TextIndex = 0;
        }
        
        /// <summary>
        /// Builds the copy through the constructor first so its three strings exist, then __MOVE
        /// fills them from this instance's strings.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            DynamicTexts __deepcopy = new DynamicTexts(GlobalContext);
            __deepcopy.__MOVE(this, GlobalContext);
            return __deepcopy;
        }
        
        /// <summary>
        /// The argument must be a DynamicTexts or the cast throws InvalidCastException; each string
        /// is moved through __IecString.__MOVE into this instance's existing strings, so both sides
        /// must be non-null, as the constructor ensures.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            DynamicTexts __source = ((DynamicTexts)(obj));
            this.Text.__MOVE(__source.Text);
            this.BoolTextFalse.__MOVE(__source.BoolTextFalse);
            this.AltText.__MOVE(__source.AltText);
            this.TextIndex = __source.TextIndex;
        }
        
        /// <summary>
        /// initRetains and inCopyCode are not read; the method always reinitializes every field
        /// through __init and returns false.
        /// </summary>
        public virtual bool Prepare(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool Prepare = false;
            return Prepare;
        }
    }
}
