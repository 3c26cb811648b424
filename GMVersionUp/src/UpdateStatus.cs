using System;

namespace Lorvolin.GMProgrammer.GMVersionUp
{
    /// <summary>
    /// The controller's answer to one question about a running update.
    /// </summary>
    internal class UpdateStatus
    {
        public uint CommandReply { get; set; }

        public uint ErrorCode { get; set; }

        /// <summary>The unit code and its update state (in hex).</summary>
        public Tuple<int, string> DeviceStatus { get; set; }
    }
}
