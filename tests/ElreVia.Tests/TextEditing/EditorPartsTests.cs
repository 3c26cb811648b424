/*
 * Checks three internals by reflection, each type loaded by its assembly-qualified name: the POU
 * editor's Guid field names the type of the editor that opens, the hook collection creates its
 * plug-ins once, and the SFC table compares keys regardless of case. Activator.CreateInstance with
 * true also reaches non-public constructors.
 */
using System;
using System.Collections;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.Refactoring;
using Xunit;

namespace ElreVia.Tests.TextEditing
{
    /// <summary>The small pieces: the POU editor's Guid (128), the hook collection (122), the case-insensitive table (086).</summary>
    [Collection("TextEditing")]
    public class EditorPartsTests
    {
        [Fact]
        public void APouOpensInTheEditorOfTheFixedPouEditorGuid()
        {
            Ide.Start();
            string stPou = Ide.Unique("Prg");
            Host.Batch("object add POU " + stPou + " FUNCTION_BLOCK");
            Host.Batch("editor open " + stPou);
            Type common = Type.GetType("PELTELOR.ElreVia.STEditor.Common, PELTELOR.ElreVia.STEditor");
            Guid guid = (Guid)common.GetField("GUID_POUEDITOR").GetValue(null);
            // The component manager's type for that Guid must equal the type of the view that
            // opened.
            Assert.Equal(ComponentManager.Singleton.GetType(guid), EditorViews.ActiveView.GetType());
            Assert.Equal("FUNCTION_BLOCK " + stPou + "\nVAR\nEND_VAR", Ide.Text(stPou, 0));
        }

        [Fact]
        public void TheHookCollectionCreatesEveryPlugInOfAnInterfaceOnce()
        {
            Ide.Start();
            Type hooks = Type.GetType("PELTELOR.ElreVia.POUEditor.HookCollection`1, PELTELOR.ElreVia.POUEditor").MakeGenericType(typeof(ISupportExternalRefactoring));
            IEnumerable collection = (IEnumerable)Activator.CreateInstance(hooks, true);
            object[] first = collection.Cast<object>().ToArray();
            // The plug-in names are sorted before the comparison, so their creation order does not
            // matter.
            Assert.Equal(new[] { "ConversionSupportExternalRefactoring", "SymbolConfigRefactoringSupport", "TraceRefactoring", "VisualObjectRefactoringSupport" }, first.Select(o => o.GetType().Name).OrderBy(n => n));
            // Enumerating again gives the same first instance, so the plug-ins are kept after the
            // first pass.
            Assert.Same(first[0], collection.Cast<object>().First());
        }

        [Fact]
        public void TheSfcTableFindsKeysWhateverTheirCase()
        {
            Hashtable table = (Hashtable)Activator.CreateInstance(Type.GetType("PELTELOR.ElreVia.SFCObject.HashtableCI, PELTELOR.ElreVia.SFCObject"), true);
            table["Step1"] = 1;
            table["STEP1"] = 2;
            // Step1 and STEP1 are one key, so the second write replaces the first and the count
            // stays 1.
            Assert.Equal(1, table.Count);
            Assert.Equal(2, table["step1"]);
        }
    }
}
