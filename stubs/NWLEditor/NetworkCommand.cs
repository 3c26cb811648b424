// Stand-in for the LD/FBD editor (not in the tree): what its toolbox and "Insert network" do, as
// batch commands on the networks of a POU in LD:
//   network add POU TITLE                    appends an empty network
//   network rung POU N COILS TOKEN...        appends a rung to network N (from 1): the tokens, read
//       postfix, are contacts (a, /a negated, P:a rising, N:a falling edge), AND/OR/XOR of the two
//       before, function boxes TYPE(IN1,IN2;OUT) and function block boxes INST:TYPE(IN,PT;Q,ET) of as
//       many of the elements before as they have inputs; COILS are coils separated by commas (x, /x
//       negated, S:x set, R:x reset) on one rung, or by '|' on branches of their own
//   network toil POU N                       shows network N as IL, when its rungs convert to IL
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.NWLObject;
using PELTELOR.ElreVia.POUObject;

namespace NWLEditor
{
    public abstract class NetworkCommand : BatchOnlyCommand
    {
        protected static void Print(string st)
        {
            SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message(st, Severity.Text));
        }

        /// <summary>Runs the change on the networks of the POU and stores the POU.</summary>
        protected static void Modify(string stPou, Action<INWLImplementationObject> change)
        {
            IObjectManager om = SystemInstances.ObjectMgr;
            IMetaObject mo = om.GetObjectToModify(SystemInstances.Engine.Projects.PrimaryProject.Handle, ObjectPaths.Find(stPou));
            INWLImplementationObject implObj = (mo.Object as IPOUObject)?.Implementation as INWLImplementationObject;
            if (implObj == null)
                throw new ArgumentException("'" + mo.Name + "' has no networks.");
            change(implObj);
            om.SetObject(mo, true, null);
        }

