// Stand-in for the IDE platform: the IEC compiler as far as it drives a code generator
// (ICodegenerator) instead of a RISC back end. It builds the language model of each POU's
// statements (IF becomes conditional jumps and labels; WHILE, REPEAT, FOR, CASE, EXIT, assignments,
// operators with the conversions that the types need, calls of earlier POUs), hands the POU to the
// generator and walks the model for it (the code adapter's Generate), calling the generator's
// Generate for each statement and expression with the access of its variables.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.TargetSettings;

namespace PELTELOR.ElreVia.CompilerBackEnd
{
    public class CodegeneratorDriver
    {
        private readonly CodeAdapter _adapter;
        private readonly IScope _scope;
        private ICodegenerator _cg;
        private IList<CompiledPOU> _pous;
        private CompiledPOU _pou;
        private List<string> _tokens;
        private int _pos;

        public CodegeneratorDriver(CodeAdapter adapter, IScope scope)
        {
            _adapter = adapter;
            _scope = scope;
        }

        /// <summary>Generates the code of the POUs with the code generator of the type, from the address on.</summary>
        public void Build(Guid codegenerator, ITargetSettings settings, IList<CompiledPOU> pous, uint uiAddress)
        {
            _cg = ComponentManager.Singleton.CreateInstance(codegenerator) as ICodegenerator;
            if (_cg == null)
                throw new CompileException("The code generator of the device's processor is not loaded");
            _pous = pous;
            _adapter.Walker = Walk;
            _adapter.Signatures.Clear();
            _adapter.Signatures.AddRange(pous);
            _cg.Initialize(_adapter, _scope);
            _cg.Setup(settings);
            _cg.GenerateDisassembleCode = true;
            for (int i = 0; i < pous.Count; i++)
            {
                CompiledPOU pou = pous[i];
                pou.SignatureId = i;
                pou.CodeAddress = uiAddress;
                _pou = pou;
                _adapter.CurrentPOU = pou;
                _tokens = pou.Body;
                _pos = 0;
                CodeNode tree = Statements();
                pou.ParseTree = tree;
                _cg.Generate(pou, true);
                foreach (string stError in tree.Errors)
                    _adapter.Errors.Add(pou.Name + ": " + stError);
                ICompiledCode2 code = (ICompiledCode2)pou.CompiledCode;
                using (StringWriter sw = new StringWriter())
                {
                    IDisassembler2 dis = _cg as IDisassembler2;
                    if (dis != null)
                        dis.DisassembleCode(code, null, pou, sw);
                    pou.Disassembly = sw.ToString();
                }
                uiAddress += (uint)((code.CodeSize + 15) & ~15);
            }
        }

        #region The walk

        private void Walk(IExprement expr)
        {
            CodeNode node = (CodeNode)expr;
            switch (node.Kind)
            {
                case CodeNodeKind.Sequence: _cg.Generate((ISequenceStatement)node); break;
                case CodeNodeKind.Assignment: _cg.Generate((IAssignmentExpression)node); break;
                case CodeNodeKind.ExpressionStatement: _cg.Generate((IExpressionStatement)node); break;
                case CodeNodeKind.Jump: _cg.Generate((IJumpStatement)node); break;
                case CodeNodeKind.Label: _cg.Generate((ILabelStatement)node); break;
                case CodeNodeKind.While: _cg.Generate((IWhileStatement)node); break;
                case CodeNodeKind.Repeat: _cg.Generate((IRepeatStatement)node); break;
                case CodeNodeKind.For: _cg.Generate((IForStatement)node); break;
                case CodeNodeKind.Exit: _cg.Generate((IExitStatement)node); break;
                case CodeNodeKind.Case: _cg.Generate((ICaseStatement)node); break;
                case CodeNodeKind.CaseLabel: _cg.Generate((ICaseLabelStatement)node); break;
                case CodeNodeKind.CaseRange: _cg.Generate((ICaseRangeExpression)node); break;
                case CodeNodeKind.Literal: _cg.GenerateLiteral(node); break;
                case CodeNodeKind.Conversion:
                    {
                        string stFunction = null;
                        TypeClass tcWith = TypeClass.NONE;
                        if (_cg.NeedsExternalFunctionCall(node, ref stFunction, ref tcWith))
                            throw new CompileException(node.From.IecName() + "_TO_" + node.To.IecName() + " needs the runtime function " + stFunction + ", which this build does not link");
                        _cg.Generate((IConversionExpression)node);
                        break;
                    }
                case CodeNodeKind.Call: _cg.GenerateCall(node, node.Callee, KindOfCall.Identifier, node.Left); break;
                case CodeNodeKind.Variable:
                    _cg.GenerateVarAbsolut(node, node.Variable.Area, (int)node.Variable.Offset, null, node.Type, _adapter.GetTypeSize(node.Type.Class), node);
                    break;
                case CodeNodeKind.Operator:
                    {
                        string stFunction = null;
                        TypeClass tcWith = TypeClass.NONE;
                        if (_cg.NeedsExternalFunctionCall(node, node.Type, ref stFunction, ref tcWith))
                            throw new CompileException(node.Code + " of " + node.Children[0].Type + " needs the runtime function " + stFunction + ", which this build does not link");
                        _cg.Generate(node, node.Children.Select(Depth).ToArray(), node.Type);
                        break;
                    }
                default:
                    throw new CompileException("Nothing generates " + node.Kind);
            }
        }

