/*
 * Runs the alarm generator over projects built from batch command text and checks its errors, the
 * code and visualisation it writes, and the alarm group it fills. Project, Plc, Libraries and Visu
 * each return batch lines that are joined into one script. The first four tests hand the script to
 * a separate process through Launcher.Run and read its standard output and error. The last two
 * feed the lines one by one to the in-process Host and inspect the objects through the object
 * manager. Several tests generate twice to show that a second run replaces what the first one
 * made.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using PELTELOR.ElreVia.AlarmConfigurationObjects;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ProjectInfoObject;
using PELTELOR.ElreVia.TextList;
using Xunit;

namespace ElreVia.Tests.Composer
{
    /// <summary>The alarm generator (085) run by "generate" over module instances whose declarations hold alarm sections.</summary>
    public class AlarmGeneratorTests
    {
        /// <summary>A module Pump (FB_Pump) with an upper-limit and a range alarm, the class template and texts they name, two instances.</summary>
        private static string Project(string stApp, string stModule, string stParentAlarm = "Overheat", string stPump2Parent = null) => $"object addbelow {stApp} POU FB_Pump \"FUNCTION_BLOCK FB_Pump\\nVAR_INPUT\\n rTemp : REAL;\\n rTempOffset : REAL;\\n bOff : BOOL;\\n iLevel : INT;\\nEND_VAR\" \"\"\n"
            + "object add \"Alarm class template\" Error\n"
            + "object add \"Text list\" PumpTexts \"Overheat=Pump too hot\" \"Dry=Pump runs dry\" \"Level=Level changed\"\n"
            + $"object add \"Module declaration\" {stModule} \"MODULE {stModule} IMPLEMENTED_BY FB_Pump\\nSEC alg.Alarm\\n"
            + "SEC SetAlarm : Overheat\\nClass := Error;\\nMessage := PumpTexts.Overheat;\\nDeactivation := bOff;\\nPendingTime := T#5s;\\n"
            + "SEC UpperLimit\\nExpression := 'rTemp + rTempOffset';\\nIncludeBorder := TRUE;\\nUpperExpression := '80';\\nHysteresis := 2;\\nEND_SEC\\nEND_SEC\\n"
            + $"SEC SetAlarm : Dry\\nClass := Error;\\nMessage := PumpTexts.Dry;\\nHigherPrioAlarm := {stParentAlarm};\\nModuleCalls := THIS;\\n"
            + "SEC InsideRange\\nExpression := 'iLevel';\\nAreaLow := '0';\\nLowIncludeBorder := TRUE;\\nAreaHigh := '10';\\nHighIncludeBorder := FALSE;\\nEND_SEC\\nEND_SEC\\n"
            + "SEC SetAlarm : Level\\nClass := Error;\\nMessage := PumpTexts.Level;\\nSEC Change\\nExpression := 'iLevel';\\nEND_SEC\\nEND_SEC\\n"
            + "END_SEC\"\n"
            + $"object addbelow {stApp} \"Module instance\" Pump1 {stModule}\n"
            + $"object addbelow {stPump2Parent ?? stApp} \"Module instance\" Pump2 {stModule}\n";

        /// <summary>
        /// The common start of every script: a new project, a device, and an application App below
        /// it, so that module instances can be added under Device/App.
        /// </summary>
        private const string Plc = "project new P\nobject add Device \"Demo Controller\"\nobject addbelow Device Application App\n";

        /// <summary>The libraries that the alarm generator checks for (every generation needs them), installed and added to the project's library manager.</summary>
        internal static string Libraries()
        {
            // Each library is written as a file that holds only a project-information entry:
            // title, version, company and, for AC_ModuleBase alone, the default namespace AC. The
            // returned lines install each file and then add it to the library manager.
            string dir = StandAlone.Tool.TempFolder();
            StringBuilder batch = new StringBuilder();
            foreach (string[] lib in new[] { new[] { "AC_ModuleBase", "AC" }, new[] { "AC_Alarming", null } })
            {
                ProjectInfoObject info = new ProjectInfoObject();
                info.PutValue("Title", lib[0]);
                info.PutValue("Version", VersionValue.Parse("3.5.4.0"));
                info.PutValue("Company", "3S - Smart Software Solutions GmbH");
                if (lib[1] != null)
                    info.PutValue("DefaultNamespace", lib[1]);
                string stPath = Path.Combine(dir, lib[0] + ".library");
                using (FileStream stream = File.Create(stPath))
                {
                    XmlArchiveWriter writer = new XmlArchiveWriter();
                    writer.Initialize(stream, Encoding.UTF8);
                    writer.Save(new Hashtable { { "Project Information|{11C0FC3A-9BCF-4dd8-AC38-EFB93363E521}", info } });
                }
                // The add line quotes the same title, version and company that were written into
                // the file, in the form "Title, Version (Company)".
                batch.Append("library install " + stPath + "\nlibrary add \"" + lib[0] + ", 3.5.4.0 (3S - Smart Software Solutions GmbH)\"\n");
            }
            return batch.ToString();
        }

        /// <summary>The template of the alarm visualisation, with the placeholder of the alarm table.</summary>
        private static string Visu(string stApp) => $"object addbelow {stApp} Visualization\nvisu rename {stApp}/Visualization GenAlarm_VisuTable\n"
            + $"visu element {stApp}/GenAlarm_VisuTable Rectangle Placeholder_AlarmTable 10 20 400 300\n";

        [Fact]
        public void TheGeneratorRefusesAProjectWithoutTheModuleBaseLibrary()
        {
            // No Libraries() here, so the AC_ModuleBase check fails. The run ends with two errors,
            // of which only the AC_ModuleBase message is asserted.
            var run = Launcher.Run("--noUI --profile=ElreVia", Plc + Project("Device/App", "Pump") + "generate\n");

            Assert.Contains("Build: Error: Please add the library AC_ModuleBase 3.5.4.0 or later to the library manager of the project.", run.Err);
            Assert.Contains("Generation failed: 2 errors.", run.Out);
        }

        [Fact]
        public void MalformedAlarmDeclarationsAreReportedWithTheirLines()
        {
            // Two broken modules are added next to the valid Pump. Wrong names an unknown class
            // and unknown variables, holds both a Digital and a Change section, and its Change
            // expression is an assignment.
            var run = Launcher.Run("--noUI --profile=ElreVia", Plc + Project("Device/App", "Pump")
                + "object add \"Module declaration\" Bad \"MODULE Bad IMPLEMENTED_BY FB_Pump\\nSEC alg.Alarm\\nSEC SetAlarm : Broken\\nClass := Error;\\nMessage := 42;\\nEND_SEC\\nEND_SEC\"\n"
                + "object add \"Module declaration\" Wrong \"MODULE Wrong IMPLEMENTED_BY FB_Pump\\nSEC alg.Alarm\\nSEC SetAlarm : Hot\\nClass := Warning;\\nMessage := PumpTexts.Overheat;\\n"
                + "Deactivation := bNope;\\nSEC Digital\\nExpression := 'rTemp + rNope';\\nEqual := TRUE;\\nEqualsExpression := '1';\\nEND_SEC\\nSEC Change\\nExpression := 'iLevel := 3';\\nEND_SEC\\nEND_SEC\\nEND_SEC\"\n"
                + "object addbelow Device/App \"Module instance\" Bad1 Bad\nobject addbelow Device/App \"Module instance\" Wrong1 Wrong\ngenerate\n");

            Assert.Contains("Build: Error: Bad (line 5): 'Message': Text list entry expected, not '42'.", run.Err);
            Assert.Contains("Build: Error: Wrong (line 3): There is no alarm class template 'Warning' at the top of the project.", run.Err);
            Assert.Contains("Build: Error: Wrong (line 7): A SetAlarm section may hold only one of the sections", run.Err);
            Assert.Contains("Build: Error: Wrong (line 6): The variable 'bNope' is not declared in the function block 'FB_Pump'.", run.Err);
            Assert.Contains("Build: Error: Wrong (line 8): The alarm expression cannot be prepared: 'rNope' is neither a variable of the module nor a constant.", run.Err);
            Assert.Contains("Build: Error: Wrong (line 13): The alarm expression cannot be prepared: The alarm expression may only hold variables, constants, literals, operators and calls.", run.Err);
            Assert.Contains("Build: Warning: Pump (line 15): 'Dry': the function block of the module does not implement 'AC_Alarming.IModuleAlarming', so it is not called for alarms.", run.Err);
            Assert.DoesNotContain("Error: Pump (line", run.Err);
        }

        [Fact]
        public void AHigherPriorityAlarmThatNoInstanceDeclaresStopsTheGeneration()
        {
            // Dry's higher priority alarm is named Cooling, which no SetAlarm section declares, so
            // the reference cannot be resolved in Pump2.
            var run = Launcher.Run("--noUI --profile=ElreVia", Plc + Project("Device/App", "Pump", "Cooling") + Libraries() + "generate\n");

            Assert.Contains("Build: Error: The higher priority alarm 'Cooling' of alarm 'Dry' in module instance 'Pump2' is not found in this instance or the instances above it.", run.Err);
            Assert.Contains("Generation failed: ", run.Out);
        }

        [Fact]
        public void GenerationWritesTheAlarmCodeAndVisualisationAndUndoTakesTheAlarmingLibraryOut()
        {
            // The script generates twice, lists the objects, and shows the init POU, the globals
            // and the alarm visualisation. It then lists the application's libraries before and
            // after one undo.
            var run = Launcher.Run("--noUI --profile=ElreVia", Plc + Project("Device/App", "Pump") + Libraries() + Visu("Device/App") + "generate\ngenerate\nobject list\n"
                + "object show Device/App/AC_Alarming/AC_AlarmingInit\nobject show Device/App/AC_Alarming/AC_Alarming_Globals\nvisu show Device/App/AC_AlarmVisu\n"
                + "library list Device/App\nundo\nlibrary list Device/App\n");

            // Both runs succeed and the globals list appears only once, so the second run replaces
            // the first run's objects instead of adding more.
            Assert.Equal(2, run.Out.Split('\n').Count(l => l.StartsWith("Generation done.")));
            Assert.Equal(1, run.Out.Split('\n').Count(l => l.Trim() == "AC_Alarming_Globals (GVLObject)"));
            // Line endings are normalised because the expected text joins its lines with a bare
            // newline. Pump1 takes entries 1 and 2, the first with the Own call type and the
            // second with None, and Pump2 follows at 3.
            Assert.Contains("g_AlarmingModuleCalls[1].inst := Pump1;\ng_AlarmingModuleCalls[1].calltype := AC_Alarming.AlarmingCall.None OR AC_Alarming.AlarmingCall.Own;\n"
                + "g_AlarmingModuleCalls[2].inst := Pump1;\ng_AlarmingModuleCalls[2].calltype := AC_Alarming.AlarmingCall.None;\ng_AlarmingModuleCalls[3].inst := Pump2;", run.Out.Replace("\r", ""));
            // The array holds six entries, indices 0 to 5, and Init is given the same count.
            Assert.Contains("\talarmExtender.Init(ADR(g_AlarmingModuleCalls), 6);", run.Out);
            Assert.Contains("g_AlarmingModuleCalls : ARRAY [0..5] OF AC_Alarming.ModuleCall;", run.Out);
            // The alarm table takes the position 10,20 and the size 400x300 of the
            // Placeholder_AlarmTable rectangle made by Visu.
            Assert.Contains("VisuFbElemAlarmTable AlarmTable 10,20 400x300", run.Out);
            // The line is counted over both library listings, so exactly one of the two listings
            // around the undo shows AC_Alarming.
            Assert.Equal(1, run.Out.Split('\n').Count(l => l.StartsWith("AC_Alarming, * (3S - Smart Software Solutions GmbH)")));
            Assert.Contains("Undone.", run.Out);
        }

        [Fact]
        public void TheAlarmsAreMadeFromTheDeclarationsOfEachInstanceAndThoseInItsSlotAndMadeAgainInTheirGroup()
        {
            // These in-process tests share the host's primary project. Each therefore adds its own
            // application, AlgApp here, for its objects.
            int nProj = Host.PrimaryProject().Handle;
            // Each line goes to Host.Batch on its own. The backslash-n escapes inside quoted
            // arguments keep every multi-line declaration on a single command line. Pump2 is
            // placed below the Line1 instance rather than below AlgApp.
            foreach (string stLine in ("object add Application AlgApp\nobject addbelow AlgApp \"Module instance\" Line1 AlgLine\n" + Project("AlgApp", "AlgPump", "Overheat", "AlgApp/Line1") + Libraries() + Visu("AlgApp")).Split('\n').Where(l => l.Length > 0))
                Host.Batch(stLine);
            Host.Batch("generate");
            // Generating twice must still leave a single alarm group in the whole project.
            Host.Batch("generate");

            IObjectManager om = SystemInstances.ObjectMgr;
            IAlarmGroupObject[] groups = om.GetAllObjects(nProj).Select(gd => om.GetObjectToRead(nProj, gd).Object).OfType<IAlarmGroupObject>().ToArray();
            IAlarmGroupObject group = Assert.Single(groups);
            // Three alarms per instance give IDs 0 to 5. Pump2, reached through Line1, takes 0 to
            // 2, and Pump1 starts at 3.
            Assert.Equal(new[] { "0", "1", "2", "3", "4", "5" }, group.Alarms.Select(a => a.ID));
            IUpperLimitObservation upper = Assert.IsAssignableFrom<IUpperLimitObservation>(group.Alarms[0].ObservationType);
            // IncludeBorder := TRUE turns the upper limit into a >= comparison. The instance path
            // Line1.Pump2 is put in front of each variable of the expression.
            Assert.Equal(("Line1.Pump2.rTemp + Line1.Pump2.rTempOffset", "80", Operator.GE, "2"), (upper.Expression, upper.ExpressionToCompare, upper.Comparison, upper.Hysteresis));
            Assert.Equal(("Line1.Pump2.bOff", "T#5s"), (group.Alarms[0].Deactivation, group.Alarms[0].MinPendingTime));
            IForbiddenAreaObservation inside = Assert.IsAssignableFrom<IForbiddenAreaObservation>(group.Alarms[1].ObservationType);
            // LowIncludeBorder TRUE gives <= at 0, and HighIncludeBorder FALSE gives < at 10.
            Assert.Equal(("Line1.Pump2.iLevel", "0", Operator.LE, "10", Operator.LT), (inside.Expression, inside.LowerBound, inside.ComparisonLowerBound, inside.UpperBound, inside.ComparisonUpperBound));
            // HigherPrioAlarm := Overheat resolves within each instance: Pump2's Dry (1) points at
            // Pump2's Overheat (0), and Pump1's Dry (4) at Pump1's Overheat (3).
            Assert.Equal(("0", "3"), (group.Alarms[1].HigherPrioAlarm, group.Alarms[4].HigherPrioAlarm));
            Assert.Equal("Line1.Pump2.iLevel", Assert.IsAssignableFrom<IChangeObservation>(group.Alarms[2].ObservationType).Expression);
            Assert.Equal("Pump1.rTemp + Pump1.rTempOffset", group.Alarms[3].ObservationType.Expression);
            // The class is the Error template, and its single notification calls the notifier
            // instance in the globals that the generator writes.
            Assert.Equal("Error", group.Alarms[0].AlarmClass.MetaObject.Name);
            IAlarmNotificationAction action = Assert.Single(group.Alarms[0].AlarmClass.NotificationActions);
            Assert.Equal("AC_Alarming_Globals.g_AlarmNotifier", ((ICallNotifiable)action.Executable).FunctionblockInstance);
            ITextListObject texts = group.TextList;
            // The group's text list is keyed by alarm ID, so row 1 carries Dry's default text.
            Assert.Equal("Pump runs dry", Enumerable.Range(0, texts.Count).Select(i => texts[i]).Single(r => r.ID == "1").Default);
        }

        /// <summary>Gives the text list the languages, each row the text "LANGUAGE:DEFAULT" in each.</summary>
        private static void SetLanguages(int nProj, Guid gdTexts, params string[] languages)
        {
            // Replaces the list's languages and every row's language texts, then writes the object
            // back with SetObject. Rows get one text per language in the order given; for example,
            // de and en give "de:Tank runs dry" and "en:Tank runs dry".
            IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToModify(nProj, gdTexts);
            TextListObject texts = (TextListObject)mo.Object;
            texts.Languages.Clear();
            texts.Languages.AddRange(languages);
            for (int i = 0; i < texts.Count; i++)
                texts[i].LanguageTexts = new ArrayList(languages.Select(l => l + ":" + texts[i].Default).ToArray());
            SystemInstances.ObjectMgr.SetObject(mo, true, null);
        }

        [Fact]
        public void TheTranslationsOfAnAlarmTextGoIntoTheColumnsOfTheirLanguages()
        {
            int nProj = Host.PrimaryProject().Handle;
            // A separate application LangApp with its own block, module, text list and class, so
            // that its group can be told apart from the other tests' objects in the shared
            // project.
            foreach (string stLine in ("object add Application LangApp\nobject addbelow LangApp POU FB_Tank \"FUNCTION_BLOCK FB_Tank\\nVAR_INPUT\\n bDry : BOOL;\\nEND_VAR\" \"\"\n"
                + "object add \"Alarm class template\" Fault\nobject add \"Text list\" TankTexts \"Dry=Tank runs dry\"\n"
                + "object add \"Module declaration\" LangTank \"MODULE LangTank IMPLEMENTED_BY FB_Tank\\nSEC alg.Alarm\\nSEC SetAlarm : Dry\\nClass := Fault;\\nMessage := TankTexts.Dry;\\n"
                + "SEC Change\\nExpression := 'bDry';\\nEND_SEC\\nEND_SEC\\nEND_SEC\"\nobject addbelow LangApp \"Module instance\" Tank1 LangTank\n" + Libraries() + Visu("LangApp")).Split('\n').Where(l => l.Length > 0))
                Host.Batch(stLine);
            Guid app = ObjectPaths.Find("LangApp");
            try
            {
                // The first generation copies a list holding only the language en into the group.
                SetLanguages(nProj, ObjectPaths.Find("TankTexts"), "en");
                Host.Batch("generate");
                // A language added in front of the one that the alarm group's list already holds.
                SetLanguages(nProj, ObjectPaths.Find("TankTexts"), "de", "en");
                Host.Batch("generate");

                IObjectManager om = SystemInstances.ObjectMgr;
                // The group is picked out by its parent's parent being LangApp.
                IAlarmGroupObject group = om.GetAllObjects(nProj).Where(gd => om.GetObjectToRead(nProj, gd).Object is IAlarmGroupObject)
                    .Where(gd => om.GetMetaObjectStub(nProj, om.GetMetaObjectStub(nProj, gd).ParentObjectGuid).ParentObjectGuid == app)
                    .Select(gd => (IAlarmGroupObject)om.GetObjectToRead(nProj, gd).Object).Single();
                ITextListObject texts = group.TextList;
                // The group keeps en in its first column and appends de, although the source list
                // now has de first. Each row's texts follow their language names, not their
                // positions.
                Assert.Equal(new object[] { "en", "de" }, texts.Languages.ToArray());
                ITextListRow row = Enumerable.Range(0, texts.Count).Select(i => texts[i]).Single(r => r.ID == "0");
                Assert.Equal(new object[] { "en:Tank runs dry", "de:Tank runs dry" }, row.LanguageTexts.ToArray());
            }
            finally
            {
                // The application is removed even when an assertion fails, so the whole-project
                // Single over alarm groups in the other in-process test does not meet a second
                // group.
                SystemInstances.ObjectMgr.RemoveObject(nProj, app);
            }
        }
    }
}
