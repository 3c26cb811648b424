/*
 * Drives POUs in LD through batch commands ("object add LD", "network add", "network rung") and
 * checks what their networks yield. The tests cover the generated structured text and implicit
 * declarations, find and replace, the IL view, renaming through refactoring, and PLCopen XML
 * export and import. Pump builds the shared sample POU with two networks; Element and inline
 * strings write hand-made PLCopen bodies for import. Each test starts the IDE itself and takes a
 * unique POU name, and Dispose closes any editor window a test opened, since the class shares the
 * "TextEditing" collection.
 */
using System;
using System.Linq;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.NWLObject;
using PELTELOR.ElreVia.POUObject;
using PELTELOR.ElreVia.Refactoring;
using Xunit;

namespace ElreVia.Tests.NetworkLanguage
{
    /// <summary>POUs in LD (018's implementation object of networks) as "Add object" and the network commands make them.</summary>
    [Collection("TextEditing")]
    public class NWLImplementationObjectTests : IDisposable
    {
        public void Dispose() => Ide.CloseWindow();

        /// <summary>A POU in LD with a rung of contacts and two coils, and a network whose timer feeds two branches.</summary>
        private static string Pump(bool bWindow = false)
        {
            // bWindow is passed on to Ide.Start; only the renaming test asks for it, because it
            // opens an editor.
            Ide.Start(bWindow);
            string stPou = Ide.Unique("Pump");
            Host.Batch("object add LD " + stPou + " PROGRAM");
            // Overwrites text part 0, the declaration, so that every operand the rungs use is
            // declared, with t1 as a TON instance.
            Host.Batch("object settext " + stPou + " 0 \"PROGRAM " + stPou + "\\nVAR\\n  start, stop, run, alarm, low, high : BOOL;\\n  t1 : TON;\\nEND_VAR\"");
            Host.Batch("network add " + stPou + " Motor");
            // As the assertions read it: coils run (assigned) and alarm (set), fed by the postfix
            // condition "start /stop AND run OR", that is (start AND NOT stop) OR run.
            Host.Batch("network rung " + stPou + " 1 run,S:alarm start /stop AND run OR");
            Host.Batch("network add " + stPou + " Timer");
            // Network 2: a rising edge ("P:") on low drives t1's IN, T#5s goes to PT, and t1's Q
            // feeds coil high and a reset ("R:") of alarm; IN,PT and Q,ET name the timer's input
            // and output pins.
            Host.Batch("network rung " + stPou + " 2 high|R:alarm P:low T#5s t1:TON(IN,PT;Q,ET)");
            return stPou;
        }

        /// <summary>An element of an LD body that a hand-written file holds, connected from one other.</summary>
        private static string Element(int nId, string stKind, int nFrom, string stInner) => "<" + stKind + " localId='" + nId + "'><connectionPointIn><connection refLocalId='" + nFrom + "'/></connectionPointIn>" + stInner + "</" + stKind + ">";

        /// <summary>
        /// The explicit casts throw InvalidCastException for an object that is not a POU or whose
        /// implementation holds no networks.
        /// </summary>
        private static INWLImplementationObject Networks(string stPou) => (INWLImplementationObject)((IPOUObject)Ide.Object(stPou)).Implementation;

        [Fact]
        public void TheNetworksGiveTheirStructuredTextAndImplicitDeclarations()
        {
            string stPou = Pump();
            INWLImplementationObject implObj = Networks(stPou);
            Assert.Equal(new[] { "Motor", "Timer" }, implObj.NetworkList.Select(n => n.Title));
            // Part 1 is the generated implementation text; carriage returns are stripped so that
            // the expected strings can use "\n".
            string stCode = Ide.Text(stPou, 1).Replace("\r", "");
            Assert.Contains("run := ((start AND NOT(stop)) OR run);\nIF ((start AND NOT(stop)) OR run) THEN alarm := TRUE; END_IF;", stCode);
            // The timer runs once: its branch keeps its output for both coils.
            Assert.Single(stCode.Split(new[] { "t1(IN := " }, StringSplitOptions.None).Skip(1));
            // t1's Q is stored in a hidden branch variable, which the high coil then reads, so
            // both coils share the single timer call.
            Assert.Contains(":= t1.Q;\nhigh := __nwl_branch_", stCode);
            Assert.Contains("THEN alarm := FALSE; END_IF;", stCode);
            // Part 2 holds the implicit declarations: an R_TRIG for the edge on low and the
            // hidden, lazily typed branch variable.
            string stDeclarations = Ide.Text(stPou, 2);
            Assert.Contains(": R_TRIG;", stDeclarations);
            Assert.Matches(@"\{attribute 'hide'\} __nwl_branch_\d+: __LAZY;", stDeclarations);
        }

