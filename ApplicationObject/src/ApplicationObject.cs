using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.ApplicationObject
{
    /// <summary>An application; its precompile context holds the declarations of the objects below it.</summary>
    [TypeGuid("{639B491F-5557-464C-AF91-1471BAC9F549}")]
    public class ApplicationObject : GenericObject2, IApplicationObject
    {
        static ApplicationObject()
        {
            LanguageModelManager.IsApplication = stub => typeof(IApplicationObject).IsAssignableFrom(stub.ObjectType);
        }
    }
}
