// Stand-in for the IDE platform: the IEC compiler as far as it drives a RISC back end. It reads a
// small project (the device with its processor and target settings, then POUs in a small subset
// of Structured Text), lays out the variables in the global data area, and calls the back end of
// the device's processor for each POU as the compiler would: prolog, loads, operators, stores,
// jumps, calls, epilog, code generation. It keeps the code and gives its disassembly.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.TargetSettings;

namespace PELTELOR.ElreVia.CompilerBackEnd
{
    public class RiscCompiler : IRiscFrontEnd2, IScope
    {
        /// <summary>The back end of each processor that a device may name.</summary>
        private static readonly Dictionary<string, Guid> s_backEnds = new Dictionary<string, Guid>(StringComparer.OrdinalIgnoreCase)
        {
            { "ARM64", new Guid("{A371AE3C-17DA-4847-AE8B-E9EC561C936C}") },
            { "PPC", new Guid("{7D2B5E90-3C41-4A86-9F17-B05C62E4A3D8}") },
            { "ARM", new Guid("{3A6F0C1D-92E4-4B57-8D3A-61C7E2B950F4}") },
            { "MIPS", new Guid("{5E3C9A71-0B48-4D26-A1F3-8C27D64E9B15}") },
        };

        /// <summary>The code generators (not RISC back ends) of the processors that a device may name.</summary>
        private static readonly Dictionary<string, Guid> s_codegenerators = new Dictionary<string, Guid>(StringComparer.OrdinalIgnoreCase)
        {
            { "X86_64", new Guid("{976AE257-C47E-4874-B5E9-5090FB4B8D5B}") },
        };

        private const uint CodeAreaStart = 0x10000;
        private const int DataArea = 0;

        private readonly List<CompiledPOU> _pous = new List<CompiledPOU>();
        private readonly DeviceTargetSettings _settings = new DeviceTargetSettings();
        private readonly CodeAdapter _adapter = new CodeAdapter();
        private IRiscBackEnd _backEnd;
        private List<string> _tokens;
        private int _pos;
        private int _nDataSize;

        public string Processor { get; private set; }

        public IList<CompiledPOU> POUs => _pous;

        public List<string> Errors => _adapter.Errors;

        /// <summary>Compiles the project text; false when there were errors (see Errors).</summary>
        public bool Build(string stProject)
        {
            try
            {
                Parse(stProject);
                Guid backEnd;
                if (Processor != null && s_codegenerators.TryGetValue(Processor, out backEnd))
                {
                    TargetSettingsProvider.Current = _settings;
                    new CodegeneratorDriver(_adapter, this).Build(backEnd, _settings, _pous, CodeAreaStart);
                    return _adapter.Errors.Count == 0;
                }
                if (Processor == null || !s_backEnds.TryGetValue(Processor, out backEnd))
                    throw new CompileException("No code generator for the processor '" + Processor + "' of the device");
                _backEnd = ComponentManager.Singleton.CreateInstance(backEnd) as IRiscBackEnd;
                if (_backEnd == null)
                    throw new CompileException("The code generator of the processor '" + Processor + "' is not loaded");
                TargetSettingsProvider.Current = _settings;
                _backEnd.Initialize(this, _adapter, this);
                _backEnd.Setup(_settings);
                uint uiAddress = CodeAreaStart;
                foreach (CompiledPOU pou in _pous)
                {
                    pou.CodeAddress = uiAddress;
                    Generate(pou);
                    uiAddress += (uint)((pou.Code.Code.Length + 15) & ~15);
                }
            }
            catch (CompileException e)
            {
                _adapter.Errors.Add(e.Message);
            }
            finally
            {
                TargetSettingsProvider.Current = null;
            }
            return _adapter.Errors.Count == 0;
        }

