/*
 * Holds three short constants, 0, 1 and 2, in an instantiable class.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
public class Gqv
    {
    public const short Gqw = 0;
    public const short aqs = 1;
    public const short Gqx = 2;
    public Gqv()
        {
        }

    }
}
