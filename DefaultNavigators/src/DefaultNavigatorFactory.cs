using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Navigation;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DefaultNavigators
{
    /// <summary>
    /// The factory of the default navigator: it marks the code objects of the primary project's
    /// active application whose compiled code differs from the code last downloaded ("changed") or
    /// that are not compiled into the application ("unused"); unchanged code has no mark.
    /// </summary>
    [TypeGuid("{4E7A2C91-D358-4B06-8F1E-A63B5D9C2074}")]
    public class DefaultNavigatorFactory : AbstractNavigatorFactory
    {
        private readonly CodeIndicators _codeIndicators;

        public DefaultNavigatorFactory()
        {
            _codeIndicators = new CodeIndicators(this);
        }

        public override string GetDecoration(IMetaObjectStub mos)
        {
            switch (_codeIndicators.GetFlag(mos))
            {
                case CodeIndicatorFlag.Changed:
                    return "[changed]";
                case CodeIndicatorFlag.Unused:
                    return "[unused]";
                default:
                    return null;
            }
        }
    }
}
