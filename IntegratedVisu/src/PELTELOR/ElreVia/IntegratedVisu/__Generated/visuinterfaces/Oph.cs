/*
 * Declares an interface whose single method takes the global context and returns an Opj.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuInterfaceExtensions;
    using System.Windows.Forms;

    public interface Oph
    {
        Opj opi(IGlobalContext GlobalContext);
    }
}
