using System;
using PELTELOR.ElreVia.Core.Components;

namespace ElreVia.Tests
{
    /// <summary>A plug-in whose system instance fails when the platform creates it at start.</summary>
    [TypeGuid("{5B1E7A3C-2D44-4F0B-9C61-0E8A7D3B2F19}")]
    [SystemInterface("ElreVia.Tests.IBrokenPlugIn")]
    public class BrokenPlugIn
    {
        public BrokenPlugIn()
        {
            throw new InvalidOperationException("The broken plug-in fails at start.");
        }
    }
}
