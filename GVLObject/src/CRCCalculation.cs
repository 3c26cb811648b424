/*
 * BuildCRC turns a type into one text through the recursive Describe, then hashes that text's
 * UTF-8 bytes with the bitwise Crc32; no state is kept between calls.
 */
using System;
using System.Linq;
using System.Text;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.GVLObject
{
    /// <summary>
    /// The CRC of a type's layout: the CRC-32 of its text with the members of structures and
    /// function blocks spelled out (names and types, recursively), so any change of layout changes it.
    /// </summary>
    public static class CRCCalculation
    {
        public static void BuildCRC(IType type, IPreCompileContext context, out uint crc)
        {
            StringBuilder sb = new StringBuilder();
            Describe(type, context, sb, 0);
            crc = Crc32(Encoding.UTF8.GetBytes(sb.ToString()));
        }

        private static void Describe(IType type, IPreCompileContext context, StringBuilder sb, int nDepth)
        {
            // The type text is uppercased, so a change only in the case of a type name never
            // changes the CRC, while member names keep their case.
            sb.Append(Convert.ToString(type).ToUpperInvariant());
            // Past depth 16 no base type or members are expanded, so a type that contains itself
            // still ends, with only its name written.
            if (nDepth > 16)
                return;
            DeclaredType dt = type as DeclaredType;
            if (dt?.BaseType != null)
                Describe(dt.BaseType, context, sb.Append('|'), nDepth + 1);
            if (type.Class != TypeClass.Userdef)
                return;
            ISignature sig = context.FindSignature(type.ToString()).FirstOrDefault();
            if (sig == null)
                return;
            sb.Append('{');
            foreach (IVariable v in sig.All)
            {
                // Each member is written as name, colon, its type described one level deeper, then
                // a semicolon.
                sb.Append(v.Name).Append(':');
                Describe(v.Type, context, sb, nDepth + 1);
                sb.Append(';');
            }
            sb.Append('}');
        }

        private static uint Crc32(byte[] data)
        {
            // This is the reflected CRC-32 with polynomial 0xEDB88320, all-ones start value and
            // final inversion, so an empty text gives 0.
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return ~crc;
        }
    }
}