        [Fact]
        public void FindAndReplaceChangeTheOperandsOfTheNetworks()
        {
            string stPou = Pump();
            // Renames the operand alarm to warning everywhere; the sum counts rungs, over all
            // networks, with an output named warning: the set coil in network 1 and the reset coil
            // in network 2 give 2.
            Host.Batch("replace alarm warning");
            Assert.Equal(2, Networks(stPou).NetworkList.Sum(n => Enumerable.Range(0, n.NetworkItemCount)
                .Count(i => ((IBoxTreeAssign)n.GetTree(i)).Outputs.List.Any(o => o.OperandExpr == "warning"))));
            Assert.DoesNotContain("alarm", Ide.Text(stPou, 1));
            IFindReplace2 texts = (IFindReplace2)Ide.Object(stPou);
            // Takes the searchable block of the contact start and asks for the position text at
            // offset 0 of its first position id.
            SearchableTextBlock block = texts.GetSearchableTextBlocks().First(b => b.Text == "start");
            Assert.Equal("Network 1 / Operand 'start'", texts.GetPositionText(PELTELOR.ElreVia.Utilities.PositionHelper.CombinePosition(block.PositionIds[0], 0)));
        }

        [Fact]
        public void ARungOfContactsIsShownAsILAndATimerWithAnEdgeIsNot()
        {
            string stPou = Pump();
            // Switches network 1 to its IL view; the rung holds only contacts and coils, so it
            // converts.
            Host.Batch("network toil " + stPou + " 1");
            INetworkWithIL network = (INetworkWithIL)Networks(stPou).GetNetwork(0);
            Assert.True(network.ILActive);
            Assert.Equal(new[] { "LD start", "ANDN stop", "OR run", "ST run", "S alarm" }, Enumerable.Range(0, network.ILLineCount).Select(i => network.GetILLine(i).ToString()));
            // The generated text carries "{p n}" position markers, which are removed before
            // comparing.
            Assert.Contains("alarm S= run := ((start AND NOT(stop)) OR run);", System.Text.RegularExpressions.Regex.Replace(Ide.Text(stPou, 1), @"\{p \d+\}", ""));

            // Network 2 has an edge on the timer's input, which the IL check refuses, so the
            // command throws and the network keeps its graphical view.
            Exception e = Assert.Throws<InvalidOperationException>(() => Host.Batch("network toil " + stPou + " 2"));
            Assert.Contains("cannot be shown as IL: rung 1 does not convert", e.Message);
            Assert.False(((INetworkWithIL)Networks(stPou).GetNetwork(1)).ILActive);
        }

        [Fact]
        public void RenamingAVariableRenamesItsContactsAndCoils()
        {
            string stPou = Pump(true);
            Host.Batch("editor open " + stPou);
            // Places the caret in the declaration (part 0); the assertions show the variable under
            // it is run.
            Host.Batch("editor caret 0 3 17");
            // The refactoring prompts are replaced so that the rename runs without dialogs (new
            // name "go", automatic rename answered Yes), and they are restored in finally for
            // other tests.
            var askName = RefactoringService.AskNewName;
            var askAutomatic = RefactoringService.AskAutomaticRename;
            RefactoringService.AskNewName = op => "go";
            RefactoringService.AskAutomaticRename = st => System.Windows.Forms.DialogResult.Yes;
            try
            {
                // Invokes the command with this guid, which renames the variable under the caret.
                Ide.Click("{EEA6D3F9-7B35-4843-8D5B-911B5E6D2DAB}");
            }
            finally
            {
                RefactoringService.AskNewName = askName;
                RefactoringService.AskAutomaticRename = askAutomatic;
            }
            Assert.Contains("  start, stop, go, alarm, low, high : BOOL;", Ide.Text(stPou, 0));
            // The rename also reaches the coil and the contact of the rung, not only the
            // declaration.
            Assert.Contains("go := ((start AND NOT(stop)) OR go);", Ide.Text(stPou, 1));
        }