        private static int Depth(CodeNode node)
        {
            return node.Kind == CodeNodeKind.Operator || node.Kind == CodeNodeKind.Conversion
                ? 1 + (node.Kind == CodeNodeKind.Operator ? node.Children.Max(c => Depth(c)) : Depth(node.Left)) : 0;
        }

        #endregion

        #region Statements

        private static readonly string[] s_ends = { "END_IF", "ELSIF", "ELSE", "END_WHILE", "UNTIL", "END_FOR", "END_CASE" };

        private CodeNode Statements()
        {
            CodeNode seq = new CodeNode(CodeNodeKind.Sequence);
            while (_pos < _tokens.Count && !s_ends.Contains(Peek()) && !IsCaseLabel())
                Statement(seq);
            return seq;
        }

        private void Statement(CodeNode seq)
        {
            string stFirst = Identifier();
            switch (stFirst)
            {
                case "IF":
                    {
                        string stEnd = _adapter.MakeUniqueLabel("END_IF");
                        do
                        {
                            CodeNode cond = Boolean(Expression());
                            Expect("THEN");
                            string stNext = _adapter.MakeUniqueLabel("ELSE");
                            seq.Children.Add(new CodeNode(CodeNodeKind.Jump) { Condition = Negate(cond), Text = stNext });
                            seq.Children.AddRange(Statements().Children);
                            if (Peek() != "END_IF")
                                seq.Children.Add(new CodeNode(CodeNodeKind.Jump) { Text = stEnd });
                            seq.Children.Add(new CodeNode(CodeNodeKind.Label) { Text = stNext });
                        }
                        while (Next() == "ELSIF");
                        if (_tokens[_pos - 1] == "ELSE")
                        {
                            seq.Children.AddRange(Statements().Children);
                            Expect("END_IF");
                        }
                        seq.Children.Add(new CodeNode(CodeNodeKind.Label) { Text = stEnd });
                        break;
                    }
                case "WHILE":
                    {
                        CodeNode cond = Boolean(Expression());
                        Expect("DO");
                        seq.Children.Add(new CodeNode(CodeNodeKind.While) { Condition = cond, Controlled = Statements() });
                        Expect("END_WHILE");
                        break;
                    }
                case "REPEAT":
                    {
                        CodeNode body = Statements();
                        Expect("UNTIL");
                        seq.Children.Add(new CodeNode(CodeNodeKind.Repeat) { Controlled = body, Condition = Boolean(Expression()) });
                        Expect("END_REPEAT");
                        break;
                    }
                case "FOR":
                    {
                        SourceVariable var = Variable(Identifier());
                        if (!_adapter.IsScalar(var.Type) || _adapter.IsReal(var.Type) || var.Type == TypeClass.BOOL)
                            throw new CompileException("The counter of FOR must be an integer: " + var.Name);
                        Expect(":=");
                        CodeNode start = Assignment(var, Expression());
                        Expect("TO");
                        CodeNode upper = Expression();
                        CodeNode by = Literal("1", var.Type);
                        if (Peek() == "BY")
                        {
                            Next();
                            by = Expression();
                        }
                        Expect("DO");
                        CodeNode loop = new CodeNode(CodeNodeKind.For) { Left = start, UpperBound = upper, By = by };
                        // a negative step counts down to the bound
                        loop.Condition = Binary(by.IsLiteral && by.Text.StartsWith("-") ? Operator.GE : Operator.LE, VariableNode(var), upper);
                        loop.Right = Assignment(var, Binary(Operator.Add, VariableNode(var), by));
                        loop.Controlled = Statements();
                        Expect("END_FOR");
                        seq.Children.Add(loop);
                        break;
                    }
                case "CASE":
                    seq.Children.Add(Case());
                    Expect("END_CASE");
                    break;
                case "EXIT":
                    seq.Children.Add(new CodeNode(CodeNodeKind.Exit) { Text = "EXIT" });
                    break;
                default:
                    if (Peek() == "(")
                    {
                        seq.Children.Add(new CodeNode(CodeNodeKind.ExpressionStatement) { Left = Call(stFirst) });
                        break;
                    }
                    // an assignment stands as an expression statement, whose value is not kept
                    SourceVariable target = Variable(stFirst);
                    Expect(":=");
                    seq.Children.Add(new CodeNode(CodeNodeKind.ExpressionStatement) { Left = Assignment(target, Expression()) });
                    break;
            }
            Expect(";");
        }

