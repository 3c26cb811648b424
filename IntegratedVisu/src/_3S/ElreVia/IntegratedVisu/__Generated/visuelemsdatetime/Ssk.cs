/*
 * Ssk defines three short constants, Sam, gwm and Ssl, with the values 0, 1 and 2. Its constructor
 * does nothing.
 */
using _3S.ElreVia.VisuGenerated;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;


namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    public class Ssk
    {
        public const short Sam = 0;
        public const short gwm = 1;
        public const short Ssl = 2;

        public Ssk()
        {
        }
    }
}
