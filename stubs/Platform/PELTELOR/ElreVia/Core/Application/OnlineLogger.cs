// Stand-in for the IDE platform: checks of the online layer's logging.
using System;

namespace PELTELOR.ElreVia.Core.Application
{
    public static class OnlineLogger
    {
        /// <summary>True when the process cannot get nMegaBytes more memory.</summary>
        public static bool MemoryIsExhausting(long nMegaBytes)
        {
            try
            {
                GC.KeepAlive(new byte[checked(Math.Max(1, nMegaBytes) * 1024 * 1024)]);
                return false;
            }
            catch (OutOfMemoryException)
            {
                return true;
            }
        }
    }
}
