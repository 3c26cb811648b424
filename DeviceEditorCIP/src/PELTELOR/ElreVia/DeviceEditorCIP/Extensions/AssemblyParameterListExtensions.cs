using System.Collections.Generic;
using System.Linq;

namespace PELTELOR.ElreVia.DeviceEditorCIP.Extensions
{
    /// <summary>
    /// Operations on the member parameters of an assembly, in the order of the assembly's data.
    /// </summary>
    public static class AssemblyParameterListExtensions
    {
        /// <summary>
        /// A list of copies of the parameters.
        /// </summary>
        public static List<AssemblyParameter> Clone(this List<AssemblyParameter> parameters)
        {
            return parameters.Select(param => new AssemblyParameter(param)).ToList();
        }

        /// <summary>
        /// The bit offset of each parameter: the sum of the bit sizes of the ones before it.
        /// </summary>
        public static List<AssemblyParameterBitOffset> CalculateBitOffsets(this List<AssemblyParameter> parameters)
        {
            List<AssemblyParameterBitOffset> offsets = new List<AssemblyParameterBitOffset>();
            int iOffset = 0;
            foreach (AssemblyParameter param in parameters)
            {
                offsets.Add(new AssemblyParameterBitOffset { Parameter = param, BitOffset = iOffset });
                iOffset += param.AssemblyBitSize;
            }
            return offsets;
        }

        /// <summary>
        /// Appends generic parameters that fill the bits: one USINT a whole byte; the bits that
        /// remain are BOOL parameters of one bit each when the assembly has named members
        /// (bBitwise), else one USINT of that many bits.
        /// </summary>
        public static void AddGenericParameters(this List<AssemblyParameter> parameters, string stName, int iBitSize, bool bBitwise)
        {
            for (; iBitSize >= 8; iBitSize -= 8)
                parameters.Add(new AssemblyParameter(stName, CIPDataType.USINT, 8));
            if (iBitSize > 0 && bBitwise)
            {
                for (; iBitSize > 0; iBitSize--)
                    parameters.Add(new AssemblyParameter(stName, CIPDataType.BOOL, 1));
            }
            else if (iBitSize > 0)
            {
                parameters.Add(new AssemblyParameter(stName, CIPDataType.USINT, iBitSize));
            }
        }

        /// <summary>
        /// Cuts the parameters to the bit size (the last one that crosses it keeps the bits within)
        /// or fills them up to it, with copies of the EDS parameters that stand at those places
        /// first and with generic parameters after them. A list that is not there yet (an assembly
        /// whose members are not resolved) stays so.
        /// </summary>
        public static void Resize(this List<AssemblyParameter> parameters, string stName, int iBitSize, List<AssemblyParameter> edsParameters = null)
        {
            if (parameters == null)
                return;
            int iTotal = 0;
            for (int i = 0; i < parameters.Count; i++)
            {
                if (iTotal >= iBitSize)
                {
                    parameters.RemoveRange(i, parameters.Count - i);
                    break;
                }
                if (iTotal + parameters[i].AssemblyBitSize > iBitSize)
                    parameters[i].AssemblyBitSize = iBitSize - iTotal;
                iTotal += parameters[i].AssemblyBitSize;
            }
            if (iTotal < iBitSize && edsParameters != null)
            {
                int iEdsOffset = 0;
                foreach (AssemblyParameter edsParam in edsParameters)
                {
                    if (iEdsOffset >= iTotal && iTotal + edsParam.AssemblyBitSize <= iBitSize)
                    {
                        parameters.Add(new AssemblyParameter(edsParam));
                        iTotal += edsParam.AssemblyBitSize;
                    }
                    iEdsOffset += edsParam.AssemblyBitSize;
                }
            }
            if (iTotal < iBitSize)
                parameters.AddGenericParameters(stName, iBitSize - iTotal, false);
        }
    }
}
