// Stand-in for the IDE platform: the parser of IEC declarations. It reads POU headers (PROGRAM,
// FUNCTION_BLOCK, FUNCTION, METHOD, ACTION, PROPERTY), the VAR sections, TYPE blocks (STRUCT,
// enumerations, aliases) and VAR_GLOBAL lists, with {attribute '...'} pragmas and end-of-line
// comments; statements are not parsed.
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class Parser : IParser3, IParser2
    {
        private static readonly string[] s_pouKeywords = { "PROGRAM", "FUNCTION_BLOCK", "FUNCTION", "METHOD", "ACTION", "PROPERTY", "INTERFACE" };

        private readonly Scanner _scanner;
        private List<LexToken> _tokens;
        private int _i;
        private Dictionary<string, string> _pendingAttributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Parser(Scanner scanner)
        {
            _scanner = scanner;
        }

        /// <summary>The type that the whole text declares (CompiledType); none for a text without one.</summary>
        public ICompiledType ParseTypeDeclaration()
        {
            string stText = _scanner.Document.Text;
            return string.IsNullOrWhiteSpace(stText) ? null : CompiledType.Parse(stText);
        }

        public ISignature ParseGlobalVarlist(string stName)
        {
            return Parse(stName, Guid.Empty, -1).FirstOrDefault(s => s.POUType == Operator.VAR_GLOBAL);
        }

        public IExpression ParseOperand()
        {
            Queue<LexToken> pending = _scanner.Pending;
            if (pending.Count == 0)
                return null;
            if (pending.Peek().Kind != LexTokenKind.Identifier)
                return new TextExpression(new List<LexToken> { pending.Dequeue() });
            List<LexToken> names = new List<LexToken> { pending.Dequeue() };
            while (pending.Count > 1 && pending.Peek().Is(".") && pending.ElementAt(1).Kind == LexTokenKind.Identifier)
            {
                pending.Dequeue();
                names.Add(pending.Dequeue());
            }
            return new VariableExpression(names, 0);
        }

        public IExpression ParseExpression() => ParseOperand();

        /// <summary>
        /// The declarations of the text: a sequence of variable declarations, or, where the text has
        /// sections (VAR_INPUT ... END_VAR), a sequence of variable lists with their declarations.
        /// </summary>
        public IStatement ParseVariableDeclarationList()
        {
            _tokens = _scanner.Scan(false);
            _i = 0;
            LanguageModelNode sequence = new LanguageModelNode(n => n.StatementsText);
            if (!AtSection())
            {
                AddDeclarations(sequence);
                return sequence;
            }
            while (Peek() != null)
            {
                if (!AtSection())
                {
                    _i++;
                    continue;
                }
                LanguageModelNode list = new LanguageModelNode(n => n.VarListText(false)) { Flags = SectionFlags(Peek().Text.ToUpperInvariant()) };
                _i++;
                AddDeclarations(list);
                if (At("END_VAR"))
                    _i++;
                sequence.AddStatement(list);
            }
            return sequence;
        }

        private bool AtSection() => Peek()?.Kind == LexTokenKind.Identifier && s_sections.Any(st => At(st));

        private static readonly string[] s_sections = { "VAR", "VAR_INPUT", "VAR_OUTPUT", "VAR_IN_OUT", "VAR_TEMP", "VAR_GLOBAL" };

        /// <summary>The declarations up to END_VAR, one statement each, into the node.</summary>
        private void AddDeclarations(LanguageModelNode node)
        {
            List<Variable> variables = new List<Variable>();
            ReadVariables(variables, VarFlag.Local, "END_VAR", Guid.Empty, -1);
            foreach (IGrouping<Tuple<IType, IExpression>, Variable> declaration in variables.GroupBy(v => Tuple.Create(v.Type, v.Initial)))
            {
                node.AddStatement(new LanguageModelNode(n => string.Join(", ", declaration.Select(v => v.OrgName)) + " : " + declaration.Key.Item1 + ";")
                {
                    DeclaredType = declaration.Key.Item1,
                    InitializationExpression = declaration.Key.Item2,
                    VariableNames = declaration.Select(v => (IExpression)new VariableExpression(new List<LexToken> { new LexToken { Kind = LexTokenKind.Identifier, Text = v.OrgName } }, 0)).ToArray()
                });
            }
        }

        private LexToken Peek(int n = 0) => _i + n < _tokens.Count ? _tokens[_i + n] : null;

        private bool At(string st) => Peek()?.Is(st) == true;

        /// <summary>
        /// The signatures that the text declares. stObjectName names a global variable list; the
        /// positions are those of the object (line id and offset).
        /// </summary>
        public List<Signature> Parse(string stObjectName, Guid objectGuid, int nProjectHandle)
        {
            _tokens = _scanner.Scan(true);
            _i = 0;
            List<Signature> result = new List<Signature>();
            Signature current = null;
            while (Peek() != null)
            {
                LexToken t = Peek();
                if (t.Kind == LexTokenKind.Pragma)
                {
                    ReadPragma(t.Text);
                    _i++;
                }
                else if (t.Kind == LexTokenKind.Identifier && s_pouKeywords.Any(k => t.Is(k)))
                {
                    _i++;
                    LexToken name = Peek();
                    if (name == null || name.Kind != LexTokenKind.Identifier)
                        continue;
                    _i++;
                    Operator op;
                    Enum.TryParse(t.Text.ToUpperInvariant(), out op);
                    current = new Signature(name.Text, t.Is("INTERFACE") ? Operator.FUNCTION_BLOCK : op, objectGuid)
                    {
                        Position = new SourcePosition(nProjectHandle, objectGuid, PositionHelper.CombinePosition(name.LineId, (short)name.Column), (short)name.Text.Length)
                    };
                    TakeAttributes(current.AttributeValues);
                    result.Add(current);
                    if (At("EXTENDS"))
                    {
                        _i++;
                        current.Extends = Peek()?.Text;
                        _i++;
                    }
                    if (At(":"))
                    {
                        _i++;
                        List<LexToken> type = ReadUntil(false, ";", "VAR", "VAR_INPUT", "VAR_OUTPUT", "VAR_IN_OUT", "VAR_TEMP", "VAR_STAT", "VAR_INST", "END_FUNCTION", "END_METHOD");
                        current.ReturnType = new DeclaredType(type);
                        if (op == Operator.FUNCTION || op == Operator.METHOD)
                            current.Variables.Add(new Variable(name.Text, current.ReturnType, VarFlag.Output));
                    }
                    if (Peek()?.Kind == LexTokenKind.Comment && Peek().Line == name.Line)
                        current.Comment = Peek().Text;
                }
                else if (t.Is("TYPE"))
                {
                    _i++;
                    ReadTypes(result, objectGuid, nProjectHandle);
                }
                else if (t.Kind == LexTokenKind.Identifier && t.Text.StartsWith("VAR", StringComparison.OrdinalIgnoreCase))
                {
                    _i++;
                    if (t.Is("VAR_GLOBAL") && (current == null || current.POUType != Operator.VAR_GLOBAL))
                    {
                        current = new Signature(stObjectName ?? "GVL", Operator.VAR_GLOBAL, objectGuid);
                        TakeAttributes(current.AttributeValues);
                        result.Add(current);
                    }
                    if (current == null)
                        continue;
                    VarFlag flags = SectionFlags(t.Text.ToUpperInvariant());
                    while (Peek() != null && Peek().Kind == LexTokenKind.Identifier && (At("CONSTANT") || At("RETAIN") || At("PERSISTENT")))
                    {
                        flags |= At("CONSTANT") ? VarFlag.Constant : At("RETAIN") ? VarFlag.Retain : VarFlag.Persistent;
                        _i++;
                    }
                    ReadVariables(current.Variables, flags, "END_VAR", objectGuid, nProjectHandle);
                }
                else
                    _i++;
            }
            return result;
        }

        private static VarFlag SectionFlags(string stSection)
        {
            switch (stSection)
            {
                case "VAR_INPUT": return VarFlag.Input;
                case "VAR_OUTPUT": return VarFlag.Output;
                case "VAR_IN_OUT": return VarFlag.InOut;
                case "VAR_GLOBAL": return VarFlag.Global;
                case "VAR_TEMP": return VarFlag.Temp;
                default: return VarFlag.Local;
            }
        }

        /// <summary>{attribute 'name'} or {attribute 'name' := 'value'}, kept for the next declaration.</summary>
        private void ReadPragma(string stPragma)
        {
            string st = stPragma.Trim('{', '}').Trim();
            if (!st.StartsWith("attribute", StringComparison.OrdinalIgnoreCase))
                return;
            string[] parts = st.Substring("attribute".Length).Split(new[] { ":=" }, 2, StringSplitOptions.None);
            string stName = parts[0].Trim().Trim('\'');
            _pendingAttributes[stName] = parts.Length > 1 ? parts[1].Trim().Trim('\'') : string.Empty;
        }

        private void TakeAttributes(Dictionary<string, string> target)
        {
            foreach (KeyValuePair<string, string> kv in _pendingAttributes)
                target[kv.Key] = kv.Value;
            _pendingAttributes.Clear();
        }

        /// <summary>Tokens up to (not including) one of the stops at bracket depth 0; comments skipped.</summary>
        private List<LexToken> ReadUntil(bool bStopAtRoundClose, params string[] stops)
        {
            List<LexToken> list = new List<LexToken>();
            int nDepth = 0;
            while (Peek() != null)
            {
                LexToken t = Peek();
                if (nDepth == 0 && stops.Any(s => t.Is(s)))
                    break;
                if (t.Is("(") || t.Is("["))
                    nDepth++;
                else if (t.Is(")") || t.Is("]"))
                {
                    if (nDepth == 0 && bStopAtRoundClose)
                        break;
                    nDepth--;
                }
                if (t.Kind != LexTokenKind.Comment)
                    list.Add(t);
                _i++;
            }
            return list;
        }

        private void ReadVariables(List<Variable> variables, VarFlag flags, string stEnd, Guid objectGuid, int nProjectHandle)
        {
            while (Peek() != null && !At(stEnd))
            {
                LexToken t = Peek();
                if (t.Kind == LexTokenKind.Pragma)
                {
                    ReadPragma(t.Text);
                    _i++;
                    continue;
                }
                if (t.Kind != LexTokenKind.Identifier)
                {
                    _i++;
                    continue;
                }
                List<LexToken> names = new List<LexToken> { t };
                _i++;
                while (At(",") && Peek(1)?.Kind == LexTokenKind.Identifier)
                {
                    names.Add(Peek(1));
                    _i += 2;
                }
                string stAddress = null;
                if (At("AT"))
                {
                    stAddress = Peek(1)?.Text;
                    _i += 2;
                }
                if (!At(":"))
                    continue;
                _i++;
                DeclaredType type = new DeclaredType(ReadUntil(false, ":=", ";", stEnd));
                TextExpression init = null;
                if (At(":="))
                {
                    _i++;
                    List<LexToken> initTokens = ReadUntil(false, ";", stEnd);
                    init = initTokens.Count > 1 && initTokens[0].Is("[") && initTokens[initTokens.Count - 1].Is("]") ? new ArrayInitialization(initTokens)
                        : initTokens.Count > 1 && initTokens[0].Is("(") && initTokens[initTokens.Count - 1].Is(")") && initTokens.Exists(t => t.Is(":=")) ? new StructureInitialization(initTokens)
                        : new TextExpression(initTokens);
                }
                LexToken semicolon = At(";") ? Peek() : null;
                if (semicolon != null)
                    _i++;
                string stComment = null;
                if (Peek()?.Kind == LexTokenKind.Comment && semicolon != null && Peek().Line == semicolon.Line)
                {
                    stComment = Peek().Text;
                    _i++;
                }
                Dictionary<string, string> attributes = new Dictionary<string, string>(_pendingAttributes, StringComparer.OrdinalIgnoreCase);
                _pendingAttributes.Clear();
                foreach (LexToken name in names)
                {
                    Variable v = new Variable(name.Text, type, flags)
                    {
                        Initial = init,
                        Address = stAddress != null ? new DirectAddress(stAddress) : null,
                        Comment = stComment,
                        SourcePosition = new SourcePosition(nProjectHandle, objectGuid, PositionHelper.CombinePosition(name.LineId, (short)name.Column), (short)name.Text.Length)
                    };
                    foreach (KeyValuePair<string, string> kv in attributes)
                        v.AttributeValues[kv.Key] = kv.Value;
                    variables.Add(v);
                }
            }
            if (At(stEnd))
                _i++;
        }

        private void ReadTypes(List<Signature> result, Guid objectGuid, int nProjectHandle)
        {
            while (Peek() != null && !At("END_TYPE"))
            {
                LexToken name = Peek();
                if (name.Kind == LexTokenKind.Pragma)
                {
                    ReadPragma(name.Text);
                    _i++;
                    continue;
                }
                if (name.Kind != LexTokenKind.Identifier || Peek(1)?.Is(":") != true)
                {
                    _i++;
                    continue;
                }
                _i += 2;
                Signature sig = new Signature(name.Text, Operator.TYPE, objectGuid)
                {
                    Position = new SourcePosition(nProjectHandle, objectGuid, PositionHelper.CombinePosition(name.LineId, (short)name.Column), (short)name.Text.Length)
                };
                TakeAttributes(sig.AttributeValues);
                result.Add(sig);
                if (At("STRUCT"))
                {
                    _i++;
                    sig.Flags |= SignatureFlag.SIG_FLAGS_STRUCT;
                    ReadVariables(sig.Variables, VarFlag.Local, "END_STRUCT", objectGuid, nProjectHandle);
                }
                else if (At("("))
                {
                    _i++;
                    sig.Flags |= SignatureFlag.SIG_FLAGS_ENUM;
                    long nNext = 0;
                    while (Peek() != null && !At(")"))
                    {
                        LexToken item = Peek();
                        _i++;
                        if (item.Kind != LexTokenKind.Identifier)
                            continue;
                        List<LexToken> value;
                        if (At(":="))
                        {
                            _i++;
                            value = ReadUntil(true, ",", ")");
                            long.TryParse(DeclaredType.Join(value), out nNext);
                        }
                        else
                            value = new List<LexToken> { new LexToken { Kind = LexTokenKind.Number, Text = nNext.ToString() } };
                        nNext++;
                        sig.Variables.Add(new Variable(item.Text, new DeclaredType(new List<LexToken> { name }), VarFlag.Constant)
                        {
                            Initial = new TextExpression(value),
                            SourcePosition = new SourcePosition(nProjectHandle, objectGuid, PositionHelper.CombinePosition(item.LineId, (short)item.Column), (short)item.Text.Length)
                        });
                    }
                    _i++;
                    sig.ReturnType = new DeclaredType(ReadUntil(false, ";", "END_TYPE"));
                }
                else
                    sig.ReturnType = new DeclaredType(ReadUntil(false, ";", ":=", "END_TYPE"));
                while (Peek() != null && !At(";") && !At("END_TYPE"))
                    _i++;
                if (At(";"))
                    _i++;
            }
            if (At("END_TYPE"))
                _i++;
        }
    }
}
