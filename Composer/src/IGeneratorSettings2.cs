/*
 * Extends the generator settings interface without adding any members.
 */
namespace PELTELOR.ElreVia.Composer
{
    public interface IGeneratorSettings2 : IGeneratorSettings
    {
    }
}
