// Stand-in for the IDE platform: a scope of a precompile context.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class PrecompileScope : IPrecompileScope6, IPrecompileScope2
    {
        public PrecompileScope(IPreCompileContext context, ISignature signature)
        {
            Context = context;
            Signature = signature;
        }

        public IPreCompileContext Context { get; }

        public ISignature Signature { get; }

        /// <summary>A name of the scope's signature, else a variable of a global variable list: "List.x" (the list may be
        /// preceded by its application), or "x" where one list declares it.</summary>
        public IIdentifierInfo[] GetIdentifierInfo(string stExpression)
        {
            if (Signature != null)
                return Context.GetIdentifierInfo(Signature.ObjectGuid, stExpression);
            string[] parts = (stExpression ?? string.Empty).Trim().Split('.');
            string stName = parts[parts.Length - 1];
            System.Collections.Generic.List<IIdentifierInfo> infos = new System.Collections.Generic.List<IIdentifierInfo>();
            foreach (ISignature list in Context.GVLSignatures)
            {
                if (parts.Length > 1 && !string.Equals(list.OrgName, parts[parts.Length - 2], System.StringComparison.OrdinalIgnoreCase))
                    continue;
                IVariable variable = list[stName];
                if (variable != null)
                    infos.Add(new IdentifierInfo(list, variable));
            }
            return infos.ToArray();
        }

        public ISignature FindSignatureGlobal(IExpression expression) => FindSignatureGlobal(expression.ToString());

        public ISignature FindSignatureGlobal(string stName) => System.Array.Find(Context.AllSignatures, s => string.Equals(s.OrgName, stName, System.StringComparison.OrdinalIgnoreCase));
    }
}
