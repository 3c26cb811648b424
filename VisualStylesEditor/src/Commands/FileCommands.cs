/*
 * Four toolbar commands for the style file, which the main window sorts by Ordinal and runs
 * through its Run method. Run turns any exception into the status line and then redraws
 * everything. Each command works only through MainForm. New and Open hand it a fresh style with
 * SetStyle. Save writes form.Style and passes it again with the chosen file, so the form records
 * the name. Save and Install writes to the recorded file and then installs it. A null file name
 * means the style was never saved, and only then do the dialogs appear.
 */
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.VisualStyles;

namespace PELTELOR.VisualStylesEditor.Commands
{
    /// <summary>Starts a new, untitled style.</summary>
    [TypeGuid("{2C4B6E1A-7D3F-4E85-9A0C-5B1D8F2E6A41}")]
    public class FileNewCommand : StdCommand
    {
        protected override string ResourceName => "FileNew";
        protected override string GroupResourceName => "File";
        public override int Ordinal => 10000;
        public override bool Enabled(MainForm form) => true;

        public override void Execute(MainForm form)
        {
            // The new style has no file (null), so the first Save asks where to write it.
            form.SetStyle(new VisualizationStyle("Company", Properties.Resources.Untitled, new System.Version(1, 0, 0, 0)), null);
        }
    }

    /// <summary>Opens a style file: the one given, else the one the user chooses.</summary>
    [TypeGuid("{8E1F3A5C-2B7D-4C69-A4E0-9D6B3F1C7E52}")]
    public class FileOpenCommand : StdCommand, ICommandBatchCallable
    {
        protected override string ResourceName => "FileOpen";
        protected override string GroupResourceName => "File";
        public override int Ordinal => 10001;
        public override bool Enabled(MainForm form) => true;

        public override void Execute(MainForm form)
        {
            // An empty argument list makes ExecuteBatch ask the user for the file.
            ExecuteBatch(form, new string[0]);
        }

        public void ExecuteBatch(MainForm form, string[] arguments)
        {
            // Only the first argument is used; any further ones are ignored.
            string stFile = arguments.Length > 0 ? arguments[0] : null;
            if (stFile == null)
                using (OpenFileDialog dialog = new OpenFileDialog { Title = Properties.Resources.FileOpen_Title, Filter = Properties.Resources.FileDlgFilter })
                {
                    // Cancelling the dialog leaves the current style and file name untouched.
                    if (dialog.ShowDialog(form) != DialogResult.OK)
                        return;
                    stFile = dialog.FileName;
                }
            // If creating the style throws, SetStyle is never reached, so the previous style and
            // file stay as they were and the message reaches the status line through MainForm.Run.
            form.SetStyle((VisualizationStyle)form.Repository.CreateVisualizationStyle(stFile), stFile);
        }
    }

    /// <summary>Saves the style in its file, or in one the user chooses.</summary>
    [TypeGuid("{4A9D2E7B-6C1F-4B38-8E5A-0F3C7D9B2A63}")]
    public class FileSaveCommand : StdCommand
    {
        protected override string ResourceName => "FileSave";
        protected override string GroupResourceName => "File";
        public override int Ordinal => 10002;

        public override void Execute(MainForm form)
        {
            string stFile = form.FileName;
            if (stFile == null)
                using (SaveFileDialog dialog = new SaveFileDialog { Title = Properties.Resources.FileSaveAs_Title, Filter = Properties.Resources.FileDlgFilter })
                {
                    if (dialog.ShowDialog(form) != DialogResult.OK)
                        return;
                    stFile = dialog.FileName;
                }
            // The file is written before SetStyle, so a failed save keeps FileName null and the
            // next Save asks for a file again.
            form.Style.Save(stFile);
            // Passing the same style again only records the file name, which the window title
            // shows once the command finishes.
            form.SetStyle(form.Style, stFile);
        }
    }

    /// <summary>Saves the style and installs it in the first repository source.</summary>
    [TypeGuid("{9B3C5D7E-1A2F-4D86-B0C4-6E8A1F3D5B74}")]
    public class FileSaveAndInstallCommand : StdCommand
    {
        protected override string ResourceName => "FileSaveAndInstall";
        protected override string GroupResourceName => "File";
        public override int Ordinal => 10003;

        /// <summary>
        /// Installing needs a file on disk, so the command stays off until the style has been saved
        /// at least once.
        /// </summary>
        public override bool Enabled(MainForm form) => form.Style != null && form.FileName != null;

        public override void Execute(MainForm form)
        {
            // Saving first makes the installed file match the edits currently on screen.
            form.Style.Save(form.FileName);
            try
            {
                // Only the first repository source receives the style.
                form.Repository.InstallVisualizationStyle(form.Repository.Sources[0], form.FileName);
            }
            catch (VisualStylesException e)
            {
                // The new exception adds the file name to the message shown in the status line and
                // keeps the caught exception as its inner exception.
                throw new VisualStylesException(string.Format(Properties.Resources.SaveInRepository_Exception, form.FileName, e.Message), e);
            }
        }
    }
}
