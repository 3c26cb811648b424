/*
 * Signature of handlers for the item added and item removed events of lists and charts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCObject
{
    public delegate void CFCItemEventHandler(object sender, CFCItemEventArgs e);
}
