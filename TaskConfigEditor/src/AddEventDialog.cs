/*
 * A fixed-size dialog where the user picks a system event, edits the name of its handler function,
 * chooses an implementation language from the environment's implementation object factories, and
 * says whether to add the function to the application. Both public constructors feed the private
 * one. The first offers only the target events that the window's event model does not already
 * hold, compared with IsEqualEvent. The second offers just one event and pre-fills its existing
 * function name. After OK the caller reads SelectedEvent, FunctionName, Factory and
 * AddToApplication.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.ImplementationObject;
using PELTELOR.ElreVia.TaskConfig;

namespace PELTELOR.ElreVia.TaskConfigEditor
{
    /// <summary>Chooses a system event of the target and names the function that handles it, with
    /// the language of the function's body if it is to be created.</summary>
    internal class AddEventDialog : Form
    {
        private readonly ComboBox _events = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 120, Top = 10, Width = 250 };
        private readonly TextBox _function = new TextBox { Left = 120, Top = 40, Width = 250 };
        private readonly ComboBox _languages = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 120, Top = 70, Width = 250, DisplayMember = "Name" };
        private readonly CheckBox _toApplication = new CheckBox { Left = 120, Top = 100, Width = 250, Text = "Add to the application", Checked = true };

        /// <summary>Offers the target's events that the configuration does not handle yet.</summary>
        public AddEventDialog(ICollection<ISysEvent> targetEvents, SysEventsConfigWindow window)
            : this(targetEvents.Where(e => !window.EventModel.GetEventList().Any(c => c.IsEqualEvent(e))).ToList(), null)
        {
        }

        /// <summary>For the event whose new function is to be created.</summary>
        public AddEventDialog(ISysEvent sysEvent, SysEventsConfigWindow window)
            : this(new List<ISysEvent> { sysEvent }, sysEvent.FunctionToCallName)
        {
        }

        /// <summary>
        /// stFunction is null when events are offered for choosing, and holds the event's function
        /// name when a single event is shown.
        /// </summary>
        private AddEventDialog(List<ISysEvent> events, string stFunction)
        {
            Text = "Add Event Handler";
            Width = 400;
            Height = 200;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            _events.DisplayMember = "Eventname";
            _events.Items.AddRange(events.ToArray());
            // Runs on every change of selection. If stFunction is null it proposes "On" plus the
            // event name, so an event named Start gives OnStart; a given stFunction is kept
            // whatever is chosen. The handler is attached before SelectedIndex is set, so
            // selecting the first item already fills the text box.
            _events.SelectedIndexChanged += (s, e) => _function.Text = stFunction ?? "On" + SelectedEvent?.Eventname;
            // When every target event is already handled the list is empty, nothing gets selected,
            // SelectedEvent stays null and the function box stays empty.
            if (_events.Items.Count > 0)
                _events.SelectedIndex = 0;
            // The first language factory is preselected when there is one; with none, Factory
            // returns null.
            _languages.Items.AddRange(APEnvironment.CreateImplementationObjectFactories().ToArray());
            if (_languages.Items.Count > 0)
                _languages.SelectedIndex = 0;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 210, Top = 130 };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 295, Top = 130 };
            Controls.AddRange(new Control[] { new Label { Text = "Event:", Left = 10, Top = 13 }, _events, new Label { Text = "Function call:", Left = 10, Top = 43 }, _function,
                new Label { Text = "Language:", Left = 10, Top = 73 }, _languages, _toApplication, ok, cancel });
            // Enter and Esc close the dialog through the buttons' DialogResult values.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Null when the event list is empty.
        /// </summary>
        public ISysEvent SelectedEvent => _events.SelectedItem as ISysEvent;

        public string FunctionName
        {
            // Surrounding whitespace is trimmed on read only; the setter stores the text as given.
            get { return _function.Text.Trim(); }
            set { _function.Text = value; }
        }

        public IImplementationObjectFactory Factory => _languages.SelectedItem as IImplementationObjectFactory;

        public bool AddToApplication => _toApplication.Checked;
    }
}
