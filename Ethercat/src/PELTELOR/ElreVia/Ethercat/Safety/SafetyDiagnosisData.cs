using System;

namespace PELTELOR.ElreVia.Ethercat.Safety
{
    /// <summary>
    /// One diagnostic value read from the device, addressed by object index and subindex, with its
    /// raw bytes kept as read.
    /// </summary>
    class SafetyDiagnosisData
    {
        /// <summary>
        /// Gets and sets the index
        /// </summary>
        internal uint Index
        { get; set; }

        /// <summary>
        /// Gets and sets the SubIndex
        /// </summary>
        internal byte SubIndex
        { get; set; }

        /// <summary>
        /// Gets and sets the data
        /// </summary>
        internal byte[] Data
        { get; set; }
    }
}
