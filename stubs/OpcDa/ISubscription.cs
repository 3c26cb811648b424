// Stand-in for the OPC .NET API: a group of items a client watches.
using System;

namespace Opc.Da
{
    public interface ISubscription : IDisposable
    {
    }
}
