/*
 * Generator settings that expose a template name for each visu part, plus visu width, height and
 * spacing. They build on the platform's generator settings and generic object interfaces.
 */
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Composer;

namespace ApplicationComposerDeviceDiagnosis
{
    public interface IGenSettings : IGeneratorSettings2, IGenericObject
    {
        string BusTemp { get; }
        string DDGVisuTemp { get; }
        string ParentDeviceTemp { get; }
        string ChildDeviceTemp { get; }
        string PLCTemp { get; }
        string StackTemp { get; }
        string DetailsTemp { get; }
        int WidthVisu { get; }
        int HeightVisu { get; }
        int Spacing { get; }
    }
}
