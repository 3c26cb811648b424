using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>
    /// The interface of a visualisation (its declaration text: VAR_INPUT, VAR_IN_OUT, ... blocks)
    /// as the code generation needs it: its variables, the block that declares them in the
    /// visualisation's function block, and a checksum that tells a changed interface.
    /// </summary>
    public class VisualizationInterfaceInfo
    {
        private static readonly Regex s_block = new Regex(@"\b(VAR_INPUT|VAR_IN_OUT|VAR_OUTPUT|VAR)\b(.*?)\bEND_VAR\b", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        private static readonly Regex s_var = new Regex(@"^\s*(\w+)\s*:\s*([^:;]+?)\s*(:=\s*([^;]+?))?\s*;", RegexOptions.Multiline);

        private readonly string _stText;

        public VisualizationInterfaceInfo(string stInterface)
        {
            _stText = stInterface ?? string.Empty;
            List<VarInfo> vars = new List<VarInfo>();
            foreach (Match block in s_block.Matches(_stText))
            {
                Operator kind = Kind(block.Groups[1].Value);
                string stBody = Regex.Replace(block.Groups[2].Value, @"\(\*.*?\*\)|//[^\n]*", string.Empty, RegexOptions.Singleline);
                foreach (Match var in s_var.Matches(stBody))
                    vars.Add(new VarInfo { vartype = kind, name = var.Groups[1].Value, type = var.Groups[2].Value.Trim(), initvalue = var.Groups[4].Success ? var.Groups[4].Value.Trim() : null });
            }
            Variables = vars.ToArray();
        }

        private static Operator Kind(string stBlock)
        {
            switch (stBlock.ToUpperInvariant())
            {
                case "VAR_INPUT": return Operator.VAR_INPUT;
                case "VAR_IN_OUT": return Operator.VAR_IN_OUT;
                case "VAR_OUTPUT": return Operator.VAR_OUTPUT;
                default: return Operator.VAR;
            }
        }

        public VarInfo[] Variables { get; }

        /// <summary>A variable passed by reference (VAR_IN_OUT) is bound to the caller's with REF=.</summary>
        public bool IsRedirectedVariable(VarInfo var)
        {
            return var.vartype == Operator.VAR_IN_OUT;
        }

        /// <summary>The interface variables as the function block declares them: the references as REFERENCE TO.</summary>
        public string InterfaceAsReferenceString
        {
            get
            {
                StringBuilder sb = new StringBuilder("VAR\r\n");
                foreach (VarInfo var in Variables)
                    sb.AppendFormat("\t{0} : {1}{2};\r\n", var.name, IsRedirectedVariable(var) ? "REFERENCE TO " : string.Empty, var.type);
                sb.Append("END_VAR\r\n");
                return sb.ToString();
            }
        }

        /// <summary>The references that the visualisation binds in its inputs block (GenInp.x REF= x).</summary>
        public string InterfaceForInterfaceRedirection
        {
            get
            {
                StringBuilder sb = new StringBuilder("VAR\r\n");
                foreach (VarInfo var in Variables)
                    if (IsRedirectedVariable(var))
                        sb.AppendFormat("\t{0} : REFERENCE TO {1};\r\n", var.name, var.type);
                sb.Append("END_VAR\r\n");
                return sb.ToString();
            }
        }

        /// <summary>A CRC-32 of the declarations (names and types, case not counted).</summary>
        public uint Checksum
        {
            get
            {
                uint crc = 0xFFFFFFFF;
                foreach (VarInfo var in Variables)
                    foreach (char c in (var.vartype + ":" + var.name + ":" + var.type + ";").ToUpperInvariant())
                    {
                        crc ^= c;
                        for (int i = 0; i < 8; i++)
                            crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
                    }
                return ~crc;
            }
        }
    }
}
