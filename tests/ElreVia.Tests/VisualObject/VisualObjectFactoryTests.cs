/*
 * Drives the visualization object through the IDE's batch commands and checks what it produces.
 * This covers the single visualization manager that comes with it, the language model GUIDs kept
 * on clone and renewed on update, and the XML dump of all visualizations. It also covers the
 * structured text generated for elements, their properties and their input actions. Most tests
 * create a uniquely named application, add elements with "visu element", "visu property" and "visu
 * input", then read the source documents through ILanguageModelProvider and search them for fixed
 * fragments. Two small classes implement the plug-in action interfaces so the tests can feed their
 * own variable declarations into the inputs block. Build errors are read from the message storage,
 * counting only the messages added after the build started.
 */
using System.Linq;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualObject;
using Xunit;

namespace ElreVia.Tests.VisualObject
{
    [Collection("TextEditing")]
    public class VisualObjectFactoryTests
    {
        private static IMetaObjectStub[] Below(string stPath)
        {
            // Looks up the stub of the object at the path, then the stub of each GUID in its
            // SubObjectGuids, so only the direct children come back, in the order the object lists
            // them.
            return SystemInstances.ObjectMgr.GetMetaObjectStub(Ide.Project, Ide.Find(stPath)).SubObjectGuids
                .Select(g => SystemInstances.ObjectMgr.GetMetaObjectStub(Ide.Project, g)).ToArray();
        }

        /// <summary>A new application with a visualization of two rectangles, B1 and B2; the visualization's path.</summary>
        private static string VisuWithTwoRectangles()
        {
            // The path's first segment is the application's name, which the next two commands use.
            string stVisu = Ide.Unique("App") + "/Visualization";
            Host.Batch("object add Application " + stVisu.Split('/')[0]);
            Host.Batch("object addbelow " + stVisu.Split('/')[0] + " Visualization");
            Host.Batch("visu element " + stVisu + " Rectangle B1 0 0 10 10");
            Host.Batch("visu element " + stVisu + " Rectangle B2 20 0 10 10");
            return stVisu;
        }

        /// <summary>The visualization's generated code, without the position marks and carriage returns.</summary>
        private static string GeneratedCode(string stVisu) =>
            System.Text.RegularExpressions.Regex.Replace(string.Join("\n", ((PELTELOR.ElreVia.Core.LanguageModel.ILanguageModelProvider)Ide.Object(stVisu)).GetSourceDocuments().Select(d => d.Text)), @"\{p -?\d+\}|\r", string.Empty);

        [Fact]
        public void AVisualizationBringsTheOneManagerOfItsApplication()
        {
            Ide.Start();
            string stApp = Ide.Unique("App");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " Visualization");
            // Adding a second visualization must not add a second manager; the single manager that
            // came with the first one is checked below.
            Host.Batch("object addbelow " + stApp + " Visualization");

            IMetaObjectStub[] below = Below(stApp);
            Assert.Equal(2, below.Count(s => s.ObjectType == typeof(PELTELOR.ElreVia.VisualObject.VisualObject)));
            IMetaObjectStub manager = below.Single(s => s.ObjectType == typeof(VisualManagerObject));
            Assert.Equal("Visualization Manager", manager.Name);
            // The manager starts with the first visualization, named "Visualization"; the second
            // one gets the name "Visualization_1", as the dump test shows.
            Assert.Equal("Visualization", ((IVisualManagerObject)Ide.Object(stApp + "/" + manager.Name)).ViewSettings.StartVisu);

            // Placing a manager by hand is refused with "cannot be placed there", and no
            // visualization may go below the manager; afterwards the application still has exactly
            // one manager.
            System.Exception e = Assert.ThrowsAny<System.Exception>(() => Host.Batch("object addbelow " + stApp + " \"Visualization Manager\""));
            Assert.Contains("cannot be placed there", e.Message);
            Assert.ThrowsAny<System.Exception>(() => Host.Batch("object addbelow \"" + stApp + "/Visualization Manager\" Visualization"));
            Assert.Single(Below(stApp), s => s.ObjectType == typeof(VisualManagerObject));
        }

