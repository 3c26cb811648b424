/*
 * Sorts slave configurations into numbered type groups. It packs the low nibbles of the IO code
 * and the two ID codes into a 12-bit profile and compares that profile with fixed values.
 * AssembleProfile first folds whole families of profiles onto one value, and only then does
 * GetType switch on the result. GetIOBits uses the same folded profile to work out input and
 * output counts.
 */
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceEditorASInterface
{
    public class CombinedTransaction
    {
        /// <summary>
        /// Profile values compared with AssembleProfile's result; reading each hex value, the
        /// digits are the IO code, ID code and second ID code nibbles in that order.
        /// </summary>
        private const UInt16 S71 = 0x0710;
        private const UInt16 S72 = 0x0720;
        private const UInt16 S73 = 0x0730;
        private const UInt16 S74 = 0x0740;
        private const UInt16 S755 = 0x0755;
        private const UInt16 S7A5 = 0x07A5;
        private const UInt16 SBA5 = 0x0BA5;
        private const UInt16 S7A7 = 0x07A7;
        private const UInt16 S7AA = 0x07AA;
        private const UInt16 S7A8 = 0x07A8;
        private const UInt16 S7A9 = 0x07A9;
        private const UInt16 S60 = 0x600;

        /// <summary>
        /// Masks for the low four bits of IdCode2, read by GetIOBits.
        /// </summary>
        [Flags]
        private enum Bits : byte
        {
            I0 = 1,
            I1 = 2,
            I2 = 4,
            I3 = 8
        }

        internal static int GetType(SlaveConfig slaveConfig)
        {
            return GetType(slaveConfig.IoCode, slaveConfig.IdCode0, slaveConfig.IdCode2);
        }

        /// <summary>
        /// Returns 1 to 5 for the known profile groups and -1 for anything else. Example: ioCode
        /// 0x07, id 0x03, id2 0x0B gives 0x73B, which is folded to 0x730 (S73) and returns 1.
        /// </summary>
        internal static int GetType(byte ioCode, byte id, byte id2)
        {
            UInt16 profile = AssembleProfile(ioCode, id, id2);
            switch (profile)
            {
                case S71:
                case S72:
                case S73:
                case S74:
                    return 1;
                case S755:
                case S7A5:
                case SBA5:
                    return 2;
                case S7A7:
                case S7AA:
                    return 3;
                case S7A8:
                case S7A9:
                    return 4;
                case S60:
                    return 5;
                default:
                    return -1;
            }
        }

        private static UInt16 AssembleProfile(byte ioCode, byte id, byte id2)
        {
            int profile = 256 * (ioCode & 0x0F) + 16 * (id & 0x0F) + (id2 & 0x0F);
            // Only the low nibble of ioCode counts here, so any profile whose top two nibbles are
            // 6 and 0 becomes S60 whatever id2 holds; for example 0x605 returns 0x600.
            bool isPansofProfile = ((profile & 0xFF0) == S60);
            if (isPansofProfile)
            {
                return S60;
            }
            // Compares the whole ioCode byte, not just its low nibble. For IDs 1 to 4 the id2
            // nibble is dropped, so every variant matches one of S71 to S74.
            bool isInputOuputProfile = ioCode == 0x07 && id >= 0x01 && id <= 0x04;
            if (isInputOuputProfile)
            {
                return (UInt16)(profile & 0xFF0);
            }
            return (UInt16)(profile);
        }

        private void GetIOBits(SlaveConfig slaveConfig, out int inputs, out int outputs)
        {
            UInt16 profile = AssembleProfile(slaveConfig.IoCode, slaveConfig.IdCode0, slaveConfig.IdCode2);
            if (profile == S73 || profile == S74)
            {
                // An S74 whose IdCode2 high nibble is zero is fixed at 4 in and 4 out, before the
                // bit decoding below.
                if (profile == S74 && (slaveConfig.IdCode2 & 0xF0) == 0)
                {
                    inputs = 4;
                    outputs = 4;
                    return;
                }
                // I1 wins over I0, and the count is power times four, so 0, 8 or 16 channels.
                // Example: IdCode2 0x0A sets I1 and I3, giving 16 inputs and no outputs.
                int power = 0;
                if ((slaveConfig.IdCode2 & (byte)Bits.I1) != 0)
                {
                    power = 4;
                }
                else if ((slaveConfig.IdCode2 & (byte)Bits.I0) != 0)
                {
                    power = 2;
                }
                else
                {
                    power = 0;
                }
                //select input or output with I3
                bool input = ((slaveConfig.IdCode2 & (byte)Bits.I3) != 0);
                if (input)
                {
                    inputs = power * 4;
                    outputs = 0;
                    return;
                }
                else
                {
                    inputs = 0;
                    outputs = power * 4;
                    return;
                }
            }
            if (profile == S7A7)
            {
                inputs = 4;
                outputs = 4;
                return;
            }
            if (profile == S7AA)
            {
                inputs = 8;
                outputs = 8;
                return;
            }
            // Every other profile, unknown ones included, reports 16 in and 16 out.
            inputs = 16;
            outputs = 16;
        }
    }
}
