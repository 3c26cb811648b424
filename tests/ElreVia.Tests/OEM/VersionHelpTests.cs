/*
 * Checks the product's help, guide, About and window-layout commands through their batch words,
 * each after Host.Start. AnsweringMessageService records every message text in order and answers
 * every prompt with its Answer field, so a test can both steer a confirmation and assert what was
 * shown; the wizard tests use it too. The layout test attaches a Frame and swaps in that service,
 * and restores both afterwards. The About test closes the dialog from a timer after copying its
 * title and labels.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Views;
using Xunit;

namespace ElreVia.Tests.OEM
{
    /// <summary>The OEM help, About and window commands (111) that wrap the platform's commands.</summary>
    public class VersionHelpTests
    {
        /// <summary>
        /// Every overload ends in Texts. The overloads with a key and arguments drop both and keep
        /// only the message string.
        /// </summary>
        internal class AnsweringMessageService : IMessageService
        {
            /// <summary>
            /// Public and mutable, so a test can change the answer between two prompts.
            /// </summary>
            public PromptResult Answer;
            public readonly List<string> Texts = new List<string>();

            public void Error(string stMessage) => Texts.Add(stMessage);
            public void Error(string stMessage, string stMessageKey, params object[] messageArguments) => Error(stMessage);
            public void Warning(string stMessage) => Texts.Add(stMessage);
            public void Warning(string stMessage, string stMessageKey, params object[] messageArguments) => Warning(stMessage);
            public void Information(string stMessage) => Texts.Add(stMessage);
            public void Information(string stMessage, string stMessageKey, params object[] messageArguments) => Information(stMessage);
            public PromptResult Prompt(string stMessage, PromptChoice choice, PromptResult defaultResult)
            {
                Texts.Add(stMessage);
                return Answer;
            }
            public PromptResult Prompt(string stMessage, PromptChoice choice, PromptResult defaultResult, string stMessageKey, params object[] messageArguments)
                => Prompt(stMessage, choice, defaultResult);
        }

        [Fact]
        public void ResetWindowLayoutAsksFirstAndNoLeavesTheLayout()
        {
            Host.Start();
            IMessageService old = SystemInstances.MessageService;
            var prompts = new AnsweringMessageService { Answer = PromptResult.No };
            // Assigning the Frame to the engine gives the window commands something to act on; the
            // finally block detaches it before using disposes it.
            using (Frame frame = new Frame())
            {
                SystemInstances.Engine.Frame = frame;
                ((Engine)SystemInstances.Engine).SetMessageService(prompts);
                try
                {
                    // A size that differs from the reset size, so a reset that happens is visible.
                    frame.Size = new System.Drawing.Size(600, 400);
                    Host.Batch("window resetlayout");
                    // With the answer No, the width stays 600 and exactly one prompt was shown.
                    Assert.Equal(600, frame.Width);
                    Assert.StartsWith("Reset the window layout", prompts.Texts.Single());
                    prompts.Answer = PromptResult.Yes;
                    Host.Batch("window resetlayout");
                    // After Yes, the frame takes the reset size of 1000 by 700.
                    Assert.Equal(new System.Drawing.Size(1000, 700), frame.Size);
                }
                finally
                {
                    ((Engine)SystemInstances.Engine).SetMessageService(old);
                    SystemInstances.Engine.Frame = null;
                }
            }
        }

        [Fact]
        public void HelpContentsIsTheManualAndOpensTheProductsHelpFile()
        {
            Host.Start();
            // Looks the command up by its fixed id and checks its name, tooltip and batch words.
            var command = SystemInstances.Engine.CommandManager.GetCommand(new Guid("{0C8E5B3A-71D4-4A26-9F1E-6B2D8C4A5E13}"));
            Assert.Equal("Manual", command.Name);
            Assert.Equal("Manual", command.ToolTipText);
            Assert.Equal(new[] { "help", "contents" }, command.BatchCommand);
            // The test relies on GMP.chm being absent, so the FileNotFoundException shows which
            // file the command tries to open.
            var e = Assert.Throws<FileNotFoundException>(() => Host.Batch("help contents"));
            Assert.Contains("GMP.chm", e.Message);
        }

        [Fact]
        public void GuideOpensThePdfManualAndNamesItWhenMissing()
        {
            Host.Start();
            // Found by type name; Single requires exactly one command of that type.
            var command = SystemInstances.Engine.CommandManager.Commands.Single(c => c.GetType().Name == "GuideCommand");
            Assert.Equal("Guide (PDF)", command.Name);
            Assert.False(command.IsVisible(true));
            var e = Assert.Throws<FileNotFoundException>(() => Host.Batch("gm guide"));
            Assert.EndsWith("GMP.pdf is not installed.", e.Message);
        }

        [Fact]
        public void AboutShowsTheProductsDialogUnderItsOwnBatchWords()
        {
            Host.Start();
            var command = SystemInstances.Engine.CommandManager.GetCommand(new Guid("{9A4F2D61-E3B8-4C07-8A5D-1F6E9B2C7D38}"));
            Assert.Equal(new[] { "gm", "about" }, command.BatchCommand);
            Assert.Equal(16, command.LargeIcon.Width);
            List<string> seen = new List<string>();
            // The timer copies the dialog's title first and its label texts after, so seen[0] is
            // the title; it then closes the dialog.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form about = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text.StartsWith("About"));
                    // Ticks that come before the dialog appears do nothing.
                    if (about == null)
                        return;
                    seen.Add(about.Text);
                    seen.AddRange(about.Controls.OfType<Label>().Select(l => l.Text));
                    about.Close();
                };
                timer.Start();
                // The timer closes the About dialog while this call runs, which lets it return.
                Host.Batch("gm about");
            }
            Assert.Equal("About GM Programmer", seen[0]);
            Assert.Contains("Lorvolin", seen);
            Assert.Contains(seen, t => t.StartsWith("Version "));
        }
    }
}
