using System.Resources;

namespace PELTELOR.ElreVia.DeviceEditorASInterface.Util
{
    /// <summary>
    /// The texts of the ASi editors' models (Res.resx).
    /// </summary>
    internal static class Res
    {
        private static readonly ResourceManager s_resources = new ResourceManager("PELTELOR.ElreVia.DeviceEditorASInterface.Util.Res", typeof(Res).Assembly);

        internal static string ErrorValueNotInRange => s_resources.GetString("ErrorValueNotInRange");
    }
}
