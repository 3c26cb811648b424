using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VarDeclObject;

namespace PELTELOR.ElreVia.GVLObject
{
    /// <summary>
    /// A persistent variable list. Beside its declaration it keeps the order of its variables in
    /// memory (kept in step by AddTaskConfigListener); in an extended persistent list a removed or
    /// changed variable leaves a placeholder ("Dummy__...") there, so the others keep their places.
    /// </summary>
    [TypeGuid("{261BD6E6-249C-4232-BB6F-84C2FBEEF7A0}")]
    public class VarPersistentObject : GVLObject, IPersistentGVLObject2
    {
        private readonly bool _bExtendedPersistent;

        public VarPersistentObject()
            : this(string.Empty, true)
        {
        }

        public VarPersistentObject(string stDeclaration, bool bExtendedPersistent)
            : base(stDeclaration)
        {
            _bExtendedPersistent = bExtendedPersistent;
        }

        public List<PersVariable> VarsOrderInternally { get; } = new List<PersVariable>();

        public bool ExtendedPersistent() => _bExtendedPersistent;

        /// <summary>The signature of the list's VAR_GLOBAL sections.</summary>
        public static ISignature2 ParseSignature(string stName, string stDeclaration)
        {
            IScanner scanner = SystemInstancesLanguageModel.CreateScanner(stDeclaration, false, false, true, false);
            ISignature sig = ((IParser3)SystemInstancesLanguageModel.CreateParser(scanner)).ParseGlobalVarlist(stName);
            return (ISignature2)(sig ?? new Signature(stName, Operator.VAR_GLOBAL, Guid.Empty));
        }

        private static ILanguageModelManager SystemInstancesLanguageModel => Core.SystemInstances.LanguageModelMgr;

        public void ShowDummyGaps()
        {
            ITextVarDeclObject decl = (ITextVarDeclObject)Interface;
            ISignature sig = ParseDocument(decl);
            for (int i = 0; i < VarsOrderInternally.Count; i++)
            {
                PersVariable gap = VarsOrderInternally[i];
                if (!gap.Name.StartsWith("Dummy__", StringComparison.Ordinal) || sig[gap.Name] != null)
                    continue;
                // The placeholder goes before the first declared variable that follows it in memory.
                IVariable next = VarsOrderInternally.Skip(i + 1).Select(p => sig[p.Name]).FirstOrDefault(v => v != null);
                string stLine = "\t" + gap.Name + " : " + gap.Type + ";\n";
                if (next != null)
                {
                    int nLine = decl.TextDocument.FindLineById(next.SourcePosition.Position >> 16);
                    decl.TextDocument.Insert(decl.TextDocument.GetLineStartOffset(nLine), stLine);
                }
                else
                    Interface.Declare(new GapDeclaration(gap));
                sig = ParseDocument(decl);
            }
        }

        /// <summary>The list's signature with the positions of its own text (line ids).</summary>
        private ISignature ParseDocument(ITextVarDeclObject decl)
        {
            return new Parser(new Scanner(decl.TextDocument)).Parse(MetaObject?.Name ?? "GVL", Guid.Empty, -1).FirstOrDefault(s => s.POUType == Operator.VAR_GLOBAL)
                ?? new Signature("GVL", Operator.VAR_GLOBAL, Guid.Empty);
        }

        private class GapDeclaration : IVarDeclaration
        {
            private readonly PersVariable _gap;

            internal GapDeclaration(PersVariable gap)
            {
                _gap = gap;
            }

            public string Comment => null;
            public string Address => null;
            public VarDeclarationFlags Flags => VarDeclarationFlags.Persistent;
            public string Name => _gap.Name;
            public string InitValue => null;
            public VarDeclarationScope Scope => VarDeclarationScope.Global;
            public string Type => _gap.Type;
        }
    }
}
