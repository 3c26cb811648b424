/*
 * Finds the header of a function block or interface by name and caches it per project, application
 * and name. FindDeclaration goes through all objects of that name and keeps the first one that
 * IsBelow places under the application and whose declaration snippet matches the header pattern.
 * It parses that header into a name and one combined list of EXTENDS and IMPLEMENTS names.
 * ImplementsInterface follows that list breadth-first, resolving each base name through
 * FindDeclaration, and FromConstantExpression turns text into a long, a double or an evaluated
 * constant, using the declaration's object as context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.POUObject;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>
    /// Finds a declaration by the object of that name below the application (or at the top of the project),
    /// reading its header (FUNCTION_BLOCK X EXTENDS Y IMPLEMENTS A, B / INTERFACE I EXTENDS J); keeps what it found.
    /// </summary>
    [TypeGuid("{3D9F27B5-6A41-4E8C-B2F0-95C7D1E4A368}")]
    public class CompileInfoBuffered : ICompileInfo3
    {
        private class Decl : IDecl
        {
            public string Name { get; set; }

            public string[] Implements { get; set; }

            public int Project { get; set; }

            public Guid App { get; set; }

            public LPos Pos { get; set; }
        }

        /// <summary>
        /// Keys are compared ignoring case, so "Motor" and "MOTOR" share one entry; only found
        /// declarations are stored, so a name that was not found is searched again on every call.
        /// </summary>
        private readonly Dictionary<string, Decl> _buffer = new Dictionary<string, Decl>(StringComparer.OrdinalIgnoreCase);

        public IDecl FindDeclaration(int nProj, Guid gdApp, string stName)
        {
            if (string.IsNullOrEmpty(stName))
                return null;
            // For example, project 1, application Guid G and name "Fb" give the key "1/G/Fb".
            string stKey = nProj + "/" + gdApp + "/" + stName;
            Decl decl;
            if (_buffer.TryGetValue(stKey, out decl))
                return decl;
            foreach (Guid gd in SystemInstances.ObjectMgr.GetAllObjects(nProj, stName))
            {
                // Objects outside the application are skipped; the first object that passes and
                // has a matching header is the one returned.
                if (!IsBelow(nProj, gd, gdApp))
                    continue;
                ILanguageModelSnippetProvider provider = (SystemInstances.ObjectMgr.GetObjectToRead(nProj, gd).Object as IPOUObject)?.Interface;
                string stText = provider?.GetDeclarationSnippet();
                if (stText == null)
                    continue;
                // The header must fill its line: "FUNCTION_BLOCK Fb EXTENDS Base IMPLEMENTS I1,
                // I2" gives group 2 "Fb", group 3 "Base" and group 4 "I1, I2"; a character other
                // than letters, digits, underscores, whitespace or commas after the lists makes
                // the match fail.
                Match m = Regex.Match(stText, @"^\s*(FUNCTION_BLOCK|INTERFACE)\s+(\w+)(?:\s+EXTENDS\s+([\w\s,]+?))?(?:\s+IMPLEMENTS\s+([\w\s,]+?))?\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
                if (!m.Success)
                    continue;
                List<string> bases = new List<string>();
                // The EXTENDS and IMPLEMENTS names go into one list, split on commas and
                // whitespace, so "I1, I2" becomes two entries and a group that did not match adds
                // nothing.
                foreach (int nGroup in new[] { 3, 4 })
                    bases.AddRange(m.Groups[nGroup].Value.Split(new[] { ',', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
                decl = new Decl { Name = m.Groups[2].Value, Implements = bases.ToArray(), Project = nProj, App = gdApp, Pos = new LPos(nProj, gd) };
                _buffer[stKey] = decl;
                return decl;
            }
            return null;
        }

        public bool ImplementsInterface(IDecl decl, IDecl itf)
        {
            if (itf == null)
                return false;
            Decl d = decl as Decl;
            // Names already visited are skipped, which stops base cycles and repeated bases from
            // looping.
            HashSet<string> seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            Queue<IDecl> todo = new Queue<IDecl>(new[] { decl });
            while (todo.Count > 0)
            {
                IDecl cur = todo.Dequeue();
                // A null comes from FindDeclaration when a base name could not be resolved; such a
                // branch is dropped without failing the search.
                if (cur == null || !seen.Add(cur.Name))
                    continue;
                foreach (string stBase in cur.Implements)
                {
                    if (string.Equals(stBase, itf.Name, StringComparison.OrdinalIgnoreCase))
                        return true;
                    // Bases are followed further only when the starting declaration is one of this
                    // class's own, because only then are its project and application known.
                    if (d != null)
                        todo.Enqueue(FindDeclaration(d.Project, d.App, stBase));
                }
            }
            return false;
        }

        public object FromConstantExpression(IDecl decl, string stExpr)
        {
            long nValue;
            double dValue;
            string st = (stExpr ?? string.Empty).Trim();
            // Parsing uses the invariant culture: "12" gives the long 12, "1.5" gives the double
            // 1.5, and "1,5" fails both parses and goes to the evaluator.
            if (long.TryParse(st, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out nValue))
                return nValue;
            if (double.TryParse(st, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dValue))
                return dValue;
            Decl d = decl as Decl;
            if (d == null)
                return null;
            try
            {
                // Other text is evaluated in the context of the declaration's application and
                // object; the result is returned as its signed long value, and any exception
                // becomes null.
                ILiteralValue value = new LanguageModelUtilities.ConstantEvaluator(new LanguageModelUtilities.PreCompileUtilities().CreateContext(d.App, d.Pos.ObjectGuid)).Evaluate(st);
                return value == null ? null : (object)value.SignedLong;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns true when no application is given or the object sits at the project's top;
        /// otherwise it walks up the parents until it meets the application or passes the root.
        /// </summary>
        private static bool IsBelow(int nProj, Guid gd, Guid gdApp)
        {
            Guid parent = SystemInstances.ObjectMgr.GetMetaObjectStub(nProj, gd).ParentObjectGuid;
            if (gdApp == Guid.Empty || parent == Guid.Empty)
                return true;
            for (; parent != Guid.Empty; parent = SystemInstances.ObjectMgr.GetMetaObjectStub(nProj, parent).ParentObjectGuid)
                if (parent == gdApp)
                    return true;
            return false;
        }
    }
}
