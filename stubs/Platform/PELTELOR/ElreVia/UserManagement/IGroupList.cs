// Stand-in for the IDE platform: the groups of the project's user management.
using System.Collections.Generic;

namespace PELTELOR.ElreVia.UserManagement
{
    public interface IGroupList : IEnumerable<IGroup>
    {
        /// <summary>The group of that name; null where there is none.</summary>
        IGroup this[string stName] { get; }

        IGroup Create(string stName);
    }
}
