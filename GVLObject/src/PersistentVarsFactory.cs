/*
 * Extends the global list factory to create persistent variable lists: it reuses the name field
 * and the base-name rule but makes VarPersistentObject items, which are extended persistent by
 * default.
 */
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.GVLObject
{
    /// <summary>
    /// "Add object" for persistent variable lists, extended persistent (placeholders keep the places
    /// of removed variables) unless the batch arguments end with "plain".
    /// </summary>
    [TypeGuid("{E2B54A07-91C3-4F6D-A8E0-7D1C3B5F9A26}")]
    public class PersistentVarsFactory : GVLObjectFactory
    {
        public override string Name => "PersistentVars";

        public override string Description => "A list of persistent variables.";

        public override Type ObjectType => typeof(VarPersistentObject);

        public override IObject Create() => new VarPersistentObject("VAR_GLOBAL PERSISTENT RETAIN\nEND_VAR", true);

        public override IObject Create(string[] stBatchArguments)
        {
            // The check ignores case and looks only at the last argument, and nCount leaves that
            // argument out. Example: ["Retain", "PLAIN"] gives nCount 1, the default declaration
            // and a plain list; ["plain"] alone gives nCount 0 and throws.
            bool bPlain = stBatchArguments.Length > 0 && string.Equals(stBatchArguments[stBatchArguments.Length - 1], "plain", StringComparison.OrdinalIgnoreCase);
            int nCount = stBatchArguments.Length - (bPlain ? 1 : 0);
            if (nCount < 1 || nCount > 2)
                throw new ArgumentException("Give the name of the list, its declaration, and \"plain\" for a list that is not extended persistent.");
            _stName = stBatchArguments[0];
            return new VarPersistentObject(nCount == 2 ? stBatchArguments[1].Replace("\\n", "\n") : "VAR_GLOBAL PERSISTENT RETAIN\nEND_VAR", !bPlain);
        }
    }
}