        [Fact]
        public void TheLanguageModelGuidsOfAVisualizationAreKeptWhenItIsStored()
        {
            Ide.Start();
            var visu = new PELTELOR.ElreVia.VisualObject.VisualObject();
            GeneratedLanguageModelEntriesData entries = visu.LanguageModelEntries;
            // The GUIDs are filled in first, so the clone has assigned values to carry over and
            // compare.
            entries.AssureAllNecessaryGuidsAvailable();
            var copy = (PELTELOR.ElreVia.VisualObject.VisualObject)visu.Clone();

            Assert.Equal(entries.GlobalVarList, copy.LanguageModelEntries.GlobalVarList);
            Assert.Equal(entries.VisuFbDescription.FbGuid, copy.LanguageModelEntries.VisuFbDescription.FbGuid);
            // Methods is keyed by method name; checking one method shows that its GUID is carried
            // over into the clone.
            Assert.Equal(entries.VisuFbDescription.Methods["HasInputAccess"], copy.LanguageModelEntries.VisuFbDescription.Methods["HasInputAccess"]);

            System.Guid oldFb = entries.VisuFbDescription.FbGuid;
            object oldMethod = entries.VisuFbDescription.Methods["GetLocalUsergroup"];
            int nMethods = entries.VisuFbDescription.Methods.Count;
            // Update gives the block and each method new GUIDs but keeps the same set of methods,
            // so the count stays the same.
            entries.Update();
            Assert.NotEqual(oldFb, entries.VisuFbDescription.FbGuid);
            Assert.NotEqual(oldMethod, entries.VisuFbDescription.Methods["GetLocalUsergroup"]);
            Assert.Equal(nMethods, entries.VisuFbDescription.Methods.Count);
        }

        [Fact]
        public void AllVisualizationsOfTheProjectAreDumpedToXml()
        {
            Ide.Start();
            string stApp = Ide.Unique("App");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " Visualization");
            Host.Batch("object addbelow " + stApp + " Visualization");
            Host.Batch("visu element " + stApp + "/Visualization Frame F1 0 0 100 100");
            Host.Batch("visu element " + stApp + "/Visualization Table T1 110 0 200 100");
            Host.Batch("visu property " + stApp + "/Visualization T1 FillColor 16#FFFF0000");
            Host.Batch("visu property " + stApp + "/Visualization T1 Text 'Pump'");
            // The count covers the whole project, which also holds the applications that other
            // tests created, so the dump is compared against all of them and not just the two made
            // here.
            int nVisus = SystemInstances.ObjectMgr.GetAllObjects(Ide.Project)
                .Count(g => SystemInstances.ObjectMgr.GetMetaObjectStub(Ide.Project, g).ObjectType == typeof(PELTELOR.ElreVia.VisualObject.VisualObject));

            // The command writes VisualizationsDump.xml into the working directory; it is read
            // back with Encoding.Unicode and deleted at once so that a later run never finds an
            // old dump.
            Host.Batch("internal dumpallvisualizations");

