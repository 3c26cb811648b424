using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.ProfinetIO.Config
{
    /// <summary>A check of a configuration; it adds what it finds to the results.</summary>
    internal abstract class Validator<T>
    {
        internal abstract void Validate(T config, List<ValidationResult> validationResults);
    }

    /// <summary>Where in a station a finding lies.</summary>
    internal enum ValidationPos
    {
        None,
        PeerStation,
        CableDelay,
        ReductionRatio
    }

    /// <summary>A finding of a check: the station's object, the text and the port subslot it concerns (0: the station).</summary>
    internal class ValidationResult
    {
        internal Guid objectGuid;
        internal string message;
        internal ushort subslot;
        internal ValidationPos pos;

        internal ValidationResult(Guid objectGuid, string message, ValidationPos pos) : this(objectGuid, message, 0, pos)
        {
        }

        internal ValidationResult(Guid objectGuid, string message, ushort subslot, ValidationPos pos)
        {
            this.objectGuid = objectGuid;
            this.message = message;
            this.subslot = subslot;
            this.pos = pos;
        }
    }
}
