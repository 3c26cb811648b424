// Stand-in for the FDT container (outside code, no package serves it): the FDT 1.x parameter interface of a DTM.
namespace Jigfdt.Fdt100
{
    public interface IDtmParameter
    {
        string GetParameters(string parameterPath);

        bool SetParameters(string parameterPath, string xmlDocument);
    }
}
