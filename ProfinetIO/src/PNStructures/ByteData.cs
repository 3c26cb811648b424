using System;

namespace PELTELOR.ElreVia.ProfinetIO.PNStructures
{
    /// <summary>The byte order of the numbers in a PDU.</summary>
    internal enum TargetByteOrder
    {
        LittleEndian,
        BigEndian
    }

    /// <summary>The bytes of a PDU, read in turn from the position on.</summary>
    internal class ByteData
    {
        private readonly TargetByteOrder _byteOrder;

        internal ByteData(byte[] bytes, TargetByteOrder byteOrder)
        {
            Bytes = bytes;
            _byteOrder = byteOrder;
        }

        internal byte[] Bytes { get; }

        internal int Pos { get; private set; }

        /// <summary>The next bytes; throws when fewer are left.</summary>
        internal byte[] ReadBytes(uint uiCount)
        {
            if (Pos + uiCount > Bytes.Length)
                throw new ArgumentOutOfRangeException(nameof(uiCount), "The data end at " + Bytes.Length);
            byte[] data = new byte[uiCount];
            Array.Copy(Bytes, Pos, data, 0, uiCount);
            Pos += (int)uiCount;
            return data;
        }

        internal ushort ReadUShort() => (ushort)ReadNumber(2);

        internal uint ReadUInt() => (uint)ReadNumber(4);

        private ulong ReadNumber(uint uiSize)
        {
            byte[] data = ReadBytes(uiSize);
            if (_byteOrder == TargetByteOrder.LittleEndian)
                Array.Reverse(data);
            ulong value = 0;
            foreach (byte b in data)
                value = value << 8 | b;
            return value;
        }
    }
}
