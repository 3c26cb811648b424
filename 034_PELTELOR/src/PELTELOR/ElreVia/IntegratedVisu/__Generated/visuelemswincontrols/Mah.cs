namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    /// <summary>
    /// Two short constants with the values 0 and 1.
    /// </summary>
    public class Mah
    {
        
        public const short Mai = 0;
        
        public const short Maj = 1;
    }
}