        private CodeNode Case()
        {
            CodeNode switchExpr = Expression();
            if (!switchExpr.Type.IsInteger)
                throw new CompileException("The selector of CASE must be an integer");
            Expect("OF");
            CodeNode casest = new CodeNode(CodeNodeKind.Case) { Left = switchExpr, Text = "CASE" };
            while (IsCaseLabel())
            {
                CodeNode labels = new CodeNode(CodeNodeKind.CaseLabel);
                do
                {
                    CodeNode low = Literal(CaseValue(), switchExpr.Type.Class);
                    if (Peek() == ".")
                    {
                        Expect(".");
                        Expect(".");
                        CodeNode high = Literal(CaseValue(), switchExpr.Type.Class);
                        labels.Children.Add(new CodeNode(CodeNodeKind.CaseRange) { Left = low, Right = high, Type = low.Type });
                    }
                    else
                        labels.Children.Add(low);
                }
                while (Peek() == "," && Next() == ",");
                Expect(":");
                casest.Children.Add(new CodeNode(CodeNodeKind.CaseItem) { Left = labels, Controlled = Statements() });
            }
            if (Peek() == "ELSE")
            {
                Next();
                casest.Else = Statements();
            }
            return casest;
        }

        /// <summary>Whether a case label (a number, or a negative one) starts here.</summary>
        private bool IsCaseLabel()
        {
            return _pos < _tokens.Count && (char.IsDigit(Peek()[0]) || Peek() == "-" && _pos + 1 < _tokens.Count && char.IsDigit(_tokens[_pos + 1][0]));
        }

        private string CaseValue()
        {
            string st = Next();
            return st == "-" ? "-" + Next() : st;
        }

        /// <summary>Assigns the inputs of the called POU, then calls it at its address.</summary>
        private CodeNode Call(string stName)
        {
            CompiledPOU callee = _pous.FirstOrDefault(p => string.Equals(p.Name, stName, StringComparison.OrdinalIgnoreCase));
            if (callee == null || callee.CompiledCode == null)
                throw new CompileException("Unknown POU '" + stName + "' (a POU is called after its declaration)");
            List<CodeNode> args = Arguments();
            if (args.Count != callee.Inputs.Count)
                throw new CompileException(stName + " takes " + callee.Inputs.Count + " inputs");
            CodeNode call = new CodeNode(CodeNodeKind.Call) { Text = callee.Name, Callee = callee, Type = Type(TypeClass.LWORD) };
            for (int i = 0; i < args.Count; i++)
                call.Children.Add(Assignment(callee.Inputs[i], args[i]));
            call.Left = Literal(callee.CodeAddress.ToString(), TypeClass.LWORD);
            return call;
        }

        private CodeNode Assignment(SourceVariable var, CodeNode value)
        {
            CodeNode target = VariableNode(var);
            // a STRING is copied: the generator asks both sides for their addresses
            target.Access = var.Type == TypeClass.STRING ? AccessModeFlags.Get | AccessModeFlags.AdrOf : AccessModeFlags.Set;
            return new CodeNode(CodeNodeKind.Assignment) { Left = target, Right = Convert(value, var.Type), Type = target.Type };
        }

