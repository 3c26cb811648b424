namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
    /// <summary>
    /// Both values are compile-time constants, so code that reads them keeps the old value until it
    /// is recompiled after any change.
    /// </summary>
    public class Constants {
        /// <summary>
        /// Auto generated element constant - VEC_NUM_OF_UPDATE_SIGNALS
        /// </summary>
        public const short VEC_NUM_OF_UPDATE_SIGNALS = 0;
        
        /// <summary>
        /// Auto generated element constant - VEWC_NUM_OF_UPDATE_SIGNALS
        /// </summary>
        public const short VEWC_NUM_OF_UPDATE_SIGNALS = 1;
    }
}
