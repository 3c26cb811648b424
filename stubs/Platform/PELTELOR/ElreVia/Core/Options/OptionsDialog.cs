// Stand-in for the IDE platform: the options dialog: the pages of the plug-ins' option editors for
// one area of the option storage, one tab each; OK saves every page and stays open on a page that
// refuses, with its message; Cancel leaves the options as they are.
using System.Linq;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Core.Options
{
    public class OptionsDialog : Form
    {
        private readonly IOptionEditor[] _editors;
        private readonly Control[] _pages;

        public OptionsDialog(OptionRoot root)
        {
            Text = "Options (" + root + ")";
            Width = 560;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;
            _editors = SystemInstances.OptionStorage.GetEditors(root);
            _pages = _editors.Select(e => e.CreateControl()).ToArray();
            Tabs = new TabControl { Dock = DockStyle.Fill };
            for (int i = 0; i < _editors.Length; i++)
            {
                TabPage tab = new TabPage(_editors[i].Name);
                _pages[i].Dock = DockStyle.Fill;
                tab.Controls.Add(_pages[i]);
                Tabs.TabPages.Add(tab);
            }
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom };
            ok.Click += (s, e) => { if (SaveAll()) DialogResult = DialogResult.OK; };
            Button cancel = new Button { Text = "Cancel", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
            Controls.Add(Tabs);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public TabControl Tabs { get; }

        /// <summary>Saves each page; at the first that refuses, shows its message and that page.</summary>
        public bool SaveAll()
        {
            for (int i = 0; i < _editors.Length; i++)
            {
                string stMessage = null;
                Control failed = null;
                if (!_editors[i].Save(_pages[i], ref stMessage, ref failed))
                {
                    Tabs.SelectedIndex = i;
                    failed?.Focus();
                    SystemInstances.MessageService.Error(stMessage);
                    return false;
                }
            }
            return true;
        }
    }
}