        #endregion

        #region Expressions

        private static readonly Dictionary<string, Operator> s_comparisons = new Dictionary<string, Operator>
        {
            { "=", Operator.EQ }, { "<>", Operator.NE }, { "<", Operator.LT }, { "<=", Operator.LE }, { ">", Operator.GT }, { ">=", Operator.GE },
        };

        private static readonly Dictionary<string, Operator> s_additive = new Dictionary<string, Operator>
        {
            { "+", Operator.Add }, { "-", Operator.Sub }, { "OR", Operator.Or }, { "XOR", Operator.Xor },
        };

        private static readonly Dictionary<string, Operator> s_multiplicative = new Dictionary<string, Operator>
        {
            { "*", Operator.Mul }, { "/", Operator.Div }, { "MOD", Operator.Mod }, { "AND", Operator.And },
        };

        private static readonly Dictionary<string, Operator> s_functions = new Dictionary<string, Operator>(StringComparer.OrdinalIgnoreCase)
        {
            { "SHL", Operator.Shl }, { "SHR", Operator.Shr }, { "ROL", Operator.Rol }, { "ROR", Operator.Ror }, { "MAX", Operator.Max },
            { "MIN", Operator.Min }, { "ABS", Operator.Abs }, { "SQRT", Operator.Sqrt }, { "LIMIT", Operator.Limit }, { "SEL", Operator.Sel },
            { "MUX", Operator.Mux }, { "SIN", Operator.Sin }, { "COS", Operator.Cos }, { "LN", Operator.Ln },
        };

        private CodeNode Expression()
        {
            CodeNode left = LeftAssociative(s_additive, Multiplicative);
            Operator op;
            if (s_comparisons.TryGetValue(Peek(), out op))
            {
                Next();
                return Binary(op, left, LeftAssociative(s_additive, Multiplicative));
            }
            return left;
        }

        private CodeNode Multiplicative() => LeftAssociative(s_multiplicative, Unary);

        private CodeNode LeftAssociative(Dictionary<string, Operator> operators, Func<CodeNode> operand)
        {
            CodeNode node = operand();
            Operator op;
            while (operators.TryGetValue(Peek(), out op))
            {
                Next();
                node = Binary(op, node, operand());
            }
            return node;
        }

        private CodeNode Unary()
        {
            if (Peek() == "NOT")
            {
                Next();
                CodeNode operand = Unary();
                return operand.Type.Class == TypeClass.BOOL ? Negate(operand) : Operation(Operator.Not, operand.Type.Class, operand);
            }
            if (Peek() == "-" && _pos + 1 < _tokens.Count && char.IsDigit(_tokens[_pos + 1][0]))
            {
                Next();
                CodeNode lit = Primary();
                lit.Text = "-" + lit.Text;
                return lit;
            }
            if (Peek() == "-")
            {
                Next();
                CodeNode operand = Unary();
                return Operation(Operator.Negate, operand.Type.Class, operand);
            }
            return Primary();
        }

        private CodeNode Primary()
        {
            string st = Next();
            if (st == "(")
            {
                CodeNode node = Expression();
                Expect(")");
                return node;
            }
            if (char.IsDigit(st[0]))
                return Literal(st, st.Contains(".") ? TypeClass.LREAL : TypeClass.DINT);
            if (st[0] == '\'')
            {
                string stText = st.Substring(1, st.Length - 2);
                return new CodeNode(CodeNodeKind.Literal) { Text = stText, Type = new ElementaryType(TypeClass.STRING, _adapter, stText.Length) };
            }
            if (st == "TRUE" || st == "FALSE")
                return Literal(st, TypeClass.BOOL);
            if (!Regex.IsMatch(st, "^[A-Za-z_]"))
                throw new CompileException("Operand expected instead of '" + st + "'");
            Operator op;
            if (Peek() == "(" && s_functions.TryGetValue(st, out op))
                return Function(st, op, Arguments());
            Match conv = Regex.Match(st, "^(?:[A-Za-z]+)_TO_([A-Za-z]+)$");
            TypeClass tcTo;
            if (Peek() == "(" && conv.Success && Enum.TryParse(conv.Groups[1].Value, false, out tcTo) && _adapter.IsScalar(tcTo))
            {
                List<CodeNode> args = Arguments();
                if (args.Count != 1)
                    throw new CompileException(st + " takes one operand");
                return Convert(args[0], tcTo, true);
            }
            if (Peek() == "(")
                throw new CompileException("Calls of POUs are statements: " + st);
            return VariableNode(Variable(st));
        }

