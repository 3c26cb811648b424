using System;
using PELTELOR.ElreVia.VisualObject;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>What an extension adds to the visualisation generator: a page for a module instance, a tab for an application.</summary>
    public interface IVisuGeneratorExtender2
    {
        bool GetPageVisuForInstance(IModuleInstance mi, out IVisualObject vo, out bool bResizePageVisu);

        IVisualObject GetAdditionalToblevelTabVisu(Guid gdApp);
    }
}
