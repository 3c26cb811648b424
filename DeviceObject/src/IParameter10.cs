using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    [ReleasedInterface]
    public interface IParameter10 : IParameter3
    {
        /// <summary>The type as the description names it, with its namespace ("std:USINT").</summary>
        string ParamType { get; }

        IParameterSection Section { get; }

        void SetAccessRight(bool bOnline, AccessRight accessRight);

        void SetDescription(IStringRef description);

        /// <summary>Puts the parameter into the section.</summary>
        void MoveToSection(IParameterSection section);
    }
}
