using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCObject
{
    public interface ICFCImplementationObject2 : ICFCImplementationObject
    {
        /// <summary>Whether the editor sizes the working sheet to its content.</summary>
        bool AutoSizeCanvas { get; set; }

        /// <summary>The size of the working sheet in grid units.</summary>
        Size CanvasSize { get; set; }
    }
}