        private CodeNode Function(string stName, Operator op, List<CodeNode> args)
        {
            int nOperands = op == Operator.Abs || op == Operator.Sqrt || op == Operator.Sin || op == Operator.Cos || op == Operator.Ln ? 1
                : op == Operator.Limit || op == Operator.Sel ? 3 : op == Operator.Mux ? Math.Max(3, args.Count) : 2;
            if (args.Count != nOperands)
                throw new CompileException(stName + " takes " + nOperands + " operands");
            switch (op)
            {
                case Operator.Shl:
                case Operator.Shr:
                case Operator.Rol:
                case Operator.Ror:
                    if (!args[0].Type.IsInteger && args[0].Type.Class != TypeClass.BOOL)
                        throw new CompileException(stName + " needs a bit string or integer");
                    return Operation(op, args[0].Type.Class, args[0], Convert(args[1], args[0].Type.Class));
                case Operator.Sel:
                case Operator.Mux:
                    {
                        TypeClass tc = Common(args.Skip(1));
                        CodeNode selector = op == Operator.Sel ? Boolean(args[0]) : Convert(args[0], TypeClass.DINT);
                        return Operation(op, tc, new[] { selector }.Concat(args.Skip(1).Select(a => Convert(a, tc))).ToArray());
                    }
                case Operator.Sqrt:
                case Operator.Sin:
                case Operator.Cos:
                case Operator.Ln:
                    {
                        TypeClass tc = _adapter.IsReal(args[0].Type.Class) ? args[0].Type.Class : TypeClass.LREAL;
                        return Operation(op, tc, Convert(args[0], tc));
                    }
                default:
                    {
                        TypeClass tc = Common(args);
                        return Operation(op, tc, args.Select(a => Convert(a, tc)).ToArray());
                    }
            }
        }

        private List<CodeNode> Arguments()
        {
            Expect("(");
            List<CodeNode> args = new List<CodeNode>();
            while (Peek() != ")")
            {
                args.Add(Expression());
                if (Peek() != ")")
                    Expect(",");
            }
            Next();
            return args;
        }

        /// <summary>An operator on two operands in their common type; a comparison gives BOOL.</summary>
        private CodeNode Binary(Operator op, CodeNode left, CodeNode right)
        {
            if (left.Type.Class == TypeClass.STRING || right.Type.Class == TypeClass.STRING)
                throw new CompileException("Operators on strings need runtime functions, which this build does not link");
            TypeClass tc = Common(new[] { left, right });
            bool bComparison = s_comparisons.ContainsValue(op);
            if ((op == Operator.And || op == Operator.Or || op == Operator.Xor) && _adapter.IsReal(tc))
                throw new CompileException(op.ToString().ToUpperInvariant() + " of a real");
            if (op == Operator.Mod && _adapter.IsReal(tc))
                throw new CompileException("MOD of a real");
            return Operation(op, bComparison ? TypeClass.BOOL : tc, Convert(left, tc), Convert(right, tc));
        }

        private CodeNode Operation(Operator op, TypeClass tcResult, params CodeNode[] operands)
        {
            CodeNode node = new CodeNode(CodeNodeKind.Operator) { Code = op, Type = Type(tcResult), Text = OperatorText(op) };
            node.Children.AddRange(operands);
            return node;
        }

        /// <summary>The operator as written in the source.</summary>
        private static string OperatorText(Operator op)
        {
            if (op == Operator.Not)
                return "NOT";
            if (op == Operator.Negate)
                return "-";
            return s_comparisons.Concat(s_additive).Concat(s_multiplicative).Concat(s_functions).First(kv => kv.Value == op).Key;
        }

