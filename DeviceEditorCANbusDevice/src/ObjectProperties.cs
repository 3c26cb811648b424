using System;

/// <summary>
/// Enum of input parameters properties
/// </summary>

[Flags]
public enum ObjectProperties : int
{
    /// <summary>
    /// Read access
    /// </summary>
    READ_ACCESS = 0x01,

    /// <summary>
    /// Write access
    /// </summary>
    WRITE_ACCESS = 0x02,

    /// <summary>
    /// Use formula
    /// </summary>
    FORMULA = 0x04,

    /// <summary>
    /// Map to external memory
    /// </summary>
    EXTERNAL_MEMORY = 0x08,

    /// <summary>
    /// Refuse SDO access for this obdject
    /// </summary>
    REFUSE_SDO_ACCESS = 0x10
}
