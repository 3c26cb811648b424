/*
 * Two short constants selecting no copy (0) or copy (1).
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class CopyOptions {
        public const short None = 0;
        public const short Copy = 1;
    }
}
