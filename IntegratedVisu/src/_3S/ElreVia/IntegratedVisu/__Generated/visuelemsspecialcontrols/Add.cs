namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols
{
    
    
    /// <summary>
    /// class for the enumerations in _3S_HMIChoiceElement2
    /// </summary>
    public class Add
    {
        /// <summary>
        /// These are the values of the enumeration that this element uses.
        /// </summary>
        public const short im = 0;
        public const short Ade = 1;
    }
}