        /// <summary>Stores the compiled code of the POUs that a code generator made in the compile-information file.</summary>
        public void WriteCompileInfo(string stFile)
        {
            CompileInfo info = new CompileInfo { Processor = Processor };
            foreach (CompiledPOU pou in _pous.Where(p => p.CompiledCode != null))
            {
                info.Names.Add(pou.Name);
                info.Addresses.Add(pou.CodeAddress);
                info.Codes.Add(pou.CompiledCode);
            }
            using (System.IO.FileStream stream = System.IO.File.Create(stFile))
            {
                XmlArchiveWriter writer = new XmlArchiveWriter();
                writer.Initialize(stream, Encoding.UTF8);
                writer.Save(info);
            }
        }

        /// <summary>Reads the compiled code back from a compile-information file; each POU's disassembly is made from its code bytes.</summary>
        public void ReadCompileInfo(string stFile)
        {
            CompileInfo info;
            using (System.IO.FileStream stream = System.IO.File.OpenRead(stFile))
            {
                XmlArchiveReader reader = new XmlArchiveReader();
                reader.Initialize(stream);
                info = reader.Load() as CompileInfo;
            }
            Guid codegenerator;
            if (info == null || info.Processor == null || !s_codegenerators.TryGetValue(info.Processor, out codegenerator))
                throw new CompileException("The file holds no compile information of a code generator");
            Processor = info.Processor;
            IDisassembler2 dis = ComponentManager.Singleton.CreateInstance(codegenerator) as IDisassembler2;
            for (int i = 0; i < info.Names.Count; i++)
            {
                CompiledPOU pou = new CompiledPOU(info.Names[i]) { CodeAddress = info.Addresses[i], CompiledCode = (ICompiledCode)info.Codes[i], SignatureId = i };
                using (System.IO.StringWriter sw = new System.IO.StringWriter())
                {
                    if (dis != null)
                        dis.DisassembleCode((ICompiledCode2)pou.CompiledCode, null, null, sw);
                    pou.Disassembly = sw.ToString();
                }
                _pous.Add(pou);
            }
        }

        /// <summary>The listing of the built POUs: address, size, relocations, disassembly and the code bytes.</summary>
        public string Listing()
        {
            StringBuilder sb = new StringBuilder();
            foreach (CompiledPOU pou in _pous.Where(p => p.Code == null && p.CompiledCode != null))
            {
                ICompiledCode6 code = (ICompiledCode6)pou.CompiledCode;
                byte[] abyCode = ((System.IO.MemoryStream)code.GetCode()).ToArray();
                sb.AppendFormat("POU {0} at {1:X8}, {2} bytes", pou.Name, pou.CodeAddress, abyCode.Length);
                foreach (IRelocationAreaList2 area in code.RelocationList.Areas)
                    foreach (IRelocation rel in area.Relocations)
                        sb.AppendFormat(", relocation area {0} at +{1:X}", area.Area, rel.Offset);
                sb.Append('\n').Append(pou.Disassembly.Replace("\r\n", "\n"));
                AppendBytes(sb, pou.CodeAddress, abyCode);
            }
            foreach (CompiledPOU pou in _pous.Where(p => p.Code != null))
            {
                sb.AppendFormat("POU {0} at {1:X8}, {2} bytes", pou.Name, pou.CodeAddress, pou.Code.Code.Length);
                foreach (KeyValuePair<int, int> rel in pou.Code.Relocations.Relocations)
                    sb.AppendFormat(", relocation area {0} at +{1:X}", rel.Key, rel.Value);
                sb.Append('\n').Append(pou.Code.Disassemble(pou.CodeAddress));
                AppendBytes(sb, pou.CodeAddress, pou.Code.Code);
            }
            return sb.ToString();
        }

        /// <summary>The bytes as written, in the byte order of the target, 16 a line.</summary>
        private static void AppendBytes(StringBuilder sb, uint uiAddress, byte[] abyCode)
        {
            for (int i = 0; i < abyCode.Length; i += 16)
                sb.AppendFormat(";code {0:X8}  {1}\n", uiAddress + i, BitConverter.ToString(abyCode, i, Math.Min(16, abyCode.Length - i)).Replace('-', ' '));
        }

