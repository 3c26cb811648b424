/*
 * Tests auto declare through the "edit autodeclare" batch command and through its dialog, which
 * WhenShown fills from a timer while the modal call is blocked. The command's arguments are the
 * POU path, the identifier, the scope, the type, the target list, an initial value and a comment.
 * Build gives each test an application with a qualified_only global list and a program that uses
 * b, bStart, nCount and nOther undeclared. Declarations are checked in the text of part 0. The
 * name of a newly made list is taken from the last message.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.AutoDeclare;
using PELTELOR.ElreVia.Controls.AdvancedTypeDialog;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using Xunit;

namespace ElreVia.Tests.TextEditing
{
    /// <summary>Auto declare (053): into the POU, an existing global list or a new one; its dialog and the array and init value dialogs.</summary>
    [Collection("TextEditing")]
    public class AutoDeclareTests
    {
        /// <summary>An application with a qualified_only list and a program that uses b, bStart and nCount undeclared.</summary>
        private static string Build()
        {
            Ide.Start();
            string stApp = Ide.Unique("App");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " GVL " + stApp + "_Q \"{attribute 'qualified_only'}\\nVAR_GLOBAL\\nEND_VAR\"");
            // nOther stays undeclared in the first test until the failure case with a missing list
            // uses it.
            Host.Batch("object addbelow " + stApp + " POU " + stApp + "_Prg \"PROGRAM " + stApp + "_Prg\\nVAR\\n a : INT;\\nEND_VAR\" \"a := b + 1;\\nIF bStart THEN\\n nCount := 5;\\nEND_IF\\nnOther := 1;\"");
            return stApp;
        }

        [Fact]
        public void AnUnknownIdentifierIsDeclaredInThePouAnExistingListOrANewOne()
        {
            string stApp = Build();
            string stPrg = stApp + "/" + stApp + "_Prg";
            // Given only a scope, b is declared as INT in the program's own VAR block.
            Host.Batch("edit autodeclare " + stPrg + " b VAR");
            Host.Batch("edit autodeclare " + stPrg + " bStart VAR_GLOBAL BOOL " + stApp + "_Q");
            // The target "*" makes a new list, 0 becomes the initial value and "counts" becomes
            // the trailing comment; the scope holds a space, hence the quotes.
            Host.Batch("edit autodeclare " + stPrg + " nCount \"VAR_GLOBAL RETAIN\" INT * 0 counts");
            Assert.Equal("PROGRAM " + stApp + "_Prg\nVAR\n a : INT;\n\tb : INT;\nEND_VAR", Ide.Text(stPrg, 0));
            Assert.Equal("{attribute 'qualified_only'}\nVAR_GLOBAL\n\tbStart : BOOL;\nEND_VAR", Ide.Text(stApp + "/" + stApp + "_Q", 0));
            // Splitting "x 'a' y 'b'" at single quotes gives x, a, y, b, so index 3 is the second
            // quoted name, the new list.
            string stNew = Ide.Messages.Last().Split('\'')[3];
            // The new list starts with an empty VAR_GLOBAL block, and the RETAIN block is added
            // after it.
            Assert.Equal("VAR_GLOBAL\nEND_VAR\nVAR_GLOBAL RETAIN\n\tnCount : INT := 0; // counts\nEND_VAR", Ide.Text(stApp + "/" + stNew, 0));

            // a is already declared, so the command throws; NoSuchList does not exist, so the
            // second command throws as well.
            Exception e = Assert.ThrowsAny<Exception>(() => Host.Batch("edit autodeclare " + stPrg + " a VAR"));
            Assert.Equal("'a' is not an unknown identifier of '" + stApp + "_Prg'.", e.Message);
            e = Assert.ThrowsAny<Exception>(() => Host.Batch("edit autodeclare " + stPrg + " nOther VAR_GLOBAL INT NoSuchList"));
            Assert.StartsWith("'NoSuchList' is no global variable list", e.Message);
        }

        /// <summary>Runs the action when the dialog of that type shows, then closes it with the result.</summary>
        private static void WhenShown<T>(Action<T> action, DialogResult result) where T : Form
        {
            // The timer stops itself only once it finds the dialog; until then it polls every 50
            // ms.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only a visible modal form counts, so with T set to Form the first dialog that
                // shows is answered.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal && f.Visible);
                if (form == null)
                    return;
                timer.Stop();
                // The action runs before the result is set, so it can fill fields or open nested
                // dialogs while the form is still open.
                action(form);
                form.DialogResult = result;
            };
            timer.Start();
        }

        [Fact]
        public void TheDialogDeclaresAGlobalVariableInANewListWithAnArrayTypeAndInitValue()
        {
            string stApp = Build();
            Ide.Start(true);
            try
            {
                // Form matches any modal dialog, so this answers the auto declare dialog that the
                // command below opens.
                WhenShown<Form>(dialog =>
                {
                    ((ComboBox)dialog.Controls.Find("Scope", true)[0]).SelectedItem = "VAR_GLOBAL";
                    ComboBox objects = (ComboBox)dialog.Controls.Find("Object", true)[0];
                    // The last entry of the Object list is chosen, and the variable ends up in a
                    // new list, as the message and the text checked below show.
                    objects.SelectedIndex = objects.Items.Count - 1;
                    // Each nested dialog's timer is set before its button is clicked, because
                    // PerformClick does not return until that dialog closes.
                    WhenShown<ArrayTypeDialog>(array => array.Dimensions.Text = "1..3", DialogResult.OK);
                    ((Button)dialog.Controls.Find("ArrayType", true)[0]).PerformClick();
                    WhenShown<InitValueDialog>(init => init.Value.Text = "[1, 2, 3]", DialogResult.OK);
                    ((Button)dialog.Controls.Find("InitValueButton", true)[0]).PerformClick();
                }, DialogResult.OK);
                // Without scope arguments the command opens the dialog, which the timer above
                // answers.
                Host.Batch("edit autodeclare " + stApp + "/" + stApp + "_Prg nCount");
            }
            finally
            {
                Ide.CloseWindow();
            }
            string stNew = Ide.Messages.Last().Split('\'')[3];
            // Dimensions 1..3 and the init value combine into ARRAY [1..3] OF INT := [1, 2, 3].
            Assert.Equal("VAR_GLOBAL\n\tnCount : ARRAY [1..3] OF INT := [1, 2, 3];\nEND_VAR", Ide.Text(stApp + "/" + stNew, 0));
        }

        [Fact]
        public void TheSmartTagStandsAtAnUnknownIdentifierAndOpensTheDialog()
        {
            string stApp = Build();
            string stPrg = stApp + "/" + stApp + "_Prg";
            Ide.Start(true);
            try
            {
                Host.Batch("editor open " + stPrg);
                Host.Batch("editor caret 1 1 1");
                // The first position has no unknown identifier; the second lies at the end of
                // bStart, which the WORD declaration at the end confirms.
                Assert.Empty(SynEdControl.Active.GetSmartTags());
                Host.Batch("editor caret 1 2 10");
                ISmartTag tag = Assert.Single(SynEdControl.Active.GetSmartTags());
                Assert.Equal(SmartTagPosition.Tail, tag.Position);
                Assert.Equal("Auto Declare...", tag.Text);
                WhenShown<Form>(dialog => ((TextBox)dialog.Controls.Find("Type", true)[0]).Text = "WORD", DialogResult.OK);
                // Running smart tag 1 opens the dialog; the timer sets the type to WORD and
                // confirms it.
                Host.Batch("editor smarttag 1");
            }
            finally
            {
                Ide.CloseWindow();
            }
            Assert.Contains("\tbStart : WORD;", Ide.Text(stPrg, 0));
        }

        [Fact]
        public void TheServiceOfTheEditorsDeclaresAnUndeclaredNameOnlyWhenTheDialogSaysOK()
        {
            string stApp = Build();
            string stPrg = stApp + "/" + stApp + "_Prg";
            // The service is created from its component Guid and cast to IAutoDeclareService4.
            IAutoDeclareService4 service = (IAutoDeclareService4)ComponentManager.Singleton.CreateInstance(new Guid("{6E2568C1-9E75-4f9e-891B-A13CEE274F51}"));
            // The first Invoke shows the dialog for nLimit, and OK declares it in the program's
            // VAR block.
            WhenShown<Form>(dialog => { }, DialogResult.OK);
            service.Invoke(Ide.Project, Ide.Find(stPrg), "{implicit on}nLimit := 5;", false, null, "nLimit");
            // Silent: a declared name would be declared at once, without the dialog.
            service.Invoke(Ide.Project, Ide.Find(stPrg), "{implicit on}ADD", true, null, "ADD");
            // a is already declared, so Invoke2 returns an empty result; after a cancelled dialog
            // it returns null and tDelay stays undeclared, as the final text shows.
            Assert.Empty(service.Invoke2(Ide.Project, Ide.Find(stPrg), "a", true, "INT", "a"));
            WhenShown<Form>(dialog => { }, DialogResult.Cancel);
            Assert.Null(service.Invoke2(Ide.Project, Ide.Find(stPrg), "tDelay", false, "TON", "tDelay"));
            Assert.Equal("PROGRAM " + stApp + "_Prg\nVAR\n a : INT;\n\tnLimit : INT;\nEND_VAR", Ide.Text(stPrg, 0));
        }

        [Fact]
        public void ACancelledArrayDialogGivesNoType()
        {
            Host.Start();
            IArrayTypeDialogService service = ComponentManager.Singleton.CreateInstance<IArrayTypeDialogService>(new Guid("{97E98211-CB1D-4607-9030-DF4499C7FB6B}"));
            WhenShown<ArrayTypeDialog>(array => array.Dimensions.Text = "0..1", DialogResult.Cancel);
            // Cancelling makes Invoke return null even though dimensions were typed.
            Assert.Null(service.Invoke(null, "BOOL"));
        }
    }
}
