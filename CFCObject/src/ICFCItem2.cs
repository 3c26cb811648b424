/*
 * Declares no members of its own; ICFCItem3 builds on it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace PELTELOR.ElreVia.CFCObject
{
    public interface ICFCItem2 : ICFCItem
    {
    }
}
