/*
 * Builds new POU objects with a declaration and an empty implementation unless one is given. The
 * parameterless Create always makes a PROGRAM, while the batch Create parses a name and either a
 * kind or two texts. A batch call also stores its name, which ObjectBaseName then reports.
 */
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.POUObject
{
    /// <summary>
    /// "Add object" for POUs. Batch arguments: the name, then the kind (PROGRAM, FUNCTION_BLOCK,
    /// FUNCTION; PROGRAM when left out), or the whole declaration text and the implementation text
    /// (a "\n" in them is a line break).
    /// </summary>
    [TypeGuid("{8A2C6E41-0B97-4D35-A1F8-3E6D5C4B2A19}")]
    public class POUObjectFactory : IObjectFactory
    {
        /// <summary>
        /// Replaced by each batch Create, so ObjectBaseName returns the last batch name and stays
        /// "POU" before any.
        /// </summary>
        private string _stName = "POU";

        public string Name => "POU";

        public string Description => "A program, function block or function in Structured Text.";

        public string ObjectBaseName => _stName;

        public Type ObjectType => typeof(POUObject);

        public bool AcceptsParentObject(IObject parentObject) => true;

        public IObject Create()
        {
            return new POUObject("PROGRAM POU\nVAR\nEND_VAR", string.Empty);
        }

        public IObject Create(string[] stBatchArguments)
        {
            // One to three arguments are accepted; zero or four or more throw.
            if (stBatchArguments.Length < 1 || stBatchArguments.Length > 3)
                throw new ArgumentException("Give the name of the POU, then its kind or its declaration and implementation.");
            _stName = stBatchArguments[0];
            // The two characters backslash and n become a line break, so "VAR\nEND_VAR" typed in a
            // batch gives two lines.
            if (stBatchArguments.Length == 3)
                return new POUObject(stBatchArguments[1].Replace("\\n", "\n"), stBatchArguments[2].Replace("\\n", "\n"));
            // The kind is upper-cased before the check, so "function_block" is accepted.
            string stKind = stBatchArguments.Length == 2 ? stBatchArguments[1].ToUpperInvariant() : "PROGRAM";
            if (stKind != "PROGRAM" && stKind != "FUNCTION_BLOCK" && stKind != "FUNCTION")
                throw new ArgumentException("A POU is a PROGRAM, FUNCTION_BLOCK or FUNCTION, not " + stBatchArguments[1] + ".");
            // For name Foo and kind FUNCTION this gives "FUNCTION Foo : INT", then VAR and END_VAR
            // on their own lines.
            return new POUObject(stKind + " " + _stName + (stKind == "FUNCTION" ? " : INT" : "") + "\nVAR\nEND_VAR", string.Empty);
        }

        public void ObjectCreated(int nProjectHandle, Guid guidObject)
        {
        }
    }
}