        protected static int NetworkIndex(INWLImplementationObject implObj, string stNumber)
        {
            int n;
            if (!int.TryParse(stNumber, out n) || implObj.GetNetwork(n - 1) == null)
                throw new ArgumentException("There is no network " + stNumber + ".");
            return n - 1;
        }
    }

    [TypeGuid("{3B7E9A12-6C4D-4E8F-A1B2-5D6E7F809A1B}")]
    public class AddNetworkCommand : NetworkCommand
    {
        public override string[] BatchCommand => new[] { "network", "add" };

        public override string Name => "Insert network";

        public override string Description => "Appends a network to a POU in LD.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 2)
                throw new ArgumentException("Give the POU and the title of the network.");
            Modify(arguments[0], implObj =>
            {
                implObj.AppendNetwork(new Network { Title = arguments[1] });
                Print("Network " + implObj.NetworkList.Length + " added.");
            });
        }
    }

    [TypeGuid("{8D2C4F61-0A3B-4C7E-9F18-2E4B6A8C0D3F}")]
    public class AddRungCommand : NetworkCommand
    {
        public override string[] BatchCommand => new[] { "network", "rung" };

        public override string Name => "Insert rung";

        public override string Description => "Appends contacts, boxes and coils to a network of a POU in LD.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length < 4)
                throw new ArgumentException("Give the POU, the network, the coils and the contacts and boxes.");
            Modify(arguments[0], implObj =>
            {
                int nIndex = NetworkIndex(implObj, arguments[1]);
                INetwork network = implObj.GetNetwork(nIndex);
                IBoxTree rValue = Parse(arguments.Skip(3));
                // Branches: the first rung holds the branch with its input, the others a branch of the
                // same number without input.
                string[] branches = arguments[2].Split('|');
                int nBranch = implObj.GetNextBranchCounter();
                for (int i = 0; i < branches.Length; i++)
                {
                    IBoxTree input = branches.Length == 1 ? rValue : new BoxTreeDemux(i == 0 ? rValue : null) { VarId = nBranch };
                    network.AppendTree(new BoxTreeAssign(input, branches[i].Split(',').Select(Coil).ToArray()));
                }
                implObj.ReplaceNetwork(nIndex, network);
            });
        }

        private static IOperand Coil(string st)
        {
            Operand coil = new Operand(st.Length > 2 && st[1] == ':' ? st.Substring(2) : st.TrimStart('/'));
            IFlags2 flags = (IFlags2)coil.Flags;
            flags.Set2 = st.StartsWith("S:");
            flags.Reset = st.StartsWith("R:");
            flags.Negation2 = st.StartsWith("/");
            if (coil.OperandExpr.Length == 0)
                throw new ArgumentException("A coil needs a variable: '" + st + "'.");
            return coil;
        }

        private static IBoxTree Parse(IEnumerable<string> tokens)
        {
            Stack<IBoxTree> stack = new Stack<IBoxTree>();
            foreach (string st in tokens)
            {
                string stUpper = st.ToUpperInvariant();
                int nOpen = st.IndexOf('(');
                if (stUpper == "AND" || stUpper == "OR" || stUpper == "XOR")
                    stack.Push(Box(stack, stUpper, Operator.operOPERATORCALL, null, new[] { "IN1", "IN2" }, new[] { "OUT" }));
                else if (nOpen > 0 && st.EndsWith(")"))
                {
                    string[] pins = st.Substring(nOpen + 1, st.Length - nOpen - 2).Split(';');
                    string[] inputs = pins[0].Split(',');
                    string[] outputs = pins.Length > 1 ? pins[1].Split(',') : new[] { "OUT" };
                    string[] head = st.Substring(0, nOpen).Split(':');
                    stack.Push(head.Length == 2
                        ? Box(stack, head[1], Operator.InstanceCall, head[0], inputs, outputs)
                        : Box(stack, head[0], Operator.FunctionCall, null, inputs, outputs));
                }
                else
                {
                    BoxTreeOperand contact = new BoxTreeOperand(new Operand(st.Length > 2 && st[1] == ':' ? st.Substring(2) : st.TrimStart('/')));
                    IFlags2 flags = (IFlags2)contact.Operand.Flags;
                    flags.Negation2 = st.StartsWith("/");
                    flags.Rtrig = st.StartsWith("P:");
                    flags.Ftrig = st.StartsWith("N:");
                    stack.Push(contact);
                }
            }
            if (stack.Count != 1)
                throw new ArgumentException("The contacts and boxes make " + stack.Count + " rungs, not one.");
            return stack.Pop();
        }

        private static BoxTreeBox Box(Stack<IBoxTree> stack, string stType, Operator callType, string stInstance, string[] inputs, string[] outputs)
        {
            if (stack.Count < inputs.Length)
                throw new ArgumentException("'" + stType + "' needs " + inputs.Length + " inputs before it.");
            IBoxTree[] items = new IBoxTree[inputs.Length];
            for (int i = items.Length - 1; i >= 0; i--)
                items[i] = stack.Pop();
            BoxTreeBox box = new BoxTreeBox(stType, callType, items, inputs, outputs);
            if (stInstance != null)
                box.Instance = new Operand(stInstance);
            return box;
        }
    }

    [TypeGuid("{C5A1E7D3-9B24-4F60-8E1D-7A3B5C9F2E84}")]
    public class ToILCommand : NetworkCommand
    {
        public override string[] BatchCommand => new[] { "network", "toil" };

        public override string Name => "View as IL";

        public override string Description => "Shows a network of a POU in LD as IL, when its rungs convert.";

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 2)
                throw new ArgumentException("Give the POU and the network.");
            Modify(arguments[0], implObj =>
            {
                int nIndex = NetworkIndex(implObj, arguments[1]);
                INetworkWithIL network = (INetworkWithIL)implObj.GetNetwork(nIndex);
                Guid guid = implObj.OwnerObject.MetaObject.ObjectGuid;
                for (int i = 0; i < network.NetworkItemCount; i++)
                {
                    BoxTreeCanConvertIL check = new BoxTreeCanConvertIL(guid);
                    network.GetTree(i).Visit(check);
                    if (!check.Result)
                        throw new InvalidOperationException("Network " + arguments[1] + " cannot be shown as IL: rung " + (i + 1) + " does not convert.");
                }
                for (int i = 0; i < network.NetworkItemCount; i++)
                    network.GetTree(i).Visit(new BoxTreeILConverter(network));
                network.ILActive = true;
                implObj.ReplaceNetwork(nIndex, network);
                for (int i = 0; i < network.ILLineCount; i++)
                    Print(network.GetILLine(i).ToString());
            });
        }
    }
}