            string stDump = System.IO.File.ReadAllText("VisualizationsDump.xml", System.Text.Encoding.Unicode);
            System.IO.File.Delete("VisualizationsDump.xml");
            System.Xml.Linq.XElement dump = System.Xml.Linq.XElement.Parse(stDump);
            Assert.Equal(nVisus, dump.Elements("Visualization").Count());
            // The first visualization has one member list per element, so F1 and T1 give two.
            Assert.Contains(dump.Elements("Visualization"), v => (string)v.Attribute("name") == "Visualization" && v.Elements("VisualElemMemberList").Count() == 2);
            // Each element's members set, with the paths of their ids in its description tree, and their values.
            Assert.Contains("[] [FillColor=16#FFFF0000 Text='Pump']", dump.Elements("Visualization").Select(v => string.Join(" ", v.Elements("VisualElemMemberList")
                .Select(l => "[" + string.Join(" ", l.Elements("VisualElemMember").Select(m => (string)m.Attribute("path") + "=" + (string)m.Attribute("value"))) + "]"))));
            // The second visualization, which has no elements, is written as an empty element.
            Assert.Contains("<Visualization name=\"Visualization_1\" />", stDump);
        }
    
        [Fact]
        public void UpdatingTheLanguageModelGuidsGivesEveryVisualizationNewOnes()
        {
            Ide.Start();
            string stApp = Ide.Unique("App");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " Visualization");
            Host.Batch("object addbelow " + stApp + " Visualization");
            // The paths are built once and reused for both readings, so index i in before and
            // after always refers to the same visualization.
            string[] visus = Below(stApp).Where(s => s.ObjectType == typeof(PELTELOR.ElreVia.VisualObject.VisualObject)).Select(s => stApp + "/" + s.Name).ToArray();
            System.Guid[] before = visus.Select(v => ((PELTELOR.ElreVia.VisualObject.VisualObject)Ide.Object(v)).LanguageModelEntries.TheVisuGlobalVarList).ToArray();

            Host.Batch("internal updatelmguids");

            System.Guid[] after = visus.Select(v => ((PELTELOR.ElreVia.VisualObject.VisualObject)Ide.Object(v)).LanguageModelEntries.TheVisuGlobalVarList).ToArray();
            Assert.Equal(2, after.Length);
            // Every visualization must get a new GUID, not only the first.
            Assert.All(Enumerable.Range(0, 2), i => Assert.NotEqual(before[i], after[i]));
        }

        [Fact]
        public void TheBuildGeneratesTheVisualizationBlockFromItsElementsAndReportsADuplicateName()
        {
            Ide.Start();
            string stApp = Ide.Unique("App");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " Visualization");
            Host.Batch("visu element " + stApp + "/Visualization Frame F1 0 0 100 100");
            Host.Batch("visu element " + stApp + "/Visualization Table T1 110 0 200 100");
            Host.Batch("build application " + stApp);

            string stCode = string.Join("\n", ((PELTELOR.ElreVia.Core.LanguageModel.ILanguageModelProvider)Ide.Object(stApp + "/Visualization")).GetSourceDocuments().Select(d => d.Text));
            // The block is named after the visualization with the suffix __vis and implements the
            // runtime's visualization interface.
            Assert.Contains("FUNCTION_BLOCK Visualization__vis IMPLEMENTS VisuElems.IVisualization", stCode);
            // Each element kind gets its own array, sized to the number of elements of that kind:
            // one frame and one table give [0..0] each.
            Assert.Contains(" _visu_elems_VisuFbFrame  : ARRAY [0..0] OF VisuFbFrame;", stCode);
            Assert.Contains(" _visu_elems_VisuFbElemTable  : ARRAY [0..0] OF VisuFbElemTable;", stCode);
            // IElemArray holds all elements across kinds, so two elements give [0..1].
            Assert.Contains("IElemArray  : ARRAY [0..1] OF VisuElems.IVisualElement;", stCode);
            Assert.Contains("METHOD Initialize : BOOL", stCode);
            // Initialize fills IElemArray in the order the elements were added: the frame at 0,
            // the table at 1.
            Assert.Contains("IElemArray[0] := _visu_elems_VisuFbFrame[0];IElemArray[1] := _visu_elems_VisuFbElemTable[0];", stCode);
            // The frame gets its path info with its instance name F1.
            Assert.Contains("VisuElems.VisuFctCallFrameSetPathElementInfo(_visu_elems_VisuFbFrame[0], THIS^, 'F1', '', 0);", stCode);
            // Paint is called per element in a loop over IElemArray, not over the typed arrays.
            Assert.Contains("IElemArray[_visu_localloop_element_index].Paint(dwPaintFlags,bStaticOnly,bDynamicOnly);", stCode);

            // A rectangle also named T1 creates the clash; only the messages added by the second
            // build are searched, by skipping the count taken just before it.
            Host.Batch("visu element " + stApp + "/Visualization Rectangle T1 0 120 10 10");
            int nBefore = SystemInstances.MessageStorage.GetMessages(PELTELOR.ElreVia.Core.Messages.BuildMessageCategory.Instance).Length;
            Host.Batch("build application " + stApp);
            Assert.Contains(SystemInstances.MessageStorage.GetMessages(PELTELOR.ElreVia.Core.Messages.BuildMessageCategory.Instance).Skip(nBefore),
                m => m.Text == "Visualization: The instance name T1 is used by more than one element");
        }

        [Fact]
        public void TheBuildCarriesTheElementsInputActionsIntoTheInputsBlock()
        {
            Ide.Start();
            string stVisu = Ide.Unique("App") + "/Visualization";
            Host.Batch("object add Application " + stVisu.Split('/')[0]);
            Host.Batch("object addbelow " + stVisu.Split('/')[0] + " Visualization");
            Host.Batch("visu element " + stVisu + " Frame F1 0 0 100 100");
            Host.Batch("visu element " + stVisu + " Rectangle B1 0 110 10 10");
            Host.Batch("visu element " + stVisu + " Rectangle B2 20 110 10 10");
            // B1's click makes frame F1 show index 2 and B2's click index 0; B2's mouse-up assigns
            // a global variable from an expression.
            Host.Batch("visu input " + stVisu + " B1 OnMouseClick Always \"Change shown frame\" local F1 2");
            Host.Batch("visu input " + stVisu + " B2 OnMouseClick Always \"Change shown frame\" local F1 0");
            Host.Batch("visu input " + stVisu + " B2 OnMouseUp Always \"Change shown frame\" global expression PLC_PRG.iFrame \"PLC_PRG.iFrame + 1\"");

            string stCode = GeneratedCode(stVisu);
            Assert.Contains("GenInp  : Visualization__inp;", stCode);
            // Searching from the inputs block onward keeps matches inside the visualization block
            // from counting.
            string stInputs = stCode.Substring(stCode.IndexOf("FUNCTION_BLOCK Visualization__inp EXTENDS VisuFbInputBase2"));
            Assert.Contains("SUPER^.Initialize(parentVisu);", stInputs);
            string stClick = stInputs.Substring(stInputs.IndexOf("METHOD ExecuteMouseClick"));
            Assert.Contains("arrgenv : ARRAY[0..0] OF POINTER TO Visualization__vis;", stClick);
            // Cases are keyed by element id, with B1 as 1 and B2 as 2; each case fetches the
            // parent visualization into arrgenv[0] and calls SetVisuIndex on the frame with the
            // configured index.
            Assert.Contains("CASE elementId OF\n\t1:\narrgenv[0] := _pParentVisu;\narrgenv[0]^._visu_elems_VisuFbFrame[0].SetVisuIndex(clientData, 2);\n\t2:", stClick);
            // Cutting at the next METHOD makes B2's index 0 count only if it is in
            // ExecuteMouseClick itself.
            Assert.Contains("arrgenv[0]^._visu_elems_VisuFbFrame[0].SetVisuIndex(clientData, 0);", stClick.Substring(0, stClick.IndexOf("METHOD", 1)));
            // Only B2 has a mouse-up action, so ExecuteMouseUp has just case 2, with the
            // expression assigned as written.
            Assert.Contains("CASE elementId OF\n\t2:\nPLC_PRG.iFrame := PLC_PRG.iFrame + 1;", stInputs.Substring(stInputs.IndexOf("METHOD ExecuteMouseUp")));
            // The variable used by the expression is activated on the data server under its full
            // path.
            Assert.Contains("VisuElems.VisuFctActivateDataServerVar(ADR('PLC_PRG.iFrame'), bVar);", stCode);
        }

        [Fact]
        public void ToggleInputsThatTheRepositoryDoesNotInstallGetInstancesAndTheirErrorInTheInputsBlock()
        {
            Ide.Start();
            string stVisu = VisuWithTwoRectangles();
            // Each of the two rectangles gets a toggle input of a configuration the repository
            // lacks, bound to a variable named after the element, PLC_PRG.bB1 and PLC_PRG.bB2.
            foreach (PELTELOR.ElreVia.VisualElem.GenericVisualElem elem in ((IVisualObject)Ide.Object(stVisu)).VisualElemList.OfType<PELTELOR.ElreVia.VisualElem.GenericVisualElem>())
                elem.ToggleInputs["Visu_ToggleInput"] = "PLC_PRG.b" + elem.InstanceName;

            string stCode = GeneratedCode(stVisu);
            string stInputs = stCode.Substring(stCode.IndexOf("FUNCTION_BLOCK Visualization__inp"));
            // The instances are still declared, one per element: two elements give [0..1].
            Assert.Contains("GEN_CIs : ARRAY[0..1] OF Visu_ToggleInput;", stInputs);
            string stInit = stInputs.Substring(stInputs.IndexOf("METHOD Initialize"));
            // Initialize carries the not-installed error once per element, so two matches.
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(stInit, "\\{error 'The input configuration Visu_ToggleInput is not installed.' show_compile\\}").Count);
        }

        /// <summary>An action of a plug-in that needs an input of the inputs block, with an initial value.</summary>
        private class ActionWithBlockInput : PELTELOR.ElreVia.VisualElem.IInputActionHasDeclaration4
        {
            /// <summary>
            /// Asks the inputs block for one INT with initial value 5, for every element the action
            /// is added to.
            /// </summary>
            public PELTELOR.ElreVia.VisualElem.IVariableToDeclare[] GetFbVariablesToDeclare(int nProjectHandle, System.Guid gdOwningObject, PELTELOR.ElreVia.VisualElem.IVisualElem elem)
                => new PELTELOR.ElreVia.VisualElem.IVariableToDeclare[] { new PELTELOR.ElreVia.VisualElem.VariableToDeclare("INT", 1, new[] { "5" }) };

            /// <summary>
            /// The ST code is fixed; the test looks only at the declarations.
            /// </summary>
            public string GenerateSTCode(PELTELOR.ElreVia.VisualElem.IInputActionCodeGenerationData data) => "PLC_PRG.i := 1;\r\n";
        }

        [Fact]
        public void AnInputOfTheInputsBlockWithAnInitialValueEndsItsDeclaration()
        {
            Ide.Start();
            string stVisu = VisuWithTwoRectangles();
            foreach (PELTELOR.ElreVia.VisualElem.GenericVisualElem elem in ((IVisualObject)Ide.Object(stVisu)).VisualElemList.OfType<PELTELOR.ElreVia.VisualElem.GenericVisualElem>())
                elem.AddInputAction("OnMouseClick", new ActionWithBlockInput());

            string stCode = GeneratedCode(stVisu);
            string stInputs = stCode.Substring(stCode.IndexOf("FUNCTION_BLOCK Visualization__inp"));
            // With the action on both rectangles, two inputs are declared: the first is genvInput,
            // the second gets the suffix 1, and each ends with its initial value.
            Assert.Contains("VAR_INPUT\ngenvInput : INT := 5;\ngenvInput1 : INT := 5;\nEND_VAR", stInputs);
        }

        /// <summary>An action of a plug-in that needs two variables of its method with the initial values given.</summary>
        private class ActionWithMethodVariables : PELTELOR.ElreVia.VisualElem.IInputActionHasDeclaration2
        {
            /// <summary>
            /// The initial values are passed to the declaration in the order given.
            /// </summary>
            private readonly string[] _initialValues;

            public ActionWithMethodVariables(params string[] initialValues) => _initialValues = initialValues;

            public PELTELOR.ElreVia.VisualElem.IVariableToDeclare[] GetVariablesToDeclare(PELTELOR.ElreVia.VisualElem.IVisualElem elem)
                => new PELTELOR.ElreVia.VisualElem.IVariableToDeclare[] { new PELTELOR.ElreVia.VisualElem.VariableToDeclare("INT", 2, _initialValues) };

            /// <summary>
            /// Uses both names generated for the first method variable entry, so the code refers to
            /// the two variables the declaration asked for.
            /// </summary>
            public string GenerateSTCode(PELTELOR.ElreVia.VisualElem.IInputActionCodeGenerationData data)
                => string.Format("PLC_PRG.i := {0} + {1};\r\n", data.MethodVariables[0].VariableNames[0], data.MethodVariables[0].VariableNames[1]);
        }

        [Fact]
        public void ActionsWhoseInitialValuesSplitTheSameTextDifferentlyKeepTheirOwnVariables()
        {
            Ide.Start();
            string stVisu = VisuWithTwoRectangles();
            PELTELOR.ElreVia.VisualElem.GenericVisualElem[] elems = ((IVisualObject)Ide.Object(stVisu)).VisualElemList.OfType<PELTELOR.ElreVia.VisualElem.GenericVisualElem>().ToArray();
            // Both value pairs, 12 and 3 as well as 1 and 23, join to the same text 123; keeping
            // them apart is what the test checks.
            elems[0].AddInputAction("OnMouseClick", new ActionWithMethodVariables("12", "3"));
            elems[1].AddInputAction("OnMouseClick", new ActionWithMethodVariables("1", "23"));

            string stCode = GeneratedCode(stVisu);
            string stClick = stCode.Substring(stCode.IndexOf("METHOD ExecuteMouseClick"));
            // The first element's 12 and the second element's 23 must both appear, so neither
            // element took the other's variables.
            Assert.Contains(" : INT := 12;", stClick);
            Assert.Contains(" : INT := 23;", stClick);
        }

        [Fact]
        public void AnElementKindThatIsNotInstalledLeavesTheBlockWithItsErrorOnly()
        {
            Ide.Start();
            string stApp = Ide.Unique("App");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " Visualization");
            Host.Batch("visu element " + stApp + "/Visualization Rectangle R1 0 0 10 10");
            // Gauge is a kind with no installed element, while R1 is an ordinary rectangle.
            Host.Batch("visu element " + stApp + "/Visualization Gauge G1 0 20 10 10");
            int nBefore = SystemInstances.MessageStorage.GetMessages(PELTELOR.ElreVia.Core.Messages.BuildMessageCategory.Instance).Length;
            Host.Batch("build application " + stApp);

            Assert.Contains(SystemInstances.MessageStorage.GetMessages(PELTELOR.ElreVia.Core.Messages.BuildMessageCategory.Instance).Skip(nBefore),
                m => m.Text == "Visualization: The visual element G1 is not installed.");
            string stCode = string.Join("\n", ((PELTELOR.ElreVia.Core.LanguageModel.ILanguageModelProvider)Ide.Object(stApp + "/Visualization")).GetSourceDocuments().Select(d => d.Text));
            // With one element not installed, no element array is generated at all, not even for
            // R1.
            Assert.DoesNotContain("_visu_elems_", stCode);
        }

        [Fact]
        public void AnElementsPropertiesAreAssignedConstantsOnInitializeAndVariablesOnUpdate()
        {
            Ide.Start();
            string stApp = Ide.Unique("App");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " Visualization");
            Host.Batch("visu element " + stApp + "/Visualization Rectangle R1 0 0 10 10");
            Host.Batch("visu property " + stApp + "/Visualization R1 FillColor 16#FF0000");
            Host.Batch("visu property " + stApp + "/Visualization R1 Text PLC_PRG.sText");
            // Quoted so the expression stays one argument; it holds variables from two lists and
            // the string literal 'x'.
            Host.Batch("visu property " + stApp + "/Visualization R1 Toggle \"PLC_PRG.bOn AND 'x' = GVL.sMode\"");

            // without the position marks that lead from a value back to its element's property
            string stCode = System.Text.RegularExpressions.Regex.Replace(string.Join("\n", ((PELTELOR.ElreVia.Core.LanguageModel.ILanguageModelProvider)Ide.Object(stApp + "/Visualization")).GetSourceDocuments().Select(d => d.Text)), @"\{p -?\d+\}", string.Empty);
            string stInit = stCode.Substring(stCode.IndexOf("METHOD Initialize"));
            string stUpdate = stCode.Substring(stCode.IndexOf("METHOD Update"));
            // Cut at the next METHOD, so the constant FillColor must be assigned in Initialize
            // itself.
            Assert.Contains("_visu_elems_VisuFbElemSimple[0].FillColor := 16#FF0000;", stInit.Substring(0, stInit.IndexOf("METHOD", 1)));
            // Text names a variable, so it is assigned in Update, while the constant FillColor
            // never appears there.
            Assert.Contains("_visu_elems_VisuFbElemSimple[0].Text := PLC_PRG.sText;", stUpdate);
            Assert.DoesNotContain("FillColor", stUpdate);
            Assert.Contains("VisuElems.VisuFctActivateDataServerVar(ADR('PLC_PRG.bOn'), bVar);", stCode);
            Assert.Contains("VisuElems.VisuFctActivateDataServerVar(ADR('GVL.sMode'), bVar);", stCode);
            // The literal 'x' in the toggle expression is not taken for a variable.
            Assert.DoesNotContain("ADR('x')", stCode);
        }

        [Fact]
        public void RenamingAGlobalVariableRenamesItInTheElementPropertiesThatUseIt()
        {
            Ide.Start(true);
            string stApp = Ide.Unique("App");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " GVL " + stApp + "_G \"VAR_GLOBAL\\nsText : STRING;\\nbOn : BOOL;\\nEND_VAR\"");
            Host.Batch("object addbelow " + stApp + " Visualization");
            Host.Batch("visu element " + stApp + "/Visualization Rectangle R1 0 0 10 10");
            Host.Batch("visu property " + stApp + "/Visualization R1 Text sText");
            // sText appears in the toggle both as an identifier and inside the literal 'sText';
            // the tooltip holds it only as a literal.
            Host.Batch("visu property " + stApp + "/Visualization R1 Toggle \"bOn AND sText = 'sText'\"");
            Host.Batch("visu property " + stApp + "/Visualization R1 Tooltip \"'sText'\"");

            // Refactor > Rename on the declaration of sText in the open list
            Host.Batch("editor open " + stApp + "/" + stApp + "_G");
            Host.Batch("editor caret 0 2 2");
            // The refactoring service's two prompts are saved and then replaced, so the rename
            // runs without dialogs: the new name is sMessage and the automatic rename is
            // confirmed.
            var askName = PELTELOR.ElreVia.Refactoring.RefactoringService.AskNewName;
            var askAutomatic = PELTELOR.ElreVia.Refactoring.RefactoringService.AskAutomaticRename;
            PELTELOR.ElreVia.Refactoring.RefactoringService.AskNewName = op => "sMessage";
            PELTELOR.ElreVia.Refactoring.RefactoringService.AskAutomaticRename = st => System.Windows.Forms.DialogResult.Yes;
            try
            {
                Ide.Click("{EEA6D3F9-7B35-4843-8D5B-911B5E6D2DAB}");
            }
            finally
            {
                // Restored in finally because the prompts are static and would otherwise stay
                // replaced for later tests, even if the click throws.
                PELTELOR.ElreVia.Refactoring.RefactoringService.AskNewName = askName;
                PELTELOR.ElreVia.Refactoring.RefactoringService.AskAutomaticRename = askAutomatic;
                Ide.CloseWindow();
            }

            var elem = (PELTELOR.ElreVia.VisualElem.IVisualElem15)((PELTELOR.ElreVia.VisualObject.VisualObject)Ide.Object(stApp + "/Visualization")).VisualElemList[0];
            // The identifier is renamed wherever it stands as a variable, while the literal
            // 'sText' in the toggle and the tooltip keeps its text.
            Assert.Equal("sMessage", elem.GetVisualElemMember("Text", false, null).Value);
            Assert.Equal("bOn AND sMessage = 'sText'", elem.GetVisualElemMember("Toggle", false, null).Value);
            Assert.Equal("'sText'", elem.GetVisualElemMember("Tooltip", false, null).Value);
        }
    }
}
