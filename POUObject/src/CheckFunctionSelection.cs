using PELTELOR.ElreVia.Core.Components;
namespace PELTELOR.ElreVia.POUObject
{
    /// <summary>
    /// Enumeration of constants for indicating the check function to use
    /// </summary>
    [TypeGuid("{0DB3D7BB-CDE0-4416-9A7B-CE49A0124323}")]
    public enum CheckFunctionSelection
    {
        /// <summary>
        /// No function
        /// </summary>
        None,
        /// <summary>
        /// CheckBounds
        /// </summary>
        CheckBounds,
        /// <summary>
        /// CheckPointer
        /// </summary>
        CheckPointer,
        /// <summary>
        /// CheckRangeUnsigned
        /// </summary>
        CheckRangeUnsigned,
        /// <summary>
        /// CheckRangeSigned
        /// </summary>
        CheckRangeSigned,
        /// <summary>
        /// CheckDivReal64
        /// </summary>
        CheckDivReal64,
        /// <summary>
        /// CheckDivReal32
        /// </summary>
        CheckDivReal32,
        /// <summary>
        /// CheckDivInt64
        /// </summary>
        CheckDivInt64,
        /// <summary>
        /// CheckDivInt32
        /// </summary>
        CheckDivInt32


    }
}
