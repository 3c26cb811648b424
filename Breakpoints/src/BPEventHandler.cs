/*
 * Declares the delegate type for breakpoint events; it takes the sender and a BPEventArgs.
 */
using System;
using System.Drawing;

namespace PELTELOR.ElreVia.Breakpoints
{
    public delegate void BPEventHandler(object sender, BPEventArgs e);
}
