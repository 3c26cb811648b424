// Stand-in for the IDE platform: the online manager: the applications of the projects as the
// controllers run them.
using System;

namespace PELTELOR.ElreVia.Core.Online
{
    public interface IOnlineManager
    {
        /// <summary>The online application of the application object; null when it was never logged in.</summary>
        IOnlineApplication GetApplication(Guid applicationGuid);
    }
}