        [Fact]
        public void ThePlcOpenXmlExportWritesContactsCoilsAndBlocksConnectedByLocalIds()
        {
            string stPou = Pump();
            string stFile = System.IO.Path.GetTempFileName();
            Host.Batch("plcopenxml export " + stPou + " \"" + stFile + "\"");
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(stFile);
            // The temp file is deleted as soon as it is loaded; the checks run on the document in
            // memory.
            System.IO.File.Delete(stFile);
            System.Xml.XmlNamespaceManager ns = new System.Xml.XmlNamespaceManager(doc.NameTable);
            // The exported elements are in the PLCopen TC6 namespace, so every XPath step needs
            // the p prefix to match them.
            ns.AddNamespace("p", "http://www.plcopen.org/xml/tc6_0200");
            System.Xml.XmlNode ld = doc.SelectSingleNode("/p:project/p:types/p:pous/p:pou[@name='" + stPou + "'][@pouType='program']/p:body/p:LD", ns);
            // id reads the localId of the single node an XPath finds; refs lists the refLocalIds
            // of its connections, in document order.
            Func<string, string> id = st => ld.SelectSingleNode(st, ns).Attributes["localId"].Value;
            Func<string, string[]> refs = st => ld.SelectNodes(st + "/p:connectionPointIn/p:connection/@refLocalId", ns).Cast<System.Xml.XmlNode>().Select(n => n.Value).ToArray();
            // start and NOT stop in series from the rail, run beside them; both coils after the two.
            Assert.Equal(new[] { "0" }, refs("p:contact[p:variable='start']"));
            Assert.Equal("true", ld.SelectSingleNode("p:contact[p:variable='stop']/@negated", ns).Value);
            Assert.Equal(new[] { id("p:contact[p:variable='start']") }, refs("p:contact[p:variable='stop']"));
            string[] rung = { id("p:contact[p:variable='stop']"), id("p:contact[p:variable='run']") };
            // The run coil joins two connections: the series branch ending at stop and the
            // parallel contact run.
            Assert.Equal(rung, refs("p:coil[p:variable='run']"));
            // In document order, the first alarm coil is the set coil of network 1 and the second
            // is the reset coil of network 2.
            Assert.Equal("set", ld.SelectSingleNode("p:coil[p:variable='alarm'][1]/@storage", ns).Value);
            // One timer for both branches.
            string stTimer = id("p:block[@typeName='TON'][@instanceName='t1']");
            // The body holds exactly one block, the TON, which feeds both coils of network 2.
            Assert.Single(ld.SelectNodes("p:block", ns).Cast<System.Xml.XmlNode>());
            Assert.Equal(new[] { stTimer }, refs("p:coil[p:variable='high']"));
            Assert.Equal("reset", ld.SelectSingleNode("p:coil[p:variable='alarm'][2]/@storage", ns).Value);
            // The edge on low is written as an edge attribute of the contact, not as a separate
            // trigger block.
            Assert.Equal("rising", ld.SelectSingleNode("p:contact[p:variable='low']/@edge", ns).Value);

            Host.Batch("object add POU " + stPou + "_ST PROGRAM");
            // A POU made with "object add POU" is not in LD, so the export throws with this
            // message.
            Exception e = Assert.Throws<ArgumentException>(() => Host.Batch("plcopenxml export " + stPou + "_ST x.xml"));
            Assert.Equal("'" + stPou + "_ST' is no POU in LD.", e.Message);
        }
    
