/*
 * Tests drive the alarm configurator through its form, menus and controls, and also check its
 * alarm model directly. The shared INI text Plant is written to a temp file as UTF-16 and opened
 * with OpenMRUFile, and each test then reads the alarms that the static organizer holds after that
 * open. WithForm shows the form while a 100 ms timer closes each modal box with a chosen answer
 * and passes the box's text to a callback. Menu finds a menu item by its path of texts. The
 * remaining tests cover limit ordering, flag bits, the language editor, and symbol browsing
 * through an items file in a folder named by an environment variable.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AEConfiguration;
using PELTELOR.ElreVia.Controls.Controls;
using Xunit;

namespace ElreVia.Tests.AEConfigurator
{
    /// <summary>The AE Configurator (028) driven through its window, menus and controls.</summary>
    public class AEConfiguratorTests
    {
        /// <summary>
        /// Two definitions: a Limit with limits 5 &lt; 20 &lt; 80 &lt; 95 and a Dig. There is one
        /// connected item, English texts for both alarms and one German text each. AckFlags=12 is
        /// bits 2 and 3 (4 + 8), and the first test expects Hi and HiHi acknowledged but not Lo.
        /// </summary>
        private const string Plant =
            "[AEServer]\nNumDefs=2\nCurrentLang=EN\n" +
            "[ADef_0]\nType=Limit\nID=0\nName=TankLevel\nUpdateMS=500\nAckFlags=12\nEnFlags=31\nHiHi=95\nHi=80\nLo=20\nLoLo=5\nHiHiSev=900\nHiSev=600\nLoSev=600\nLoLoSev=900\n" +
            "[ADef_1]\nType=Dig\nID=1\nName=PumpFault\nUpdateMS=100\nAckFlags=1\nEnFlags=3\nVal=TRUE\nSev=700\n" +
            "[AlarmItems]\nNumDefs=1\n0.Var=PLC1.Application.GVL.level\n0.ID=0\n" +
            "[Lang_EN]\n0.HiHi=Tank level very high\n0.Hi=Tank level high\n0.Lo=Tank level low\n0.LoLo=Tank level very low\n0.ReturnToNormal=Tank level normal\n1.Msg=Pump fault\n1.ReturnToNormal=Pump ok\n" +
            "[Lang_DE]\n0.Hi=Tankstand hoch\n1.Msg=Pumpenstoerung\n";

        /// <summary>
        /// A single static instance, so whatever is opened or added in a test stays in it until the
        /// next open replaces it.
        /// </summary>
        private static AlarmDefinitionOrganizer Organizer => AlarmDefinitionOrganizer.Instance;

        private static string Write(string stName, string stText, Encoding encoding)
        {
            // Two tests write plant.ini, and each overwrites the other's file in the same folder.
            string stPath = Path.Combine(StandAlone.Tool.TempFolder(), stName);
            File.WriteAllText(stPath, stText, encoding);
            return stPath;
        }

        /// <summary>Runs the action with the form shown, answering every message box with the given button.</summary>
        private static void WithForm(DialogResult answer, Action<AEConfiguration.AEConfiguration> action, Action<string> boxes = null)
        {
            using (var form = new AEConfiguration.AEConfiguration())
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // The tick still fires while a box runs its own modal loop, which is how boxes
                // opened from inside the action get closed.
                timer.Tick += (s, e) =>
                {
                    // ToList copies the open forms before any box is closed, so the collection is
                    // not read while it changes.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Modal).ToList())
                    {
                        // Mono's message box draws its text; it keeps it in a field.
                        boxes?.Invoke(box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(box) as string ?? box.Text);
                        // Setting DialogResult ends the box's modal loop with that answer.
                        box.DialogResult = answer;
                    }
                };
                timer.Start();
                form.Show();
                // Lets the form handle its pending show messages before the action calls into it.
                Application.DoEvents();
                action(form);
                form.Hide();
            }
        }

        private static ToolStripMenuItem Menu(Form form, params string[] path)
        {
            ToolStripItemCollection items = form.MainMenuStrip.Items;
            ToolStripMenuItem item = null;
            foreach (string stText in path)
            {
                // The "&" mnemonic markers are removed before comparing, and First throws when
                // nothing matches, so a renamed item fails the test here.
                item = items.OfType<ToolStripMenuItem>().First(i => i.Text.Replace("&", "") == stText);
                items = item.DropDownItems;
            }
            return item;
        }

        [Fact]
        public void OpenedConfigurationTakesNewAlarmsAndTextsAndSavesThemForTheNextOpen()
        {
            string stPath = Write("plant.ini", Plant, Encoding.Unicode);
            string stShown = null;
            // Yes answers any save question. The callback keeps only the first box's text, so the
            // Null check below proves that opening a valid file shows no box.
            WithForm(DialogResult.Yes, form =>
            {
                form.OpenMRUFile(stPath);
                Assert.Null(stShown);
                Assert.Equal(new[] { "TankLevel", "PumpFault" }, Organizer.AlarmList.Cast<AbstractAlarm>().Select(a => a.Name));
                LimitAlarm tank = (LimitAlarm)Organizer.GetAlarmById(0);
                Assert.Equal(new[] { 5.0, 20.0, 80.0, 95.0 }, new[] { tank.LoLo.Limit, tank.Lo.Limit, tank.Hi.Limit, tank.HiHi.Limit });
                Assert.True(tank.Hi.Acknoledge && tank.HiHi.Acknoledge && !tank.Lo.Acknoledge);
                // This text comes from the Lang_DE section, which gives only Hi a German text for
                // this alarm.
                Assert.Equal("Tankstand hoch", tank.Hi.GetStringNode("DE").Value);

                Menu(form, "Edit", "Add alarm", "Digital alarm").PerformClick();
                // A new alarm is appended after the two read from the file, so it lands at index
                // 2.
                DigitalAlarm motor = (DigitalAlarm)Organizer.AlarmList[2];
                motor.Name = "MotorHot";
                motor.Enable.SetEnabled(true, false);
                motor.Enable.GetVisibleStringNodes().First(n => n.Language == "EN").Value = "Motor hot";
                Menu(form, "Edit", "Add alarm", "Limit alarm").PerformClick();
                LimitAlarm pressure = (LimitAlarm)Organizer.AlarmList[3];
                pressure.Name = "Pressure";
                pressure.Hi.SetEnable(true, false);
                pressure.Hi.SetLimit(8.5, false);
                foreach (string stLang in new[] { "EN", "DE" })
                    pressure.Hi.GetVisibleStringNodes().First(n => n.Language == stLang).Value = "Pressure high " + stLang;
                // Save writes back to the path that was opened.
                Menu(form, "File", "Save").PerformClick();

                // Reopening reads the file from disk, so the asserts below check what Save wrote,
                // including the new alarms' IDs 2 and 3.
                form.OpenMRUFile(stPath);
                Assert.Equal(new[] { "TankLevel", "PumpFault", "MotorHot", "Pressure" }, Organizer.AlarmList.Cast<AbstractAlarm>().Select(a => a.Name));
                LimitAlarm reread = (LimitAlarm)Organizer.GetAlarmById(3);
                Assert.Equal(8.5, reread.Hi.Limit);
                Assert.True(reread.Hi.Enable);
                // The test expects the lookup to match the language code whatever its case, since
                // the text was entered under "DE".
                Assert.Equal("Pressure high DE", reread.Hi.GetStringNode("de").Value);
                Assert.Equal("Motor hot", ((DigitalAlarm)Organizer.GetAlarmById(2)).Enable.GetStringNode("en").Value);
                // The connected item from AlarmItems must survive the save with its symbol
                // unchanged.
                Assert.Equal("PLC1.Application.GVL.level", Organizer.ConnectedAlarmList.Cast<ConnectedAlarmItem>().Single().SymbolName);
            }, text => stShown = stShown ?? text);
            // Substring(0, 11) takes the eleven characters that the expected prefix spans.
            Assert.StartsWith("\uFEFF[AEServer]", File.ReadAllText(stPath, Encoding.Unicode).Substring(0, 11));
        }

        [Fact]
        public void CancellingTheSaveQuestionKeepsTheUnsavedConfigurationInsteadOfOpening()
        {
            string stPath = Write("unsaved.ini", Plant, Encoding.Unicode);
            // Cancel answers the question about the unsaved added alarm.
            WithForm(DialogResult.Cancel, form =>
            {
                form.OpenMRUFile(stPath);
                Menu(form, "Edit", "Add alarm", "Digital alarm").PerformClick();
                form.OpenMRUFile(stPath);
                // The added alarm, still unnamed, remains, which shows that the second open was
                // abandoned.
                Assert.Equal(new[] { "TankLevel", "PumpFault", "" }, Organizer.AlarmList.Cast<AbstractAlarm>().Select(a => a.Name));
            });
        }

        [Fact]
        public void MalformedFileIsRefusedAndLeavesTheRecentFiles()
        {
            string stGood = Write("good.ini", Plant, Encoding.Unicode);
            string stBroken = Write("broken.ini", "[AEServer]\nNumDefs=1\n[ADef_0\nType=Limit\n", Encoding.ASCII);
            string stShown = null;
            WithForm(DialogResult.OK, form =>
            {
                form.OpenMRUFile(stGood);
                form.OpenMRUFile(stBroken);
                // The failed open leaves no alarms, even though the good file was loaded just
                // before.
                Assert.Equal(0, Organizer.AlarmCount);
                // Each recent-file entry holds its path in ToolTipText.
                string[] recent = Menu(form, "File", "Recent files").DropDownItems.Cast<ToolStripItem>().Select(i => i.ToolTipText).ToArray();
                Assert.Equal(stGood, recent[0]);
                Assert.DoesNotContain(stBroken, recent);
            }, text => stShown = stShown ?? text);
            // The error box must name the line of the broken header.
            Assert.Contains("Line 3", stShown);
        }

        [Fact]
        public void LimitsOutOfOrderAreAnErrorAndMissingTextsOfEnabledLimitsWarnings()
        {
            LimitAlarm alarm = new LimitAlarm("Level", 7);
            alarm.Hi.SetEnable(true, true);
            alarm.Lo.SetEnable(true, true);
            alarm.Hi.SetLimit(10, true);
            // Hi and Lo are equal, and the test expects that to count as out of order.
            alarm.Lo.SetLimit(10, true);
            alarm.Hi.AddStringNode(new StringNode("en", "high", AlarmSubEntryType.Hi));
            MessageObject[] messages = alarm.Check("EN");
            Assert.Single(messages.OfType<AlarmError>());
            // One error for the order, plus one warning because the enabled Lo has no English text
            // while Hi has one.
            Assert.Equal(2, messages.Length);
            Assert.Equal(MessageSeverity.Error, messages[0].Severity);
            Assert.Equal(MessageSeverity.Warning, messages[1].Severity);
            Assert.Contains("Lo", messages[1].Message);
            alarm.Lo.SetLimit(2, true);
            alarm.Lo.AddStringNode(new StringNode("en", "low", AlarmSubEntryType.Lo));
            // With Lo below Hi and both texts present, Check reports nothing; note the "en" text
            // satisfies a check for "EN".
            Assert.Empty(alarm.Check("EN"));
        }

        [Fact]
        public void FlagsAreWrittenAsTheBitsTheReaderTakesApart()
        {
            LimitAlarm limit = new LimitAlarm("L", 0);
            // Element i sets bit i: 1 + 8 = 9.
            limit.SetAckFlags(new[] { "1", "0", "0", "1" });
            // 1 + 4 + 8 = 13.
            limit.SetEnableFlags(new[] { "1", "0", "1", "1", "0" });
            var section = limit.GetIniSection();
            Assert.Equal("9", section.GetSectionEntry("AckFlags").GetValue());
            Assert.Equal("13", section.GetSectionEntry("EnFlags").GetValue());
            DigitalAlarm digital = new DigitalAlarm("D", 1);
            // Element 1 set gives 2, and the single acknowledge flag below gives 1.
            digital.SetEnableFlags(new[] { "0", "1" });
            digital.SetAckFlags(new[] { "1" });
            digital.Val = true;
            section = digital.GetIniSection();
            Assert.Equal(new[] { "1", "2", "TRUE" }, new[] { "AckFlags", "EnFlags", "Val" }.Select(k => section.GetSectionEntry(k).GetValue()));
        }

        [Fact]
        public void LanguageEditorOpensOnTheCellsLanguageAndKeepsItWhenLeft()
        {
            var model = new ModelTreeViewStrings();
            model.AddNode(new StringNode("de-de", "Hoch", AlarmSubEntryType.Hi));
            using (var view = new TreeTableView { Model = model })
            {
                TreeTableViewNode row = view.GetViewNode(model.Sentinel.GetChild(0));
                ITreeTableViewEditor editor = model.Columns[0].Editor;
                bool bComplete = false;
                // '\0' stands for no key typed when the edit begins.
                using (Control combo = editor.BeginEdit(row, 0, '\0', ref bComplete))
                    Assert.Equal("DE-DE", editor.AcceptEdit(row, combo));
            }
        }

        [Fact]
        public void SymbolsOfTheServerAreBrowsedAndConnectedToAnAlarm()
        {
            string stServers = StandAlone.Tool.TempFolder();
            File.WriteAllLines(Path.Combine(stServers, "Plant.items"), new[] { "PLC1.GVL.level", "PLC1.GVL.pressure", "PLC1.Motor.speed" });
            // The test expects a server to be found by the items file's name, without its
            // extension, in this folder.
            Environment.SetEnvironmentVariable("OPCDA_SERVERS", stServers);
            string stPath = Write("plant.ini", Plant, Encoding.Unicode);
            string stShown = null;
            WithForm(DialogResult.OK, form =>
            {
                form.OpenMRUFile(stPath);
                using (var control = new ConnectAlarmsWithSymbolsControl(Organizer))
                {
                    form.Controls.Add(control);
                    control.Controls["_tbServer"].Text = "NoSuchServer";
                    ((Button)control.Controls["_btnConnectServer"]).PerformClick();
                    // Connecting to an unknown server shows a box that names it.
                    Assert.Contains("NoSuchServer", stShown);

                    control.Controls["_tbServer"].Text = "Plant";
                    ((Button)control.Controls["_btnConnectServer"]).PerformClick();
                    TreeTableView symbols = (TreeTableView)control.Controls.Find("_treeViewSymbols", true).Single();
                    TreeNodeOpcServer server = ((ModelSymbols)symbols.Model).ServerNode;
                    Assert.True(server.IsConnected);
                    ITreeTableNode plc = server.GetChild(0);
                    symbols.GetViewNode(plc).Expanded = true;
                    ITreeTableNode gvl = plc.GetChild(0);
                    symbols.GetViewNode(gvl).Expanded = true;
                    // The dotted paths are split into folders, so PLC1 has two children: GVL and
                    // Motor.
                    Assert.Equal(new[] { "GVL", "Motor" }, Enumerable.Range(0, plc.ChildCount).Select(i => ((TreeNodeFolder)plc.GetChild(i)).GetValue(0).ToString()));
                    TreeNodeSymbol level = server.GetSymbolTreeNode("PLC1.GVL.level");
                    TreeNodeSymbol pressure = server.GetSymbolTreeNode("PLC1.GVL.pressure");
                    Assert.Null(level.ConnectedAlarm);

                    symbols.DeselectAll();
                    symbols.GetViewNode(pressure).Selected = true;
                    ((ComboBox)control.Controls["_cbAlarms"]).SelectedIndex = 1;
                    ((Button)control.Controls["_btnConnect"]).PerformClick();
                    Assert.Equal("PumpFault", pressure.ConnectedAlarm.Alarm.Name);
                    Assert.Equal("PumpFault", pressure.GetValue(1));
                    // The new connection is appended after the one read from the file.
                    Assert.Equal(new[] { "PLC1.Application.GVL.level", "PLC1.GVL.pressure" }, Organizer.ConnectedAlarmList.Cast<ConnectedAlarmItem>().Select(i => i.SymbolName));
                    var connected = (ModelConnectedSymbols)((TreeTableView)control.Controls.Find("_treeViewConnected", true).Single()).Model;
                    var find = typeof(ModelConnectedSymbols).GetMethod("GetTreeNodeAlarm", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    // A symbol that was never connected has no alarm node in the connected view.
                    Assert.Null(find.Invoke(connected, new object[] { new ConnectedAlarmItem("PLC1.Motor.speed", null) }));
                    form.Controls.Remove(control);
                }
            }, text => stShown = stShown ?? text);
        }
    }
}
