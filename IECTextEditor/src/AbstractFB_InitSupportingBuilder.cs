using System;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.IECTextEditor
{
    /// <summary>
    /// What the quick tips and the FB_init IntelliSense share: the signature that an access path
    /// names (seen from an object), and the FB_init method of a function block.
    /// </summary>
    internal abstract class AbstractFB_InitSupportingBuilder
    {
        /// <summary>
        /// A POU or type name gives its signature and all its variables; a path to an instance of a
        /// function block (or program) gives the block's signature and all its variables; a path to
        /// another variable gives the signature that declares it and that variable. sign is null
        /// when the path names nothing.
        /// </summary>
        protected void DetermineSignature(Guid gdObject, string stAccessPath, out ISignature sign, out IPreCompileContext pcc, out IIdentifierInfo[] iis)
        {
            sign = null;
            iis = null;
            ISignature scope = APEnvironment.LanguageModelMgr.FindSignature(gdObject, out pcc);
            string[] parts = (stAccessPath ?? string.Empty).Split('.').Select(p => p.Trim()).ToArray();
            if (pcc == null || parts.Any(p => p.Length == 0))
                return;
            IPreCompileContext context = pcc;
            ISignature named = parts.Length == 1 ? pcc.FindSignature(parts[0]).FirstOrDefault(s => s.POUType != Operator.VAR_GLOBAL) : null;
            if (named != null)
            {
                sign = named;
                iis = All(named);
                return;
            }
            ISignature owner = scope;
            IVariable variable = Member(pcc, ref owner, parts[0]);
            int i = 1;
            if (variable == null && parts.Length > 1)
            {
                owner = pcc.FindSignature(parts[0]).FirstOrDefault(s => s.POUType == Operator.VAR_GLOBAL);
                variable = owner?[parts[1]];
                i = 2;
            }
            if (variable == null)
            {
                owner = pcc.AllSignatures.FirstOrDefault(s => s.POUType == Operator.VAR_GLOBAL && s[parts[0]] != null);
                variable = owner?[parts[0]];
            }
            for (; variable != null && i < parts.Length; i++)
            {
                owner = TypeOf(context, variable);
                variable = owner == null ? null : Member(pcc, ref owner, parts[i]);
            }
            if (variable == null)
                return;
            ISignature block = TypeOf(context, variable);
            if (block != null && (block.POUType == Operator.FUNCTION_BLOCK || block.POUType == Operator.PROGRAM))
            {
                sign = block;
                iis = All(block);
            }
            else
            {
                sign = owner;
                iis = new IIdentifierInfo[] { new IdentifierInfo(owner, variable) };
            }
        }

        private static IIdentifierInfo[] All(ISignature signature) => signature.All.Select(v => (IIdentifierInfo)new IdentifierInfo(signature, v)).ToArray();

        /// <summary>The signature of the variable's user-defined type; null for another type.</summary>
        private static ISignature TypeOf(IPreCompileContext pcc, IVariable variable)
        {
            return variable.Type == null ? null : pcc.FindSignature(variable.Type.ToString()).FirstOrDefault(s => s.POUType != Operator.VAR_GLOBAL);
        }

        /// <summary>A variable of the signature or of a block it extends; owner becomes the one that declares it.</summary>
        private static IVariable Member(IPreCompileContext pcc, ref ISignature owner, string stName)
        {
            for (ISignature sig = owner; sig != null; sig = (sig as Signature)?.Extends == null ? null : pcc.FindSignature(((Signature)sig).Extends).FirstOrDefault())
            {
                if (sig[stName] != null)
                {
                    owner = sig;
                    return sig[stName];
                }
            }
            return null;
        }

        /// <summary>The FB_init method of the function block; null when it has none.</summary>
        protected ISignature FindFB_InitMethod(ISignature sign)
        {
            IPreCompileContext pcc;
            APEnvironment.LanguageModelMgr.FindSignature(sign.ObjectGuid, out pcc);
            return pcc?.AllSignatures.FirstOrDefault(s => s.POUType == Operator.METHOD && s.ParentObjectGuid == sign.ObjectGuid
                && string.Equals(s.OrgName, "FB_init", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The inputs that every FB_init has (bInitRetains, bInCopyCode).</summary>
        protected bool IsDefaultFB_InitParameter(IVariable variable)
        {
            return variable.GetFlag(VarFlag.Input) && (string.Equals(variable.OrgName, "bInitRetains", StringComparison.OrdinalIgnoreCase)
                || string.Equals(variable.OrgName, "bInCopyCode", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The return value of a function or method: the output named as the signature.</summary>
        protected bool IsDefaultVarOutput(IVariable variable, ISignature sign)
        {
            return variable.GetFlag(VarFlag.Output) && string.Equals(variable.OrgName, sign.OrgName, StringComparison.OrdinalIgnoreCase);
        }
    }
}