        /// <summary>The type in which operands are computed: a real if one is, else the largest; literals take the others' type.</summary>
        private TypeClass Common(IEnumerable<CodeNode> operands)
        {
            List<CodeNode> typed = operands.Where(o => !o.IsLiteral).ToList();
            List<CodeNode> all = typed.Count > 0 ? typed : operands.ToList();
            CodeNode real = all.FirstOrDefault(o => _adapter.IsReal(o.Type.Class));
            if (real != null)
                return all.Where(o => _adapter.IsReal(o.Type.Class)).Max(o => o.Type.Class);
            return all.OrderByDescending(o => _adapter.GetTypeSize(o.Type.Class)).First().Type.Class;
        }

        /// <summary>The value in the type: a literal takes it, another expression is converted.</summary>
        private CodeNode Convert(CodeNode node, TypeClass tc, bool bExplicit = false)
        {
            if (node.Type.Class == tc)
                return node;
            if (tc == TypeClass.STRING || node.Type.Class == TypeClass.STRING)
                throw new CompileException(node + " of type " + node.Type + " where a " + tc + " is expected (conversions of strings need runtime functions, which this build does not link)");
            if (node.IsLiteral && !(bExplicit && node.Type.Class == TypeClass.LREAL))
            {
                if (!_adapter.IsReal(tc) && node.Text.Contains("."))
                    throw new CompileException("Integer expected instead of " + node.Text);
                if ((tc == TypeClass.BOOL) != (node.Type.Class == TypeClass.BOOL))
                    throw new CompileException(node.Text + " is no " + tc);
                return Literal(node.Text, tc);
            }
            if (!bExplicit && (tc == TypeClass.BOOL || node.Type.Class == TypeClass.BOOL))
                throw new CompileException(node + " of type " + node.Type + " where a " + tc + " is expected");
            return new CodeNode(CodeNodeKind.Conversion) { Left = node, Type = Type(tc) };
        }

        private CodeNode Boolean(CodeNode node)
        {
            if (node.Type.Class != TypeClass.BOOL)
                throw new CompileException("BOOL expected: " + node);
            return node;
        }

        /// <summary>The condition that holds where the given one does not.</summary>
        private CodeNode Negate(CodeNode cond)
        {
            if (cond.Kind == CodeNodeKind.Operator && s_comparisons.ContainsValue(cond.Code))
                return Operation(_adapter.NegateCondition(cond.Code), TypeClass.BOOL, cond.Children.ToArray());
            return Operation(Operator.Not, TypeClass.BOOL, cond);
        }

        private CodeNode Literal(string stText, TypeClass tc)
        {
            return new CodeNode(CodeNodeKind.Literal) { Text = stText, Type = Type(tc) };
        }

        private CodeNode VariableNode(SourceVariable var)
        {
            return new CodeNode(CodeNodeKind.Variable)
            {
                Text = var.Name, Variable = var, Type = new ElementaryType(var.Type, _adapter, var.Length),
                Access = var.Type == TypeClass.STRING ? AccessModeFlags.Get | AccessModeFlags.AdrOf : AccessModeFlags.Get,
            };
        }

        private ElementaryType Type(TypeClass tc)
        {
            return new ElementaryType(tc, _adapter);
        }

        private SourceVariable Variable(string stName)
        {
            SourceVariable var;
            if (!_pou.Variables.TryGetValue(stName, out var))
                throw new CompileException("Unknown variable '" + stName + "' in " + _pou.Name);
            if (var.Dimension > 0)
                throw new CompileException("Vectors are not supported by this code generator: " + stName);
            return var;
        }

        #endregion

        #region Tokens

        private string Peek()
        {
            return _pos < _tokens.Count ? _tokens[_pos] : string.Empty;
        }

        private string Next()
        {
            if (_pos >= _tokens.Count)
                throw new CompileException("Unexpected end of " + _pou.Name);
            return _tokens[_pos++];
        }

        private void Expect(string st)
        {
            string stFound = Next();
            if (stFound != st)
                throw new CompileException("'" + st + "' expected instead of '" + stFound + "' in " + _pou.Name);
        }

        private string Identifier()
        {
            string st = Next();
            if (!Regex.IsMatch(st, "^[A-Za-z_][A-Za-z0-9_]*$"))
                throw new CompileException("Name expected instead of '" + st + "' in " + _pou.Name);
            return st;
        }

        #endregion
    }
}
