using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using PELTELOR.ELREVIA.PLCopenXMLCommon;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.NWLObject.PLCopenXML;
using PELTELOR.ElreVia.PLCopenXML;

namespace PELTELOR.ElreVia.NWLObject
{
    /// <summary>Adds vendor data to the elements of an LD body that is exported to PLCopen XML.</summary>
    public interface IPLCopenXMLAddDataProviderNWL
    {
        IData[] GetAddDataObjectLDBody(string stElement, int nProjectHandle, Guid objectGuid, INWLItem item, IPLCopenXMLExportReporter reporter);
    }

    /// <summary>How a box or operand of an LD body is judged: by its wiring alone, its expression, or fully.</summary>
    public enum TypeHandlingMode
    {
        IncludeOnlyWired,
        ConsiderExpression,
        Full
    }

    /// <summary>What a Ladder Diagram body knows of the networks: which boxes are drawn as wires and which operands are boolean.</summary>
    public static class NWLLDExtensions
    {
        /// <summary>
        /// An AND of the networks is a series connection of its inputs (so is the end of a rung, LRET).
        /// The export considers the expressions (an operand that is not boolean is no contact, so
        /// its box is a block); the import asks for the wired boxes only.
        /// </summary>
        public static bool IsWiredAnd(this LD ld, IBoxTreeBox box, TypeHandlingMode mode = TypeHandlingMode.ConsiderExpression)
        {
            return box.CallType == Operator.LRET || IsWiredOperator(ld, box, Operator.operAND, mode);
        }

        /// <summary>An OR of the networks is a parallel connection of its inputs.</summary>
        public static bool IsWiredOr(this LD ld, IBoxTreeBox box, TypeHandlingMode mode = TypeHandlingMode.ConsiderExpression)
        {
            return IsWiredOperator(ld, box, Operator.operOR, mode);
        }

        public static bool IsWired(this LD ld, IBoxTreeBox box, TypeHandlingMode mode = TypeHandlingMode.ConsiderExpression)
        {
            return ld.IsWiredAnd(box, mode) || ld.IsWiredOr(box, mode);
        }

        /// <summary>An operator box without negations or edges at its pins or its output is drawn as wires.</summary>
        private static bool IsWiredOperator(LD ld, IBoxTreeBox box, Operator op, TypeHandlingMode mode)
        {
            if (!Common.OperatorLikeCall(box) || Common.GetOperator(box) != op)
                return false;
            IFlags2 flags = box.Flags as IFlags2;
            if (flags != null && (flags.Negation2 || flags.Rtrig || flags.Ftrig))
                return false;
            IFlags2[] inputFlags = (box as IBoxTreeBox6)?.InputFlags ?? new IFlags2[0];
            return inputFlags.All(f => !f.Negation2 && !f.Rtrig && !f.Ftrig)
                && (mode == TypeHandlingMode.IncludeOnlyWired || box.InputItemList.OfType<IBoxTreeOperand>().All(o => ld.IsBoolean(o.Operand)));
        }

        /// <summary>Whether an operand is a BOOL variable of the owner's declaration or TRUE/FALSE.</summary>
        public static bool IsBoolean(this LD ld, IOperand operand)
        {
            string stExpr = (operand?.OperandExpr ?? "").Trim();
            if (string.Equals(stExpr, "TRUE", StringComparison.OrdinalIgnoreCase) || string.Equals(stExpr, "FALSE", StringComparison.OrdinalIgnoreCase))
                return true;
            IObject owner = ld._implObj?.OwnerObject;
            if (owner?.MetaObject == null)
                return false;
            IPreCompileContext pcc;
            ISignature signature = APEnvironment.LanguageModelMgr.FindSignature(owner.MetaObject.ObjectGuid, out pcc);
            IVariable variable = signature?[stExpr];
            return variable != null && variable.Type != null && variable.Type.Class == TypeClass.Bool;
        }
    }

    /// <summary>
    /// The networks of an implementation object as a PLCopen XML LD body: each rung through the
    /// ExportVisitor, its elements connected from the left power rail.
    /// </summary>
    public static class NWLPLCopenXMLExport
    {
        public static string Export(NWLImplementationObject implObj, IPLCopenXMLExportReporter reporter)
        {
            LD ld = new LD(implObj, Common.ReservedIdLeftPowerRail + 1);
            ExportVisitor visitor = new ExportVisitor(ld, reporter);
            foreach (INetwork network in implObj.NetworkList)
            {
                INetworkWithIL nwil = network as INetworkWithIL;
                if (nwil != null && nwil.ILActive)
                    throw new InvalidOperationException("Network '" + network.Title + "' is shown as IL: an LD body holds no IL.");
                for (int i = 0; i < network.NetworkItemCount; i++)
                {
                    visitor.Initialize();
                    visitor.ResetTopLevel();
                    network.GetTree(i).Visit(visitor);
                }
            }
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true, Indent = true }))
                ld.WriteXml(w, new GraphicalObjectBase[] { new LeftPowerRail(Common.ReservedIdLeftPowerRail) });
            return sb.ToString();
        }
    }
}