        #region Parsing

        private void Parse(string stProject)
        {
            StringBuilder sbSource = new StringBuilder();
            foreach (string stRaw in stProject.Replace("\r", "").Split('\n'))
            {
                string[] words = stRaw.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length >= 2 && words[0] == "DEVICE")
                    Processor = words[1];
                else if (words.Length >= 3 && words[0] == "SETTING")
                    _settings.Values[words[1]] = stRaw.Substring(stRaw.IndexOf(words[1], StringComparison.Ordinal) + words[1].Length).Trim();
                else
                    sbSource.Append(stRaw).Append('\n');
            }
            string stSource = Regex.Replace(sbSource.ToString(), @"\(\*.*?\*\)|//[^\n]*", " ", RegexOptions.Singleline);
            _tokens = Regex.Matches(stSource, @"'[^']*'|:=|<>|<=|>=|[A-Za-z_][A-Za-z0-9_]*|\d+\.\d+(?:[eE][-+]?\d+)?|\d+|\S")
                .Cast<Match>().Select(m => m.Value).ToList();
            _pos = 0;
            while (_pos < _tokens.Count)
            {
                string stKind = Next();
                if (stKind != "PROGRAM" && stKind != "FUNCTION")
                    throw new CompileException("PROGRAM or FUNCTION expected instead of '" + stKind + "'");
                CompiledPOU pou = new CompiledPOU(Identifier());
                if (_pous.Any(p => string.Equals(p.Name, pou.Name, StringComparison.OrdinalIgnoreCase)))
                    throw new CompileException("POU " + pou.Name + " is declared twice");
                pou.FPDataLocation = new SourceVariable { Area = DataArea, Offset = _nDataSize };
                while (Peek() == "VAR" || Peek() == "VAR_INPUT")
                    ParseDeclarations(pou, Next() == "VAR_INPUT");
                string stEnd = "END_" + stKind;
                while (Peek() != stEnd)
                {
                    if (_pos >= _tokens.Count)
                        throw new CompileException(stEnd + " expected");
                    pou.Body.Add(Next());
                }
                Next();
                _pous.Add(pou);
            }
        }

        private void ParseDeclarations(CompiledPOU pou, bool bInputs)
        {
            while (Peek() != "END_VAR")
            {
                SourceVariable var = new SourceVariable { Name = Identifier(), Area = DataArea, Offset = -1 };
                if (Peek() == "AT")
                {
                    Next();
                    var.Offset = ParseInteger(Next());
                }
                Expect(":");
                string stType = Next();
                if (stType == "VECTOR")
                {
                    Expect("[");
                    var.Dimension = (int)ParseInteger(Next());
                    Expect("]");
                    Expect("OF");
                    stType = Next();
                }
                TypeClass tc;
                if (stType == "STRING")
                {
                    // STRING, STRING(n) or STRING[n]: n characters and the terminating zero
                    tc = TypeClass.STRING;
                    var.Length = 80;
                    if (Peek() == "(" || Peek() == "[")
                    {
                        string stClose = Next() == "(" ? ")" : "]";
                        var.Length = (int)ParseInteger(Next());
                        Expect(stClose);
                    }
                }
                else if (!char.IsLetter(stType[0]) || !Enum.TryParse(stType, false, out tc) || !_adapter.IsScalar(tc))
                    throw new CompileException("Unknown type '" + stType + "' of " + var.Name);
                var.Type = tc;
                Expect(";");
                int nSize = tc == TypeClass.STRING ? var.Length + 1 : _adapter.GetTypeSize(tc) * Math.Max(1, var.Dimension);
                if (var.Offset < 0)
                {
                    int nAlign = var.Dimension > 0 ? 16 : _adapter.GetTypeSize(tc);
                    _nDataSize = (_nDataSize + nAlign - 1) / nAlign * nAlign;
                    var.Offset = _nDataSize;
                    _nDataSize += nSize;
                }
                else
                    _nDataSize = Math.Max(_nDataSize, (int)var.Offset + nSize);
                if (pou.Variables.ContainsKey(var.Name))
                    throw new CompileException(var.Name + " is declared twice in " + pou.Name);
                pou.Variables[var.Name] = var;
                if (bInputs)
                    pou.Inputs.Add(var);
            }
            Next();
        }

