// Stand-in for the IDE platform: the toolbox window: the items of the editor that the user works in
// (its part that offers them), one a line; the selected one is what the editor inserts next.
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Views;

namespace PELTELOR.ElreVia.ToolBox
{
    [TypeGuid("{1C243B97-28C7-494b-BF6C-4B158342FA86}")]
    public class ToolBoxView : ListBox, IToolBoxView
    {
        public ToolBoxView()
        {
            Text = "ToolBox";
            DisplayMember = "Name";
            Fill();
            _frame = Core.SystemInstances.Engine.Frame as IFrame18;
            if (_frame != null)
                _frame.ActiveViewChanged += OnActiveViewChanged;
            VisibleChanged += (s, e) => Fill();
        }

        private readonly IFrame18 _frame;

        private void OnActiveViewChanged(object sender, System.EventArgs e) => Fill();

        /// <summary>The frame outlives the toolbox: it stops telling it of the active view.</summary>
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing && _frame != null)
                _frame.ActiveViewChanged -= OnActiveViewChanged;
            base.Dispose(bDisposing);
        }

        public IToolBoxItem SelectedItem
        {
            get { return base.SelectedItem as IToolBoxItem; }
            set { base.SelectedItem = value; }
        }

        private void Fill()
        {
            IHasToolBoxItems editor = EditorViews.ActiveView == null ? null : Parts(EditorViews.ActiveView.Control).OfType<IHasToolBoxItems>().FirstOrDefault();
            IToolBoxItem selected = SelectedItem;
            Items.Clear();
            if (editor != null)
                Items.AddRange(editor.ToolBoxItems.Cast<object>().ToArray());
            if (selected != null && Items.Contains(selected))
                SelectedItem = selected;
        }

        private static System.Collections.Generic.IEnumerable<Control> Parts(Control control)
        {
            return new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(Parts));
        }
    }
}
