/*
 * Wraps a CIPParameter as an assembly member with its own bit size. The constructors derive that
 * size from the parameter's byte size, from an explicit member bit size, or from the data type.
 * Cloning and setting Datatype keep it in step. AssemblyParameterBitOffset pairs such a parameter
 * with a bit offset.
 */
using System;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    public class AssemblyParameterBitOffset
    {
        public AssemblyParameter Parameter { get; set; }
        public int BitOffset { get; set; }
    }

    [Serializable]
    public class AssemblyParameter : CIPParameter
    {
        public AssemblyParameter() : base() { }
        
        public AssemblyParameter(string parameterName, CIPDataType dataType, int bitSize)
        {
            this.GenericParameter(parameterName, dataType);
            this.AssemblyBitSize = bitSize;
        }

        public AssemblyParameter(AssemblyParameter param)
        {
            this.Clone(param);
        }

        public AssemblyParameter(CIPParameter param)
        {
            base.Clone(param);
            // Bytes to bits, e.g. DataSize 2 gives 16.
            this.AssemblyBitSize = param.DataSize * 8;
        }

        public AssemblyParameter(CIPParameter param, MemberReference memberReference) : base()
        {
            base.Clone(param);
            // A set BitSize wins; null falls back to DataSize times eight.
            this.AssemblyBitSize = memberReference.BitSize ?? this.DataSize * 8;
        }

        public int AssemblyBitSize { get; set; }

        /// <summary>
        /// Because this hides the base Clone, a call through a CIPParameter reference does not copy
        /// AssemblyBitSize.
        /// </summary>
        public new void Clone(AssemblyParameter original)
        {
            base.Clone(original);
            this.AssemblyBitSize = original.AssemblyBitSize;
        }

        public new CIPDataType Datatype
        {
            get => base.Datatype;
            set
            {
                base.Datatype = value;
                // Replaces any bit size set earlier, but only when assigned through an
                // AssemblyParameter reference.
                this.AssemblyBitSize = value.GetBitSize();
            }
        }   
    }
}
