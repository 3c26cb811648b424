/*
 * Maps a slave's IO code (0..15) to the role of each of its four data bits, then turns that into
 * lists and counts of input and output bits. Two static tables hold the layouts: ioConfig for the
 * normal case and ioConfigEx, which is chosen whenever a slave's IdCode0 is 0x0A. Every lookup
 * indexes a table row by IoCode and walks its four entries in bit order, so column i of a row
 * pairs with inputBits[i] or outputBits[i]. A bidirectional entry counts as both an input and an
 * output, while tristate and not-used entries count as neither.
 */
using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceEditorASInterface
{
    public class IoConfig
    {
        /// <summary>
        /// Sixteen rows, one per IO code, each holding four role bytes for data bits 0 to 3.
        /// </summary>
        private static byte[][] ioConfig;
        /// <summary>
        /// Same layout as ioConfig, used instead of it when IdCode0 is 0x0A; each row differs from
        /// ioConfig only in bit 3, if at all.
        /// </summary>
        private static byte[][] ioConfigEx;

        private static byte I;     // [1] Input
        private static byte O;     // [2] Output
        private static byte B;     // [3] Bidirectional
        private static byte T;     // [4] Tristate
        private static byte N;     // [0] Not used

        static IoConfig()
        {
            ioConfig = new byte [16] [];
            ioConfigEx = new byte [16][];

            // The role codes are assigned before the tables are built because the array
            // initializers copy these field values; if the tables were built first, every entry
            // would hold the default 0, which equals N.
            I = 1;     // [1] Input
            O = 2;  // [2] Output
            B = 3;  // [3] Bidirectional
            T = 4;     // [4] Tristate
            N = 0;  // [0] Not used

            // Slot 0 is DI0, so an input role on bit 0 yields the bit-0 input.
            inputBits = new IOBits[4] { IOBits.DI0, IOBits.DI1, IOBits.DI2, IOBits.DI3 };
            // As with inputBits, index i is the output of data bit i, matching the column order of
            // the tables.
            outputBits = new IOBits[] { IOBits.DO0, IOBits.DO1, IOBits.DO2, IOBits.DO3 };

            ioConfig[0] = new byte[4] { I, I, I, I };

            ioConfig[1] = new byte[4] { I, I, I, O };

            ioConfig[2] = new byte[4] { I, I, I, B };

            ioConfig[3] = new byte[4] { I, I, O, O };

            ioConfig[4] = new byte[4] { I, I, B, B };

            ioConfig[5] = new byte[4] { I, O, O, O };

            ioConfig[6] = new byte[4] { B, B, B, B };

            ioConfig[7] = new byte[4] { B, B, B, B };

            ioConfig[8] = new byte[4] { O, O, O, O };

            ioConfig[9] = new byte[4] { O, O, O, I };

            ioConfig[10] = new byte[4] { O, O, O, B };

            ioConfig[11] = new byte[4] { O, O, I, I };

            ioConfig[12] = new byte[4] { O, O, B, B };

            ioConfig[13] = new byte[4] { O, I, I, I };

            ioConfig[14] = new byte[4] { O, B, B, B };

            // Code 15 sets every bit to tristate, so it yields no input and no output bits in
            // either table.
            ioConfig[15] = new byte[4] { T, T, T, T };

            ioConfigEx[0] = new byte[4] { I, I, I, I };

            ioConfigEx[1] = new byte[4] { I, I, I, N };

            ioConfigEx[2] = new byte[4] { I, I, I, I };

            ioConfigEx[3] = new byte[4] { I, I, O, N };

            ioConfigEx[4] = new byte[4] { I, I, B, I };

            ioConfigEx[5] = new byte[4] { I, O, O, N };

            ioConfigEx[6] = new byte[4] { B, B, B, I };

            ioConfigEx[7] = new byte[4] { B, B, B, I };

            ioConfigEx[8] = new byte[4] { O, O, O, N };

            ioConfigEx[9] = new byte[4] { O, O, O, I };

            ioConfigEx[10] = new byte[4] { O, O, O, I };

            ioConfigEx[11] = new byte[4] { O, O, I, I };

            ioConfigEx[12] = new byte[4] { O, O, B, I };

            ioConfigEx[13] = new byte[4] { O, I, I, I };

            ioConfigEx[14] = new byte[4] { O, B, B, I };

            ioConfigEx[15] = new byte[4] { T, T, T, T };
        }

        /// <summary>
        /// Accepts only IO codes 0..15; any larger code returns false. In extended addressing an
        /// output bit 3 is lost (N in ioConfigEx), a bidirectional one stays an input.
        /// </summary>
        public static bool IsDataBit3Enabled(byte ioCode)
        {
            // The byte type makes the lower bound always hold, and the upper bound guards the row
            // index. The extended table is not consulted here.
            return (ioCode >= 0 && ioCode <= 0x0F) && 
                (ioConfig [ioCode][3] != O);
        }

        /// <summary>
        /// Slot i holds the input of data bit i; GetInputBits picks entries from it by table
        /// column.
        /// </summary>
        private static IOBits[] inputBits;
        internal static IOBits[] InputBits
        {
            get { return inputBits; }
        }

        internal static List<IOBits> GetInputBits(SlaveConfig slaveConfig)
        {
            List<IOBits> bits = new List<IOBits>();
            // IoCode must be 0..15, because a larger value indexes past the 16 rows and throws.
            byte[] config = ioConfig[slaveConfig.IoCode];

            // Handle special Ex Profile
            if (slaveConfig.IdCode0 == 0x0A)
            {
                config = ioConfigEx[slaveConfig.IoCode];                
            }

            int i = 0;
            foreach (byte field in config)
            {
                if (field == I || field == B)
                {
                    bits.Add(inputBits[i]);
                }
                i++;
            }
            return bits;
        }

        private static IOBits[] outputBits;
        internal static IOBits[] OutputBits
        {
            get { return outputBits; }
        }

        internal static List<IOBits> GetOutputBits(SlaveConfig slaveConfig)
        {
            List<IOBits> bits = new List<IOBits>();
            // Uses the same table choice as GetInputBits, so the input and output lists describe
            // the same layout for one slave.
            byte[] config = ioConfig[slaveConfig.IoCode];

            // Handle special Ex Profile
            if (slaveConfig.IdCode0 == 0x0A)
            {
                config = ioConfigEx[slaveConfig.IoCode];                
            }

            int i = 0;
            foreach (byte field in config)
            {
                if (field == O || field == B)
                {
                    bits.Add(outputBits[i]);
                }
                i++;
            }
            return bits;
        }

        internal static uint GetInputCount(SlaveConfig slaveConfig)
        {
            uint count = 0;

            // Handle special Ex Profile
            if (slaveConfig.IdCode0 == 0x0A)
            {
                count = CountInputs(ioConfigEx[slaveConfig.IoCode]);
            }
            else
            {
                count = CountInputs(ioConfig[slaveConfig.IoCode]);
            }
            
            return count;
        }

        internal static uint GetOutputCount(SlaveConfig slaveConfig)
        {
            uint count = 0;

            // Handle special Ex Profile
            if (slaveConfig.IdCode0 == 0x0A)
            {
                // Example: code 1 is I,I,I,N in the extended table, so the count is 0, compared
                // with 1 from the normal table.
                count = CountOutputs(ioConfigEx[slaveConfig.IoCode]);
            }
            else
            {
                count = CountOutputs(ioConfig[slaveConfig.IoCode]);
            }
            
            return count;
        }

        /// <summary>
        /// The parameter shadows the static field of the same name, so this counts whichever row
        /// the caller passes.
        /// </summary>
        private static uint CountInputs(byte[] ioConfig)
        {
            uint count = 0;
            foreach (byte field in ioConfig)
            {
                if (field == I || field == B)
                {
                    count++;
                }
            }
            return count;
        }

        private static uint CountOutputs(byte[] ioConfig)
        {
            uint count = 0;
            foreach (byte field in ioConfig)
            {
                if (field == O || field == B)
                {
                    count++;
                }
            }
            return count;
        }
    }
}
