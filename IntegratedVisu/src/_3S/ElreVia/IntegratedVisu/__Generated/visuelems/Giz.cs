/*
 * Declares three short constants with values 0, 1 and 2; instances hold no state.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelems
{
    public class Giz
    {
        public const short Gja = 0;
        public const short aqs = 1;
        public const short Gjb = 2;

        public Giz()
        {
        }
    }
}
