// Stand-in for the IDE platform: "File > Print..." prints the editor in front where it can be
// printed (IPrintable, or IPrintableEx page by page), else the text that the user is in. In the
// window it shows the print preview; in batch ("file print FILE") it writes the pages as PNG
// images (A4 at 100 dots per inch): FILE, then FILE with _2, _3, ... before the extension.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Printing;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{4C8D2E7F-1A93-4B60-B5E2-7F0D3C9A1B64}")]
    public class PrintCommand : MenuCommand
    {
        public override Guid Category => TypeGuidAttribute.FromType(typeof(FileCommandCategory)).Guid;

        public override string[] BatchCommand => new[] { "file", "print" };

        public override string Name => "Print...";

        public override string Description => "Prints the editor in front, or the text that the caret is in.";

        public override bool Enabled => Views.EditorViews.ActiveView is IPrintable || Views.EditorViews.ActiveView is IPrintableEx || SynEdControl.Active?.PrintPainterProvider != null;

        private delegate bool PagePainter(Graphics g, Rectangle pageRect, out int nConsumedHeight);

        public override void ExecuteBatch(string[] arguments)
        {
            IPrintPainterEx painterEx = (Views.EditorViews.ActiveView as IPrintableEx)?.CreatePrintPainter(-1, 0);
            IPrintPainter plain = painterEx != null ? null : (Views.EditorViews.ActiveView as IPrintable)?.CreatePrintPainter(-1, 0) ?? SynEdControl.Active?.PrintPainterProvider?.Invoke();
            PagePainter painter = null;
            if (painterEx != null)
                painter = (Graphics g, Rectangle r, out int h) => painterEx.PrintPage(new PrintContext(g, r), out h);
            else if (plain != null)
                painter = plain.PrintPage;
            if (painter == null)
                throw new InvalidOperationException("The text that the caret is in cannot be printed.");
            if (arguments.Length == 0)
            {
                if (SystemInstances.Engine.Frame == null)
                    throw new BatchInteractiveException(BatchCommand);
                using (System.Drawing.Printing.PrintDocument document = new System.Drawing.Printing.PrintDocument())
                using (PrintPreviewDialog preview = new PrintPreviewDialog { Document = document })
                {
                    document.PrintPage += (s, e) =>
                    {
                        int nHeight;
                        e.HasMorePages = painter(e.Graphics, e.MarginBounds, out nHeight);
                    };
                    preview.ShowDialog(SystemInstances.Engine.Frame?.Form);
                }
                return;
            }
            if (arguments.Length > 1)
                throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 1);
            List<string> files = new List<string>();
            bool bMore = true;
            for (int nPage = 1; bMore; nPage++)
            {
                string stFile = nPage == 1 ? arguments[0] : Path.Combine(Path.GetDirectoryName(Path.GetFullPath(arguments[0])), Path.GetFileNameWithoutExtension(arguments[0]) + "_" + nPage + Path.GetExtension(arguments[0]));
                using (Bitmap page = new Bitmap(827, 1169))
                {
                    using (Graphics g = Graphics.FromImage(page))
                    {
                        g.Clear(Color.White);
                        int nHeight;
                        bMore = painter(g, new Rectangle(50, 50, 727, 1069), out nHeight);
                        if (nHeight == 0)
                            bMore = false;
                    }
                    page.Save(stFile, ImageFormat.Png);
                }
                files.Add(stFile);
            }
            SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Messages.Message("Printed " + files.Count + " page(s): " + string.Join(", ", files), Severity.Text));
        }
    }
}
