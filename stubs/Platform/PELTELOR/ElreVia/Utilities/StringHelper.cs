// Stand-in for the IDE platform: texts that several editors show.
using System;

namespace PELTELOR.ElreVia.Utilities
{
    public static class StringHelper
    {
        /// <summary>The online state of an editor: the instance path it monitors, else the application.</summary>
        public static string GetOnlineStateString(Guid applicationGuid, string stInstancePath)
        {
            return string.IsNullOrEmpty(stInstancePath) ? applicationGuid.ToString() : stInstancePath;
        }
    }
}
