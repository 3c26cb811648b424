/*
 * Builds a CFC chart inside a fresh POU from component instances created by type GUID, then checks
 * the statements that "object show" prints for it. NewCfcPou opens the object for modification,
 * passes its implementation to a build callback and only then stores it with SetObject, so every
 * chart edit must happen inside the callback. Items refer to each other only by id: Make and
 * Simple take ids from a per-instance counter, and Connect links pins through those ids. Show
 * records how many script messages exist before running its command and returns only the new ones.
 * The other part of this partial class reuses these helpers.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.POUObject;
using Xunit;

namespace ElreVia.Tests.CFC
{
    /// <summary>
    /// A CFC POU added with "object add CFC", its chart built as the CFC editor builds it (items made
    /// by their type GUIDs), and what a build sees of it ("object show").
    /// </summary>
    public partial class CFCLanguageModelTests
    {
        /// <summary>
        /// These GUIDs select the kind of item that ComponentManager creates; every helper passes
        /// one of them to Make.
        /// </summary>
        private static readonly Guid INPUT = new Guid("{D51129F5-DF27-4886-99D1-C564D2E2C1F6}");
        private static readonly Guid OUTPUT = new Guid("{8D9E2B78-3EFE-4fe4-8160-F3A7381DDD8F}");
        private static readonly Guid BOX = new Guid("{F5BECF35-B1F3-4274-B411-81D4B63A1516}");
        private static readonly Guid INPUTPIN = new Guid("{C994F6E0-311A-4a1c-BC38-75FE34892406}");
        private static readonly Guid OUTPUTPIN = new Guid("{65582D84-CF18-4ca0-BE59-BF5A3D00B8F8}");
        private static readonly Guid TEXT = new Guid("{72F2B13F-5349-4a8a-BBE6-2BCCF3F42179}");
        private static readonly Guid CONNECTION = new Guid("{5AE2E111-ECFF-4a21-B647-2D4DA63F8DB7}");

        // Apart from the ids that the POU's generator hands to the items that the editor adds.
        private long _nextId = 1000000;

        /// <summary>
        /// If the created component is not a T, the cast throws InvalidCastException. Only ICFCItem
        /// results get an id, each taking the counter and advancing it, so no two items made by one
        /// test instance share an id.
        /// </summary>
        private T Make<T>(Guid guid)
        {
            T item = (T)ComponentManager.Singleton.CreateInstance(guid);
            if (item is ICFCItem)
                ((ICFCItem)item).Id = _nextId++;
            return item;
        }

        /// <summary>
        /// Writes the name into the element's first text, so the element must come with at least
        /// one text or Texts[0] throws. Its pins and texts come with the element rather than
        /// through Make, so they are given fresh ids here; connections depend on those ids.
        /// </summary>
        private ICFCElement Simple(ICFCImplementationObject impl, Guid guid, string stText)
        {
            ICFCElement element = Make<ICFCElement>(guid);
            ((ICFCText)element.Texts[0]).Text = stText;
            foreach (ICFCItem item in element.Inputs.Cast<ICFCItem>().Concat(element.Outputs.Cast<ICFCItem>()).Concat(element.Texts.Cast<ICFCItem>()))
                item.Id = _nextId++;
            impl.Items.Add(element);
            return element;
        }

        /// <summary>A box with named pins, its type and (for a call) its instance; its texts follow its pins.</summary>
        private ICFCElement Box(ICFCImplementationObject impl, string stType, string stInstance, string[] inputs, string[] outputs)
        {
            ICFCElement box = Make<ICFCElement>(BOX);
            // Each pin name adds one text and one pin. For inputs {"IN","PT"} and outputs
            // {"Q","ET"} the texts are IN, PT, Q, ET, with two pins in Inputs and two in Outputs.
            // A name found in the inputs array always counts as an input, even if it also appears
            // in outputs.
            foreach (string stPin in inputs.Concat(outputs))
            {
                box.Texts.Add(Text(stPin));
                if (Array.IndexOf(inputs, stPin) >= 0)
                    box.Inputs.Add(Make<ICFCItem>(INPUTPIN));
                else
                    box.Outputs.Add(Make<ICFCItem>(OUTPUTPIN));
            }
            // The type and instance texts always come after the pin texts. An empty instance name,
            // as for ADD, still adds a text.
            box.Texts.Add(Text(stType));
            box.Texts.Add(Text(stInstance));
            impl.Items.Add(box);
            return box;
        }

        private ICFCText Text(string stText)
        {
            ICFCText text = Make<ICFCText>(TEXT);
            text.Text = stText;
            return text;
        }

        /// <summary>
        /// The connection stores only the two pin ids, from an output pin to an input pin, so both
        /// pins need their ids before this is called.
        /// </summary>
        private void Connect(ICFCImplementationObject impl, ICFCItem output, ICFCItem input)
        {
            ICFCConnection connection = Make<ICFCConnection>(CONNECTION);
            connection.SourcePinId = output.Id;
            connection.DestinationPinId = input.Id;
            impl.Items.Add(connection);
        }

        /// <summary>Adds a CFC POU ("object add CFC", or a program below the parent) and lets the test build its chart; gives its path.</summary>
        private static string NewCfcPou(Action<ICFCImplementationObject> build, string stParent = null)
        {
            int nProject = Host.PrimaryProject().Handle;
            // The eight random hex characters keep POU names apart across tests that share one
            // project.
            string stName = "Cfc" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Without a parent the POU is a top-level FUNCTION_BLOCK. With a parent it is a
            // PROGRAM below that object, and its path then becomes "parent/name" for
            // ObjectPaths.Find.
            Host.Batch(stParent == null ? "object add CFC " + stName + " FUNCTION_BLOCK" : "object addbelow " + stParent + " CFC " + stName + " PROGRAM");
            stName = stParent == null ? stName : stParent + "/" + stName;
            // The chart exists only on the object opened for modification, and the build's edits
            // reach the project only through the SetObject call after the callback.
            IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToModify(nProject, ObjectPaths.Find(stName));
            build(Chart(mo));
            SystemInstances.ObjectMgr.SetObject(mo, true, null);
            return stName;
        }

        /// <summary>
        /// Throws InvalidCastException when the POU's implementation is not a CFC chart.
        /// </summary>
        private static ICFCImplementationObject Chart(IMetaObject mo) => (ICFCImplementationObject)((IPOUObject)mo.Object).Implementation;

        private static ICFCImplementationObject Chart(string stName) => Chart(SystemInstances.ObjectMgr.GetObjectToRead(Host.PrimaryProject().Handle, ObjectPaths.Find(stName)));

        /// <summary>What "object show" prints of the object.</summary>
        private static string Show(string stName)
        {
            // Counts the messages already stored, so that Skip(nBefore) returns only what this one
            // command printed.
            int nBefore = SystemInstances.MessageStorage.GetMessages(ScriptMessageCategory.Instance).Length;
            Host.Batch("object show " + stName);
            return string.Join("\n", SystemInstances.MessageStorage.GetMessages(ScriptMessageCategory.Instance).Skip(nBefore).Select(m => m.Text));
        }

        /// <summary>Adds a CFC POU, lets the test build its chart, and returns what "object show" prints of it.</summary>
        private static string ShowNewCfcPou(Action<ICFCImplementationObject> build) => Show(NewCfcPou(build));

        [Fact]
        public void ChartBecomesStatementsInExecutionOrder()
        {
            // The chart holds two unconnected networks: a TON call with its output assigned, and
            // an ADD whose result goes to nSum. The timer box gets execution order 0 and the add
            // box 2, while an input element gets -1.
            string stShown = ShowNewCfcPou(impl =>
            {
                ICFCElement start = Simple(impl, INPUT, "bStart");
                ICFCElement time = Simple(impl, INPUT, "T#2S");
                ICFCElement timer = Box(impl, "TON", "tDelay", new[] { "IN", "PT" }, new[] { "Q", "ET" });
                ICFCElement done = Simple(impl, OUTPUT, "bDone");
                ICFCElement a = Simple(impl, INPUT, "nA");
                ICFCElement b = Simple(impl, INPUT, "nB");
                ICFCElement add = Box(impl, "ADD", "", new[] { "IN1", "IN2" }, new[] { "OUT" });
                ICFCElement sum = Simple(impl, OUTPUT, "nSum");
                Connect(impl, start.Outputs[0], timer.Inputs[0]);
                Connect(impl, time.Outputs[0], timer.Inputs[1]);
                Connect(impl, timer.Outputs[0], done.Inputs[0]);
                Connect(impl, a.Outputs[0], add.Inputs[0]);
                Connect(impl, b.Outputs[0], add.Inputs[1]);
                Connect(impl, add.Outputs[0], sum.Inputs[0]);
                Assert.Equal(0, impl.GetExecutionOrder(timer));
                Assert.Equal(2, impl.GetExecutionOrder(add));
                Assert.Equal(-1, impl.GetExecutionOrder(start));
            });
            Assert.Contains("FUNCTION_BLOCK", stShown);
            // The call with an instance is printed as a statement with named parameters, followed
            // by an assignment from the instance's Q. The ADD box without an instance becomes a
            // function call with positional arguments, and the statements appear in execution
            // order.
            Assert.Contains("tDelay(IN := bStart, PT := T#2S);\nbDone := tDelay.Q;\nnSum := ADD(nA, nB);", stShown);
        }

        [Fact]
        public void NegatedAndSetPinsAndOpenOutputs()
        {
            string stShown = ShowNewCfcPou(impl =>
            {
                ICFCElement start = Simple(impl, INPUT, "bStart");
                ICFCElement lamp = Simple(impl, OUTPUT, "bLamp");
                ICFCElement alarm = Simple(impl, OUTPUT, "bAlarm");
                // This output has no connection, and the generated code never mentions it.
                Simple(impl, OUTPUT, "bOpen");
                Connect(impl, start.Outputs[0], lamp.Inputs[0]);
                Connect(impl, start.Outputs[0], alarm.Inputs[0]);
                ((ICFCPin)lamp.Inputs[0]).Negated = true;
                ((ICFCPin2)alarm.Inputs[0]).SetResetRef = SetResetRef.Set;
            });
            // The negated input pin wraps its source in NOT, and the pin set to Set turns the
            // assignment into a conditional set to TRUE.
            Assert.Contains("bLamp := NOT (bStart);", stShown);
            Assert.Contains("IF bStart THEN bAlarm := TRUE; END_IF;", stShown);
            Assert.DoesNotContain("bOpen", stShown);
        }
    }
}