        private static long ParseInteger(string st)
        {
            long l;
            if (!long.TryParse(st, NumberStyles.None, CultureInfo.InvariantCulture, out l))
                throw new CompileException("Number expected instead of '" + st + "'");
            return l;
        }

        private string Peek()
        {
            return _pos < _tokens.Count ? _tokens[_pos] : string.Empty;
        }

        private string Next()
        {
            if (_pos >= _tokens.Count)
                throw new CompileException("Unexpected end of the source");
            return _tokens[_pos++];
        }

        private void Expect(string st)
        {
            string stFound = Next();
            if (stFound != st)
                throw new CompileException("'" + st + "' expected instead of '" + stFound + "'");
        }

        private string Identifier()
        {
            string st = Next();
            if (!Regex.IsMatch(st, "^[A-Za-z_][A-Za-z0-9_]*$"))
                throw new CompileException("Name expected instead of '" + st + "'");
            return st;
        }

        #endregion

        #region Code generation

        private CompiledPOU _pou;

        private void Generate(CompiledPOU pou)
        {
            _pou = pou;
            _adapter.CurrentPOU = pou;
            _tokens = pou.Body;
            _pos = 0;
            _backEnd.GeneratePOUProlog(false, 0, DataArea, pou);
            while (_pos < _tokens.Count)
                Statement();
            _backEnd.GeneratePOUEpilog(false, 0);
            if (!_backEnd.CheckRegisterManager())
                _adapter.Errors.Add("Registers left in use in " + pou.Name);
            pou.Code = (RiscCompiledCode)_backEnd.GenerateCode(pou);
            foreach (string stError in pou.Code.Errors)
                _adapter.Errors.Add(pou.Name + ": " + stError);
        }

        private void Statement()
        {
            _backEnd.DefineBreakpoint(null);
            string stFirst = Identifier();
            if (stFirst == "IF")
            {
                SourceNode cond = Expression();
                if (!IsComparison(cond.Code) || cond.Left == null)
                    throw new CompileException("Comparison expected after IF");
                Expect("THEN");
                string stElse = _adapter.MakeUniqueLabel("ELSE");
                string stEnd = _adapter.MakeUniqueLabel("END_IF");
                TypeClass tc = OperandType(cond);
                IRegister reg1 = Load(cond.Left, tc);
                IRegister reg2 = Load(cond.Right, tc);
                _backEnd.CodeJump(Negate(cond.Code), tc, reg1, reg2, stElse);
                _backEnd.FreeRegister(reg1);
                _backEnd.FreeRegister(reg2);
                while (Peek() != "ELSE" && Peek() != "END_IF")
                    Statement();
                if (Next() == "ELSE")
                {
                    _backEnd.CodeJump(stEnd);
                    _backEnd.DefineLabel(stElse);
                    while (Peek() != "END_IF")
                        Statement();
                    Next();
                    stElse = stEnd;
                }
                _backEnd.DefineLabel(stElse);
                Expect(";");
                return;
            }
            if (Peek() == "(")
            {
                Call(stFirst);
                Expect(";");
                return;
            }
            SourceVariable var = Variable(stFirst);
            Expect(":=");
            SourceNode value = Expression();
            Expect(";");
            if (var.Dimension > 0)
                VectorAssignment(var, value);
            else
            {
                IRegister reg = Load(value, var.Type);
                Store(var, reg);
                _backEnd.FreeRegister(reg);
            }
        }

