namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
    
    
    /// <summary>
    /// Holds the entry state codes 0 to 3 as short constants rather than an enum, so a state is
    /// stored and compared as a plain short value.
    /// </summary>
    public class DigitInputState {
        
        /// <summary>
        /// idle, next digit is first digit (left digit)
        ///  Const: 0
        /// </summary>
        public const short Idle = 0;
        
        /// <summary>
        /// wait for one digit
        ///  Const: 1
        /// </summary>
        public const short WaitForOneDigit = 1;
        
        /// <summary>
        /// wait for second digit
        ///  Const: 2
        /// </summary>
        public const short WaitForSecondDigit = 2;
        
        /// <summary>
        /// delay to hold value at display
        ///  Const: 3
        /// </summary>
        public const short HoldDelay = 3;
    }
}