        [Fact]
        public void AContactOfAVariableThatIsNotBoolExportsAsABlockWhoseConnectionsAllResolve()
        {
            Ide.Start();
            string stPou = Ide.Unique("Lvl");
            Host.Batch("object add LD " + stPou + " PROGRAM");
            Host.Batch("object settext " + stPou + " 0 \"PROGRAM " + stPou + "\\nVAR\\n  start, run : BOOL;\\n  level : INT;\\nEND_VAR\"");
            Host.Batch("network add " + stPou + " Level");
            // Coil run, fed by start AND level; level is an INT, so the AND cannot be a series of
            // contacts.
            Host.Batch("network rung " + stPou + " 1 run start level AND");
            string stFile = System.IO.Path.GetTempFileName();
            Host.Batch("plcopenxml export " + stPou + " \"" + stFile + "\"");
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(stFile);
            // The POU name is taken already, so the import arrives as the name with "_1" appended,
            // as the last assertion reads it.
            Host.Batch("plcopenxml import \"" + stFile + "\"");
            System.IO.File.Delete(stFile);
            // An AND with an INT input is no series of contacts: a block, fed by start's contact and level.
            string[] ids = doc.SelectNodes("//@localId").Cast<System.Xml.XmlNode>().Select(n => n.Value).ToArray();
            // Every refLocalId in the export must match a localId somewhere in the file, so no
            // connection of the block dangles.
            Assert.All(doc.SelectNodes("//@refLocalId").Cast<System.Xml.XmlNode>(), r => Assert.Contains(r.Value, ids));
            // After the round trip the AND is a call with named inputs, not a Boolean series.
            Assert.Contains("run := AND(IN1 := start, IN2 := level);", Ide.Text(stPou + "_1", 1));
        }

        [Fact]
        public void AnExportedPouImportsBackWithTheSameNetworks()
        {
            string stPou = Pump();
            string stFile = System.IO.Path.GetTempFileName();
            Host.Batch("plcopenxml export " + stPou + " \"" + stFile + "\"");
            // Imports the file beside the existing POU, under the name with "_1" appended.
            Host.Batch("plcopenxml import \"" + stFile + "\"");
            System.IO.File.Delete(stFile);
            // The project holds the POU already, so the import is added beside it.
            INWLImplementationObject implObj = Networks(stPou + "_1");
            Assert.Equal(2, implObj.NetworkList.Length);
            string stCode = Ide.Text(stPou + "_1", 1).Replace("\r", "");
            Assert.Contains("run := ((start AND NOT(stop)) OR run);\nIF ((start AND NOT(stop)) OR run) THEN alarm := TRUE; END_IF;", stCode);
            // The timer's two coils are one assignment now: the same code without a branch variable.
            Assert.Matches(@"__nwl_edge_\d+\(CLK := low\);\nt1\(IN := __nwl_edge_\d+\.Q, PT := T#5s\);\nhigh := t1\.Q;\nIF t1\.Q THEN alarm := FALSE; END_IF;", stCode);
        }

        [Fact]
        public void ARungThatGoesOnAfterABranchOrAMidRungCoilImportsAsBranchAndNestedAssignment()
        {
            Ide.Start();
            string stPou = Ide.Unique("Br");
            string stFile = System.IO.Path.GetTempFileName();
            // Rail at id 11: a, b in series, then a branch to coil y and to NOT c into set coil z;
            // a second rung e, f with coil x marked intermediate, then g and coil w.
            System.IO.File.WriteAllText(stFile, "<project xmlns='http://www.plcopen.org/xml/tc6_0200'><types><pous><pou name='" + stPou + "' pouType='program'><body><LD><leftPowerRail localId='11'/>"
                + Element(1, "contact", 11, "<variable>a</variable>") + Element(2, "contact", 1, "<variable>b</variable>") + Element(3, "coil", 2, "<variable>y</variable>")
                + Element(4, "contact", 2, "<variable>c</variable>").Replace("<contact ", "<contact negated='true' ") + Element(5, "coil", 4, "<variable>z</variable>").Replace("<coil ", "<coil storage='set' ")
                + Element(6, "contact", 11, "<variable>e</variable>") + Element(7, "contact", 6, "<variable>f</variable>")
                + Element(8, "coil", 7, "<variable>x</variable><addData><data name='http://www.3s-software.com/plcopenxml/ldintermediate'><intermediate>true</intermediate></data></addData>")
                + Element(9, "contact", 7, "<variable>g</variable>") + Element(10, "coil", 9, "<variable>w</variable>")
                + "</LD></body></pou></pous></types></project>");
            Host.Batch("plcopenxml import \"" + stFile + "\"");
            System.IO.File.Delete(stFile);
            // Two chains start at the rail, so the import yields two networks.
            Assert.Equal(2, Networks(stPou).NetworkList.Length);
            string stCode = Ide.Text(stPou, 1).Replace("\r", "");
            // The value after b is held in a hidden branch variable used by y and by z's
            // condition; the mid-rung coil x is assigned, and its expression is repeated inside
            // w's.
            Assert.Matches(@"(__nwl_branch_\d+) := \(a AND b\);\ny := \1;\nIF \(\1 AND NOT\(c\)\) THEN z := TRUE; END_IF;", stCode);
            Assert.Contains("x := (e AND f);\nw := ((e AND f) AND g);", stCode);
        }

