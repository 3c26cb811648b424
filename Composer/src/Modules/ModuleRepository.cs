/*
 * Finds a module's declaration object by parsing every declaration object of the project and
 * comparing MODULE names. It then parses that object again, collecting messages, and looks up the
 * implementing function block in the nearest enclosing application. Each non-"std" section is
 * handed to Apply, which recurses into subsections, parses definition values and runs section
 * checks. Afterwards each extension that owned a known section runs its whole-declaration check
 * once. GetMDecl and GetExtensionDecl call Analyze and turn any error message into a null result.
 */
using System;
using PELTELOR.ElreVia.ApplicationComposerHelper;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>
    /// The module declarations of a project (the "Module declaration" objects, by their MODULE name): each parsed,
    /// its sections matched to the specifications of the extensions (by their prefix; std. sections are the
    /// composer's own), the values parsed by their types, and the checks of the sections and extensions run.
    /// </summary>
    public class ModuleRepository : IModuleRepository
    {
        /// <summary>
        /// Collects every message from parsing and checks in one list, and carries the compile info
        /// used to find the implementing function block.
        /// </summary>
        private class AnalyzerArgs : IAnalyzerArgs
        {
            public IList<CMsg> Messages { get; } = new List<CMsg>();

            public ICompileInfo3 CompileInfo { get; set; }
        }

        /// <summary>The declaration object of the module (Guid.Empty if none).</summary>
        public static Guid FindDeclarationObject(int nProj, string stModule)
        {
            IObjectManager om = SystemInstances.ObjectMgr;
            foreach (Guid gd in om.GetAllObjects(nProj))
            {
                ModuleDeclarationObject md = om.GetObjectToRead(nProj, gd).Object as ModuleDeclarationObject;
                // Parse messages are thrown away here, and a text that does not parse never
                // matches; names compare ignoring case, and the first match wins.
                if (md != null && string.Equals(MDecl.Parse(nProj, gd, md.Text, new List<CMsg>())?.DeclSyn.ModuleName.Name, stModule, StringComparison.OrdinalIgnoreCase))
                    return gd;
            }
            return Guid.Empty;
        }

        /// <summary>Parses and checks the declaration of the module; the messages tell what is wrong (null if the module has no declaration).</summary>
        public static MDecl Analyze(int nProj, string stModule, out IList<CMsg> messages)
        {
            // Messages are handed out at once, so the caller gets the list even when null is
            // returned.
            AnalyzerArgs args = new AnalyzerArgs { CompileInfo = ComposerHelper.Instance.GetCompileInfo() };
            messages = args.Messages;
            Guid gdObj = FindDeclarationObject(nProj, stModule);
            if (gdObj == Guid.Empty)
                return null;
            IObjectManager om = SystemInstances.ObjectMgr;
            // The text is parsed a second time, now into the messages the caller sees.
            MDecl decl = MDecl.Parse(nProj, gdObj, ((ModuleDeclarationObject)om.GetObjectToRead(nProj, gdObj).Object).Text, args.Messages);
            if (decl == null)
                return null;
            Guid gdApp = gdObj;
            // Climbs through the parents until an application object is found or the guid becomes
            // empty; the result scopes the function block lookup.
            while (gdApp != Guid.Empty && !(om.GetObjectToRead(nProj, gdApp).Object is ApplicationObject.IApplicationObject))
                gdApp = om.GetMetaObjectStub(nProj, gdApp).ParentObjectGuid;
            decl.ImplementedBy = args.CompileInfo.FindDeclaration(nProj, gdApp, decl.DeclSyn.ImplementedBy);
            if (decl.ImplementedBy == null)
            {
                args.Messages.Add(new CMsg(ELogSeverity.Error, "The function block '" + decl.DeclSyn.ImplementedBy + "' that implements the module is not found.", decl.DeclSyn.Pos));
                // The declaration is still returned so the caller gets it along with the error,
                // but no section is checked.
                return decl;
            }
            List<IComposerExtension4> checkedExtensions = new List<IComposerExtension4>();
            foreach (ISec sec in decl.Entries.OfType<ISec>())
            {
                string stName = sec.SecSyn.Name;
                // For example, "ui.Layout" gives the prefix "ui" and the spec name "Layout". A
                // name without a dot gives the prefix "" and keeps the whole name, since
                // Substring(0) returns it unchanged.
                int nDot = stName.IndexOf('.');
                string stPrefix = nDot < 0 ? "" : stName.Substring(0, nDot);
                if (string.Equals(stPrefix, "std", StringComparison.OrdinalIgnoreCase))
                    continue;
                IComposerExtension4 ext = ComposerExtensions.All.FirstOrDefault(e => string.Equals(e.ExtensionPrefix, stPrefix, StringComparison.OrdinalIgnoreCase));
                // The spec is null both when no extension has the prefix and when the extension
                // has no section of that name; both cases give the same error.
                ISecSpec spec = ext?.DeclSpec.SecSpecs.FirstOrDefault(s => string.Equals(s.Name, stName.Substring(nDot + 1), StringComparison.OrdinalIgnoreCase));
                if (spec == null)
                {
                    args.Messages.Add(new CMsg(ELogSeverity.Error, "Unknown section '" + stName + "'.", sec.SecSyn.Pos));
                    continue;
                }
                // Apply's result is not used here; the extension is marked for its final check
                // even when the section is not sound.
                Apply(args, decl, sec, spec);
                if (!checkedExtensions.Contains(ext))
                    checkedExtensions.Add(ext);
            }
            // Runs in the order in which the extensions first appeared, after all sections are
            // applied, so these checks see every parsed value.
            foreach (IComposerExtension4 ext in checkedExtensions)
                ext.DeclSpec.Check(args, decl, decl);
            return decl;
        }

        /// <summary>
        /// Matches the entries of the section to the specification and parses the values; where they are sound, runs the
        /// section's check (its messages tell what else is wrong). False when the section or an entry is not sound.
        /// </summary>
        private static bool Apply(AnalyzerArgs args, MDecl decl, ISec sec, ISecSpec spec)
        {
            bool bSound = true;
            foreach (IEntry entry in sec.Entries)
            {
                // Every entry is taken to be either a section or a definition.
                string stName = entry is ISec ? ((ISec)entry).SecSyn.Name : ((IDef)entry).DefSyn.Name;
                LPos pos = entry is ISec ? ((ISec)entry).SecSyn.Pos : ((IDef)entry).DefSyn.Pos;
                // A spec matches only by name, ignoring case, and by kind, so a definition never
                // matches a section spec of the same name.
                IEntrySpec sub = spec.Entries.FirstOrDefault(s => string.Equals(s.Name, stName, StringComparison.OrdinalIgnoreCase) && (s is ISecSpec) == (entry is ISec));
                if (sub == null)
                {
                    args.Messages.Add(new CMsg(ELogSeverity.Error, "'" + stName + "' is not known in section '" + sec.SecSyn.Name + "'.", pos));
                    bSound = false;
                }
                else if (entry is ISec)
                {
                    // Only the second and later copies of a section that is not Multiple are
                    // reported. Three copies give two errors, and the first copy stays clean.
                    if (!((ISecSpec)sub).Multiple && sec.Entries.OfType<ISec>().Count(s => string.Equals(s.SecSyn.Name, stName, StringComparison.OrdinalIgnoreCase)) > 1 && sec.Entries.OfType<ISec>().First(s => string.Equals(s.SecSyn.Name, stName, StringComparison.OrdinalIgnoreCase)) != entry)
                    {
                        args.Messages.Add(new CMsg(ELogSeverity.Error, "Section '" + stName + "' stands more than once.", pos));
                        bSound = false;
                    }
                    // Each copy is still applied, so its inner errors are reported too.
                    bSound &= Apply(args, decl, (ISec)entry, (ISecSpec)sub);
                }
                else
                {
                    MDecl.Def def = (MDecl.Def)entry;
                    object value;
                    // On failure the value is left unset and the error names the expected type and
                    // the text found.
                    if (((IDefSpec)sub).Type.Parse(new ParserArgs(def.DefSyn.ValueText), out value))
                        def.Value = value;
                    else
                    {
                        args.Messages.Add(new CMsg(ELogSeverity.Error, "'" + stName + "': " + ((IDefSpec)sub).Type.DisplayName + " expected, not '" + def.DefSyn.ValueText + "'.", pos));
                        bSound = false;
                    }
                }
            }
            // Required entries are checked by name alone, of either kind, and a missing one is
            // reported at the section's own position.
            foreach (IEntrySpec required in spec.Entries.Where(s => s.Required))
                if (!sec.Entries.Any(e => string.Equals(e is ISec ? ((ISec)e).SecSyn.Name : ((IDef)e).DefSyn.Name, required.Name, StringComparison.OrdinalIgnoreCase)))
                {
                    args.Messages.Add(new CMsg(ELogSeverity.Error, "'" + required.Name + "' is missing in section '" + sec.SecSyn.Name + "'.", sec.SecSyn.Pos));
                    bSound = false;
                }
            // The section check runs only when every entry, nested subsections included, is sound,
            // so it can rely on parsed values being present.
            if (bSound && spec.Check != null)
                spec.Check(args, decl, decl, sec, sec);
            return bSound;
        }

        public IMDecl GetMDecl(int nProj, string stModule)
        {
            IList<CMsg> messages;
            MDecl decl = Analyze(nProj, stModule, out messages);
            // Only errors count: warnings still yield the declaration. A module without a
            // declaration also gives null.
            return messages.Any(m => m.Severity == ELogSeverity.Error) ? null : decl;
        }

        public IExtensionDecl GetExtensionDecl(int nProj, string stModule, string stId)
        {
            IMDecl decl = GetMDecl(nProj, stModule);
            if (decl == null)
                return null;
            // Extensions without a DeclSpec are skipped. The first creator in any extension whose
            // Id matches, ignoring case, reads the declaration.
            foreach (IComposerExtension4 ext in ComposerExtensions.All)
                foreach (IExtensionDeclCreator creator in ext.DeclSpec?.DeclCreators ?? new List<IExtensionDeclCreator>())
                    if (string.Equals(creator.Id, stId, StringComparison.OrdinalIgnoreCase))
                        return creator.Read(decl);
            return null;
        }
    }
}
