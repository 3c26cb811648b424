/*
 * Extends Aao and Aap with two bool-returning source-to-target Gh operations; FillData also takes
 * Za settings.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
   using _3S.ElreVia.ConvertedIECCode;

   public interface Aax : Aao, Aap
   {

      bool FillData(Gh source, Gh target, Za settings, IGlobalContext GlobalContext);

      bool fky(Gh source, Gh target, IGlobalContext GlobalContext);
   }
}