        /// <summary>Stores the arguments into the inputs of the called POU, then calls it.</summary>
        private void Call(string stName)
        {
            CompiledPOU callee = _pous.FirstOrDefault(p => string.Equals(p.Name, stName, StringComparison.OrdinalIgnoreCase));
            if (callee == null || callee.Code == null)
                throw new CompileException("Unknown POU '" + stName + "' (a POU is called after its declaration)");
            List<SourceNode> args = Arguments();
            if (args.Count != callee.Inputs.Count)
                throw new CompileException(stName + " takes " + callee.Inputs.Count + " inputs");
            for (int i = 0; i < args.Count; i++)
            {
                IRegister reg = Load(args[i], callee.Inputs[i].Type);
                Store(callee.Inputs[i], reg);
                _backEnd.FreeRegister(reg);
            }
            object o = _backEnd.PrepareCall(false);
            // The callee's address has the size of the processor's pointers.
            TypeClass tcAddress = string.Equals(Processor, "ARM64", StringComparison.OrdinalIgnoreCase) ? TypeClass.LWORD : TypeClass.DWORD;
            IRegister regAddress = _backEnd.AllocateRegister(tcAddress);
            _backEnd.CodeLoadConstant(callee.CodeAddress, tcAddress, regAddress);
            _backEnd.CodeCall(regAddress, false);
            _backEnd.FreeRegister(regAddress);
            _backEnd.FinishCall(false, o);
        }

        private void VectorAssignment(SourceVariable var, SourceNode value)
        {
            IRiscBackEndVectorUnit vu = _backEnd as IRiscBackEndVectorUnit;
            if (vu == null)
                throw new CompileException("The processor has no vector unit");
            SourceVariable left = value.Left == null ? Variable(value.Text) : Variable(value.Left.Text ?? string.Empty);
            if (left.Dimension != var.Dimension || left.Type != var.Type)
                throw new CompileException("Vector of the same size and type expected");
            IRegister reg1 = LoadVector(vu, left);
            if (value.Left != null)
            {
                SourceVariable right = Variable(value.Right.Text ?? string.Empty);
                if (right.Dimension != var.Dimension || right.Type != var.Type)
                    throw new CompileException("Vector of the same size and type expected");
                Operator op;
                switch (value.Code)
                {
                    case Operator.PLUS: op = Operator.c_vecAdd; break;
                    case Operator.MINUS: op = Operator.c_vecSub; break;
                    case Operator.MUL: op = Operator.c_vecMul; break;
                    case Operator.DIV: op = Operator.c_vecDiv; break;
                    default: throw new CompileException("Operator not allowed on vectors");
                }
                IRegister reg2 = LoadVector(vu, right);
                IRegister regDest = null;
                vu.CodeOperatorVecVec(op, var.Type, var.Dimension, reg1, reg2, ref regDest);
                _backEnd.FreeRegister(reg1);
                _backEnd.FreeRegister(reg2);
                reg1 = regDest;
            }
            int nOffset;
            IRegister regBase = _backEnd.GetGlobalDataPointer(var.Type, (int)var.Offset, var.Area, out nOffset);
            vu.CodeStoreVec(var.Type, var.Dimension, false, regBase, null, nOffset, 1, reg1);
            _backEnd.FreeRegister(reg1);
        }

        private IRegister LoadVector(IRiscBackEndVectorUnit vu, SourceVariable var)
        {
            int nOffset;
            IRegister regBase = _backEnd.GetGlobalDataPointer(var.Type, (int)var.Offset, var.Area, out nOffset);
            IRegister regDest = vu.AllocateRegister(var.Type, var.Dimension);
            vu.CodeLoadVec(var.Type, var.Dimension, false, regBase, null, nOffset, 1, ref regDest);
            return regDest;
        }

