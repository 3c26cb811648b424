/*
 * Extends IBPManager with one method that creates a breakpoint helper.
 */
using System;
using System.Drawing;

namespace PELTELOR.ElreVia.Breakpoints
{
    public interface IBPManager3 : IBPManager
    {
        IBPHelper CreateBreakpointHelper();
    }
}
