/*
 * Turns a box tree into Structured Text and declares the hidden variables that text relies on. The
 * snippet provider walks the tree recursively and collects, in a pending list, the statements that
 * must run before an expression: function block calls, edge detector calls and branch variable
 * assignments. It emits them ahead of the statement that uses the value. The declaration provider
 * visits the same tree and declares each edge detector and branch variable that the snippet
 * provider will name; both build names through EdgeName and BranchName from the same ids, so both
 * must be given the same owner object.
 */
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.NWLObject
{
    /// <summary>
    /// The Structured Text of one box tree (a rung), appended to the network's source: the calls
    /// of its function blocks and edge detections first, then one statement per output (":=", set
    /// and reset coils as IF, jumps and returns). A tree with a missing input is inconsistent.
    /// </summary>
    public class NWLLanguageSnippetProvider
    {
        private readonly LStringBuilder _sb;
        private readonly INWLImplementationObject _implObj;

        /// <summary>
        /// All generation happens in the constructor, appending to sb, so Inconsistent is final
        /// once construction returns.
        /// </summary>
        public NWLLanguageSnippetProvider(LStringBuilder sb, IBoxTree box, object stopItem, int nStopLine, INWLImplementationObject implObj,
            bool bMonitoring, bool bPositionPragmas, bool bImplicitVars, bool bCalls, bool bStopLine, bool bOnline)
        {
            _sb = sb;
            _implObj = implObj;
            Statement(box);
        }

        /// <summary>
        /// Set when a missing input or an unknown node kind was replaced by FALSE; the text is
        /// still generated.
        /// </summary>
        public bool Inconsistent { get; private set; }

        /// <summary>The name of the hidden edge detection of a contact or pin (see NWLLanguageImplicitDeclarationProvider).</summary>
        internal static string EdgeName(long nId, IObject owner)
        {
            // Id 12 gives __nwl_edge_12, or __nwl_edge_12_A when the owner is an action object
            // whose meta object is named A.
            return "__nwl_edge_" + nId + (owner is ActionObject.IActionObject ? "_" + owner.MetaObject.Name : "");
        }

        /// <summary>The name of the hidden variable of a branch, after its branch number.</summary>
        internal static string BranchName(IBoxTreeDemux demux, IObject owner)
        {
            // Branches with the same VarId share one name and therefore one variable; the action
            // suffix follows the same rule as EdgeName.
            return "__nwl_branch_" + demux.VarId + (owner is ActionObject.IActionObject ? "_" + owner.MetaObject.Name : "");
        }

        private void Statement(IBoxTree tree)
        {
            LList<string> pre = new LList<string>();
            IBoxTreeAssign assign = tree as IBoxTreeAssign;
            if (assign != null)
            {
                // Pending statements are emitted before the assignments, because the value may
                // read results, such as instance outputs or an edge detector's Q, that those calls
                // produce.
                string stExpr = Expr(assign.RValue, pre);
                Emit(pre);
                LList<string> assignments = new LList<string>();
                Assignments(assign, stExpr, assignments);
                Emit(assignments);
                return;
            }
            // A terminator contributes only the pending statements of its input and its value is
            // discarded; any other tree is evaluated the same way, and a terminator without input
            // emits nothing.
            IBoxTree input = tree is IBoxTreeTerminator ? ((IBoxTreeTerminator)tree).Input : tree;
            if (input != null)
                Expr(input, pre);
            Emit(pre);
        }

        /// <summary>The statements that set the outputs of an assignment to the value.</summary>
        private static void Assignments(IBoxTreeAssign assign, string stExpr, LList<string> statements)
        {
            // Each non-null output gets its own statement, in the precedence jump, return, set,
            // reset, negation, plain assignment; value (a AND b) with a set output x gives IF (a
            // AND b) THEN x := TRUE; END_IF;.
            foreach (IOperand output in assign.Outputs.List)
            {
                if (output == null)
                    continue;
                // Flags that are not IFlags2 can still mark a jump or a return, but never set,
                // reset or negation.
                IFlags2 flags = output.Flags as IFlags2;
                if (output.Flags.Jump)
                    statements.Add("IF " + stExpr + " THEN JMP " + output.OperandExpr + "; END_IF;");
                else if (output.Flags.Return)
                    statements.Add("IF " + stExpr + " THEN RETURN; END_IF;");
                else if (flags != null && flags.Set2)
                    statements.Add("IF " + stExpr + " THEN " + output.OperandExpr + " := TRUE; END_IF;");
                else if (flags != null && flags.Reset)
                    statements.Add("IF " + stExpr + " THEN " + output.OperandExpr + " := FALSE; END_IF;");
                else if (flags != null && flags.Negation2)
                    statements.Add(output.OperandExpr + " := NOT(" + stExpr + ");");
                else
                    statements.Add(output.OperandExpr + " := " + stExpr + ";");
            }
        }

        private void Emit(LList<string> pre)
        {
            foreach (string st in pre)
                _sb.Append(st + "\r\n");
        }

        /// <summary>
        /// Inputs are evaluated left to right, so their pending statements keep pin order.
        /// </summary>
        private string Expr(IBoxTree tree, LList<string> pre)
        {
            // A missing input becomes FALSE and marks the tree inconsistent.
            if (tree == null)
            {
                Inconsistent = true;
                return "FALSE";
            }
            if (tree is IBoxTreeOperand)
            {
                IOperand operand = ((IBoxTreeOperand)tree).Operand;
                return Flagged(operand.OperandExpr, operand.Flags, operand.Id, pre);
            }
            if (tree is IBoxTreeAssign)
            {
                // An output in the middle of a rung is set first; the rung goes on with its value.
                string stValue = Expr(((IBoxTreeAssign)tree).RValue, pre);
                Assignments((IBoxTreeAssign)tree, stValue, pre);
                return stValue;
            }
            if (tree is IBoxTreeDemux)
            {
                // A branch keeps its value in its branch variable: the branch with the input sets
                // it, the other branches of the same number (without input) read it.
                IBoxTreeDemux demux = (IBoxTreeDemux)tree;
                string stBranch = BranchName(demux, _implObj?.OwnerObject);
                // Only the branch that owns the input assigns the variable, and it does so in pre,
                // ahead of the statement that reads it.
                if (demux.Input != null)
                {
                    string stInput = Expr(demux.Input, pre);
                    pre.Add(stBranch + " := " + stInput + ";");
                }
                return stBranch;
            }
            // A node of no known kind is likewise replaced by FALSE.
            IBoxTreeBox box = tree as IBoxTreeBox;
            if (box == null)
            {
                Inconsistent = true;
                return "FALSE";
            }
            IFlags2[] inputFlags = (box as IBoxTreeBox6)?.InputFlags;
            List<string> inputs = new List<string>();
            for (int i = 0; i < box.InputItemList.Length; i++)
            {
                string stInput = Expr(box.InputItemList[i], pre);
                // A pin's id is box.Id * 64 + pin index, the same formula the declaration provider
                // uses: box 5, pin 2 gives 322, so that pin's edge detector is __nwl_edge_322.
                if (inputFlags != null && i < inputFlags.Length)
                    stInput = Flagged(stInput, inputFlags[i], box.Id * 64 + i, pre);
                inputs.Add(stInput);
            }
            string[] names = box.InputParams.Names;
            string stResult;
            Operator op = Common.GetOperator(box.BoxType);
            // Operator-style AND, OR and XOR are written infix: inputs a, b, c of box type and
            // give (a AND b AND c).
            if (Common.OperatorLikeCall(box) && (op == Operator.operAND || op == Operator.operOR || op == Operator.operXOR))
                stResult = "(" + string.Join(" " + box.BoxType.Trim().ToUpperInvariant() + " ", inputs) + ")";
            else if (box.CallType == Operator.InstanceCall || box.CallType == Operator.Call)
            {
                // A plain call invokes the box type itself and an instance call invokes the
                // instance expression; the call goes into pre, then each connected output is
                // copied from its output parameter.
                string stInstance = box.CallType == Operator.Call ? box.BoxType : box.Instance.OperandExpr;
                pre.Add(stInstance + "(" + Parameters(names, inputs) + ");");
                string[] outNames = box.OutputParams.Names;
                for (int i = 0; i < outNames.Length; i++)
                    if (i < box.Outputs.List.Length && box.Outputs.List[i] != null && !string.IsNullOrEmpty(box.Outputs.List[i].OperandExpr))
                        pre.Add(box.Outputs.List[i].OperandExpr + " := " + stInstance + "." + outNames[i] + ";");
                // The box's value is its first output parameter, or TRUE when it has none.
                stResult = outNames.Length > 0 ? stInstance + "." + outNames[0] : "TRUE";
            }
            else if (Common.OperatorLikeCall(box))
                stResult = box.BoxType.Trim() + "(" + string.Join(", ", inputs) + ")";
            else
                stResult = box.BoxType.Trim() + "(" + Parameters(names, inputs) + ")";
            // The box's own flags apply to the whole result, after each pin's flags were applied
            // to its input.
            return Flagged(stResult, box.Flags, box.Id, pre);
        }

        private static string Parameters(string[] names, List<string> inputs)
        {
            // Named inputs become name := value; inputs beyond the names or with an empty name
            // stay positional, so names IN, PT with inputs x, t give IN := x, PT := t.
            return string.Join(", ", inputs.Select((st, i) => i < names.Length && !string.IsNullOrEmpty(names[i]) ? names[i] + " := " + st : st));
        }

        /// <summary>A rising or falling edge is detected by a hidden R_TRIG/F_TRIG; a negation wraps in NOT.</summary>
        private string Flagged(string stExpr, IFlags flags, long nId, LList<string> pre)
        {
            // Edge detection comes before negation: a negated rising edge on x with id 7 adds
            // __nwl_edge_7(CLK := x); to pre and returns NOT(__nwl_edge_7.Q).
            if (flags == null)
                return stExpr;
            if (flags.Rtrig || flags.Ftrig)
            {
                string stEdge = EdgeName(nId, _implObj?.OwnerObject);
                pre.Add(stEdge + "(CLK := " + stExpr + ");");
                stExpr = stEdge + ".Q";
            }
            if ((flags as IFlags2)?.Negation2 == true)
                stExpr = "NOT(" + stExpr + ")";
            return stExpr;
        }
    }

    /// <summary>
    /// Declares the hidden edge detections (R_TRIG/F_TRIG) of the contacts and pins of a box tree and
    /// the variables of its branches, each once, opening the VAR block of implicit variables when it
    /// is the first declaration.
    /// </summary>
    public class NWLLanguageImplicitDeclarationProvider : IBoxTreeVisitor2
    {
        private readonly LStringBuilder _sb;
        private readonly IObject _owner;
        /// <summary>
        /// Whether the VAR block is still to be opened; the constructor reads it from the caller's
        /// flag and writes it back, so one block serves every tree generated into the same builder.
        /// </summary>
        private bool _bIsFirst;

        public NWLLanguageImplicitDeclarationProvider(LStringBuilder sb, IBoxTree box, IObject owner, ref bool bIsFirst)
        {
            _sb = sb;
            _owner = owner;
            _bIsFirst = bIsFirst;
            box.Visit(this);
            bIsFirst = _bIsFirst;
        }

        public bool AttributeInstanceVarDeclared
        {
            get { return false; }
        }

        /// <summary>
        /// Only edge-flagged items are declared; with both edge flags set the type is R_TRIG, while
        /// the snippet provider uses the same name either way.
        /// </summary>
        private void Declare(IFlags flags, long nId)
        {
            if (flags != null && (flags.Rtrig || flags.Ftrig))
                Declare(NWLLanguageSnippetProvider.EdgeName(nId, _owner), flags.Rtrig ? "R_TRIG" : "F_TRIG");
        }

        private void Declare(string stName, string stType)
        {
            string stLine = "\t{attribute 'hide'} " + stName + ": " + stType + ";\r\n";
            // The whole builder text is searched for the exact line, so an item reached twice, or
            // a branch already declared for an earlier tree, is declared once.
            if (_sb.ToString().Contains(stLine))
                return;
            if (_bIsFirst)
            {
                _sb.Append("VAR\r\n\t{implicit on}\r\n");
                _bIsFirst = false;
            }
            _sb.Append(stLine);
        }

        public void VisitOperand(IBoxTreeOperand ibto)
        {
            Declare(ibto.Operand.Flags, ibto.Operand.Id);
        }

        /// <summary>
        /// Pins are visited in order with the snippet provider's id formula, box.Id * 64 + pin
        /// index, so the declared names match the generated calls.
        /// </summary>
        public void VisitBox(IBoxTreeBox ibtb)
        {
            IFlags2[] inputFlags = (ibtb as IBoxTreeBox6)?.InputFlags;
            for (int i = 0; i < ibtb.InputItemList.Length; i++)
            {
                ibtb.InputItemList[i]?.Visit(this);
                if (inputFlags != null && i < inputFlags.Length)
                    Declare(inputFlags[i], ibtb.Id * 64 + i);
            }
            Declare(ibtb.Flags, ibtb.Id);
        }

        public void VisitAssign(IBoxTreeAssign ibta)
        {
            // Outputs are not visited, since the snippet provider creates no edge detection for an
            // output.
            ibta.RValue?.Visit(this);
        }

        public void VisitDemux(IBoxTreeDemux ibtdm)
        {
            // Only the branch holding the input declares the variable; the reading branches share
            // its name through VarId.
            if (ibtdm.Input == null)
                return;
            Declare(NWLLanguageSnippetProvider.BranchName(ibtdm, _owner), "__LAZY");
            ibtdm.Input.Visit(this);
        }

        public void VisitMux(IBoxTreeMux ibtm)
        {
        }
    }
}