        private SourceVariable Variable(string stName)
        {
            SourceVariable var;
            if (!_pou.Variables.TryGetValue(stName, out var))
                throw new CompileException("Unknown variable '" + stName + "' in " + _pou.Name);
            if (var.Type == TypeClass.STRING)
                throw new CompileException("Strings are not supported by this compiler");
            return var;
        }

        /// <summary>Loads a variable; a misaligned one through the back end's misaligned access.</summary>
        private IRegister LoadVariable(SourceVariable var)
        {
            if (var.Dimension > 0)
                throw new CompileException("Vector " + var.Name + " used as a scalar");
            IRegister reg = _backEnd.AllocateRegister(var.Type);
            int nOffset;
            bool bMisaligned = false;
            IRegister regBase;
            IRiscBackEndMisalignedAccess ma = _backEnd as IRiscBackEndMisalignedAccess;
            if (ma != null)
                regBase = ma.GetGlobalDataPointer(var.Type, (int)var.Offset, var.Area, out nOffset, out bMisaligned);
            else
                regBase = _backEnd.GetGlobalDataPointer(var.Type, (int)var.Offset, var.Area, out nOffset);
            if (bMisaligned)
                ma.CodeLoadMisaligned(var.Type, regBase, null, nOffset, reg, -1);
            else
                _backEnd.CodeLoad(var.Type, regBase, null, nOffset, reg, -1);
            return reg;
        }

        private void Store(SourceVariable var, IRegister reg)
        {
            int nOffset;
            bool bMisaligned = false;
            IRegister regBase;
            IRiscBackEndMisalignedAccess ma = _backEnd as IRiscBackEndMisalignedAccess;
            if (ma != null)
                regBase = ma.GetGlobalDataPointer(var.Type, (int)var.Offset, var.Area, out nOffset, out bMisaligned);
            else
                regBase = _backEnd.GetGlobalDataPointer(var.Type, (int)var.Offset, var.Area, out nOffset);
            if (bMisaligned)
                ma.CodeStoreMisaligned(var.Type, regBase, null, nOffset, reg, -1);
            else
                _backEnd.CodeStore(var.Type, regBase, null, nOffset, reg, -1);
        }

        /// <summary>Generates the code of an expression; the value ends in a register of type tc.</summary>
        private IRegister Load(SourceNode node, TypeClass tc)
        {
            IRegister reg;
            TypeClass tcNode;
            if (node.IsLiteral)
            {
                reg = _backEnd.AllocateRegister(tc);
                _backEnd.CodeLoadConstant(LiteralBits(node.Text, tc), tc, reg);
                return reg;
            }
            if (node.IsCall)
                throw new CompileException("Calls of POUs are statements");
            if (node.Left == null)
            {
                SourceVariable var = Variable(node.Text);
                reg = LoadVariable(var);
                tcNode = var.Type;
            }
            else
            {
                tcNode = OperandType(node);
                node.Class = node.Left.Class = node.Right.Class = tcNode;
                string stFunction = null;
                TypeClass tcWith = TypeClass.NONE;
                if (_backEnd.NeedsExternalFunctionCall(node, tcNode, ref stFunction, ref tcWith))
                    throw new CompileException(Name(node.Code) + " of " + Name(tcNode) + " needs the runtime function " + stFunction + ", which this build does not link");
                IRegister reg1 = Load(node.Left, tcNode);
                IRegister regDest = _backEnd.AllocateRegister(tcNode);
                if (node.Right.IsLiteral && !_adapter.IsReal(tcNode)
                    && _backEnd.CodeOperatorConst(node.Code, tcNode, reg1, ParseInteger(node.Right.Text), ref regDest, false))
                {
                    _backEnd.FreeRegister(reg1);
                }
                else
                {
                    IRegister reg2 = Load(node.Right, tcNode);
                    _backEnd.CodeOperator(node.Code, tcNode, reg1, reg2, ref regDest);
                    _backEnd.FreeRegister(reg1);
                    _backEnd.FreeRegister(reg2);
                }
                reg = regDest;
            }
            if (tcNode != tc)
                reg = _backEnd.CodeConvert(reg, tcNode, tc, true);
            return reg;
        }

