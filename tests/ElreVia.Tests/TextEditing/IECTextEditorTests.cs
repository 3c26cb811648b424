/*
 * Builds an application with a qualified_only list, a function block with inputs, an output and an
 * FB_init method, and a program whose extra declarations and body each test supplies. It then
 * opens the program and queries the active editor control's providers for margin messages, quick
 * tips and IntelliSense at the caret. Line breaks in the batch arguments are written as
 * backslash-n.
 */
using System.IO;
using System.Linq;
using PELTELOR.ElreVia.Controls.Controls;
using Xunit;

namespace ElreVia.Tests.TextEditing
{
    /// <summary>The IEC text editor (081) in the POU editor: margin marks, quick tips, FB_init IntelliSense, printing, the qualified_only prefix.</summary>
    [Collection("TextEditing")]
    public class IECTextEditorTests
    {
        /// <summary>An application with a function block that has an FB_init, and a program that uses it; the program's editor is open.</summary>
        private static string Build(string stDeclaration, string stImplementation)
        {
            Ide.Start();
            string stApp = Ide.Unique("App");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " GVL " + stApp + "_Q \"{attribute 'qualified_only'}\\nVAR_GLOBAL\\nEND_VAR\"");
            Host.Batch("object addbelow " + stApp + " POU " + stApp + "_Motor \"FUNCTION_BLOCK " + stApp + "_Motor\\nVAR_INPUT\\n nSpeed : INT; // speed in rpm\\nEND_VAR\\nVAR_OUTPUT\\n bRunning : BOOL;\\nEND_VAR\" \"\"");
            Host.Batch("object addbelow " + stApp + "/" + stApp + "_Motor POU FB_init \"METHOD FB_init : BOOL\\nVAR_INPUT\\n bInitRetains : BOOL;\\n bInCopyCode : BOOL;\\n nAxis : INT; // axis number\\nEND_VAR\" \"\"");
            // stDeclaration goes into the program's VAR block after a and fb, and stImplementation
            // becomes its body.
            Host.Batch("object addbelow " + stApp + " POU " + stApp + "_Prg \"PROGRAM " + stApp + "_Prg\\nVAR\\n a : INT;\\n fb : " + stApp + "_Motor;\\n" + stDeclaration + "\\nEND_VAR\" \"" + stImplementation + "\"");
            Host.Batch("editor open " + stApp + "/" + stApp + "_Prg");
            return stApp;
        }

        [Fact]
        public void ThePrecompileMessagesAreMarkedAtTheirLinesAndGoWhenMended()
        {
            string stApp = Build("", "a := b + 1;\\nfb(nSpeed := a);\\nc := a;");
            Host.Batch("editor caret 1 1 1");
            SynEdControl control = SynEdControl.Active;
            Assert.Equal(new[] { "Identifier 'b' not defined", null, "Identifier 'c' not defined" }, Enumerable.Range(0, 3).Select(i => control.MarginProvider(i)));
            Host.Batch("object settext " + stApp + "/" + stApp + "_Prg 1 \"a := 1;\\nfb(nSpeed := a);\\nc := a;\"");
            Assert.Null(control.MarginProvider(0));
            Assert.Equal("Identifier 'c' not defined", control.MarginProvider(2));
        }

        [Fact]
        public void TheQuickTipOfAnInstanceShowsItsBlockAndItsInputsAndOutputs()
        {
            string stApp = Build("", "fb(nSpeed := a);");
            Host.Batch("editor caret 1 1 2");
            // Column 2 is inside fb; the tip lists each variable as section, name, type and
            // comment separated by tabs.
            Assert.Equal("FUNCTION_BLOCK " + stApp + "_Motor\nVAR_INPUT\tnSpeed\tINT\tspeed in rpm\nVAR_OUTPUT\tbRunning\tBOOL", SynEdControl.Active.QuickTipProvider(SynEdControl.Active.CaretOffset));
            Host.Batch("editor caret 1 1 5");
            // Column 5, past the instance name, gives no tip.
            Assert.Null(SynEdControl.Active.QuickTipProvider(SynEdControl.Active.CaretOffset));
        }

        [Fact]
        public void AnInstanceDeclaredWithABracketIsOfferedTheInputsOfFbInit()
        {
            string stApp = Build("", "");
            // fb2's line ends in an open bracket, which leaves its initialisation unfinished for
            // the IntelliSense check.
            Host.Batch("object settext " + stApp + "/" + stApp + "_Prg 0 \"PROGRAM P\\nVAR\\n fb2 : " + stApp + "_Motor(\\n fb3 : " + stApp + "_Motor(nAxis := 1);\\nEND_VAR\"");
            // The column is the length of " fb2 : App_Motor(" plus one, the position right after
            // the bracket.
            Host.Batch("editor caret 0 3 " + ((" fb2 : " + stApp + "_Motor(").Length + 1));
            SynEdControl control = SynEdControl.Active;
            // Only nAxis is offered, not FB_init's bInitRetains or bInCopyCode.
            Assert.Equal(new[] { "nAxis" }, control.IntelliSenseProvider(control.CaretOffset).Select(i => i.Text));
            // Two characters back from the caret lies the block's type name, whose tip shows
            // FB_init's signature.
            Assert.StartsWith("METHOD " + stApp + "_Motor.FB_init: BOOL\nVAR_INPUT\tnAxis\tINT\taxis number", control.QuickTipProvider(control.CaretOffset - 2));
            Host.Batch("editor caret 0 4 " + ((" fb3 : " + stApp + "_Motor(nAxis := 1);").Length + 1));
            // After fb3's closed bracket and semicolon, no suggestions are offered.
            Assert.Null(control.IntelliSenseProvider(control.CaretOffset));
        }

        [Fact]
        public void PrintingWritesAPageForEachPartOfTheText()
        {
            // Eighty code lines fill more than one page but not three: print writes the first page
            // to the named file and the second to the "_2" file.
            string stApp = Build("", string.Join("\\n", Enumerable.Range(1, 80).Select(i => "a := " + i + ";")));
            Host.Batch("editor caret 1 1 1");
            string stFile = Path.Combine(Path.GetTempPath(), Ide.Unique("print") + ".png");
            Host.Batch("file print " + stFile);
            string stSecond = stFile.Replace(".png", "_2.png");
            Assert.True(File.Exists(stFile) && File.Exists(stSecond));
            Assert.False(File.Exists(stFile.Replace(".png", "_3.png")));
            File.Delete(stFile);
            File.Delete(stSecond);
        }

        [Fact]
        public void AGlobalAutoDeclaredIntoAQualifiedOnlyListIsPrefixedWithTheListName()
        {
            string stApp = Build("", "IF bStart THEN\\n a := nMax;\\nEND_IF");
            string stPrg = stApp + "/" + stApp + "_Prg";
            Host.Batch("object addbelow " + stApp + " GVL " + stApp + "_Plain");
            Host.Batch("edit autodeclare " + stPrg + " bStart VAR_GLOBAL BOOL " + stApp + "_Q");
            Host.Batch("edit autodeclare " + stPrg + " nMax VAR_GLOBAL INT " + stApp + "_Plain");
            // Part 1 is the body: bStart gets the list name as a prefix because the list is
            // qualified_only, and nMax from the plain list stays unprefixed.
            Assert.Equal("IF " + stApp + "_Q.bStart THEN\n a := nMax;\nEND_IF", Ide.Text(stPrg, 1));
        }
    }
}
