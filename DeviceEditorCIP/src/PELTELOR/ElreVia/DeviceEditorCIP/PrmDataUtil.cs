using System;
using PELTELOR.ElreVia.DeviceEditorCIP.Extensions;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
  /// <summary>
  /// Provides methods for reading and writing of raw byte array data representing
  /// a set of parameters.
  /// </summary>
  /// <remarks>
  /// For example, an assembly object uses this data format to store the values of
  /// its parameters (list of wrapped <see cref="CIPParameter"/> objects).
  /// </remarks>
  internal abstract class PrmDataUtil
  {
    /// <summary>
    /// Gets the long value of the bitfield described by <paramref name="startBit"/> and
    /// <paramref name="bitLength"/> in the source buffer <paramref name="source"/>.
    /// </summary>
    /// <param name="source">
    /// A byte buffer with size greater than or equal to 
    /// (<paramref name="startBit"/> + <paramref name="bitLength"/> + 7) / 8.
    /// </param>
    /// <param name="startBit">
    /// Start bit.
    /// </param>
    /// <param name="bitLength">
    /// Length of bits to get from the buffer.
    /// </param>
    /// <returns>
    /// Value in the requested bit region.
    /// </returns>
    public static long GetLongValue(byte[] source, int startBit, int bitLength)
    {
      // A region shorter than 8 bytes is zero-padded before conversion, so the value is never
      // sign-extended. A region longer than 8 bytes keeps only its first 8.
      byte[] dest = GetValue(source, startBit, bitLength);
      if (dest.Length < 8)
      {
        byte[] newDest = new byte[8];
        dest.CopyTo(newDest, 0);
        dest = newDest;
      }
      // BitConverter follows the machine's byte order, which is little-endian on Windows.
      return BitConverter.ToInt64(dest, 0);
    }
    
    /// <summary>
    /// Gets the value of the bitfield described by <paramref name="startBit"/> and
    /// <paramref name="bitLength"/> in the source buffer <paramref name="source"/>
    /// as byte array.
    /// </summary>
    /// <param name="source">
    /// A byte buffer with size greater than or equal to
    /// (<paramref name="startBit"/> + <paramref name="bitLength"/> + 7) / 8.
    /// </param>
    /// <param name="startBit">
    /// Start bit.
    /// </param>
    /// <param name="bitLength">
    /// Length of bits to get from the buffer.
    /// </param>
    /// <returns>
    /// Value in the requested bit region.
    /// </returns>
    public static byte[] GetValue(byte[] source, int startBit, int bitLength)
    {
      // Rounds up to whole bytes, e.g. 12 bits gives 2 bytes; the unused high bits of the last
      // byte stay zero.
      byte[] dest = new byte[(bitLength + 7) / 8];
      source.BitCopyTo(startBit, dest, 0, bitLength);
      return dest;
    }

    /// <summary>
    /// Sets the value of the bitfield described by <paramref name="startBit"/> and
    /// <paramref name="bitLength"/> in the destination buffer <paramref name="destination"/>
    /// from a higher size type (<c>long</c>).
    /// </summary>
    /// <param name="destination">
    /// A byte buffer with size greater than or equal to 
    /// (<paramref name="startBit"/> + <paramref name="bitLength"/> + 7) / 8.
    /// </param>
    /// <param name="startBit">
    /// Start bit.
    /// </param>
    /// <param name="lValue">
    /// Value to write to the buffer.
    /// </param>
    /// <param name="bitLength">
    /// Length of bits to copy from <paramref name="lValue"/> to <paramref name="destination"/>.
    /// </param>
    public static void SetLongValue(byte[] destination, int startBit, long lValue, int bitLength)
    {
      // Takes the low bitLength bits of the value's bytes in machine order; higher bits are
      // dropped.
      SetValue(destination, startBit, BitConverter.GetBytes(lValue), bitLength);
    }
    
    /// <summary>
    /// Sets the value of the bitfield described by <paramref name="startBit"/> and
    /// <paramref name="bitLength"/> in the destination buffer <paramref name="destination"/>
    /// from a byte array with size equals (bitLength + 7) / 8.
    /// </summary>
    /// <param name="destination">
    /// A byte buffer with size greater than or equal to
    /// (<paramref name="startBit"/> + <paramref name="bitLength"/> + 7) / 8.
    /// </param>
    /// <param name="startBit">
    /// Start bit.
    /// </param>
    /// <param name="value">
    /// Value to write to the buffer.
    /// </param>
    /// <param name="bitLength">
    /// Length of bits to copy from <paramref name="value"/> to <paramref name="destination"/>.
    /// </param>
    public static void SetValue(byte[] destination, int startBit, byte[] value, int bitLength)
    {
      // Bits are always read from bit 0 of value, so value must hold at least (bitLength + 7) / 8
      // bytes.
      value.BitCopyTo(0, destination, startBit, bitLength);
    }
  }
}
