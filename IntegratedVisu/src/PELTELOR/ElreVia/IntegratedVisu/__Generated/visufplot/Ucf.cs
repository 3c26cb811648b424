/*
 * Holds three compile-time short constants with the distinct values 0, 1 and 2, and no other
 * state.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
   public class Ucf {
       public const short Ucg                          = 0;
       public const short Text                         = 1;
       public const short Uch                 = 2;
   }
}