        private static long LiteralBits(string st, TypeClass tc)
        {
            double d = double.Parse(st, CultureInfo.InvariantCulture);
            if (tc == TypeClass.REAL)
                return BitConverter.ToInt32(BitConverter.GetBytes((float)d), 0) & 0xFFFFFFFFL;
            if (tc == TypeClass.LREAL)
                return BitConverter.DoubleToInt64Bits(d);
            if (st.Contains("."))
                throw new CompileException("Integer expected instead of " + st);
            return ParseInteger(st);
        }

        /// <summary>The type in which an operator computes: the operands' type, the larger one, or a real.</summary>
        private TypeClass OperandType(SourceNode node)
        {
            TypeClass? tcLeft = TypeOf(node.Left);
            TypeClass? tcRight = TypeOf(node.Right);
            if (tcLeft == null && tcRight == null)
                return node.Left.Text.Contains(".") || node.Right.Text.Contains(".") ? TypeClass.LREAL : TypeClass.DINT;
            if (tcLeft == null || tcRight == null)
                return (tcLeft ?? tcRight).Value;
            if (_adapter.IsReal(tcLeft.Value) != _adapter.IsReal(tcRight.Value))
                return _adapter.IsReal(tcLeft.Value) ? tcLeft.Value : tcRight.Value;
            return _adapter.GetTypeSize(tcLeft.Value) >= _adapter.GetTypeSize(tcRight.Value) ? tcLeft.Value : tcRight.Value;
        }

        /// <summary>The type of an expression, null for a literal (it takes the type of its context).</summary>
        private TypeClass? TypeOf(SourceNode node)
        {
            if (node.IsLiteral)
                return null;
            if (node.Left == null)
                return Variable(node.Text).Type;
            return IsComparison(node.Code) ? TypeClass.BOOL : OperandType(node);
        }

        /// <summary>The shortest upper-case name of an operator or type class (the enums have several names a value).</summary>
        private static string Name(Enum value)
        {
            string[] names = Enum.GetNames(value.GetType()).Where(n => Enum.Parse(value.GetType(), n).Equals(value)).ToArray();
            return names.Where(n => n == n.ToUpperInvariant()).OrderBy(n => n.Length).FirstOrDefault() ?? names[0];
        }

        private static bool IsComparison(Operator op)
        {
            return op == Operator.EQ || op == Operator.NE || op == Operator.LT || op == Operator.LE || op == Operator.GT || op == Operator.GE;
        }

        private static Operator Negate(Operator op)
        {
            switch (op)
            {
                case Operator.EQ: return Operator.NE;
                case Operator.NE: return Operator.EQ;
                case Operator.LT: return Operator.GE;
                case Operator.LE: return Operator.GT;
                case Operator.GT: return Operator.LE;
                default: return Operator.LT;
            }
        }

        private static readonly Dictionary<string, Operator> s_comparisons = new Dictionary<string, Operator>
        {
            { "=", Operator.EQ }, { "<>", Operator.NE }, { "<", Operator.LT }, { "<=", Operator.LE }, { ">", Operator.GT }, { ">=", Operator.GE },
        };

        private static readonly Dictionary<string, Operator> s_additive = new Dictionary<string, Operator>
        {
            { "+", Operator.PLUS }, { "-", Operator.MINUS }, { "OR", Operator.OR }, { "XOR", Operator.XOR },
        };

        private static readonly Dictionary<string, Operator> s_multiplicative = new Dictionary<string, Operator>
        {
            { "*", Operator.MUL }, { "/", Operator.DIV }, { "MOD", Operator.MOD }, { "AND", Operator.AND },
        };

