using System;

namespace PELTELOR.ElreVia.AutoDeclare
{
    /// <summary>An entry of the object list of the auto-declare dialog: where the variable is declared.</summary>
    public interface IAutoDeclareObject
    {
        Guid ObjectGuid { get; set; }

        string Name { get; set; }
    }
}
