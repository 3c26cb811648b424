/*
 * A single object serves as every helper interface of the composer, and it owns one cached compile
 * info and the two factories. GetToplevelHome climbs from a module instance to the enclosing
 * application. FindVar reads a variable's type from a declaration snippet, and GetInstFBPath joins
 * the names of nested instances into a dotted path.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.POUObject;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>The helpers the composer hands to its extensions.</summary>
    public class ComposerHelper : IComposerHelper, IModuleHelpers3, ICompileHelpers, IGeneratorHelpers
    {
        private class VarInfo : IVarInfo, IVarType
        {
            public string Name { get; set; }

            public string TypeName { get; set; }

            public IVarType Type => this;

            string IVarType.Name => TypeName;

            /// <summary>
            /// The type name is scanned as source text into a declared type each time this property
            /// is read.
            /// </summary>
            public IType LMMType => new DeclaredType(new Scanner(TypeName).Scan(false));
        }

        public static readonly ComposerHelper Instance = new ComposerHelper();

        /// <summary>
        /// One CompileInfoBuffered per helper, so its cache lives as long as the helper; through
        /// Instance that is the whole process.
        /// </summary>
        private readonly ICompileInfo3 _compileInfo = new CompileInfoBuffered();

        public IModuleHelpers3 ModuleHelpers => this;

        public ICompileHelpers CompileHelpers => this;

        public IGeneratorHelpers GeneratorHelpers => this;

        public IDefSpecFactory3 DefSpecFactory { get; } = new DefSpecs();

        public IDefTypeFactory2 DefTypeFactory { get; } = new DefTypes();

        public Guid GetToplevelHome(IModuleInstanceObject mio)
        {
            IObjectManager om = SystemInstances.ObjectMgr;
            int nProj = mio.MetaObject.ProjectHandle;
            Guid gd = mio.MetaObject.ObjectGuid;
            // The climb starts at the instance itself; when no application is above it, Guid.Empty
            // is returned.
            while (gd != Guid.Empty && !(om.GetObjectToRead(nProj, gd).Object is IApplicationObject))
                gd = om.GetMetaObjectStub(nProj, gd).ParentObjectGuid;
            return gd;
        }

        public IModuleRepository GetModuleRepository() => new ModuleRepository();

        public ICompileInfo3 GetCompileInfo() => _compileInfo;

        public IVarInfo FindVar(IDecl decl, IInstanceAccess access)
        {
            if (decl?.Pos == null || access == null)
                return null;
            IPOUObject pou = SystemInstances.ObjectMgr.GetObjectToRead(decl.Pos.ProjectHandle, decl.Pos.ObjectGuid).Object as IPOUObject;
            string stText = pou?.Interface?.GetDeclarationSnippet() ?? string.Empty;
            // Matches lines such as "nSpeed AT %IW0 : INT := 5;", giving name "nSpeed" and type
            // "INT" while skipping the address and the initial value; the first name equal to the
            // accessed variable, ignoring case, wins.
            foreach (Match m in Regex.Matches(stText, @"^\s*(\w+)\s*(?:AT\s+\S+\s*)?:\s*([^;:=]+?)\s*(?::=[^;]*)?;", RegexOptions.Multiline))
                if (string.Equals(m.Groups[1].Value, access.Variable, StringComparison.OrdinalIgnoreCase))
                    return new VarInfo { Name = m.Groups[1].Value, TypeName = m.Groups[2].Value };
            return null;
        }

        public string GetInstFBPath(IModuleRepository repository, IModuleInstance mi, bool bFull)
        {
            List<string> names = new List<string>();
            // With bFull false the instance's own name is left out: for nested instances A, B and
            // C, instance C gives "A.B.C" or "A.B".
            for (IModuleInstance cur = bFull ? mi : mi?.Parent; cur != null; cur = cur.Parent)
                names.Insert(0, cur.InstanceName);
            return string.Join(".", names);
        }
    }
}
