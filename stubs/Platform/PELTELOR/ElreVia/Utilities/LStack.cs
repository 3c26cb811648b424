// Stand-in for the IDE platform: a stack of the platform's collection library.
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Utilities
{
    public class LStack<T> : Stack<T>
    {
    }
}