        private static readonly Dictionary<string, Operator> s_functions = new Dictionary<string, Operator>(StringComparer.OrdinalIgnoreCase)
        {
            { "SHL", Operator.SHL }, { "SHR", Operator.SHR }, { "ROL", Operator.ROL }, { "ROR", Operator.ROR }, { "MAX", Operator.MAX }, { "MIN", Operator.MIN },
        };

        private SourceNode Expression()
        {
            SourceNode left = Additive();
            Operator op;
            if (s_comparisons.TryGetValue(Peek(), out op))
            {
                Next();
                return new SourceNode { Code = op, Left = left, Right = Additive() };
            }
            return left;
        }

        private SourceNode Additive() => LeftAssociative(s_additive, Multiplicative);

        private SourceNode Multiplicative() => LeftAssociative(s_multiplicative, Primary);

        private SourceNode LeftAssociative(Dictionary<string, Operator> operators, Func<SourceNode> operand)
        {
            SourceNode node = operand();
            Operator op;
            while (operators.TryGetValue(Peek(), out op))
            {
                Next();
                node = new SourceNode { Code = op, Left = node, Right = operand() };
            }
            return node;
        }

        private SourceNode Primary()
        {
            string st = Next();
            if (st == "(")
            {
                SourceNode node = Expression();
                Expect(")");
                return node;
            }
            if (char.IsDigit(st[0]))
                return new SourceNode { Text = st, IsLiteral = true };
            if (!Regex.IsMatch(st, "^[A-Za-z_]"))
                throw new CompileException("Operand expected instead of '" + st + "'");
            Operator op;
            if (Peek() == "(" && s_functions.TryGetValue(st, out op))
            {
                List<SourceNode> args = Arguments();
                if (args.Count != 2)
                    throw new CompileException(st + " takes two operands");
                return new SourceNode { Code = op, Left = args[0], Right = args[1] };
            }
            if (Peek() == "(")
                return new SourceNode { Text = st, IsCall = true };
            return new SourceNode { Text = st };
        }

        private List<SourceNode> Arguments()
        {
            Expect("(");
            List<SourceNode> args = new List<SourceNode>();
            while (Peek() != ")")
            {
                args.Add(Expression());
                if (Peek() != ")")
                    Expect(",");
            }
            Next();
            return args;
        }

        #endregion

        #region IRiscFrontEnd2, IScope

        public IRegisterManager3 CreateDefaultRegisterManager()
        {
            return new RegisterManager();
        }

        public IRiscCompiledCode CreateDefaultCompiledCode()
        {
            return new RiscCompiledCode(_backEnd);
        }

        public void CodeMemcopy(IRegister regSrc, IRegister regDest, uint uiCount)
        {
            throw new CompileException("Block copies are not supported by this compiler");
        }

        public void CodeStringCopy(IRegister regSrc, IRegister regDest, uint uiSize, TypeClass tc)
        {
            throw new CompileException("Strings are not supported by this compiler");
        }

        public void CodeStringCompare(Operator op, TypeClass tc, IRegister reg1, IRegister reg2, ref IRegister regDest)
        {
            throw new CompileException("Strings are not supported by this compiler");
        }

        public void CodeMinMax(Operator op, TypeClass tc, IRegister reg1, IRegister reg2)
        {
            throw new CompileException(Name(op) + " of " + Name(tc) + " is not supported by this compiler");
        }

        public ISignature[] FindSignature(string stName)
        {
            return _pous.Where(p => string.Equals(p.Name, stName, StringComparison.OrdinalIgnoreCase)).Cast<ISignature>().ToArray();
        }

        #endregion

        ISignature IScope.this[int nSignatureId] => nSignatureId >= 0 && nSignatureId < _pous.Count ? _pous[nSignatureId] : null;
    }
}
