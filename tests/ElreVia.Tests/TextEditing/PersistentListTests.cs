/*
 * Checks how a persistent variable list keeps its stored variable order when its declaration is
 * edited, and the command that writes the gap placeholders back into the text. Every test builds a
 * fresh list through BuildIn. BuildIn starts the IDE, adds an application if none of that name
 * exists, adds a types POU declaring a one-INT struct, adds the list, and then sets the
 * declaration text. Order reads the stored order back as "name:type:size" strings, so each
 * assertion compares position, type and byte size together. The tests share the IDE through the
 * "TextEditing" collection, which is why every name comes from Ide.Unique.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.GVLObject;
using Xunit;

namespace ElreVia.Tests.TextEditing
{
    /// <summary>The stored order of persistent lists (035's listener) and "Show dummy gaps" (038).</summary>
    [Collection("TextEditing")]
    public class PersistentListTests
    {
        /// <summary>
        /// The command's GUID, looked up in the command manager to read its Enabled and IsVisible
        /// state directly.
        /// </summary>
        private const string SHOWGAPS = "{7D3F1110-DE71-448a-ABDD-81D58901675D}";

        /// <summary>
        /// Builds one quoted batch argument with each newline written as backslash-n. The assertion
        /// in ShowDummyGapsDeclaresThePlaceholdersWhereTheyLie reads the stored text back with real
        /// line breaks.
        /// </summary>
        private static string Declaration(params string[] lines) => "\"VAR_GLOBAL PERSISTENT RETAIN\\n" + string.Join("\\n", lines) + "\\nEND_VAR\"";

        /// <summary>A persistent list below a new application, its stored order built from its first declaration.</summary>
        private static string Build(string stKind, params string[] lines)
        {
            return BuildIn(Ide.Unique("App"), stKind, lines);
        }

        private static string BuildIn(string stApp, string stKind, params string[] lines) => BuildIn(stApp, stApp, stKind, lines);

        /// <summary>stAppPath: the application's path (another test may have added an application of the same name elsewhere).</summary>
        private static string BuildIn(string stApp, string stAppPath, string stKind, params string[] lines)
        {
            Ide.Start();
            string stList = Ide.Unique("Pers");
            // Adds the application only when no object of that name exists in the project, so a
            // call naming an existing application reuses it instead of adding a second one.
            if (!SystemInstances.ObjectMgr.GetAllObjects(Ide.Project).Any(g => SystemInstances.ObjectMgr.GetMetaObjectStub(Ide.Project, g).Name == stApp))
                Host.Batch("object add Application " + stApp);
            // The struct has a single INT, so a variable of it takes 2 bytes;
            // AVariableWhoseStructureChangedKeepsItsOldBytes grows it later.
            Host.Batch("object addbelow \"" + stAppPath + "\" POU " + stApp + "_Types \"TYPE " + stApp + "_S : STRUCT\\n  a : INT;\\nEND_STRUCT\\nEND_TYPE\" \"\"");
            Host.Batch("object addbelow \"" + stAppPath + "\" PersistentVars " + stList + " " + Declaration(lines) + " " + stKind);
            // Sets the declaration again through settext, the same path the tests use for their
            // later edits, so the first stored order comes from this text.
            Host.Batch("object settext " + stList + " 0 " + Declaration(lines));
            return stList;
        }

        /// <summary>
        /// The cast throws if the object is not a persistent list; an entry reads like "c:LREAL:8".
        /// </summary>
        private static string[] Order(string stList) => ((VarPersistentObject)Ide.Object(stList)).VarsOrderInternally.Select(v => v.Name + ":" + v.Type + ":" + v.TypeSize).ToArray();

        [Fact]
        public void AnExtendedListKeepsTheGapOfARemovedVariable()
        {
            string stList = Build("", "a : INT;", "b : ARRAY [1..10] OF DINT;", "c : LREAL;");
            Assert.Equal(new[] { "a:INT:2", "b:ARRAY [1..10] OF DINT:40", "c:LREAL:8" }, Order(stList));
            // Drops a from the front and appends d.
            Host.Batch("object settext " + stList + " 0 " + Declaration("b : ARRAY [1..10] OF DINT;", "c : LREAL;", "d : BOOL;"));
            // The dropped a keeps its 2 bytes as "Dummy__a" at its old position, while the new d
            // goes to the end.
            Assert.Equal(new[] { "Dummy__a:INT:2", "b:ARRAY [1..10] OF DINT:40", "c:LREAL:8", "d:BOOL:1" }, Order(stList));
        }

        [Fact]
        public void APlainListFollowsItsDeclaration()
        {
            string stList = Build("plain", "a : INT;", "b : STRING(20);");
            // With kind "plain" no gap is kept: a disappears without a placeholder and the order
            // is the new declaration's. STRING(20) is stored as 21 bytes.
            Host.Batch("object settext " + stList + " 0 " + Declaration("b : STRING(20);", "d : BOOL;"));
            Assert.Equal(new[] { "b:STRING(20):21", "d:BOOL:1" }, Order(stList));
        }

        /// <summary>Sizes and CRCs come from the first application of the project, so this test works there.</summary>
        [Fact]
        public void AVariableWhoseStructureChangedKeepsItsOldBytes()
        {
            Ide.Start();
            Host.Batch("object add Application " + Ide.Unique("App"));
            // The first application object found in the project is used, whatever its name.
            IMetaObjectStub app = SystemInstances.ObjectMgr.GetAllObjects(Ide.Project).Select(g => SystemInstances.ObjectMgr.GetMetaObjectStub(Ide.Project, g))
                .First(m => m.ObjectType == typeof(PELTELOR.ElreVia.ApplicationObject.ApplicationObject));
            string stApp = app.Name;
            // The name and the path are passed separately because another application of the same
            // name may exist elsewhere in the shared project.
            string stList = BuildIn(stApp, ObjectPaths.PathOf(app.ObjectGuid), "", "s : " + stApp + "_S;", "c : LREAL;");
            // The one-INT struct gives s a size of 2.
            Assert.Equal(new[] { "s:" + stApp + "_S:2", "c:LREAL:8" }, Order(stList));
            // The struct grows to an INT and a DINT, 2 + 4 = 6 bytes.
            Host.Batch("object settext " + stApp + "_Types 0 \"TYPE " + stApp + "_S : STRUCT\\n  a : INT;\\n  b : DINT;\\nEND_STRUCT\\nEND_TYPE\"");
            Host.Batch("object settext " + stList + " 0 " + Declaration("s : " + stApp + "_S;", "c : LREAL;"));
            // The old 2 bytes stay at the front as a byte array named after s, c keeps its place,
            // and s with its new size of 6 moves to the end.
            Assert.Equal(new[] { "Dummy__s__Changed:ARRAY [1..2] OF BYTE:2", "c:LREAL:8", "s:" + stApp + "_S:6" }, Order(stList));
        }

        [Fact]
        public void ShowDummyGapsDeclaresThePlaceholdersWhereTheyLie()
        {
            string stList = Build("", "a : INT;", "b : DINT;");
            Host.Batch("object settext " + stList + " 0 " + Declaration("b : DINT;"));
            Host.Batch("editor open " + stList);
            ICommand command = SystemInstances.Engine.CommandManager.GetCommand(new Guid(SHOWGAPS));
            Assert.True(command.Enabled && command.IsVisible(false));
            // After a was removed, the command writes Dummy__a into the text where a lay, before b
            // and indented with a tab.
            Host.Batch("Show dummy gaps");
            Assert.Equal("VAR_GLOBAL PERSISTENT RETAIN\n\tDummy__a : INT;\nb : DINT;\nEND_VAR", Ide.Text(stList, 0));
            // The batch form takes no argument, so an extra word throws.
            Assert.Throws<BatchTooManyArgumentsException>(() => Host.Batch("Show dummy gaps now"));
        }

        [Fact]
        public void ShowDummyGapsIsOffForPlainListsAndOtherEditors()
        {
            string stList = Build("plain", "a : INT;");
            Host.Batch("editor open " + stList);
            ICommand command = SystemInstances.Engine.CommandManager.GetCommand(new Guid(SHOWGAPS));
            // For a plain list the command is still enabled but hidden.
            Assert.True(command.Enabled);
            Assert.False(command.IsVisible(false));
            string stPou = Ide.Unique("Prg");
            Host.Batch("object add POU " + stPou);
            Host.Batch("editor open " + stPou);
            // The same command object is read again after a POU editor opens, and there it is
            // disabled.
            Assert.False(command.Enabled);
        }
    }
}
