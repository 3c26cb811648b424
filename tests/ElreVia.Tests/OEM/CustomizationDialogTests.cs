/*
 * Opens the customize dialog through the batch command while a WinForms timer inspects it. The
 * timer ticks every 100 ms on the UI thread. It waits until the OEM layer has renamed the
 * small-icon label, then reads the large-icon label's visibility and the category and command
 * lists of the keyboard and icon panels. Closing the dialog lets the batch command return. The
 * values are kept in locals and asserted only after the dialog is gone, and the engine's frame is
 * set for the run and cleared in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Views;
using Xunit;

namespace ElreVia.Tests.OEM
{
    /// <summary>The OEM trimming (106) of the platform's "Tools > Customize..." dialog.</summary>
    public class CustomizationDialogTests
    {
        /// <summary>
        /// First cell text of every top-level node of a tree table.
        /// </summary>
        private static List<string> Texts(TreeTableView view) => view.Nodes.Select(n => n.CellValues[0].ToString()).ToList();

        /// <summary>
        /// Controls[name] finds only immediate children of the panel by name.
        /// </summary>
        private static TreeTableView Tree(Control panel, string stName) => (TreeTableView)panel.Controls[stName];

        /// <summary>
        /// Xlib calls used to give the dialog the X input focus.
        /// </summary>
        [DllImport("libX11")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")] private static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);
        [DllImport("libX11")] private static extern int XCloseDisplay(IntPtr display);

        private static void FocusXWindow(IntPtr window)
        {
            // Opens the default display, sets the focus with RevertToParent at CurrentTime, and
            // closes the connection again; no return value is checked.
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            XSetInputFocus(display, window, 2 /* RevertToParent */, IntPtr.Zero /* CurrentTime */);
            XCloseDisplay(display);
        }

        [Fact]
        public void CustomizeDialogHidesTheDisallowedCategoriesCommandsAndLargeIcons()
        {
            Host.Start();
            List<string> keyboardCategories = null, iconCategories = null, gmCommands = null;
            string stSmallIconLabel = null;
            bool bLargeIconShown = true;
            string stForms = null;
            using (Frame frame = new Frame())
            using (Timer timer = new Timer { Interval = 100 })
            {
                SystemInstances.Engine.Frame = frame;
                frame.Show();
                int nTicks = 0;
                timer.Tick += (s, e) =>
                {
                    // On every tick, looks for the dialog by its type name until the command has
                    // shown it.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "CustomizationDialog2");
                    if (dialog == null)
                        return;
                    // The user clicks into the dialog: the window manager gives it the X input focus, which makes it the active form.
                    if (Form.ActiveForm != dialog)
                        FocusXWindow(dialog.Handle);
                    stSmallIconLabel = dialog.Controls.Find("label4", true).Single().Text;
                    // The OEM layer finds the dialog through its own timer; wait for it (at most 10 s).
                    if (stSmallIconLabel == "Small icon" && ++nTicks < 100)
                        return;
                    timer.Stop();
                    // Records the open forms and the active form, shown if the first assertion
                    // fails.
                    stForms = string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name)) + "; active: " + Form.ActiveForm;
                    dialog.Controls.OfType<TabControl>().Single().SelectedIndex = 1;
                    bLargeIconShown = dialog.Controls.Find("_cmdIconLargeIconLabel", true).Single().Visible;
                    Control keyboard = dialog.Controls.Find("_keyboardCommandPanel", true).Single();
                    keyboardCategories = Texts(Tree(keyboard, "_categoriesTreeTableView"));
                    iconCategories = Texts(Tree(dialog.Controls.Find("_cmdIconCommandPanel2", true).Single(), "_categoriesTreeTableView"));
                    // Selecting the GM category fills the commands tree with that category's
                    // commands, which are read next.
                    Tree(keyboard, "_categoriesTreeTableView").Nodes.Single(n => (string)n.CellValues[0] == "GM").Selected = true;
                    gmCommands = Texts(Tree(keyboard, "_commandsTreeTableView"));
                    // Closing ends the modal dialog, so the Host.Batch call below returns.
                    dialog.Close();
                };
                timer.Start();
                try
                {
                    // Blocks while the dialog is shown; its message loop keeps delivering the
                    // timer's ticks.
                    Host.Batch("tools customize");
                }
                finally
                {
                    SystemInstances.Engine.Frame = null;
                }
            }
            Assert.False(bLargeIconShown, stForms);
            Assert.Equal("Icon", stSmallIconLabel);
            Assert.Contains("Devices", keyboardCategories);
            Assert.DoesNotContain("Data sources", keyboardCategories);
            Assert.DoesNotContain("GM devices", keyboardCategories);
            // The icon panel keeps the product's device category, whose command icons may be set.
            Assert.Contains("GM devices", iconCategories);
            Assert.DoesNotContain("Image pool", iconCategories);
            Assert.Contains("Version up", gmCommands);
            Assert.DoesNotContain("Guide (PDF)", gmCommands);
        }
    }
}
