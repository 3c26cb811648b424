/*
 * Holds one chart label: its text, glyph array and font, plus its row, column, width and height.
 * The constructor goes through Reset, which calls __init to create a new Text and Font and set the
 * four numbers to zero; Glyphs is left null. __getDeepCopy builds a fresh label and fills it from
 * this one with __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart {
    
    public class ChartLabel {
        
        #region [[Variablen (5002)]]
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Text;
        public char[] Glyphs;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings Font;
        public short Row;
        public short Column;
        public short Width;
        public short Height;
        #endregion
        
        #region [[Constructor (5010)]]
        public ChartLabel(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            Reset(false, false, GlobalContext);
        }
        #endregion
        
        #region [[Methoden (5006)]]
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            Font = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
            Row = ((short)(0));
            Column = ((short)(0));
            Width = ((short)(0));
            Height = ((short)(0));
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartLabel)(obj));
            Text.__MOVE(source.Text);
            // Glyphs takes the same array reference as the source, so both labels share one array.
            // Text, by contrast, is filled through __MOVE, and Font gets its own copy from
            // __getDeepCopy.
            Glyphs = source.Glyphs;
            Font = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)(source.Font.__getDeepCopy(GlobalContext)));
            Row = source.Row;
            Column = source.Column;
            Width = source.Width;
            Height = source.Height;
        }
        
        /// <summary>
        /// Both flags are unused and the result is always false. The only effect is running __init
        /// again, which replaces Text and Font with new objects and zeroes the numbers but leaves
        /// Glyphs unchanged.
        /// </summary>
        public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
        #endregion
    }
}
