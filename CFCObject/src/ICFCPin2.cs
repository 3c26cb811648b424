/*
 * Adds the set/reset/reference mark, whose enum adds Ref and NotSupported after the three values
 * of SetReset.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace PELTELOR.ElreVia.CFCObject
{
    public interface ICFCPin2 : ICFCPin
    {
        SetResetRef SetResetRef { get; set; }
    }
}
