/*
 * Kinds of diagnosis FB. The values are powers of two, so they can be combined as flags.
 */
using System;

using PELTELOR.ElreVia.Core.Objects;

namespace ApplicationComposerDeviceDiagnosis
{
    [Flags]
    public enum DiagFBType
    {
        NotSupported = 0,
        IDevice = 1,
        IBus = 2,
        IStack = 4,
    }
}
