/*
 * Describes a pin's role at its element, whether it is negated, and whether it has a set/reset
 * mark and which one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>A pin of an element.</summary>
    public interface ICFCPin : ICFCItem
    {
        PinDirection Direction { get; }

        bool Negated { get; set; }

        bool HasSetReset { get; }

        SetReset SetReset { get; set; }
    }
}