        [Fact]
        public void ASetAndAResetOutputStoredAsOutVariablesImportAsSetAndResetCoils()
        {
            Ide.Start();
            string stPou = Ide.Unique("Latch");
            string stFile = System.IO.Path.GetTempFileName();
            // Out-variables with storage set and reset stand in for coils; both write alarm, one
            // from start and one from ack.
            System.IO.File.WriteAllText(stFile, "<project xmlns='http://www.plcopen.org/xml/tc6_0200'><types><pous><pou name='" + stPou + "' pouType='program'><body><LD><leftPowerRail localId='0'/>"
                + Element(1, "contact", 0, "<variable>start</variable>") + Element(2, "outVariable", 1, "<expression>alarm</expression>").Replace("<outVariable ", "<outVariable storage='set' ")
                + Element(3, "contact", 0, "<variable>ack</variable>") + Element(4, "coil", 3, "<variable>lamp</variable>")
                + Element(5, "outVariable", 3, "<expression>alarm</expression>").Replace("<outVariable ", "<outVariable storage='reset' ")
                + "</LD></body></pou></pous></types></project>");
            Host.Batch("plcopenxml import \"" + stFile + "\"");
            System.IO.File.Delete(stFile);
            string stCode = Ide.Text(stPou, 1).Replace("\r", "");
            Assert.Contains("IF start THEN alarm := TRUE; END_IF;", stCode);
            // lamp takes the ack rung's value, and the reset of alarm reuses exactly that
            // expression, as the backreference requires.
            Assert.Matches(@"lamp := (\S+);\nIF \1 THEN alarm := FALSE; END_IF;", stCode);
        }

        [Fact]
        public void AMalformedFileIsReportedAndAFileWithoutLadderBodiesAddsNothing()
        {
            Ide.Start();
            string stFile = System.IO.Path.GetTempFileName();
            // Truncated XML: the import fails with an ArgumentException that names the file.
            System.IO.File.WriteAllText(stFile, "<project><types");
            // The object count before the imports, so that the last assertion can show none of
            // them added anything.
            int nObjects = SystemInstances.ObjectMgr.GetAllObjects(Ide.Project).Length;
            Exception e = Assert.Throws<ArgumentException>(() => Host.Batch("plcopenxml import \"" + stFile + "\""));
            Assert.StartsWith("'" + System.IO.Path.GetFileName(stFile) + "' is no PLCopen XML: ", e.Message);
            // Well-formed, but the coil refers to local id 9, which the body does not hold.
            System.IO.File.WriteAllText(stFile, "<project xmlns=\"http://www.plcopen.org/xml/tc6_0200\"><types><pous><pou name=\"C\" pouType=\"program\"><body><LD><leftPowerRail localId=\"0\"/>"
                + "<coil localId=\"1\"><connectionPointIn><connection refLocalId=\"9\"/></connectionPointIn><variable>x</variable></coil></LD></body></pou></pous></types></project>");
            e = Assert.Throws<ArgumentException>(() => Host.Batch("plcopenxml import \"" + stFile + "\""));
            Assert.Equal("The LD body of 'C' is no PLCopen XML: The element 1 is connected to the local id 9, which the body does not hold.", e.Message);

            // A body in ST holds no LD, so nothing is imported; messages are cleared first, so
            // only this import's messages are compared.
            System.IO.File.WriteAllText(stFile, "<project xmlns=\"http://www.plcopen.org/xml/tc6_0200\"><types><pous><pou name=\"S\" pouType=\"program\"><body><ST/></body></pou></pous></types></project>");
            SystemInstances.MessageStorage.ClearMessages(ScriptMessageCategory.Instance);
            Host.Batch("plcopenxml import \"" + stFile + "\"");
            System.IO.File.Delete(stFile);
            Assert.Equal(new[] { "No elements to add" }, SystemInstances.MessageStorage.GetMessages(ScriptMessageCategory.Instance).Select(m => m.Text));
            // Neither the two failing imports nor the empty one added an object.
            Assert.Equal(nObjects, SystemInstances.ObjectMgr.GetAllObjects(Ide.Project).Length);
        }
    }
}
