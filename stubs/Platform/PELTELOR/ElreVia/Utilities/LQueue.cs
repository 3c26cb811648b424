// Stand-in for the IDE platform: the queue of the platform's collection library.
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Utilities
{
    public class LQueue<T> : Queue<T>
    {
    }
}
